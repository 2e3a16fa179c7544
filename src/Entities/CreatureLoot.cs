/*
 * Describes what a creature drops as a table of entries, each with a resource, a percent chance
 * and a roll count. The constructor adds the first entry, and AddLoot returns the same object, so
 * presets can chain entries. GetResourceDrops rolls every entry independently with one shared
 * Random and returns a new list on each call.
 */
using System;
using System.Collections.Generic;
using SurvivalGame.Items;

namespace SurvivalGame.Entities
{
    public class CreatureLoot
    {
        public static CreatureLoot SKELETON = new CreatureLoot(Resource.bone, 75, 3);

        public static CreatureLoot CHICKEN = new CreatureLoot(Resource.bone, 25, 2).AddLoot(Resource.rawchicken, 100, 1)
                                                                             .AddLoot(Resource.egg, 25, 1)
                                                                             .AddLoot(Resource.feather, 75, 2);

        public static CreatureLoot COW = new CreatureLoot(Resource.bone, 80, 2).AddLoot(Resource.rawmeat, 90, 2)
                                                                               .AddLoot(Resource.pelt, 100, 1);

        public static CreatureLoot BOAR = new CreatureLoot(Resource.bone, 100, 1).AddLoot(Resource.rawmeat, 100, 1)
                                                                                .AddLoot(Resource.pelt, 100, 1);

        public static CreatureLoot PIG = new CreatureLoot(Resource.bone, 100, 1).AddLoot(Resource.rawmeat, 100, 1)
                                                                                .AddLoot(Resource.pelt, 100, 1);

        public static CreatureLoot SHEEP = new CreatureLoot(Resource.rawmeat, 100, 1)
                                            .AddLoot(Resource.bone, 100, 1).AddLoot(Resource.wool, 100, 1);

        /// <summary>
        /// This list is public and mutable, and every CreatureInfo built from a preset shares it.
        /// </summary>
        public List<Loot> table = new List<Loot>();
        private static Random r = new Random();

        public CreatureLoot(Resource res, int chance, int rolls)
        {
            table.Add(new Loot(res, chance, rolls));
        }

        public CreatureLoot AddLoot(Resource res, int chance, int rolls)
        {
            table.Add(new Loot(res, chance, rolls));

            return this;
        }

        public List<Resource> GetResourceDrops()
        {
            // The list is empty when every roll fails.
            List<Resource> ret = new List<Resource>();

            for (int i = 0; i < table.Count; i++)
            {
                Loot l = table[i];

                for (int c = 0; c < l.rolls; c++)
                    if (r.Next(100) < l.chance)
                        ret.Add(l.res);
            }

            return ret;
        }

        public struct Loot
        {
            public Resource res;
            public int chance;
            public int rolls;

            public Loot(Resource res, int chance, int rolls)
            {
                this.res = res;
                this.chance = chance;
                this.rolls = rolls;
            }
        }
    }
}
