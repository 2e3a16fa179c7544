/*
 * Draws one need meter: a back panel, an icon 45 pixels to its left, a fill bar cropped to the
 * given fraction, and a percentage label. The small depth offsets stack these parts within the
 * shared depth of 0.9.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace SurvivalGame.GUI
{
    public class NeedBar
    {
        private static float DEPTH = 0.9f;
        private int sprite;
        private int bar;

        public NeedBar(int sprite, int bar)
        {
            this.bar = bar;
            this.sprite = sprite;
        }

        public void Draw(SpriteBatch b, Vector2 pos, float pct)
        {
            b.Draw(Art.i.needbarback, pos, null, Color.White, 0, new Vector2(25, 10), 3, SpriteEffects.None, DEPTH);
            b.Draw(Art.i.sprite16[sprite], pos + new Vector2(-45, 0), null,
                Color.White, 0, new Vector2(8, 8), 3, SpriteEffects.None, DEPTH + 0.0002f);
            // The bar texture is cropped, not scaled. For example, pct 0.5 keeps 20 of 40 source
            // pixels, which becomes 60 on screen at scale 3.
            Rectangle rec = new Rectangle(0, 0, (int)(40 * pct), 10);
            b.Draw(Art.i.needbars[bar], pos + new Vector2(9, 0), rec, Color.White, 0, new Vector2(20, 4), 3,
                SpriteEffects.None, DEPTH + 0.0001f);
            // The label is the unrounded float times 100, so 0.5 prints "50%" but a fraction like
            // one third prints several decimals.
            Font.Write(b, pos + new Vector2(-30, -50), (pct * 100) + "%", 0, DEPTH);

        }

    }
}
