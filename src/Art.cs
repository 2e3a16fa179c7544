/*
 * Loads the game's sprite sheets and single textures once through a shared ContentManager and
 * exposes them through the static instance i. Init must run first, because it stores the content
 * manager before building the instance, and the instance's field initializers do all the loading.
 * LoadAndSplit cuts a sheet into equal frames, numbered row by row from the top left, and other
 * code picks sprites by those frame numbers.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SurvivalGame
{
    public class Art
    {
        /// <summary>
        /// The single shared instance, set by Init. It stays null until Init has run.
        /// </summary>
        public static Art i;
        private static ContentManager c;

        public static void Init(ContentManager content)
        {
            c = content;
            i = new Art();
        }

        /// <summary>
        /// Splits a sheet into w-by-h frames in row-major order and makes each frame a new
        /// Texture2D on the sheet's graphics device. Counts use integer division, so a sheet 100
        /// pixels wide with w of 24 gives 4 columns and leaves out the last 4 pixel columns.
        /// </summary>
        public static Texture2D[] LoadAndSplit(string name, int w, int h)
        {
            Texture2D t = c.Load<Texture2D>(name);
            Console.WriteLine("Loaded Texture: " + name);

            int texW = t.Width / w;
            int texH = t.Height / h;
            Texture2D[] splitTex = new Texture2D[texW * texH];
            int totalPix = w * h;

            // Reads the whole sheet into memory once, so each frame copies from this array instead
            // of calling GetData again.
            Color[] all_px = new Color[t.Width * t.Height];
            t.GetData<Color>(all_px);

            int total = 0;
            // The loops step one frame at a time up to texH*h and texW*w. Any pixel outside the
            // sheet is filled with Transparent by the check below.
            for (int y = 0; y < texH * h; y += h)
            {
                for (int x = 0; x < texW * w; x += w)
                {
                    Texture2D new_t = new Texture2D(t.GraphicsDevice, w, h);
                    Color[] px = new Color[totalPix];

                    for (int pY = 0; pY < h; pY++)
                    {
                        for (int pX = 0; pX < w; pX++)
                        {
                            // Index inside the frame, row-major. For example, pixel (3, 2) in an
                            // 8-wide frame is 3 + 2*8 = 19.
                            int id = pX + (pY * w);
                            if (y + pY >= t.Height || x + pX >= t.Width)
                                px[id] = Color.Transparent;
                            else
                                px[id] = all_px[(x + pX) + ((y + pY) * t.Width)];
                        }
                    }
                    new_t.SetData<Color>(px);
                    // total rises by one per frame, so a frame's index is row * texW + column. On
                    // a 4-column sheet, row 1, column 2 is index 6.
                    splitTex[total++] = new_t;
                }
            }
            return splitTex;
        }

        public static Texture2D Load(string name)
        {
            Texture2D t = c.Load<Texture2D>(name);
            return t;
        }
        /// <summary>
        /// Field initializers run in declaration order when Init constructs the instance, so every
        /// sheet below is loaded at that moment.
        /// </summary>
        public Texture2D[] tiles = LoadAndSplit("Sprites\\\\tiles", 8, 8);
        public Texture2D[] player = LoadAndSplit("Sprites\\\\player", 24, 24);
        public Texture2D[] entities = LoadAndSplit("Sprites\\\\entities", 24, 24);
        public Texture2D[] weapons = LoadAndSplit("Sprites\\\\weapons", 24, 24);
        public Texture2D[] cursors = LoadAndSplit("Sprites\\\\cursors", 16, 16);
        public Texture2D[] items = LoadAndSplit("Sprites\\\\items", 16, 16);
        public Texture2D[] fonts = LoadAndSplit("Sprites\\\\fonts", 16, 16);
        public Texture2D[] sprites8 = LoadAndSplit("Sprites\\\\sprites8", 8, 8);
        public Texture2D[] sprite16 = LoadAndSplit("Sprites\\\\sprites16", 16, 16);
        public Texture2D[] needbars = LoadAndSplit("Sprites\\\\needbars", 40, 8);
        public Texture2D[] tableicons = LoadAndSplit("Sprites\\\\tableicons", 20, 20);
        public Texture2D[] itemButtons = LoadAndSplit("Sprites\\\\ItemButtons", 24, 24);

        /// <summary>
        /// These textures are loaded whole, without splitting.
        /// </summary>
        public Texture2D sqaure = Load("Sprites\\square");
        public Texture2D needbarback = Load("Sprites\\needbarback");
        public Texture2D controlScreen = Load("Screens\\controlScreen");
        public Texture2D menuScreen = Load("Screens\\mainMenuScreen");

        public Texture2D logotitle = Load("Sprites\\logotitle");
        public Texture2D logotitlealt = Load("Sprites\\logotitlealt1");
    }
}
