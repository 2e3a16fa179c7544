/*
 * Plays frame-based sprite animations. AnimationData holds a sheet, a list of indices into it and
 * a rate, and Animation steps through that list as Update is fed elapsed seconds. GetTex maps the
 * current position through the list to a texture. A repeating animation wraps to the start, and a
 * one-shot animation holds its last frame. The static presets read Art.i when the class is first
 * used, so Art.i must be loaded by then.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.Entities
{
    public struct AnimationData
    {
        public Texture2D[] sheet;
        public int[] frames;
        public int fps;

        public AnimationData(Texture2D[] sheet, int[] frames, int fps)
        {
            this.sheet = sheet;
            this.frames = frames;
            this.fps = fps;
        }

        /// <summary>
        /// Maps a position in the frame list to a sheet index; for PLAYERRUN, position 1 gives
        /// sheet index 2.
        /// </summary>
        public int Index(int frame)
        {
            return frames[frame];
        }

        public Texture2D GetTex(int frame)
        {
            return sheet[Index(frame)];
        }
    }

    public class Animation
    {
        public static AnimationData PLAYERIDLE = new AnimationData(Art.i.player, new int[] { 0, 1 }, 3);
        public static AnimationData PLAYERRUN = new AnimationData(Art.i.player, new int[] { 0, 2, 0, 3 }, 8);
        public static AnimationData PLAYERFISH = new AnimationData(Art.i.player, new int[] { 10 }, 8);

        public static AnimationData FIRETEST = new AnimationData(Art.i.sprite16, new int[] { 0, 1, 2 }, 8);

        private AnimationData anim;

        private int frame;
        private int maxFrames;
        private float frameTime;
        private float timer;
        private bool repeat;

        public Animation(AnimationData anim, bool repeat)
        {
            this.repeat = repeat;
            this.anim = anim;
            Init();
        }

        public Animation(Texture2D[] sheet, int[] frames, int fps, bool repeat)
        {
            anim = new AnimationData(sheet, frames, fps);
            this.repeat = repeat;
            Init();
        }

        private void Init()
        {
            // This is the last valid position, so a 4-frame list gives 3. At 8 fps, frameTime is
            // 0.125 seconds.
            maxFrames = anim.frames.Length - 1;
            frameTime = 1F / anim.fps;
        }

        public void ChangeAnimation(AnimationData anim, bool repeat)
        {
            this.repeat = repeat;
            this.anim = anim;
            Init();
            Reset();
        }

        public void Update(float seconds)
        {
            timer += seconds;

            // At most one frame advances per call, and NextFrame sets the timer back to zero, so
            // time beyond frameTime is dropped rather than carried over.
            if (timer >= frameTime)
            {
                NextFrame();
            }
        }

        private void NextFrame()
        {
            frame++;
            timer = 0;

            if (frame > maxFrames)
            {
                if (repeat)
                    Reset();
                else
                    frame = maxFrames;
            }
        }

        public Texture2D GetTex()
        {
            return anim.GetTex(frame);
        }

        public int GetFrame()
        {
            return frame;
        }

        public int GetIndex()
        {
            return anim.Index(frame);
        }

        public void Reset()
        {
            frame = 0;
            timer = 0;
        }
    }
}
