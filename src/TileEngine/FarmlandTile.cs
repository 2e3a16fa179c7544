/*
 * A walkable single-tile ground piece on layer 0 that draws each quarter from its own base sprite
 * plus a GetMod offset, so its edges and corners join any neighbour of the same type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Items;
using SurvivalGame.Entities;

namespace SurvivalGame.TileEngine
{
    public class FarmlandTile : Tile
    {
        public FarmlandTile(int x, int y, int type, int hp, bool updates) : 
            base(x, y, type, hp, updates, 0)
        {
            w = 1;
            h = 1;
        }

        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            // GetMod picks the quarter variant from the neighbours; for example, corner 0 with a
            // matching tile above adds 20, giving 112.
            DrawTransition(b, x, y, 0, 92 + GetMod(x, y, 0, tm));
            DrawTransition(b, x, y, 1, 95 + GetMod(x, y, 1, tm));
            DrawTransition(b, x, y, 2, 152 + GetMod(x, y, 2, tm));
            DrawTransition(b, x, y, 3, 155 + GetMod(x, y, 3, tm));
            base.Draw(b, tm);
        }

        public override bool ConnectsTo(Tile t)
        {
            if (t.type == type)
                return true;
            return false;
        }

        public override bool CanPass(Entity e)
        {
            return true;
        }
    }
}
