/*
 * Spawns a particle up to 5 pixels to either side and up to 4 pixels above the given point,
 * heading upward.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.Entities.Particles
{
    public class FireParticle : Particle
    {
        public FireParticle(Vector2 pos) :
            base(pos + new Vector2(r.Next(11) - 5, -r.Next(5)), new Vector2(0, -1),
                 3 + r.Next(3), 20 + r.Next(30))
        {
        }

        public override void Update(float seconds)
        {
            base.Update(seconds);
        }
    }
}
