/*
 * Deep water that nothing can cross. Each quarter's sprite is a fixed base index plus the GetMod
 * offset for that corner. It connects only to tiles of its own type. While drawing, it checks its
 * eight neighbours and turns its cell into the WATER tile when any of them is neither OCEAN nor
 * WATER.
 */
using SurvivalGame.Entities;
using SurvivalGame.world;
using Microsoft.Xna.Framework.Graphics;
namespace SurvivalGame.TileEngine
{
    public class OceanTile : Tile
    {
        public OceanTile(int x, int y, int type, int hp, bool updates)
            : base(x, y, type, hp, updates, 0)
        {
            w = 1;
            h = 1;
        }
        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b, x, y, 0, 412+GetMod(x,y,0,tm));
            DrawTransition(b, x, y, 1, 415 + GetMod(x, y, 1, tm));
            DrawTransition(b, x, y, 2, 472 + GetMod(x, y, 2, tm));
            DrawTransition(b, x, y, 3, 475 + GetMod(x, y, 3, tm));
            // The change happens during drawing, so an ocean cell next to land becomes WATER the
            // first time it is rendered. Cells outside the layer are looked up as OCEAN by
            // TileLayer.GetTile, so the map border alone never triggers it.
            if (BecomeShallow(tm))
                tm.SetTile(x, y, WATER);
            base.Draw(b, tm);
        }
        public override bool ConnectsTo(Tile t)
        {
            return t.type == type;
        }
        public override bool CanPass(Entity e)
        {
            return false;
        }
        /// <summary>
        /// Returns true as soon as any of the eight surrounding cells, diagonals included, is
        /// neither OCEAN nor WATER. For example, a single sand cell at (x+1, y+1) is enough.
        /// </summary>
        private bool BecomeShallow(TileLayer tm)
        {
            if (tm.GetTile(x + 1, y).type != OCEAN && tm.GetTile(x + 1, y).type != WATER)
                return true;
            if (tm.GetTile(x - 1, y).type != OCEAN && tm.GetTile(x - 1, y).type != WATER)
                return true;
            if (tm.GetTile(x, y + 1).type != OCEAN && tm.GetTile(x, y + 1).type != WATER)
                return true;
            if (tm.GetTile(x, y - 1).type != OCEAN && tm.GetTile(x, y - 1).type != WATER)
                return true;
            if (tm.GetTile(x - 1, y - 1).type != OCEAN && tm.GetTile(x - 1, y - 1).type != WATER)
                return true;
            if (tm.GetTile(x + 1, y - 1).type != OCEAN && tm.GetTile(x + 1, y - 1).type != WATER)
                return true;
            if (tm.GetTile(x + 1, y + 1).type != OCEAN && tm.GetTile(x + 1, y + 1).type != WATER)
                return true;
            if (tm.GetTile(x - 1, y + 1).type != OCEAN && tm.GetTile(x - 1, y + 1).type != WATER)
                return true;
            return false;
        }
    }
}
