/*
 * A short-lived sprite from the 16-pixel sheet, drawn at a fixed depth. Each update it moves by a
 * fixed velocity and counts its life down until it marks itself inactive. Init must be called
 * after construction to set active and record maxLife. Subclasses change vel and then call the
 * base Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SurvivalGame.Entities
{
    public class Particle
    {
        protected Vector2 pos, vel;
        protected int sprite;
        protected int life;
        protected int maxLife;
        public bool active;
        protected static Random r = new Random();
        /// <summary>
        /// Read at construction, so Art.Init must already have run.
        /// </summary>
        protected Texture2D[] sheet = Art.i.sprite16;
        protected float alpha = 1f;
        protected static float _DEPTH = 0.79f;
        public Particle(Vector2 pos, Vector2 vel, int sprite, int life)
        {
            this.pos = pos;
            this.vel = vel;
            this.sprite = sprite;
            this.life = life;
        }
        public virtual void Init()
        {
            active = true;
            maxLife = life;
        }
        public virtual void Update(float seconds)
        {
            // The check uses the value before the decrement, so a life of 30 is removed on the
            // 32nd update, and the particle still moves on that update.
            if ((life--) < 0) Remove();
            // The velocity is in pixels per update, and the elapsed time is ignored, so speed depends
            // on the frame rate.
            pos += vel;
        }
        public virtual void Draw(SpriteBatch b)
        {
            // The (8, 8) origin centres the 16-pixel sprite, which is drawn at 3x scale.
            b.Draw(GetTex(), Camera.Vec2ToCam(pos), null, Color.White * alpha, 0, new Vector2(8, 8), 3, SpriteEffects.None, _DEPTH);
        }
        protected Texture2D GetTex()
        {
            return sheet[sprite];
        }
        protected void Remove()
        {
            active = false;
        }
    }
}
