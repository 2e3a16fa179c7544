/*
 * Builds tile-id grids for a map of fixed width and height. The two terrain generators turn noise
 * maps into banded terrain. The two resource generators scatter objects onto a separate layer that
 * starts as AIR. Every generator replaces the shared tiles array and returns it, so a caller keeps
 * each returned array before calling the next. The resource generators read the TileMap passed in
 * to decide where each object may go, and they write only into tiles, where a later placement
 * overwrites an earlier one in the same cell.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SurvivalGame.TileEngine;


namespace SurvivalGame.world
{
    /// <summary>
    /// Very Very Primitive Building Process
    /// Enitirely unoptimized
    /// Designed for functionality over speed
    /// </summary>
    public class MapGen
    {
        /// <summary>
        /// One generator is shared by every MapGen instance, and it is created without a seed, so
        /// placements differ from run to run.
        /// </summary>
        private static Random r = new Random();
        /// <summary>
        /// Holds the grid built most recently. Each Get method assigns a new array here before
        /// filling it, so an array returned earlier is not changed by later calls.
        /// </summary>
        public int[,] tiles;
        private int w, h;
        public MapGen(int w, int h)
        {
            this.w = w;
            this.h = h;
            tiles = new int[w, h];
        }
        public int[,] GetCaveTerrain()
        {
            tiles = new int[w, h];

            double[,] n = NoiseMap.GetNoise(w, h);
            double[,] n2 = NoiseMap.GetNoise(w, h);
            double[,] n3 = NoiseMap.GetNoise(w, h);

            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    // Noise values are truncated to int before banding, so 145.9 reads as 145 and
                    // fails the gravel test below.
                    int v = (int)n[x, y];
                    int v2 = (int)n2[x, y];
                    int v3 = (int)n3[x, y];
                    //make base of the map

                    SetTile(x, y, Tile.MOUNTAIN);

                    //gravel paths
                    if (v > 145 && v < 165)
                        SetTile(x, y, Tile.GRAVEL);
                    // A second noise map gives a separate, narrower gravel band (146 to 159), so
                    // paths from both maps overlay each other.
                    if (v2 > 145 && v2 < 160)
                        SetTile(x, y, Tile.GRAVEL);

                    //lakes and such
                    if (v3 < 55)
                        SetTile(x, y, Tile.SAND);
                    // Lake tests run after the gravel tests, so lakes cover paths. Each water test
                    // comes after its sand test so the deeper end wins: v3 of 30 becomes WATER and
                    // 50 stays SAND, and at the high end 211 to 225 is SAND and anything above is
                    // WATER.
                    if (v3 < 40)
                        SetTile(x, y, Tile.WATER);
                    if (v3 > 210)
                        SetTile(x, y, Tile.SAND);
                    if (v3 > 225)
                        SetTile(x, y, Tile.WATER);
                }
            }

            double[,] n4 = NoiseMap.GetNoise(w, h);


            return tiles;
        }
        public int[,] GetIslandTerrain()
        {
            tiles = new int[w, h];

            double[,] n = NoiseMap.GetIsland(w, h);
            // The bands below are read against the array NormTo returns with 256 as its bound, not
            // against the raw island noise.
            double[,] n2 = NoiseMap.NormTo(n, 256);

            
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    int v = (int)n2[x, y];
                    // Bands run in order: below 140 ocean, 140-154 water, 155-179 sand, 180-225
                    // grass, 226-239 dirt, 240 and up mountain.
                    if (v < 140)
                        tiles[x, y] = Tile.OCEAN;
                    else if (v < 155)
                        tiles[x, y] = Tile.WATER;
                    else if (v < 180)
                        tiles[x, y] = Tile.SAND;
                    else if (v < 226)
                        tiles[x, y] = Tile.GRASS;
                    else if (v < 240)
                        tiles[x, y] = Tile.DIRT; //dirt for mountain
                    else
                        tiles[x, y] = Tile.MOUNTAIN;
                }
            }

            // An independent noise map drives a second pass that only converts tiles already set
            // by the banding.
            double[,] n3 = NoiseMap.GetNoise(w, h);

            //Style
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    // The mountain threshold lies above the top of the lake range, so one tile
                    // gets at most one of the two conversions.
                    int v = (int)n3[x, y];

                    //Adds mountain
                    if (v > 0x9b)
                    {
                        // Only SAND is raised to MOUNTAIN, so high noise over grass, water or
                        // ocean leaves those tiles alone.
                        if (tiles[x, y] == Tile.SAND)
                            tiles[x, y] = Tile.MOUNTAIN;
                    }

                    //adds lakes
                    if (v > 0x73 && v < 0x82)
                    {
                        // Only grass or sand become lake water. Ocean, dirt and mountain tiles,
                        // including sand just raised to mountain, are left as they are.
                        if (GetTile(x, y) == Tile.GRASS || GetTile(x, y) == Tile.SAND)
                            SetTile(x, y, Tile.WATER);

                    }
                }
            }




            return tiles;
        }

        public int[,] GetIslandResources(TileMap tm)
        {
            // Every cell of the resource layer starts as AIR, and cells that no rule fills stay
            // AIR.
            tiles = new int[w, h];

            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    tiles[x, y] = Tile.AIR;
                }
            }
            // Counts scale with map area using integer division: a 100 by 100 map gives 10000 /
            // 110 = 90 flint attempts, and a map of fewer than 110 cells gets none.
            AddRandomResource(tm, Tile.FLINT, (w * h) / 110, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.ROCK, (w * h) / 110, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.STICK, (w * h) / 100, new int[] { Tile.GRASS });
            AddRandomResource(tm, Tile.FIBER, (w * h) / 0x7d, new int[] { Tile.GRASS });
            AddRandomResource(tm, Tile.STONE, (w * h) / 250, new int[] { Tile.GRASS, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.BERRYBUSH, (w * h) / 250, new int[] { Tile.GRASS });
            AddRandomResource(tm, Tile.FLOWER, (w * h) / 100, new int[] { Tile.GRASS });
            AddRandomResource(tm, Tile.PINEAPPLEGROWN, (w * h) / 250, new int[] { Tile.GRASS });

            // Clusters run after the scattered items, so a cluster cell replaces any single
            // resource already placed there. LEAFDIRT is stamped as 2 by 2 blocks.
            AddRandomCluster(tm, Tile.LEAFDIRT, 50, 20, 70, new int[] { Tile.GRASS }, 2);
            // Allowed types are checked against tm rather than this array, so LEAFDIRT written by
            // the previous call does not by itself make a cell eligible. Overlapping cells are
            // simply overwritten.
            AddRandomCluster(tm, Tile.TREE, 200, 15, 50, new int[] { Tile.GRASS, Tile.DIRT, Tile.LEAFDIRT }, 1);
            AddRandomCluster(tm, Tile.TESTPLANT, 160, 15, 40, new int[] { Tile.GRASS, Tile.DIRT, Tile.LEAFDIRT }, 2);
            AddRandomCluster(tm, Tile.TESTPLANT, 180, 5, 40, new int[] { Tile.GRASS, Tile.DIRT, Tile.LEAFDIRT }, 1);
            AddRandomCluster(tm, Tile.LONGGRASS, 500, 15, 12, new int[] { Tile.GRASS, Tile.DIRT, Tile.LEAFDIRT }, 1);
            AddRandomCluster(tm, Tile.CLAY, 100, 7, 15, new int[] { Tile.SAND }, 2);

            AddRandomResource(tm, Tile.MUSHROOMRED, (w * h) / 350, new int[] { Tile.GRASS, Tile.DIRT, Tile.LEAFDIRT });
            AddRandomResource(tm, Tile.SANDGRASS, (w * h) / 250, new int[] { Tile.SAND });
            AddRandomResource(tm, Tile.CONCH, (w * h) / 200, new int[] { Tile.SAND });
            AddRandomResource(tm, Tile.SEAWEED, (w * h) / 200, new int[] { Tile.SAND });

            // With maxSize 6, each offset spans -2 to 2, so the 2 carrots per cluster land within
            // a 5 by 5 area around the start.
            AddRandomCluster(tm, Tile.CARROT, 50, 6, 2, new int[] { Tile.GRASS }, 1);


            AddRandomResource(tm, Tile.SUGARCANE, (w * h) / 250, new int[] { Tile.GRASS });



            return tiles;

        }
        public int[,] GetCaveResources(TileMap tm)
        {
            // Cave items are only scattered one cell at a time. No clusters are added.
            tiles = new int[w, h];

            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    tiles[x, y] = Tile.AIR;
                }
            }

            AddRandomResource(tm, Tile.FLINT, (w * h) / 125, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.ROCK, (w * h) / 125, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.STONE, (w * h) / 250, new int[] { Tile.GRASS, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.IRONVEIN, (w * h) / 250, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.COPPERORE, (w * h) / 250, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.COALVEIN, (w * h) / 200, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.ROOT, (w * h) / 200, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            // SAPPHIRE uses the largest divisor, so it is the sparsest: 20 attempts on a 100 by
            // 100 map.
            AddRandomResource(tm, Tile.SAPPHIRE, (w * h) / 500, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });
            AddRandomResource(tm, Tile.GLOWBULB, (w * h) / 250, new int[] { Tile.GRASS, Tile.SAND, Tile.DIRT, Tile.GRAVEL });



            return tiles;
        }

        /// <summary>
        /// Makes amount independent picks. Each pick gets a single random cell, and if tm's tile
        /// there is not in canplace the pick is dropped rather than retried. The number placed is
        /// therefore at most amount and falls as allowed ground gets scarcer.
        /// </summary>
        private void AddRandomResource(TileMap tm, int tile, int amount, int[] canplace)
        {
            for (int i = 0; i < amount; i++)
            {
                for (int tries = 0; tries < 1; tries++)
                {
                    int x = r.Next(w);
                    int y = r.Next(h);
                    if (CanPlace(tm.GetTile(x, y).type, canplace))
                    {
                        SetTile(x, y, tile);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Picks amount random centres and, for each one, density random offsets around it. Every
        /// offset whose tm tile is allowed stamps a block-by-block square. The centre itself is
        /// never tested.
        /// </summary>
        private void AddRandomCluster(TileMap tm, int tile, int amount, int maxSize, int density, int[] canplace, int block)
        {

            for (int i = 0; i < amount; i++)
            {
                int startX = r.Next(w);
                int startY = r.Next(h);
                for (int d = 0; d < density; d++)
                {
                    // This is the difference of two draws from 0 to maxSize/2 - 1, so offsets
                    // gather near the centre. maxSize 15 gives a range of -6 to 6 with 0 the most
                    // likely. Below 2, Next(0) returns 0, so every offset is 0.
                    int x = r.Next(maxSize / 2) - r.Next(maxSize / 2);
                    int y = r.Next(maxSize / 2) - r.Next(maxSize / 2);
                    if (CanPlace(tm.GetTile(startX + x, startY + y).type, canplace))
                        AddBlock(startX + x, startY + y, tile, block);

                }

            }
        }
        private void AddMountain()
        {

        }
        /// <summary>
        /// Fills a size by size square whose top-left corner is (x, y), growing right and down.
        /// SetTile drops cells past the edge, and a size of 0 writes nothing.
        /// </summary>
        private void AddBlock(int x, int y, int tile, int size)
        {
            for (int dx = 0; dx < size; dx++)
            {
                for (int dy = 0; dy < size; dy++)
                {
                    SetTile(x + dx, y + dy, tile);
                }
            }
        }


        /// <summary>
        /// Linear membership test, so an empty list allows nothing.
        /// </summary>
        private bool CanPlace(int tile, int[] tocheck)
        {
            for (int i = 0; i < tocheck.Length; i++)
                if (tile == tocheck[i])
                    return true;

            return false;

        }

        /// <summary>
        /// Off-map reads count as OCEAN, which the island lake pass never converts.
        /// </summary>
        private int GetTile(int x, int y)
        {
            if (x < 0 || y < 0 || x > w - 1 || y > h - 1)
                return Tile.OCEAN;
            return tiles[x, y];
        }
        private void SetTile(int x, int y, int tile)
        {
            if (x < 0 || y < 0 || x > w - 1 || y > h - 1)
                return;

            tiles[x, y] = tile;
        }
    }
}
