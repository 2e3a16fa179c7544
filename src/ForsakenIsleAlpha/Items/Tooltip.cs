/*
 * Builds and draws an item's hover box: a title, a coloured type line, an optional divider and any
 * number of body lines, all over a tiled frame. Callers create it with a title and type, add lines
 * with AddLine, optionally call SetColor, and then call Draw each frame. The frame size is
 * recomputed from the text on every Draw, so lines added later make the box wider and taller.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SurvivalGame;
using System.Collections.Generic;

namespace ForsakenIsleAlpha.Items
{
    public class Tooltip
    {

        /// <summary>
        /// Opacity multiplier for the frame tiles only; the text is drawn at full opacity.
        /// </summary>
        private static float ALPHA = 0.8f;

        private string title;
        private string type;
        private List<string> lines;

        /// <summary>
        /// Vertical pixel step between body lines, which start at a y offset of 50.
        /// </summary>
        private int lineSpacing = 20;

        private Color lineColor = Color.White;

        public Tooltip(string title, string type)
        {
            this.title = title ;
            this.type = type;
            this.lines = new List<string>();
        }

        public void SetColor(Color col)
        {
            this.lineColor = col;
        }

        public void AddLine(string line)
        {
            lines.Add(line);
        }

        /// <summary>
        /// The frame is drawn at d minus a tiny amount, so it gets its own layer depth, separate
        /// from the text at d.
        /// </summary>
        public void Draw(SpriteBatch b,Vector2 p, float d)
        {
            DrawFrame(b, p, GetFrameWidth(), GetFrameHeight(), d - 0.00001f);
            Font.Write(b, p + new Vector2(6,0), title, 2 , d);
            Font.Write(b, p + new Vector2(6, 20), type, 3, d, Color.Moccasin);
            // The divider is drawn only when there are body lines. Its width is two frame tiles
            // less than the frame, in scaled 8-pixel tiles.
            if(lines.Count > 0)
                b.Draw(Art.i.sqaure, new Rectangle((int)p.X + 21, (int)p.Y + 55, (GetFrameWidth()-2)*8*(int)Settings.scale, 3), null, new Color(170, 150, 125), 0, Vector2.Zero, SpriteEffects.None, d);

            for (int i = 0; i < lines.Count; i++)
                Font.Write(b, p + new Vector2(6, 50 + i*lineSpacing), lines[i], 3, d, lineColor);
            
        }

        /// <summary>
        /// Width in 8-pixel tiles is half the length of the longest of the title and body lines,
        /// plus 5. Example: title "Iron Sword" (10 chars) and longest line "knockback 3" (11) give
        /// 11/2 = 5, plus 5 = 10 tiles. The type line is not counted.
        /// </summary>
        public int GetFrameWidth()
        {
            int width = 0;
            for (int i = 0; i < lines.Count; i++)
                if (lines[i].Length > width) width = lines[i].Length;
            return (title.Length > width ? title.Length : width)/2 +5;
        }

        /// <summary>
        /// Three rows for the title, type and divider, then one row per body line.
        /// </summary>
        public int GetFrameHeight()
        {
            return 3 + lines.Count;
        }

        protected void DrawFrame(SpriteBatch b, Vector2 p, int w, int h, float d)
        {
            int toDraw = 21;
            Vector2 pos = p;

            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    // Picks a nine-slice tile: 21 is the centre, the top row subtracts 10, the
                    // bottom row adds 10, the left column subtracts 1 and the right column adds 1.
                    // A 3x3 frame therefore uses tiles 10,11,12 / 20,21,22 / 30,31,32. With a
                    // height of one, the -10 and +10 cancel back to the middle row.
                    toDraw = 21 + (y == 0 ? -10 : 0) + (y == h - 1 ? 10 : 0) + (x == 0 ? -1 : 0) + (x == w - 1 ? 1 : 0);
                    pos = new Vector2(p.X + x * 8 * Settings.scale, p.Y + y * 8 * Settings.scale);

                    b.Draw(Art.i.sprites8[toDraw], pos, null, Color.White * ALPHA, 0.0f, Vector2.Zero, Settings.scale, SpriteEffects.None, d);
                }
            }
        }
    }
}
