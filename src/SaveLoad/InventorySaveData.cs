/*
 * Plain record holding two integer arrays, items and values.
 */
namespace SurvivalGame.SaveLoad
{
    public struct InventorySaveData
    {
        public int[] items;
        public int[] values;
    }
}
