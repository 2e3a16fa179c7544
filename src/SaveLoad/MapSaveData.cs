/*
 * Groups base and top tile arrays with lists of entity and chest records.
 */
using System.Collections.Generic;

namespace SurvivalGame.SaveLoad
{
    public struct MapSaveData
    {
        public int[] tilesBase;
        public int[] tilesTop;
        public List<EntitySaveData> entities;
        public List<TileChestData> chests;
    }
}
