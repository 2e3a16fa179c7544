/*
 * Builds 2D height fields and turns them into tile ids. The constructor fills a width-by-height
 * grid with DoNoise, a midpoint-displacement pass whose random offsets shrink as its step size
 * halves. GetIsland subtracts a scaled distance from the centre so the edges sink, NormTo shifts
 * and scales values so the largest becomes 256, and GetIslandTiles bands those values into tiles
 * before scattering patches, resources, trees and beach rocks. Norm and NormTo write into the
 * array they are given as well as returning it, and every random draw comes from one shared static
 * Random.
 */
using System;
using System.Linq;

namespace SurvivalGame.world
{
    public class NoiseMap
    {
        public int width;
        public int height;
        /// <summary>
        /// Indexed [x, y] with x below width and y below height; when passed to Norm or NormTo it
        /// is rescaled in place.
        /// </summary>
        public double[,] data;

        /// <summary>
        /// Created without a seed and shared by every instance and static method, so nothing here
        /// can reproduce a given map.
        /// </summary>
        private static Random r = new Random();

        

        /// <summary>
        /// Allocates a zero-filled w-by-h grid and runs DoNoise at once, so each new instance
        /// already holds noise.
        /// </summary>
        public NoiseMap(int w, int h)
        {
            width = w;
            height = h;
            data = new double[w, h];
            DoNoise();
        }

        /// <summary>
        /// Out-of-range reads return 0 instead of throwing; DoNoise relies on this when a square's
        /// far corners at x + size or y + size lie past the edge, which then count as 0.
        /// </summary>
        public double GetData(int x, int y)
        {
            if (x < 0 || x > width-1 || y < 0 || y > height-1) return 0;
            else return data[x, y];
        }

        /// <summary>
        /// Out-of-range writes are dropped, so DoNoise can set centres and edge midpoints past the
        /// grid without its own checks.
        /// </summary>
        public void SetData(int x, int y, double d)
        {
            if (x < 0 || x > width - 1 || y < 0 || y > height - 1) return;
            data[x, y] = d;
        }

        public int[,] GetNumbers()
        {
            int[,] ret = new int[width, height];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    // Maps v to (int)(v * 20) + 100, truncating toward zero: 0.37 gives 7 + 100 =
                    // 107 and -0.37 gives 93.
                    ret[x, y] = (int)(GetData(x, y) * 20) + 100;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds fresh noise and rescales it with NormTo so the largest value becomes 256; the
        /// returned array is the new instance's data, changed in place.
        /// </summary>
        public static double[,] GetNoise(int w, int h)
        {
            
            NoiseMap n = new NoiseMap(w, h);
            double[,] vals = n.data;
            
            return NormTo(vals,256);
        }
        /// <summary>
        /// Combines normalized noise p with distance r from the centre as e = p + 0.5 - 5r. At the
        /// centre r is 0, so e = p + 0.5; at a corner of a square map r is about 0.71, lowering e
        /// by about 3.5, so the rim drops far below the middle.
        /// </summary>
        public static double[,] GetIsland(int w, int h)
        {
            double[,] Map = new double[w, h];
            NoiseMap nm = new NoiseMap(w, h);
            double[,] radial = nm.GetRadial(w, h);
            // Norm only divides by the largest value, so with a positive maximum p tops out at 1
            // while negative noise stays negative; it also overwrites nm.data.
            double[,] perlin = Norm(nm.data);
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    double r = radial[x, y];
                    double p = perlin[x, y];
                    // Example: p = 0.4 and r = 0.1 give e = 0.4 + 0.5 - 0.5 = 0.4.
                    double e = (p + 0.5 - r * 5);
                    Map[x, y] = e;
                }
            }
            return Map;
        }

        /// <summary>
        /// Works in place: ret is the same array as vals, so the caller's array ends up holding the
        /// scaled values.
        /// </summary>
        public static double[,] NormTo(double[,] vals, int norm)
        {
            double[,] ret = vals;
            // Both start at 0, so min only falls below 0 when some value is negative, and max only
            // rises above 0 when some value is positive.
            double max = 0;
            double min = 0;
            foreach (double v in vals)
            {
                if (v > max) max = v;
                if (v < min) min = v;
            }
            for(int x = 0; x < ret.GetLength(0);x++)
                for(int y = 0; y < ret.GetLength(1);y++)
                {
                    // Adding Math.Abs(min) lifts a negative minimum to 0; when no value is
                    // negative min is 0 and nothing moves. Example: -2, 0 and 6 become 0, 2 and 8.
                    ret[x, y] += Math.Abs(min);
                    if (ret[x, y] > max) max = ret[x, y];
                }
                    
            //normalize 0-1
            ret = Norm(ret);
            // After Norm the largest value is 1, so multiplying by norm maps it to norm: with 256
            // the example 0, 2, 8 becomes 0, 64, 256.
            for (int x = 0; x < ret.GetLength(0); x++)
                for (int y = 0; y < ret.GetLength(1); y++)
                    ret[x, y] *= norm;
            return ret;
        }

        /// <summary>
        /// Builds tile ids in layered passes, each later pass writing over earlier ones: height
        /// bands, TESTPLANT patches, single FLINT, ROCK, STICK and STONE, DIRT specks, TESTPLANT
        /// clusters, TREE groves and finally MOUNTAIN blocks on the beach. Most passes test ret for
        /// the tile already there, so their order decides which tiles can be replaced.
        /// </summary>
        public static int[,] GetIslandTiles(int w, int h)
        {
            int[,] ret = new int[w, h];
            double[,] vals = GetIsland(w, h);
            // Rescales so the highest value is 256, the scale the band thresholds below are
            // written for.
            double[,] numbers = NormTo(vals, 256);
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    int num = (int)numbers[x, y];

                    // Bands: below 150 OCEAN, 150 to 159 WATER, 160 to 174 SAND, 175 to 219 GRASS,
                    // 220 to 224 DIRT, 225 and up MOUNTAIN; for example 180 becomes GRASS.
                    if (num < 150 ) ret[x,y] = (int)TileEngine.Tile.OCEAN;
                    else if (num < 160) ret[x, y] = (int)TileEngine.Tile.WATER;
                    else if (num < 175) ret[x, y] = (int)TileEngine.Tile.SAND;
                    else if (num < 220) ret[x, y] = (int)TileEngine.Tile.GRASS;
                    else if (num < 225) ret[x, y] = (int)TileEngine.Tile.DIRT;
                    else ret[x, y] = (int)TileEngine.Tile.MOUNTAIN;
                }
            }
            // Patch placement only checks the start cell; the part of the 5x5 block past the right
            // or bottom edge is dropped.
            for (int i = 0; i < 100; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                // Tests numbers, not ret, so any start cell from 161 to 219 qualifies, which takes
                // in the upper sand band as well as grass.
                if ((int)numbers[x, y] > 160 && (int)numbers[x, y] < 220)
                {
                    // About one in five qualifying picks places a patch, and only 100 picks are
                    // made whatever the map size.
                    if (r.Next(5) == 0)
                    {
                        for (int x2 = 0; x2 < 5; x2++)
                        {
                            for (int y2 = 0; y2 < 5; y2++)
                            {
                                if (x + x2 < w && y + y2 < h)
                                    ret[x + x2, y + y2] = (int)TileEngine.Tile.TESTPLANT;
                            }
                          
                        }
                    }
                }
            }
            // Each of these four scatter passes makes (w * h) / 125 random picks, or / 250 for
            // STONE, setting one tile only where the cell is not WATER, MOUNTAIN or OCEAN: a
            // 100x100 map gives 80 picks, or 40 for stone, and a map under 125 cells gives none.
            // Picks can repeat or land on an earlier resource, so fewer tiles than picks may
            // remain.
            for (int i = 0; i < (w * h) / 125; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                if (ret[x, y] != (int)TileEngine.Tile.WATER && ret[x, y] != (int)TileEngine.Tile.MOUNTAIN && ret[x, y] != (int)TileEngine.Tile.OCEAN)
                     ret[x, y] = (int)TileEngine.Tile.FLINT;
            }
            for (int i = 0; i < (w * h) / 125; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                if (ret[x, y] != (int)TileEngine.Tile.WATER && ret[x, y] != (int)TileEngine.Tile.MOUNTAIN && ret[x, y] != (int)TileEngine.Tile.OCEAN)
                    ret[x, y] = (int)TileEngine.Tile.ROCK;
            }
            for (int i = 0; i < (w * h) / 125; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                if (ret[x, y] != (int)TileEngine.Tile.WATER && ret[x, y] != (int)TileEngine.Tile.MOUNTAIN && ret[x, y] != (int)TileEngine.Tile.OCEAN)
                    ret[x, y] = (int)TileEngine.Tile.STICK;
            }
            for (int i = 0; i < (w * h) / 250; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                if (ret[x, y] != (int)TileEngine.Tile.WATER && ret[x, y] != (int)TileEngine.Tile.MOUNTAIN && ret[x, y] != (int)TileEngine.Tile.OCEAN)
                    ret[x, y] = (int)TileEngine.Tile.STONE;
            }
            // Each of (w * h) / 100 anchors tries five single cells at offsets 0 to 4; x2 and y2
            // only take 0, so each try writes at most one DIRT cell. Cells must sit below w - 5
            // and h - 5, so the last five columns and rows never get dirt, and SAND is skipped
            // along with water, mountain and ocean.
            for (int i = 0; i < (w * h) / 100; i++)
            {
               
                int x = r.Next(w);
                int y = r.Next(h);
                for (int k = 0; k < 5; k++)
                {
                    int xRand = r.Next(5);
                    int yRand = r.Next(5);
                    for (int x2 = 0; x2 < 1; x2++)
                    {
                        for (int y2 = 0; y2 < 1; y2++)
                        {
                            if (x + x2+xRand < w - 5 && y + y2+yRand < h - 5)
                            {
                                if (ret[x + x2+xRand, yRand+y+y2] != (int)TileEngine.Tile.WATER && ret[xRand+x + x2, yRand+y + y2] != (int)TileEngine.Tile.MOUNTAIN && ret[xRand+x + x2, yRand+y + y2] != (int)TileEngine.Tile.SAND && ret[xRand+x + x2, yRand+y + y2] != (int)TileEngine.Tile.OCEAN)
                                {
                                   
                                    ret[xRand+x + x2, yRand+y + y2] = (int)TileEngine.Tile.DIRT;
                                }
                            }
                        }
                    }
                    
                }
            }
            // Same scheme as the dirt pass, but each of the five tries writes a 2x2 block checked
            // cell by cell, so a cluster spans up to 6 cells across (offset 0 to 4 plus 1) and can
            // cover dirt just placed.
            for (int i = 0; i < (w * h) / 100; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                for (int k = 0; k < 5; k++)
                {
                    int xRand = r.Next(5);
                    int yRand = r.Next(5);
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        for (int y2 = 0; y2 < 2; y2++)
                        {
                            if (x + x2 + xRand < w - 5 && y + y2 + yRand < h - 5)
                            {
                                if (ret[x + x2 + xRand, yRand + y + y2] != (int)TileEngine.Tile.WATER && ret[xRand + x + x2, yRand + y + y2] != (int)TileEngine.Tile.MOUNTAIN && ret[xRand + x + x2, yRand + y + y2] != (int)TileEngine.Tile.SAND && ret[xRand + x + x2, yRand + y + y2] != (int)TileEngine.Tile.OCEAN)
                                {
                                    ret[xRand + x + x2, yRand + y + y2] = (int)TileEngine.Tile.TESTPLANT;
                                }
                            }
                        }
                    }
                    
                }
            }
            // Only anchors still GRASS after the earlier passes start a grove; each grove places
            // up to 10 trees, which may overlap, and writes TREE over whatever tile is there, not
            // only grass.
            for (int i = 0; i < (w * h)/100; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                if (ret[x, y] == (int)TileEngine.Tile.GRASS)
                {
                    for (int p = 0; p < 10; p++)
                    {
                        // The offset is the difference of two draws, -4 to 4, and tends toward 0;
                        // trees past an edge are dropped.
                        int rx = r.Next(5) - r.Next(5);
                        int ry = r.Next(5) - r.Next(5);
                        if (x + rx >= 0 && y + ry >= 0 && x + rx < w && y + ry < h)
                            ret[x + rx, y + ry] = (int)TileEngine.Tile.TREE;
                    }
                }
            }
            // i-- retries until three sand anchors are found, giving up after w * h misses so a map
            // with no sand still ends.
            int misses = 0;
            for (int i = 0; i < 3; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                // Each anchor drops 200 2x2 blocks around it, so water, grass or trees within
                // reach are overwritten as well as sand.
                if (ret[x, y] == (int)TileEngine.Tile.SAND)
                {
                    for (int p = 0; p < 200; p++)
                    {
                        // Offsets run from -9 to 9, and each point writes a 2x2 block of MOUNTAIN
                        // onto the beach; cells past an edge are dropped.
                        int rx = r.Next(10) - r.Next(10);
                        int ry = r.Next(10) - r.Next(10);
                        for (int x2 = 0; x2 < 2; x2++)
                            for (int y2 = 0; y2 < 2; y2++)
                            {
                                if (x + rx + x2 >= 0 && y + ry + y2 >= 0 && x + rx + x2 < w && y + ry + y2 < h)
                                    ret[x + rx + x2, y + ry + y2] = (int)TileEngine.Tile.MOUNTAIN;
                            }
                        
                    }
                }
                else if (++misses < w * h)
                    i--;
            }
                return ret;
        }
        

        /// <summary>
        /// Divides every value by the largest one, in place, so the largest becomes 1: 2, 4, 8
        /// become 0.25, 0.5, 1. Unlike NormTo it does not shift the minimum, so negative values
        /// stay negative.
        /// </summary>
        public static double[,] Norm(double[,] vals)
        {
            double[,] ret = vals;
            double max = double.MinValue;
            foreach(double c in vals)
                if (c > max) max = c;

            for (int x = 0; x < vals.GetLength(0); x++)
                for (int y = 0; y < vals.GetLength(1); y++)
                    ret[x, y] = vals[x, y] /= max;
            return ret;
        }

        /// <summary>
        /// Gives each cell its distance from (w / 2, h / 2) divided by w: on a 100x100 map the
        /// centre (50, 50) is 0 and the corner (0, 0) is sqrt(5000) / 100, about 0.71.
        /// </summary>
        public double[,] GetRadial(int w, int h)
        {
            double[,] ret = new double[w,h];
            // Integer division, so for an odd w the centre is the lower middle index: w = 101
            // gives 50.
            int cx = w / 2;
            int cy = h/2;
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    float dx = (cx - x) * (cx - x);
                    float dy = (cy - y) * (cy - y);

                    float dist = (float)Math.Sqrt(dx + dy);
                    // Dividing by w, not h, lets a tall narrow map reach larger values along y:
                    // with w = 50 and h = 200 a point 100 rows from the centre gives 2.
                    dist /= w;
                    ret[x, y] = dist;
                }
            }
            return ret;
        }

        /// <summary>
        /// Starting with squares of side width / 4, sets each square's centre to the mean of its
        /// four corners plus a random offset in [-size, size), then each edge midpoint to the mean
        /// of its two corners and that centre plus its own offset, halving size after each pass and
        /// stopping once it reaches 1 or less.
        /// </summary>
        private void DoNoise()
        {
            // With width 256 the passes use sizes 64, 32, 16, 8, 4 and 2; offsets scale with size,
            // so early passes shape broad terrain and later ones add detail.
            int size = width/4;  //gen noise array
            // Corners at width or height sit one past the last index, so SetData ignores them and
            // only (0, 0) starts at -1.
            SetData(0, 0, -1);
            SetData(width, 0, -1);
            SetData(0, height, -1);
            SetData(width, height, -1);

            do //RUN THROUGH ALL LEVELS AND SET NOISE ARRAY
            {
                int half = size / 2; //closest off nums

                for (int x = 0; x < width; x += size)
                {
                    for (int y = 0; y < height; y += size)
                    {
                        //SET TOP LEFT X AND Y - GET NOISE VALUES
                        double A = GetData(x, y);
                        double B = GetData(x + size, y);
                        double C = GetData(x, y + size);
                        double D = GetData(x + size, y + size);

                        double value; //average all values
                        
                            // Example with size 8 and corners 1, 3, 2, 2: the mean is 2, and a
                            // draw of 0.75 gives 2 + (1.5 - 1) * 8 = 6.
                            value = ((A + B + C + D) / 4) + (((r.NextDouble()) * 2) - 1) * size;
                           SetData(x + half, y + half, (value));
                      

                        //4 from each corner getting average and setting average

                        double left = (A + C + value)/3 + (((r.NextDouble()) * 2) - 1) * size; //left average
                        double Top = (A + B + value) /3+ (((r.NextDouble()) * 2) - 1) * size; //top average
                        double right  = (B + D + value)/3 + (((r.NextDouble()) * 2) - 1) * size; //right average
                        double bottom = (D + C + value) / 3 + (((r.NextDouble()) * 2) - 1) * size; //bottom average

                        // Every square writes its four edge midpoints, so a midpoint shared by two
                        // neighbouring squares is set twice and the square visited later wins.
                        SetData(x, y + half, left);
                        SetData(x + half, y, Top);
                        SetData(x + size, y + half, right);
                        SetData(x + half, y + size, bottom);
                    }
                }

                //DECREASE RESOLUTION
                size /= 2; //halve res, up to 1 pixel res
            }
            while (size > 1);
        }
    }
}
