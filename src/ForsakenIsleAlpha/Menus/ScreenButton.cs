/*
 * Clickable image button for menu screens. Update shows the highlighted texture while the mouse is
 * over the button and runs the stored action on a left click inside its bounds. Draw renders
 * whichever texture is current at a fixed 3x scale.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame;

namespace ForsakenIsleAlpha.Menus
{
    class ScreenButton
    {
        private Action action;

        private Texture2D normal;
        private Texture2D high;
        private Texture2D current;

        private Vector2 pos;

        private float scale = 3f;

        public ScreenButton(Texture2D normal, Texture2D high, Vector2 pos, Action action)
        {
            this.normal = normal;
            this.high = high;
            this.pos = pos;
            this.action = action;
            current = normal;
        }

        public void Update(float seconds)
        {
            current = MouseOver() ? high : normal;
            // Uses & rather than &&, so Input.LMBclicked() is evaluated every frame whether or not
            // the mouse is over the button.
            if (MouseOver() & Input.LMBclicked())
                action.Invoke();
        }

        /// <summary>
        /// The alpha argument is passed as the sprite's layer depth, not as a transparency value.
        /// </summary>
        public void Draw(SpriteBatch b, float alpha)
        {
            b.Draw(current, pos, null, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, alpha);
        }

        /// <summary>
        /// The hit area is the normal texture's size times the integer scale, with pos as its
        /// top-left corner.
        /// </summary>
        private Rectangle GetBounds()
        {
            return new Rectangle((int)pos.X, (int)pos.Y, normal.Width * (int)scale, normal.Height * (int)scale);
        }

        private bool MouseOver()
        {
           return GetBounds().Contains(Input.MousePos());
        }

    }
}
