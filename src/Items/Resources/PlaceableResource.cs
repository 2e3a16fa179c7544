/*
 * Resource that replaces the targeted tile with its toPlace tile when that tile's type is in the
 * allowed list, and plays a tap sound. Returning true on placement lets a ResourceItem holding it
 * consume a unit.
 */
using ForsakenIsleAlpha;
using SurvivalGame.world;
using SurvivalGame.TileEngine;
using SurvivalGame.Entities;
using SurvivalGame.Sounds;

namespace SurvivalGame.Items.Resources
{
    public class PlaceableResource : Resource
    {
        public int toPlace;
        /// <summary>
        /// Tile types this can be placed over. Because they are passed as params, a call that lists
        /// none allows placement nowhere.
        /// </summary>
        public int[] canPlace;

        public PlaceableResource(string name, int sprite, int toPlace, params int[] canPlace) : base(name, sprite)
        {
            this.toPlace = toPlace;
            this.canPlace = canPlace;
        }

        public override bool InteractOn(Level l, Tile t, PlayerEntity p)
        {
            if (CanPlaceOn(t.type))
            {
                l.SetTile(t.x, t.y, toPlace);
                Sound.tap.Play();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Placing over a tile that already is toPlace is refused, even if that type is listed.
        /// Example: with toPlace 5 and canPlace {1, 2}, tile 1 passes, while tiles 5 and 3 fail.
        /// </summary>
        private bool CanPlaceOn(int type)
        {
            if (type == toPlace)
                return false;
            for (int i = 0; i < canPlace.Length; i++)
                if (canPlace[i] == type) return true;
            return false;
            
        }

        public override string GetInfo()
        {
            return "placeable";
        }
    }
}
