/*
 * Holds a static camera position p, which is the world point drawn at the screen's top left, and
 * converts between world and screen coordinates. TweenTo sets a target that Update eases p toward
 * each frame, while MoveTo jumps straight there. Both take a world point and turn it into the
 * top-left position that centres that point on screen. Shake starts a timer, and while it runs,
 * Update adds random jitter to p after the easing step.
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
    public class Camera
    {
        public static Vector2 p;
        public static Vector2 targetP;
        private static Random r = new Random();
        private static float tweenSpeed = 3.5f;

        /// <summary>
        /// Remaining shake time in seconds, counted down by Update. Jitter happens only while it is
        /// above zero.
        /// </summary>
        private static float shakeTime = 0f;
        private static int shakeStrength = 5;

        public static void Update(float seconds)
        {
            // Each frame closes seconds * 3.5 of the remaining gap. At 16 ms that is about 5.6%,
            // which eases the camera in. A long frame can make the step overshoot the target.
            MoveBy((targetP - p) * seconds * tweenSpeed);
            if (shakeTime > 0f)
            {
                DoShake(seconds);
                shakeTime -= seconds;
            }
        }
        private static void DoShake(float seconds)
        {
            // r.Next(5) gives 0 to 4, and 5/2 is 2 in integer division, so each axis jitters by -2
            // to 2 pixels per frame.
            p += new Vector2(r.Next(shakeStrength) - shakeStrength / 2, r.Next(shakeStrength) - shakeStrength / 2);
        }

        public static void TweenTo(Vector2 tar)
        {
            targetP = ScreenCenter(tar);
        }
        public static void MoveTo(Vector2 pos)
        {
            p = ScreenCenter(pos);
        }
        public static void MoveBy(Vector2 pos)
        {
            p += pos;
        }
        public static void MoveBy(float x, float y)
        {
            p.X += x;
            p.Y += y;
        }

        /// <summary>
        /// Turns the mouse's screen X into a world X by adding the camera offset.
        /// </summary>
        public static float MouseToCamX()
        {
            return Input.MouseX() + p.X;
        }
        public static float MouseToCamY()
        {
            return Input.MouseY() + p.Y;
        }

        public static void Shake(float time)
        {
            // Keeps the longer of the current and the requested shake, so a short shake never cuts
            // off a longer one.
            if (time > shakeTime)
                shakeTime = time;
        }

        private static Vector2 ScreenCenter(Vector2 p)
        {
            // For an 800 by 600 screen, centring on world point (1000, 700) gives p = (600, 400).
            return p - new Vector2(Settings.ScreenWidth / 2, Settings.ScreenHeight / 2);
        }
        public static Rectangle RectToCam(Rectangle r)
        {
            // World to screen: subtracts the camera position, truncated to whole pixels.
            return new Rectangle(r.X - (int)p.X, r.Y - (int)p.Y, r.Width, r.Height);
        }
        public static Vector2 Vec2ToCam(Vector2 v)
        {
            return v - p;
        }
        /// <summary>
        /// The world rectangle that is currently visible on screen.
        /// </summary>
        public static Rectangle ScreenRegion()
        {
            return new Rectangle((int)p.X, (int)p.Y, Settings.ScreenWidth, Settings.ScreenHeight);
        }
    }
}
