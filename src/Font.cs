/*
 * Draws text from sprite glyphs. The message is uppercased, and each character's position in
 * `chars`, plus `font` times 60, picks its glyph from `Art.i.fonts`. Each glyph is drawn
 * `SPACING[font]` times scale pixels further right, so `font` must be 0–5. The shorter overloads
 * default to depth 1, alpha 1 and white.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame;

namespace SurvivalGame
{
    public class Font
    {
        static string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890@:?!+-./()% "; //space at end important for comparisons
        private static int[] SPACING = new int[] { 7, 7, 6, 5, 5, 5 };
        public static void Write(SpriteBatch b, Vector2 p, string msg, int font)
        {
            Write(b, p, msg, font, 1f);
        }
        public static void Write(SpriteBatch b, Vector2 p, string msg, int font, float d)
        {
            Write(b, p, msg, font, d, 1f, Color.White);
        }
        public static void Write(SpriteBatch b, Vector2 p, string msg, int font, float d, Color col)
        {
            Write(b, p, msg, font, d, 1f, col);
        }

        public static void Write(SpriteBatch b, Vector2 p, string msg, int font, float d, float alpha, Color col)
        {
            msg = msg.ToUpper();
            for (int i = 0; i < msg.Length; i ++)
            {
                // Characters missing from the set are left blank, like a space.
                int c = chars.IndexOf(msg[i]);
                if (c < 0) continue;
                // The x offset uses the character index, so skipped characters still take up a
                // slot. With font 0 at scale 3, each character advances 21 pixels.
                b.Draw(Art.i.fonts[c + font*60], p + new Vector2(SPACING[font] * Settings.scale * i, 0), null, col * alpha, 0, Vector2.Zero, Settings.scale, SpriteEffects.None, d);
            }
        }
    }
}
