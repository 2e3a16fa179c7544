/*
 * Shows a resource icon from the items sheet with a "<name> x<amount>" caption beside it, fading
 * out over its life.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Items;

namespace SurvivalGame.Entities.Particles
{
    public class ResourceParticle : Particle
    {
        private Resource item;
        private int amount;

        public ResourceParticle(Vector2 pos, Resource item, int amount) :
            base(pos, new Vector2(0, -1), item.sprite, 80)
        {
            this.amount = amount;
            this.item = item;
        }

        public override void Init()
        {
            sheet = Art.i.items;

            base.Init();
        }

        public override void Update(float seconds)
        {
            // Opacity falls in line with remaining life, so 40 of 80 gives 0.5; the caption is
            // drawn with this alpha.
            alpha = (float)life / maxLife;

            base.Update(seconds);
        }

        public override void Draw(SpriteBatch b)
        {
            Font.Write(b, Camera.Vec2ToCam(pos + new Vector2(10, -20)), item.name + " x" + amount, 0, _DEPTH, alpha, Color.White);

            base.Draw(b);
        }
    }
}
