/*
 * Collects text lines and draws them as a stacked overlay on a translucent black box. A shared
 * instance sits in the static field i. Draw leaves the lines in place, so callers must add lines,
 * draw, and then call Clear themselves each time.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace SurvivalGame
{
    public class DebugMode
    {
        private const int POSX = 5;
        private const int POSY = 10;
        private const int FONT = 3;
        private const int LINE_SPACING = 20;

        private List<String> lines = new List<string>();

        Vector2 pos = new Vector2(POSX, 50);

        public static DebugMode i = new DebugMode();

        public DebugMode()
        {

        }

        public void AddLine(String line)
        {
            lines.Add(line);
        }

        public void Draw(SpriteBatch b)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                Font.Write(b, new Vector2(POSX, i * LINE_SPACING + POSY), lines[i], FONT);
            }

            // The box allows 16 pixels per character of the longest line, so a 10-character line
            // gives a box 160 pixels wide.
            b.Draw(Art.i.sqaure, new Rectangle(POSX, POSY, GetLongestString() * 16, lines.Count * LINE_SPACING + POSY), null, Color.Black * 0.5f, 0.0F, Vector2.Zero, SpriteEffects.None, 0.9999999f);
        }

        public void Clear()
        {
            lines.Clear();
        }

        private int GetLongestString()
        {
            int longest = 0;

            for (int i = 0; i < lines.Count; i++)
            {
                String str = lines[i];

                if (str.Length > longest)
                    longest = str.Length;
            }

            return longest;
        }
    }
}
