/*
 * One layer of the map as a grid of tile cells, filled with AIR tiles when built. SetTile ignores
 * coordinates outside the grid. GetTile answers such reads with an OCEAN tile, so neighbour checks
 * at the border see ocean. Draw visits only the cells around the camera and lets each tile draw
 * itself with this layer. TileUpdate is a coordinate pair with a remove flag.
 */
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Entities;
using SurvivalGame.world;

namespace SurvivalGame.TileEngine
{
    public class TileLayer
    {
        int w, h;
        public TileData[,] tiles;
        public TileLayer(int w, int h)
        {
            this.w = w;
            this.h = h;
            tiles = new TileData[w, h];
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    tiles[i, j] = new TileData(Tile.GetTile(Tile.AIR, i, j), i, j);
                }
            }
        }

        public void Init()
        {



        }

        public void Update(float seconds)
        {

        }


        public void Draw(SpriteBatch b)
        {
            int camX = tileX(Camera.p.X), camY = tileY(Camera.p.Y);


            // Runs from one column left of the camera's tile to two past the count of whole tiles
            // on screen, so partly visible edge tiles are drawn too. For example, with a
            // 1280-pixel screen and 32-pixel scaled tiles, 43 columns are drawn.
            for (int i = camX - 1; i < Settings.ScreenWidth / (int)(Settings.scale * Tile.tS) + camX + 2; i++)
            {
                for (int j = camY - 1; j < Settings.ScreenHeight / (int)(Settings.scale * Tile.tS) + camY + 2; j++)
                {
                    Tile t = GetTile(i, j);
                    if (t != null)
                        t.Draw(b, this);
                }
            }
        }
        public void SetTile(int x, int y, int tileID)
        {
            if (x < 0 || x > w - 1 || y < 0 || y > h - 1)
                return;
            Tile t = Tile.GetTile(tileID, x, y);
            // Called on the array element itself rather than a copy, so the struct's change stays
            // in the grid.
            tiles[x, y].SetTile(t);
        }
        public Tile GetTile(int x, int y)
        {
            if (x < 0 || x > w - 1 || y < 0 || y > h - 1)
                return Tile.GetTile(Tile.OCEAN, x, y);
            return tiles[x, y].GetTile();
        }
        public int tileX(float x)
        {
            return (int)(x / (Tile.tS * Settings.scale));
        }
        public int tileY(float y)
        {
            return (int)(y / (Tile.tS * Settings.scale));
        }
        /// <summary>
        /// Only corner 0 gets an offset: +20 if the tile above connects and +1 if the tile to the
        /// left does, so both together give 21. Every other corner returns 0.
        /// </summary>
        public int GetMod(Tile t, int x, int y, int c)
        {
            int retir = 0;
            bool up = t.ConnectsTo(GetTile(x, y - 1));
            bool left = t.ConnectsTo(GetTile(x - 1, y));
            if (c == 0)
            {
                return (up ? 20 : 0) + (left ? 1 : 0);
            }
            return retir;
        }
    }
    public struct TileUpdate
    {
        public int x, y;
        public bool remove;
        public TileUpdate(int x, int y)
        {
            this.x = x;
            this.y = y;
            remove = false;
        }
    }
}
