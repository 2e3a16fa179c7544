/*
 * Counts frames drawn per second. TickDrawCount is called on each draw and Update adds elapsed
 * seconds. Once a second has built up, fps takes the frame count and both counters reset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SurvivalGame
{
    public class FpsCounter
    {
        public System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
        int totalframes = 0;
        float time = 0;
        public int fps = 0;

        public FpsCounter()
        {
            watch.Start();
        }

        public void Update(float gt)
        {
            time += gt;
            if (time >= 1f)
            {
                fps = totalframes;
                totalframes = 0;
                // Resetting to 0 throws away the overshoot, so a window that reached 1.02 s starts
                // again from 0 and each measured window runs slightly longer than a second.
                time = 0f;
            }
        }
        public void TickDrawCount()
        {
            totalframes++;
        }
    }
}
