/*
 * A one-tile light source that blocks movement and always updates. On each update it may spawn a
 * fire particle (one chance in three) and rerolls a 0 or 1 flicker one time in seven. It then
 * writes a light radius of 10 plus that flicker into the level's lightmap. A burnTime of -1 or
 * below never counts down; any other value drops by the elapsed seconds until the tile removes
 * itself.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Entities;
using SurvivalGame.Entities.Particles;
using SurvivalGame.Items;
using SurvivalGame.world;

namespace SurvivalGame.TileEngine
{
    public class TorchTile : Tile
    {
        private int sprite;
        private float burnTime;
        private int lightRadius = 10;
        private int lightpulse = 0;

        /// <summary>
        /// Always passes update true and layer 1 to the base, whatever the caller wants.
        /// </summary>
        public TorchTile(int x, int y, int type, int hp, int sprite, float burnTime) : 
            base(x, y, type, hp, true, 1)
        {
            this.sprite = sprite;
            this.burnTime = burnTime;

            w = 1;
            h = 1;
        }

        public override void Update(TileMap tm, float seconds)
        {

            if(r.Next(3) == 0)
                tm.level.Add(new FireParticle(GetTileCenter(x, y)));
            if (r.Next(7) == 0)
                lightpulse = r.Next(2);
            if (burnTime > -1)
            {
                burnTime -= seconds;
                // Burning out calls Remove directly, not OnDie, so no loot spawns and no death
                // tile is set; this update still writes the light once more.
                if (burnTime <= 0)
                    Remove(tm);
            }
            // With a flicker of 0 or 1 the radius is 10 or 11, at double the tile coordinates.
            tm.level.lightmap.SetLightRadius(x * 2, y * 2, lightRadius + lightpulse);
            base.Update(tm, seconds);
        }

        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b, x, y, 0, sprite);
            DrawTransition(b, x, y, 1, sprite + 1);
            DrawTransition(b, x, y, 2, sprite + 20);
            DrawTransition(b, x, y, 3, sprite + 21);
            
            base.Draw(b, tm);
        }

        public override bool ConnectsTo(Tile t)
        {
            return false;
        }

        public override bool CanPass(Entity e)
        {
            return false;
        }

        public override void InteractOn(Item i, PlayerEntity p, Level l)
        {
            base.InteractOn(i, p, l);
        }
    }
}
