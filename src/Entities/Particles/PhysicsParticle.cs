/*
 * A debris particle thrown in a random direction within an angle range, slowed sideways by drag
 * and pulled down by gravity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SurvivalGame.Entities.Particles
{
    public class PhysicsParticle : Particle
    {
        public PhysicsParticle(Vector2 pos, int sprite, int life, int angleStart, int angleEnd)
            : base(pos, Vector2.Zero, sprite, life += r.Next(20))
        {
            // Picks whole degrees in [angleStart, angleEnd). Through AngleToVector, 0 points down
            // and 90 points left. Speed is 0 to 2.9 pixels per update.
            int deg = r.Next(angleStart, angleEnd);
            vel = Entity.AngleToVector(MathHelper.ToRadians(deg)) * (r.Next(30) / 10f);
        }
        public override void Update(float seconds)
        {
            // X speed drops by 2% each update and Y gains 0.1 downward each update, before the
            // base moves it.
            vel.X *= 0.98f;
            vel.Y += 0.1f;
            base.Update(seconds);
        }
    }
}
