/*
 * Holds the stats and loot table for one creature kind. Each constructed value stores a copy of
 * itself in creatureTypes at its spriteIndex, so Creature.Load can find kinds by that index.
 */
using System.Collections.Generic;

namespace SurvivalGame.Entities
{
    public struct CreatureInfo
    {
        /// <summary>
        /// There are fixed 15 slots, so spriteIndex must be 0 to 14. A later kind with the same
        /// index replaces the earlier one.
        /// </summary>
        public static CreatureInfo[] creatureTypes = new CreatureInfo[15];

        public int damage;
        public int speed;
        public int spriteIndex;
        public int life;
        public int behaviour;
        public float range;
        public float atkRate;
        public float atkSpeed;
        public bool despawnAtDay;

        CreatureLoot lootTable;

        public CreatureInfo(int spriteIndex, int damage, int speed, int life, int behaviour, float range, float atkRate, float atkSpeed, bool despawnAtDay, CreatureLoot lootTable)
        {
            this.lootTable = lootTable;
            this.range = range;
            this.spriteIndex = spriteIndex;
            this.damage = damage;
            this.speed = speed;
            this.life = life;
            this.behaviour = behaviour;
            this.atkRate = atkRate;
            this.atkSpeed = atkSpeed;
            this.despawnAtDay = despawnAtDay;

            creatureTypes[spriteIndex] = this;
        }

        public List<Items.Resource> GetDrops()
        {
            return lootTable.GetResourceDrops();
        }
    }
}
