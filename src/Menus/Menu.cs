/*
 * Base class for in-game menus. It holds the owning player and a pauseGame flag, provides no-op
 * Update, Draw and Close methods for subclasses to override, and has a helper that tiles a
 * nine-slice frame.
 */
using SurvivalGame.Entities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.Menus
{
    public class Menu
    {
        /// <summary>
        /// Player the menu was created for.
        /// </summary>
        protected PlayerEntity o;

        public bool pauseGame;


        public Menu(PlayerEntity p, bool pauseGame)
        {
            this.pauseGame = pauseGame;
            o = p;
        }

        public virtual void Update(float seconds)
        {

        }

        public virtual void Draw(SpriteBatch b)
        {

        }

        public virtual void Close() { }

        /// <summary>
        /// Uses the same tile layout as the tooltip frame but draws fully opaque: 21 is the centre
        /// tile, -10/+10 select the top and bottom rows and -1/+1 the left and right columns. w and
        /// h count 8-pixel tiles scaled by Settings.scale. Example: w=33, h=21 puts tile 10 at the
        /// top-left, 12 at the top-right, and 30 and 32 at the bottom corners.
        /// </summary>
        protected void DrawFrame(SpriteBatch b, Vector2 p, int w, int h, float d)
        {
            int toDraw = 21;
            Vector2 pos = p;

            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    toDraw = 21 + (y == 0 ? -10 : 0) + (y == h - 1 ? 10 : 0) + (x == 0 ? -1 : 0) + (x == w - 1 ? 1 : 0);
                    pos = new Vector2(p.X + x * 8 * Settings.scale, p.Y + y * 8 * Settings.scale);

                    b.Draw(Art.i.sprites8[toDraw], pos, null, Color.White, 0.0f, Vector2.Zero, Settings.scale, SpriteEffects.None, d);
                }
            }
        }
    }
}
