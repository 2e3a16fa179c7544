/*
 * Fixed set of tool kinds, each with a held-sprite index and the tile types it works on;
 * EffectOnTile tests whether a tile is in that list. Of the five kinds, only axe (trees) and pick
 * (stone) list any tiles.
 */
namespace SurvivalGame.Items
{
    public class ToolType
    {
        public static ToolType axe = new ToolType("axe", 1, new int[] { TileEngine.Tile.TREE });
        public static ToolType hoe = new ToolType("hoe", 4, new int[] { });
        public static ToolType shovel = new ToolType("shovel", 3, new int[] { });
        public static ToolType pick = new ToolType("pick", 2, new int[] { TileEngine.Tile.STONE });
        public static ToolType knife = new ToolType("knife", 5, new int[] { });


        private struct TileInteracts
        {
            public TileInteracts(int on, int to)
            {

            }
        }

        /// <summary>
        /// Sprite index used when the tool is held.
        /// </summary>
        public int weaponSprite;
        private int[] effectiveOn;

        public ToolType(string name, int weaponSprite, int[] effectiveOn)
        {
            this.effectiveOn = effectiveOn;
            this.weaponSprite = weaponSprite;
        }

        /// <summary>
        /// Linear search of effectiveOn; an empty list returns false without looping.
        /// </summary>
        public bool EffectOnTile(int tile)
        {
            if (effectiveOn.Length < 1) return false;
            foreach (int a in effectiveOn)
                if (tile == a) return true;
            return false;
        }
    }
}
