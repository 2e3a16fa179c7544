/*
 * Checks world generation and entity rules below the job level: terrain kinds in a generated
 * island, noise generation ending on small maps, roaming direction, the quadtree fill, particle
 * speeds and how long drops last. Private members are reached by reflection, so renaming Roam, acc
 * or vel breaks these tests.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using SurvivalGame.Entities;
using SurvivalGame.Entities.Particles;
using SurvivalGame.Items;
using SurvivalGame.TileEngine;
using SurvivalGame.world;
using Xunit;

namespace SurvivalGame.Tests
{
    /// <summary>World generation and entity rules: terrain bands, roaming, the quadtree, particles, drops.</summary>
    public class SlipTests
    {
        [Fact]
        public void IslandTerrainHasADirtBandBelowTheMountains()
        {
            G.Start();
            int[,] t = new MapGen(256, 256).GetIslandTerrain();
            Assert.Contains(Tile.DIRT, t.Cast<int>());
            Assert.Contains(Tile.GRASS, t.Cast<int>());
            Assert.Contains(Tile.MOUNTAIN, t.Cast<int>());
        }

        [Fact]
        public void IslandTilesStayInBoundsAndEndOnAnyMap()
        {
            G.Start();
            for (int n = 8; n <= 64; n += 8)
            {
                // Each size from 8 to 64 in steps of 8 runs on a worker task with a 10-second
                // limit, so a generator that never returns fails the test instead of hanging the
                // run; the result must have n·n entries.
                var gen = System.Threading.Tasks.Task.Run(() => NoiseMap.GetIslandTiles(n, n));
                Assert.True(gen.Wait(10000), "no end on a map of " + n);
                Assert.Equal(n * n, gen.Result.Length);
            }
        }

        [Fact]
        public void RoamingAnimalsHeadUpAsWellAsDown()
        {
            var (g, p, x, y) = JobTests.Arena();
            Creature c = new Creature(p.pos, Creature.pig);
            g.On().Add(c);
            MethodInfo roam = typeof(Creature).GetMethod("Roam", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo acc = typeof(Entity).GetField("acc", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            float up = 0, down = 0;
            // Roam is run 5000 times on a pig while the lowest and highest vertical accelerations
            // are kept; both a negative and a positive value must appear.
            for (int i = 0; i < 5000; i++)
            {
                roam.Invoke(c, null);
                float ay = ((Vector2)acc.GetValue(c)).Y;
                up = Math.Min(up, ay);
                down = Math.Max(down, ay);
            }
            Assert.True(up < 0 && down > 0);
        }

        [Fact]
        public void LevelUpdatePutsEachEntityInTheQuadtreeOnce()
        {
            var (g, p, x, y) = JobTests.Arena();
            // After one level update, a query over a 256·48 square must return the player once and
            // as many entries as the level has entities.
            g.On().Update(G.Dt);
            var all = g.On().quadTree.Retrieve(new Rectangle(0, 0, 256 * 48, 256 * 48));
            Assert.Single(all, e => e == p);
            Assert.Equal(g.On().entities.Count, all.Count);
        }

        [Fact]
        public void BurstParticleSpeedsAreNotOnlyWholeNumbers()
        {
            G.Start();
            FieldInfo vel = typeof(Particle).GetField("vel", BindingFlags.NonPublic | BindingFlags.Instance);
            // Of 200 burst particles, at least one speed must lie more than 0.05 from a whole
            // number.
            var speeds = Enumerable.Range(0, 200).Select(i => ((Vector2)vel.GetValue(new PhysicsParticle(Vector2.Zero, 40, 30, 90, 270))).Length());
            Assert.Contains(speeds, s => Math.Abs(s - MathF.Round(s)) > 0.05f);
        }

        [Fact]
        public void DroppedItemIsRemovedAtTheEndOfItsLife()
        {
            var (g, p, x, y) = JobTests.Arena();
            ItemEntity drop = new ItemEntity(Item.GetItem(Resource.log, 1), Tile.GetTileCenter(x + 3, y + 3));
            g.On().Add(drop);
            // A drop updated for 299 seconds is kept; one more second flags it, and the next level
            // update removes it from the entity list.
            drop.Update(299);
            Assert.False(drop.toRemove);
            drop.Update(1);
            g.On().Update(G.Dt);
            Assert.DoesNotContain(drop, g.On().entities);
        }
    }
}
