/*
 * A dropped item lying in the world. It spawns with a random push that then slows. The player can
 * pick it up after half a second. It removes itself after five minutes and blinks during its last
 * ten seconds. It ignores tile blocking and draws a shadow sprite under itself.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.TileEngine;

namespace SurvivalGame.Entities
{
    public class ItemEntity : Entity
    {
        private Items.Item item;
        private float lifeTime = 0;
        private float maxLife = 5 * 60;
        private float bounce = 1F;
        private int dir = 1;
        private int maxbounce = 30;

        public ItemEntity(Items.Item item, Vector2 p) : base(p)
        {
            this.item = item;

            // Each axis gets a random sign and a magnitude from 50 to 99; for example, r.Next(2)=0
            // and r.Next(50)=20 give -70.
            acc.X = ((r.Next(2) * 2) - 1) * ((r.Next(50) + 50));
            acc.Y = ((r.Next(2) * 2) - 1) * ((r.Next(50) + 50));
        }

        public ItemEntity Throw()
        {
            acc *= 2;

            return this;
        }

        public override void Init()
        {
            w = h = 16;
            tex = Art.i.items[item.GetSprite()];

            base.Init();
        }

        public override void Update(float seconds)
        {
            lifeTime += seconds;
            if (lifeTime >= maxLife) Remove();
            // Acceleration shrinks by 5% per update, not per second, so how fast it fades depends
            // on the update rate.
            acc *= 0.95F;

            base.Update(seconds);
        }

        public override void Draw(SpriteBatch b)
        {
            DrawShadow(b);

            // In the last 10 seconds, drawing is skipped in every other fifth of a second, which
            // makes the item blink. The shadow is drawn either way.
            if (maxLife - lifeTime < 10)
                if (((int)(lifeTime * 5)) % 2 == 0)
                    return;

            base.Draw(b);
        }

        private void DrawShadow(SpriteBatch b)
        {
            b.Draw(Art.i.items[99], PosToCam(pos), null, Color.White * 0.8F, MathHelper.ToRadians(rot), Origin(),
                        scale, effect(), depth - 0.000001f);
        }

        public void TouchedByPlayer(PlayerEntity p)
        {
            if (!active || toRemove)
                return;

            // Touches are ignored for the first half second after spawning.
            if (lifeTime < 0.5F)
                return;

            if (p.TryTakeItem(item))
                Remove();
        }

        private void Hover(float seconds)
        {
            if (z < 0 || z > maxbounce)
                dir *= -1;

            z += bounce * dir;
        }

        public override bool BlockedByTile(TileEngine.Tile t)
        {
            return false;
        }
    }
}
