/*
 * A burning crafting station. Each update may spawn a fire particle at the tile centre, may change
 * a small pulse added to the light radius, counts down an optional burn time, advances the fire
 * animation and writes the light into the level's light map. Interacting with it from within range
 * opens the craft menu with its recipe list and table sprite. It blocks movement, connects to no
 * neighbour and draws its four quarters from a 2x2 sprite block.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Crafting;
using SurvivalGame.Entities;
using SurvivalGame.world;
using Microsoft.Xna.Framework.Audio;
using SurvivalGame.Entities.Particles;
namespace SurvivalGame.TileEngine
{
    public class FireTableTile : Tile
    {
        private int sprite;
        private List<Recipe> recipes;
        private Animation fire;
        private float burnTime;
        private int tableSprite;
        /// <summary>
        /// Base light radius; lightpulse is added on top of it each update.
        /// </summary>
        private int lightRadius = 10;
        int lightpulse = 0;
        public FireTableTile(int x, int y, int type, int hp, int sprite, List<Recipe> recipes,bool updates, float burnTime, int tableSprite)
            : base(x, y, type, hp, updates, 1)
        {
            this.tableSprite = tableSprite;
            fire = new Animation(Animation.FIRETEST,true);
            this.recipes = recipes;
            this.sprite = sprite;
            this.burnTime = burnTime;
            w = 1;
            h = 1;
            useable = true;
        }
        public override void Update(TileMap tm, float seconds)
        {
            if (r.Next(3) == 0)
                tm.level.Add(new FireParticle(GetTileCenter(x, y)));
            if (r.Next(7) == 0)
                lightpulse = r.Next(2);
            // A burnTime of -1 or less means the fire never runs out. Otherwise, for example, 30
            // seconds is reduced by each update's seconds, and Remove is called once the value
            // reaches 0 or below.
            if (burnTime > -1f)
            {
                burnTime -= seconds;
                if (burnTime <= 0f)
                    Remove(tm);
            }
            fire.Update(seconds);
            // The light map is addressed at twice the tile coordinates, and the radius used is 10
            // plus the current lightpulse.
            tm.level.lightmap.SetLightRadius(x*2, y*2, lightRadius + lightpulse);
            base.Update(tm,seconds);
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
        public override bool CanPass(Entities.Entity e)
        {
            return false;
        }
        public override void InteractOn(Items.Item i, PlayerEntity p, world.Level l)
        {
            if (PlayerInRange(p))
                p.OpenCraftMenu(recipes, tableSprite);
            base.InteractOn(i, p, l);
        }
    }
}
