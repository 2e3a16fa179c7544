/*
 * A resource tile two cells tall that blocks movement. Besides the 2x2 block that ResourceTile
 * draws on its own cell, it draws a second block on the cell above. That block uses sprite-40,
 * -39, -20 and -19, the rows above its base block given the +20 row step used in ResourceTile.
 */
using SurvivalGame.Entities;
using SurvivalGame.Items;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.world;

namespace SurvivalGame.TileEngine
{
    public class LargeResourceTile : ResourceTile
    {
        public LargeResourceTile(int x, int y, int type, int hp, int sprite, bool updates) : base(x, y, type, hp, sprite, updates)
        {
            w = 1;
            h = 2;
            layer = 1;
        }
        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b, x, y-1, 0, sprite - 40);
            DrawTransition(b, x, y-1, 1, sprite - 39);
            DrawTransition(b, x, y-1, 2, sprite - 20);
            DrawTransition(b, x, y-1, 3, sprite - 19);
            base.Draw(b, tm);
        }
        public override void InteractOn(Item i, PlayerEntity p, Level l)
        {
            
            base.InteractOn(i, p, l);
        }
        public override bool CanPass(Entity e)
        {
            return false;
        }
    }
}
