/*
 * Holds a w by h tile grid split into a base layer and a top layer, where a cell reads as its top
 * tile unless that is missing or air, in which case the base tile shows through. Every write goes
 * through SetTile, which also registers cells whose tile updates in the toTick list that Update
 * walks each frame. Queries such as region counts and bounded flood fills read this merged view.
 * Save and Load instead flatten each layer separately into row-major arrays, then restore
 * container inventories once the tiles exist again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SurvivalGame.SaveLoad;

namespace SurvivalGame.TileEngine
{
    public class TileMap
    {
        /// <summary>
        /// Map size in tiles; SetTile rejects any coordinate outside 0..w-1 and 0..h-1.
        /// </summary>
        private int w;
        private int h;

        /// <summary>
        /// Index 0 is the base layer and index 1 the top layer; GetTile checks the top one first.
        /// </summary>
        private TileLayer[] tilelayers;

        /// <summary>
        /// When true, Draw overlays a coloured minimap of two pixels per cell, coloured by
        /// GetTestDraw.
        /// </summary>
        public static bool DRAWMAP = false;
        static Random r = new Random();

        public world.Level level;

        /// <summary>
        /// Cells whose tile ticks, each once. A cell drops out only when the tile now at it no
        /// longer updates.
        /// </summary>
        List<TileUpdate> toTick;

        /// <summary>
        /// Fills every cell with grass through SetTile, so grass lands on whatever layer its tile
        /// reports and is queued for ticking if it updates.
        /// </summary>
        public TileMap(int w, int h, world.Level level)
        {
            this.level = level;
            tilelayers = new TileLayer[2];
            toTick = new List<TileUpdate>();
            this.w = w;
            this.h = h;
            for (int i = 0; i<2; i++){
                tilelayers[i] = new TileLayer(w,h);
            }
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    SetTile(x, y, Tile.GRASS);
                }
            }
        }

        public void Update(float seconds)
        {
            // Count is re-read on each pass, so cells appended during a tile's Update are ticked
            // in the same frame; RemoveAt(i--) steps back so the element that slides into slot i
            // is not skipped.
            for (int i = 0; i < toTick.Count;i++ )
            {
                TileUpdate t = toTick[i];
                if (GetTile(t.x, t.y).updates)
                {
                    GetTile(t.x, t.y).Update(this,seconds);
                }
                else
                {
                    toTick.RemoveAt(i--);
                }
            }

            foreach (TileLayer t in tilelayers)
            {
                t.Update(seconds);
            }

        }
        /// <summary>
        /// Counts cells of the merged view in the rectangle starting at (x, y); the w and h
        /// parameters hide the fields. For x=2, y=3, w=2, h=2 it checks (2,3), (2,4), (3,3) and
        /// (3,4).
        /// </summary>
        public int GetTileCountInRegion(int x, int y, int w, int h, int tile)
        {
            int count = 0;
            for (int xx = x; xx < x + w; xx++)
            {
                for (int yy = y; yy < y + h; yy++)
                {
                    if (GetTile(xx, yy).type == tile)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Expects an array indexed [x, y] of at least w by h; each value goes through SetTile, so
        /// layer choice and tick registration match single writes.
        /// </summary>
        public void SetTiles(int[,] tiles)
        {
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    this.SetTile(i, j, tiles[i, j]);
                }
            }
        }

        /// <summary>
        /// Counts the 4-connected cells of type tile reachable from (x, y), stopping once max is
        /// reached, so the result never exceeds max; a start cell of another type gives 0.
        /// </summary>
        public int FloodCount(int x, int y, int tile, int max)
        {
            int[,] checkd = new int[w,h];
            for (int i = 0; i < w*h; i++)
            {
                checkd[i % w, i / w] = 0;
            }
            int count = 0;
            DoFlood(x, y, tile, ref checkd, ref count, max);
            return count;
        }

        /// <summary>
        /// Checks run in the order bounds, limit, type, visited; marking a cell before recursing
        /// stops cycles. Recursion depth can reach max. With max=3 and a larger matching area, the
        /// fourth visit sees count==3 and returns.
        /// </summary>
        private void DoFlood(int x, int y, int tile, ref int[,] array, ref int count, int max)
        {
            if (x < 0 || y < 0 || x >= array.GetLength(0) || y >= array.GetLength(1)) return;

            if (!(count < max))
            {
                return;
            }

            int type = GetTile(x, y).type;

            if (!(type == tile)) return;

            if (array[x, y] == 1) return;

            array[x, y] = 1;

            count++;

            DoFlood(x, y - 1, tile, ref array, ref count, max);
            DoFlood(x + 1, y, tile, ref array, ref count, max);
            DoFlood(x, y + 1, tile, ref array, ref count, max);
            DoFlood(x-1, y, tile, ref array, ref count, max);
        }

        /// <summary>
        /// Places the tile on the layer the tile object reports. The tile object is built before
        /// the bounds check, so it is created even for rejected coordinates.
        /// </summary>
        public void SetTile(int x, int y, int tileID)
        {
            Tile t = Tile.GetTile(tileID,x,y);
            if (x < 0 || x > w-1 || y < 0 || y > h-1) return;
            tilelayers[t.layer].SetTile(x, y, tileID);
            // Duplicate prevention rests on how TileUpdate compares for equality, since a new
            // instance is passed to Contains.
            if (t.updates && !toTick.Contains(new TileUpdate(x, y)))
            {
                toTick.Add(new TileUpdate(x, y));
            }
        }

        /// <summary>
        /// Writes to the given layer whatever the tile's own layer is; Load uses it to put saved
        /// values back into the layer they came from.
        /// </summary>
        public void SetTile(int x, int y, int tileID,int layer)
        {
            Tile t = Tile.GetTile(tileID,x,y);
            if (x < 0 || x > w - 1 || y < 0 || y > h - 1) return;
            tilelayers[layer].SetTile(x, y, tileID);
            if (t.updates && !toTick.Contains(new TileUpdate(x, y)))
            {
                toTick.Add(new TileUpdate(x, y));
            }
        }

        public Tile GetTile(int x, int y)
        {


            Tile t = tilelayers[1].GetTile(x, y);
            // Falls back to the base layer when the top cell is empty or air.
            if (t == null ||t is AirTile)
            {
                return tilelayers[0].GetTile(x, y);
            }
            else return t;
        }

        public void Draw(SpriteBatch b)
        {
            // Layers draw in index order, base before top.
            foreach (TileLayer t in tilelayers)
            {
                t.Draw(b);
            }


            if (DRAWMAP)
            {
                for (int i = 0; i < w; i++)
                {
                    for (int j = 0; j < h; j++)
                    {
                        // Each cell is a 2 by 2 pixel square at (2i, 2j), drawn at layer depth 1.
                        b.Draw(Art.i.sqaure, new Rectangle(i * 2, j * 2, 2, 2), null, GetTestDraw(GetTile(i, j).type), 0, Vector2.Zero, SpriteEffects.None, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a pixel coordinate to a tile index by dividing by the scaled tile size; the int
        /// cast truncates toward zero, so -5 maps to 0 rather than -1. If tS times scale were 32,
        /// x=100 gives tile 3.
        /// </summary>
        public int tileX(float x)
        {
            return (int)(x / (Tile.tS * Settings.scale));
        }
        public int tileY(float y)
        {
            return (int)(y / (Tile.tS * Settings.scale));
        }

        //SAVING
        public MapSaveData Save()
        {
            // Each layer is saved on its own rather than as the merged view, so air in the top
            // layer is kept.
            MapSaveData d = new MapSaveData()
            {
                tilesBase = GetTilesToInt(0),
                tilesTop = GetTilesToInt(1),
            };

            // Container tiles are found through the merged view and saved with their cell position
            // and inventory.
            List<TileChestData> chests = new List<TileChestData>();
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (GetTile(i, j) is ContainerTile)
                    {
                        InventorySaveData inven = ((ContainerTile)GetTile(i, j)).inven.SaveInventory();
                        TileChestData t = new TileChestData()
                        {
                            xp = i,
                            yp = j,
                            inven = inven,
                        };
                        chests.Add(t);
                    }
                }
            }

            d.chests = chests;

            return d;
        }

        /// <summary>
        /// Tiles are restored before chests, so SetChests finds the ContainerTile objects that the
        /// tile writes created.
        /// </summary>
        public void Load(MapSaveData data)
        {
            SetTiles(data.tilesBase, 0);
            SetTiles(data.tilesTop, 1);
            SetChests(data.chests);
        }

        private void SetChests(List<TileChestData> chests)
        {
            for (int i = 0; i < chests.Count; i++)
            {
                int xp = (int)chests[i].xp;
                int yp = (int)chests[i].yp;
                // Entries whose cell no longer holds a container are skipped.
                if (GetTile(xp, yp) is ContainerTile)
                {
                    ((ContainerTile)GetTile(xp, yp)).Load(chests[i]);
                }
            }
        }

        /// <summary>
        /// Row-major: index i maps to x = i % w and y = i / w, so with w=10 index 23 is (3, 2).
        /// </summary>
        private int[] GetTilesToInt(int l)
        {
            int[] total = new int[w * h];
            for (int i = 0; i < w * h; i++)
            {
                int x = i % w;
                int y = i / w;
                total[i] = tilelayers[l].GetTile(x, y).type;
            }
            return total;
        }

        /// <summary>
        /// Writes the same tile id to every cell through SetTile.
        /// </summary>
        private void SetAll(int tile)
        {
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    SetTile(x, y, tile);
                }
            }
        }

        /// <summary>
        /// Inverse of GetTilesToInt; values past w*h map to rows of h or more and are dropped by
        /// SetTile's bounds check.
        /// </summary>
        private void SetTiles(int[] toSet, int layer)
        {
            for (int i = 0; i < toSet.Length; i++)
            {
                int x = i % w;
                int y = i / w;
                SetTile(x, y, toSet[i], layer);
            }
        }


        //TESTING ONLY
        public Color GetTestDraw(int tile)
        {
            // Tile ids not listed below stay white; both portal ids share red.
            Color c = Color.White;
            if (tile == Tile.WATER)
            {
                c = Color.Cyan;
            }
            else if (tile == Tile.GRASS)
            {
                c = Color.ForestGreen;
            }
            else if (tile == Tile.SAND)
            {
                c = Color.Goldenrod;
            }
            else if (tile == Tile.MOUNTAIN)
            {
                c = Color.SlateGray;
            }
            else if (tile == Tile.TREE)
            {
                c = Color.DarkGreen;
            }
            else if (tile == Tile.TESTPLANT)
            {
                c = Color.YellowGreen;
            }
            else if (tile == Tile.DIRT)
            {
                c = Color.Brown;
            }
            else if (tile == Tile.FLINT)
            {
                c = Color.DarkBlue;
            }
            else if (tile == Tile.ROCK)
            {
                c = Color.DimGray;
            }
            else if (tile == Tile.OCEAN)
            {
                c = Color.Blue;
            }
            else if (tile == Tile.PORTALUP ||tile == Tile.PORTALDOWN)
            {
                c = Color.Red;
            }
            return c;
        }
    }
}
