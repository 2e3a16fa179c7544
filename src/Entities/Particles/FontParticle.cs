/*
 * A floating text popup. It starts with a small random sideways drift and an upward speed, gravity
 * pulls it back down, and it draws its text in the given colour above sprite 14 for about 30
 * updates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SurvivalGame.Entities.Particles
{
    public class FontParticle : Particle
    {
        private string text;
        private Color col;
        public FontParticle(Vector2 pos, string text, Color col)
            : base(pos, new Vector2((r.Next(20) - 10f) / 10f, -1), 14, 30)
        {
            this.text = text;
            this.col = col;
        }
        public override void Update(float seconds)
        {
            // Adds 0.05 of downward speed per update, so after 20 updates the text stops rising
            // and starts to fall.
            vel.Y += 0.05f;
            base.Update(seconds);
        }
        public override void Draw(SpriteBatch b)
        {
            Font.Write(b, Camera.Vec2ToCam(pos + new Vector2(-5, -25)), text, 1, _DEPTH, col);
            base.Draw(b);
        }
    }
}
