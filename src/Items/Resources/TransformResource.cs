/*
 * Resource that, when used on a tile whose type is in useOn, gives the player one new ResourceItem
 * of the transform resource.
 */
using SurvivalGame.Items;
using SurvivalGame.TileEngine;
using SurvivalGame.Entities;
using SurvivalGame.world;

namespace SurvivalGame.Items.Resources
{
    public class TransformResource : Resource
    {
        private Resource transform;
        private int[] useOn;

        public TransformResource(string name, int sprite, Resource transform, params int[] useOn) : base(name, sprite)
        {
            this.transform = transform;
            this.useOn = useOn;
        }

        public override bool InteractOn(Level l, Tile t, PlayerEntity p)
        {
            if (CanPlaceOn(t.type))
            {
                // Success depends on the player accepting the item. If TryTakeItem fails, nothing
                // is given and false is returned, so a ResourceItem holding this is not depleted.
                if (p.TryTakeItem(new ResourceItem(transform)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Plain membership test; an empty useOn never matches.
        /// </summary>
        private bool CanPlaceOn(int type)
        {
            for (int i = 0; i < useOn.Length; i++)
                if (useOn[i] == type) return true;
            return false;
        }

        public override string GetInfo()
        {
            return "usable";
        }
    }
}
