/*
 * A square screen button that tracks whether the mouse is over it or pressing it. Update refreshes
 * that state each frame, and Draw picks a background by hover and emptiness. DrawNormal and
 * DrawHighlight are empty hooks that subclasses fill in to draw content and tooltips. Bounds gives
 * the hit area used by every mouse query.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace SurvivalGame.GUI
{
    public class HoverButton
    {
        public int x, y;
        private int normTex;
        private int highTex;
        /// <summary>
        /// Set by HandleState: Clicked while the left button is held over the button, Highlight
        /// when only hovered, otherwise Normal.
        /// </summary>
        public state btSt = state.Normal;
        public int size = 24;

        public HoverButton(int x, int y, int normTex, int highTex)
        {
            this.x = x;
            this.y = y;
            this.normTex = normTex;
            this.highTex = highTex;
        }

        public virtual void Update()
        {
            HandleState();
        }

        public virtual void Draw(SpriteBatch b)
        {
            b.Draw(GetTex(), new Vector2(x, y), null, Color.White * 1f, 0,
                    Vector2.Zero, 3, SpriteEffects.None, 0.810001f);
            DrawNormal(b);
            // The highlight hook runs only in the Highlight state, so it is skipped while the left
            // button is held.
            if(btSt == state.Highlight) DrawHighlight(b);
        }

        private Texture2D GetTex()
        {
            // Hover takes priority over content: texture 2 when hovered, 1 when filled, 0 when
            // empty.
            if(MouseOver()) return Art.i.itemButtons[2];
            else if (!IsEmpty()) return Art.i.itemButtons[1];
            else return Art.i.itemButtons[0];
        }

        /// <summary>
        /// The base version reports true, so a plain HoverButton always draws as empty.
        /// </summary>
        public virtual bool IsEmpty() { return true; }

        /// <summary>
        /// True only on the frame the press starts, and only inside the inset bounds.
        /// </summary>
        public bool LMBClicked()
        {
            return Bounds().Contains(Input.MouseX(), Input.MouseY()) && Input.LMBclicked();
        }

        protected virtual void DrawNormal(SpriteBatch b) { }
        protected virtual void DrawHighlight(SpriteBatch b) { }

        public bool MouseOver()
        {
            return Bounds().Contains(Input.MouseX(), Input.MouseY());
        }

        protected void HandleState()
        {
            if(MouseOver())
            {
                if (Input.LMBdown()) btSt = state.Clicked;
                else btSt = state.Highlight;
            }
            else btSt = state.Normal;
        }

        public Rectangle Bounds()
        {
            int offSet = 6;
            // The local size shadows the field. Scale is cast to int before the multiply, so a
            // fractional scale is truncated.
            int size = (int)Settings.scale * this.size;
            // Insets 6 pixels on every side. For example, with scale 3 and size 24 the button
            // covers 72 pixels, and the hit rectangle is at x+6, y+6 and measures 60 by 60.
            return new Rectangle(x + offSet, y + offSet, size - offSet*2, size - offSet*2);
        }

    }
}
