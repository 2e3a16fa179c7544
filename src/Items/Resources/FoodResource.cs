/*
 * Consumable resource that adds its heal amount to the player's hunger on each use and always
 * reports success. A ResourceItem holding it with depleteOnUse set therefore loses one unit per
 * use.
 */
using SurvivalGame.Entities;
using SurvivalGame.TileEngine;
using SurvivalGame.world;

namespace SurvivalGame.Items.Resources
{
    public class FoodResource : Resource
    {
        private int heal;

        public FoodResource(string name, int sprite, int heal) : base(name, sprite)
        {
            this.heal = heal;
        }

        public override bool InteractOn(Level l, Tile t, PlayerEntity p)
        {
            p.player.AddHunger(heal);
            return true;
        }

        /// <summary>
        /// Tooltip type text; for example, a heal of 5 gives "usable +5".
        /// </summary>
        public override string GetInfo()
        {
            return "usable +" + heal;
        }
    }
}
