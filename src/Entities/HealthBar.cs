/*
 * Draws a mob's health bar, and only while its life is below its maximum. It draws a background
 * sprite, then just in front of it a fill sprite cropped to the life fraction and coloured by it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SurvivalGame.Entities
{
    public class HealthBar
    {
        private Mob owner;
        public HealthBar(Mob owner)
        {
            this.owner = owner;            
        }

        public void Draw(SpriteBatch b, Vector2 p, float depth)
        {
            if (!Show())
                return;
            // The background is drawn at a slightly smaller depth than the fill so the two sort
            // apart. Both are scaled by 3 and centred on p by the (8, 8) origin.
            b.Draw(Art.i.sprite16[50], Camera.Vec2ToCam(p), null, Color.White, 0, new Vector2(8, 8), 3, SpriteEffects.None, depth - 0.00001f);
            b.Draw(Art.i.sprite16[51], Camera.Vec2ToCam(p), new Rectangle?(GetSource()), GetColor(), 0f, new Vector2(8, 8), 3, SpriteEffects.None, depth);
        }

        private Rectangle GetSource()
        {
            // Crops the fill from the left: at 50% life, 16 * 0.5 = 8 of its 16 pixel columns
            // show.
            return new Rectangle(0, 0, (int)(16f * owner.GetLifePercent()), 16);
        }
        private Color GetColor()
        {
            float i = owner.GetLifePercent();
            // Below 0.4 the fill is red, from 0.4 up to 0.75 it is orange, and from 0.75 up it is
            // green.
            if (i < 0.4f) return Color.Firebrick;
            else if (i < 0.75f) return Color.Orange;
            else return Color.LimeGreen;
        }
        private bool Show()
        {
            return owner.life < owner.GetMaxLife();
        }
    }
}
