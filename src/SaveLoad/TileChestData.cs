/*
 * Pairs an inventory record with integer coordinates xp and yp.
 */
namespace SurvivalGame.SaveLoad
{
    public struct TileChestData
    {
        public InventorySaveData inven;
        public int xp;
        public int yp;
    }
}
