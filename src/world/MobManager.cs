/*
 * Spawns creatures into a Level around the player on two timers, one for hostiles and one for
 * passives, and can also seed passive animals on grass. Update adds elapsed seconds to both
 * timers. When a timer reaches its cycle and the matching count is under its cap, one spawn
 * attempt is made, and that attempt resets the timer whether or not a creature appears. Counts
 * come from scanning the level's entities on each check.
 */
using System;

using Microsoft.Xna.Framework;

using SurvivalGame.TileEngine;
using SurvivalGame.Entities;

namespace SurvivalGame.world
{
    /// <summary>
    /// Manages the spawning of entities exclusively - sloppy
    /// </summary>
    public class MobManager
    {
        private static Random r = new Random();
        private static CreatureInfo[] HOSTILESPAWNS = { Creature.skeleton, Creature.ghost };
        private static CreatureInfo[] PASSIVESPAWNS = { Creature.boar, Creature.pig, Creature.chicken, Creature.sheep };

        /// <summary>
        /// A hostile attempt comes once 0.05 s has built up and a passive one after 20 s, with at
        /// most one of each per Update call.
        /// </summary>
        private static float HOSTILESPAWNCYCLE = 0.05f;
        private static float PASSIVESPAWNCYCLE = 20f;

        private float hostileTimer = 0, passiveTimer = 0;

        public Level l;

        /// <summary>
        /// Side length in tiles of the spawn square, which is centred on the player. Spots within
        /// 15 tiles of the player are rejected.
        /// </summary>
        private int playerMaxRadiusSpawn = 140;
        private int playerMinRadiusSpawn = 15;

        int maxHostiles = 75;
        int maxPassives = 40;

        public MobManager(Level l)
        {
            this.l = l;
        }
        public void Update(float seconds)
        {
            TickCycles(seconds);
        }
        public void PopulateAnimals()
        {
            for (int i = 0; i < 50; i++)
            {
                // Any of the 50 tries may fail, and a Point.Zero result is treated as no tile
                // found, so fewer than 50 animals can appear.
                Point p = l.FindRandomTile(Tile.GRASS,30);
                if (p != Point.Zero) {
                    l.Add(new Creature(l.GetTileCenter(p.X, p.Y), GetRandomPassive()));
                }
            }
        }

        public void TickCycles(float seconds)
        {
            hostileTimer += seconds;
            passiveTimer += seconds;
            // The timer is reset only inside an attempt. While the cap is reached it keeps
            // growing, so an attempt happens on the first tick after the count drops.
            if (hostileTimer >= HOSTILESPAWNCYCLE)
                if (HostileCount() < maxHostiles)
                    AttemptHostileSpawn();

            if (passiveTimer >= PASSIVESPAWNCYCLE)
                if (PassiveCount() < maxPassives)
                    AttemptPassiveSpawn();


        }

        private void AttemptHostileSpawn()
        {
            hostileTimer = 0;
            int px = l.playerPointer.TileX(), py = l.playerPointer.TileY();
            // r.Next excludes its upper bound, so with a player at x 200 the pick spans 130 to
            // 269.
            int randomX = r.Next(px - playerMaxRadiusSpawn / 2, px + playerMaxRadiusSpawn / 2);
            int randomY = r.Next(py - playerMaxRadiusSpawn / 2, py + playerMaxRadiusSpawn / 2);

            float gl = l.GetGlobalLight();

            int tiledistance = l.PointDistance(new Point(randomX, randomY), new Point(px, py));

            // Hostiles need a passable tile, global light below 0.2 and a distance beyond the
            // minimum radius. The non-short-circuit & evaluates every condition each time.
            if (l.GetTile(randomX, randomY).info.passable & gl < 0.2f & tiledistance > playerMinRadiusSpawn)
            {
                l.Add(new Creature(l.GetTileCenter(randomX, randomY), GetRandomHostile()));
            }
        }
        private void AttemptPassiveSpawn()
        {

            passiveTimer = 0;
            int px = l.playerPointer.TileX(), py = l.playerPointer.TileY();
            int randomX = r.Next(px - playerMaxRadiusSpawn / 2, px + playerMaxRadiusSpawn / 2);
            int randomY = r.Next(py - playerMaxRadiusSpawn / 2, py + playerMaxRadiusSpawn / 2);

            int tile = l.GetTile(randomX, randomY).type;

            int tiledistance = l.PointDistance(new Point(randomX, randomY), new Point(px, py));
            // Passives need passable GRASS and the same distance, with no light condition.
            if (l.GetTile(randomX, randomY).info.passable & tile == Tile.GRASS & tiledistance > playerMinRadiusSpawn)
            {
                l.Add(new Creature(l.GetTileCenter(randomX, randomY), GetRandomPassive()));
            }
        }

        private int HostileCount()
        {
            int count = 0;
            for (int i = 0; i < l.entities.Count; i++)
            {
                if (l.entities[i] is Creature)
                    if (((Creature)l.entities[i]).behaviour == Creature.AGGRESIVE)
                        count++;

            }
            return count;
        }

        /// <summary>
        /// Every creature whose behaviour is not AGGRESIVE counts as passive, including ones not
        /// spawned here.
        /// </summary>
        private int PassiveCount()
        {
            int count = 0;
            for (int i = 0; i < l.entities.Count; i++)
            {
                if (l.entities[i] is Creature)
                    if (((Creature)l.entities[i]).behaviour != Creature.AGGRESIVE)
                        count++;

            }
            return count;
        }
        private CreatureInfo GetRandomHostile()
        {
            int v = r.Next(HOSTILESPAWNS.Length);
            return HOSTILESPAWNS[v];
        }
        private CreatureInfo GetRandomPassive()
        {
            int v = r.Next(PASSIVESPAWNS.Length);
            return PASSIVESPAWNS[v];
        }

    }
}
