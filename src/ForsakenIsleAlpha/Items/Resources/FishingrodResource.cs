/*
 * Lets a fishing rod item, when used on a tile, pass that tile's coordinates and type to the
 * player's TryFish, and sets depleteOnUse to false.
 */
using System;
using SurvivalGame.TileEngine;
using SurvivalGame.world;
using SurvivalGame.Entities;

namespace ForsakenIsleAlpha.Items.Resources
{
    class FishingrodResource : SurvivalGame.Items.Resource
    {
        public FishingrodResource(String name, int sprite) : base(name,sprite)
        {
            depleteOnUse = false;
        }

        public override bool InteractOn(Level l, Tile t, PlayerEntity p)
        {
            p.TryFish(t.x,t.y,t.type);
            // Reports success whatever TryFish does.
            return true;
        }

        public override string GetInfo()
        {
            return "fishing pole";
        }
    }
}
