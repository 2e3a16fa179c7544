/*
 * Serializable record of one whole save: map and cave data, the player's values, three inventories
 * and the time value, written and read as XML by XmlHelper.
 */
using System;

namespace SurvivalGame.SaveLoad
{
    [Serializable]
    public class SaveData
    {
        public MapSaveData mapData;
        public MapSaveData caveData;
        public PlayerSaveData playerData;
        public InventorySaveData playerInv;
        public InventorySaveData playerHotbarInv;
        public InventorySaveData playerGear;
        public float time;
    }
}
