/*
 * Walkable shallow water, drawn from corner bases 6, 9, 66 and 69 plus each corner's GetMod
 * offset. It connects to tiles of its own type and to OCEAN, so it blends with the deep water that
 * OceanTile turns into this tile.
 */
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.world;
using SurvivalGame.Entities;
namespace SurvivalGame.TileEngine
{
    public class WaterTile : Tile
    {
        public WaterTile(int x, int y, int type, int hp, bool updates) : base(x, y, type, hp, updates, 0)
        {
            w = 1;
            h = 1;
        }
                public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b, x, y, 0, 6 + GetMod(x,y,0,tm));
            DrawTransition(b, x, y, 1, 9 + GetMod(x, y, 1, tm));
            DrawTransition(b, x, y, 2, 66 + GetMod(x, y, 2, tm));
            DrawTransition(b, x, y, 3, 69 + GetMod(x, y, 3, tm));
            base.Draw(b, tm);
        }
        public override bool ConnectsTo(Tile t)
        {
            return (t.type == type || t.type == OCEAN);
        }
        public override bool CanPass(Entity e)
        {
            return true;
        }
    }
}
