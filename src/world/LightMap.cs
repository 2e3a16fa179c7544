/*
 * Keeps a darkness overlay at twice the tile resolution, where each cell stores a light value
 * capped at 1 and is drawn as a sprite whose opacity is 1 minus that value. Each frame Update
 * resets only the on-screen window of cells to the global light. Light sources then add radial
 * falloff through SetLightRadius, and Draw paints the same window. SetLightRadius and Draw do
 * nothing when Settings._LIGHTS is off.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.world
{
    public class LightMap
    {
        private float[,] light;
        private int w;
        private int h;

        private int cellSize;
        private int tilesplit = 2;

        private float depth = .75f;

        public LightMap(int w, int h)
        {
            this.w = w*tilesplit;
            this.h = h*tilesplit;
            light = new float[this.w, this.h];
            // Pixel size of one cell; the tile size is divided by tilesplit as an integer before
            // scaling.
            cellSize = (TileEngine.Tile.tS/tilesplit)*(int)Settings.scale;
        }

        public void Update(float seconds, float globalLight)
        {
            ResetOnScreen(globalLight);
        }

        public void AddLight(float val, int x, int y)
        {
            if (x < 0 | x > w-1 || y < 0 || y > h - 1) return;

            // Negative amounts add nothing, and the sum is capped at 1.
            light[x, y] += val>0?val:0;

            if (light[x, y] > 1) light[x, y] = 1;
        }

        public void SetLight(float val, int x, int y)
        {
            if (x < 0 | x > w - 1 || y < 0 || y > h - 1) return;

            light[x, y] = val;
        }

        public float GetLight(int x, int y)
        {
            if (x < 0 | x > w - 1 || y < 0 || y > h - 1) return 0;
            // Returns darkness rather than brightness; cells off the grid read as 0.
            return 1f-light[x, y];
        }

        
        public void SetLightRadius(int x, int y, int rad)
        {
            if (!Settings._LIGHTS) return;
            int r = rad*cellSize;

            Rectangle test = new Rectangle(x * cellSize - r, y * cellSize - r, r * 2, r * 2);

            // Sources whose square reach misses the screen region add nothing.
            if (!test.Intersects(Camera.ScreenRegion())) return;

            for (int xx = x - rad; xx < x + rad + 1; xx++)
            {
                for (int yy = y - rad; yy < y + rad + 1; yy++)
                {
                    int distx = x - xx;
                    int disty = y - yy;

                    int dist = (int)Math.Sqrt(distx * distx + disty * disty);

                    if (dist > rad) continue;

                    // Linear falloff, doubled: with rad 4, a cell at distance 2 gets 0.5 * 2 = 1
                    // and one at distance 3 gets 0.5; distances are truncated to ints. A rad of 0
                    // gives 0/0, a NaN that AddLight's positive check discards.
                    float brightness = (float)(rad - dist) / rad;

                    AddLight(brightness*2f, xx, yy);
                }
            }
        }

        public void SetLightRadius(Vector2 pos, int rad)
        {
            int x = (int)pos.X / cellSize;
            int y = (int)pos.Y / cellSize;
            SetLightRadius(x, y, rad);
        }

        public void Draw(SpriteBatch b)
        {
            if (!Settings._LIGHTS) return;
            int xi = (int)(Camera.p.X / cellSize);
            int yi = (int)(Camera.p.Y / cellSize);
            // The window spans the screen in cells plus two on each axis, the same window
            // ResetOnScreen uses.
            int screenWi = Settings.ScreenWidth / cellSize + 2;
            int screenHi = Settings.ScreenHeight / cellSize + 2;
            for (int x = xi; x < xi+screenWi; x++)
            {
                for (int y = yi; y < yi+screenHi; y++)
                {
                    DrawCell(b,x,y);
                }
            }
        }

        private void DrawCell(SpriteBatch b, int x, int y)
        {
            Rectangle r = new Rectangle(x * cellSize - (int)Camera.p.X, y * cellSize - (int)Camera.p.Y, cellSize, cellSize);
            b.Draw(Art.i.sprites8[0], r, null, Color.White * GetLight(x, y), 0, Vector2.Zero, SpriteEffects.None, depth);
        }

        private void ResetOnScreen(float light)
        {
            int xi = (int)(Camera.p.X / cellSize);
            int yi = (int)(Camera.p.Y / cellSize);
            int screenWi = Settings.ScreenWidth / cellSize + 2;
            int screenHi = Settings.ScreenHeight / cellSize + 2;
            for (int x = xi; x < xi + screenWi; x++)
            {
                for (int y = yi; y < yi + screenHi; y++)
                {
                    SetLight(light, x, y);
                }
            }

        }
    }
}
