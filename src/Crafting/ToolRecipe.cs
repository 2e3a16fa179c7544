/*
 * Recipe whose ToMake returns a new ToolItem built from its resource each call.
 */
using SurvivalGame.Items;

namespace SurvivalGame.Crafting
{
    public class ToolRecipe : Recipe
    {
        public ToolRecipe(Resource res) : base(res, 1)
        {
        }

        public override Item ToMake()
        {
            return new ToolItem(res);
        }
    }
}
