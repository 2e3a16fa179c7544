/*
 * Consumable resource that restores its heal amount to the player entity through Heal on every use
 * and always reports success.
 */
using SurvivalGame.Entities;
using SurvivalGame.TileEngine;
using SurvivalGame.world;

namespace SurvivalGame.Items.Resources
{
    public class HealResource : Resource
    {
        private int heal;

        public HealResource(string name, int sprite, int heal) : base(name, sprite)
        {
            this.heal = heal;
        }

        public override bool InteractOn(Level l, Tile t, PlayerEntity p)
        {
            p.Heal(heal);
            return true;
        }

        /// <summary>
        /// Tooltip type text; for example, a heal of 20 gives "heal +20".
        /// </summary>
        public override string GetInfo()
        {
            return "heal +" + heal;
        }
    }
}
