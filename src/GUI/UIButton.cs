/*
 * A sprite button centred on a fixed screen position. It shows the next sprite index while
 * hovered. On the frame the left button goes down over it, it invokes its action. With a null
 * action, it only draws and highlights.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.GUI
{
    class UIButton
    {

        private Action action;
        private int sprite;
        private Vector2 pos;
        private int size = 16;

        public UIButton(Action action, int sprite, Vector2 pos)
        {
            this.action = action;
            this.sprite = sprite;
            this.pos = pos;
        }

        public void Update(float seconds)
        {
            if (action != null)
                if (Input.LMBclicked() && MouseIsOver())
                    action.Invoke();
        }

        public void Draw(SpriteBatch b)
        {
                // The origin of size/2 centres the sprite on pos, which matches the centred
                // rectangle in GetBounds.
                b.Draw(Art.i.sprite16[sprite + (MouseIsOver() ? 1 : 0)], pos, null, Color.White, 0, 
                    new Vector2(size/2, size/2), 3, SpriteEffects.None, 0.9f);

        }

        private Rectangle GetBounds()
        {
            int si = size * (int)Settings.scale;
            // With scale 3, this is a 48-pixel square reaching 24 pixels each way from pos.
            return new Rectangle((int)pos.X - si / 2, (int)pos.Y - si / 2, si, si);
        }

        private bool MouseIsOver()
        {
            return GetBounds().Contains(Input.MousePos());
        }



    }
}
