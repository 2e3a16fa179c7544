/*
 * A two-by-two tile that blocks movement and draws fixed sprites: the block 124, 125, 144, 145 on
 * its own cell and the block 84, 85, 104, 105 on the cell above, followed by the base Tile.Draw.
 */
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.world;
using SurvivalGame.Entities;
namespace SurvivalGame.TileEngine
{
    public class TreeTile : Tile
    {
        public TreeTile(int x, int y, int type, int hp, bool updates)
            : base(x, y, type, hp, updates, 1)
        {
            w = 2; h = 2;
        }
        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b, x, y, 0, 124);
            DrawTransition(b, x, y, 1, 125);
            DrawTransition(b, x, y, 2, 144);
            DrawTransition(b, x, y, 3, 145);
            DrawTransition(b, x, y - 1, 0, 84);
            DrawTransition(b, x, y - 1, 1, 85);
            DrawTransition(b, x, y - 1, 2, 104);
            DrawTransition(b, x, y - 1, 3, 105);
            base.Draw(b, tm);
        }
        public override bool CanPass(Entity e)
        {
            return false;
        }
    }
}
