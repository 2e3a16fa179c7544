using SurvivalGame.Items;

namespace SurvivalGame.Crafting {
	/// <summary>
	/// A recipe to make a stack of ResourceItem.
	/// </summary>
	public class ResourceRecipe : Recipe {
		public ResourceRecipe(Resource res, int amount) : base(res, amount) { }

		public override Item ToMake() {
			// Builds a fresh item on every call, set to amount.
			return new ResourceItem(res).SetAmount(amount);
		}
	}
}
