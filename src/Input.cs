/*
 * A static store of mouse and keyboard state. Update must run once per frame before any reader. It
 * moves the current state to previous and samples fresh state, so each "clicked" query is true
 * only on the frame a press begins. Every key object adds itself to the keys list when it is
 * built, and Update refreshes every listed key.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SurvivalGame
{ 
    public static class Input
    {
        /// <summary>
        /// The prev fields hold last frame's state. Comparing them with the cur fields is what
        /// detects edges.
        /// </summary>
        public static MouseState mouseCur, mousePrev;
        public static KeyboardState keyCur, keyPrev;
        public static float mouseX, mouseY;
        public static int mouseScroll;
        /// <summary>
        /// This must stay above the key fields. Static initialisers run in textual order, and each
        /// key constructor adds itself to this list.
        /// </summary>
        public static List<key> keys = new List<key>();
        public static key w = new key(Keys.W);
        public static key a = new key(Keys.A);
        public static key s = new key(Keys.S);
        public static key d = new key(Keys.D);
        public static key h = new key(Keys.H);
        public static key m = new key(Keys.M);
        public static key inventory = new key(Keys.E);
        public static key q = new key(Keys.Q);
        public static key esc = new key(Keys.Escape);
        public static key shift = new key(Keys.LeftShift);
        public static key n1 = new key(Keys.D1);
        public static key n2 = new key(Keys.D2);
        public static key n3 = new key(Keys.D3);
        public static key n4 = new key(Keys.D4);
        public static key n5 = new key(Keys.D5);
        public static key n6 = new key(Keys.D6);
        public static key n7 = new key(Keys.D7);
        public static key n8 = new key(Keys.D8);
        public static key n9 = new key(Keys.D9);
        public static key n0 = new key(Keys.D0);
        public static key f1 = new key(Keys.F1);

        public static void Update(float seconds)
        {
            // The current state must be copied to prev before sampling, or every edge test would
            // compare a frame with itself.
            mousePrev = mouseCur;
            keyPrev = keyCur;
            mouseCur = Mouse.GetState();
            keyCur = Keyboard.GetState();

            mouseX = mouseCur.X;
            mouseY = mouseCur.Y;
            // This is the wheel's running total, not a per-frame change.
            mouseScroll = mouseCur.ScrollWheelValue;

            for (int i = 0; i < keys.Count; i++)
            {
                keys[i].CheckPresses(Input.keyCur, Input.keyPrev);
            }


        }

        public static Vector2 MousePos()
        {
            return new Vector2(Input.MouseX(), Input.MouseY());
        }

        public static bool LMBdown()
        {
           return mouseCur.LeftButton == ButtonState.Pressed;
        }

        public static bool LMBclicked()
        {
            // True only on the one frame where the button goes from released to pressed.
            return mouseCur.LeftButton == ButtonState.Pressed && mousePrev.LeftButton == ButtonState.Released;
        }

        public static bool RMBdown()
        {
            return mouseCur.RightButton == ButtonState.Pressed;
        }

        public static bool RMBclicked()
        {
            return mouseCur.RightButton == ButtonState.Pressed && mousePrev.RightButton == ButtonState.Released;
        }

        /// <summary>
        /// Any change in the running wheel total counts as one step, however far the wheel moved.
        /// </summary>
        public static bool ScrollUpClicked() { return mouseCur.ScrollWheelValue > mousePrev.ScrollWheelValue; }
        public static bool ScrollDownClicked() { return mouseCur.ScrollWheelValue < mousePrev.ScrollWheelValue; }

        public static float MouseX() { return mouseX; }
        public static float MouseY() { return mouseY; }

        #region Key Class
        public class key
        {
            public Keys k;
            public bool down;
            public bool clicked;

            public key(Keys k)
            {
                this.k = k;
                down = clicked = false;
                // Self-registration means every declared key is refreshed by Update with no
                // separate list to maintain.
                Input.keys.Add(this);
            }

            public void CheckPresses(KeyboardState cur, KeyboardState prev)
            {
                // down stays true while held. clicked is true only on the first frame the key is
                // down.
                down = cur.IsKeyDown(k);
                clicked = keyCur.IsKeyDown(k) && keyPrev.IsKeyUp(k);
            }
        }
        #endregion
    }
}
