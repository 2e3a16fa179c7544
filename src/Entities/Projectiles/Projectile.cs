/*
 * A damaging entity fired by an owner in a direction and set up from a ProjectileType. It moves at
 * a constant speed through acc and is removed after its life in updates runs out. On touching a
 * Creature it applies damage and knockback once per target id and shakes the camera, until it has
 * hit pens targets. Hitting a blocking tile removes it, except on its first update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SurvivalGame.TileEngine;

namespace SurvivalGame.Entities.Projectiles
{
    public class Projectile : Entity
    {
        /// <summary>
        /// Melee has speed 0, so it stays where it spawned, 20 pixels ahead of the owner, for 5
        /// updates. Arrow travels at 350 pixels per second for 120 updates and stops after one hit.
        /// </summary>
        public static ProjectileType melee = new ProjectileType(0, 30, 1, 5, 3, 16, 20);
        public static ProjectileType arrow = new ProjectileType(350f, 32, 1, 120, 1, 4, 20);

        protected ProjectileType type;
        public int life;
        public int maxLife;
        public int damage;
        public int pens;
        public int penned = 0;
        public int knockback;
        public List<int> idHits;
        private Entity owner;

        public Projectile(Entity owner, Vector2 p, Vector2 dir, ProjectileType type)
            : base(p)
        {
            this.owner = owner;
            // Normalised so the speed does not depend on how long dir is.
            dir.Normalize();
            this.type = type;

            speed = type.speed;
            life = type.life;
            maxLife = life;
            damage = type.damage;
            pens = type.pens;
            // The velocity is applied through acc, so Entity.Update moves the projectile speed*seconds
            // every frame.
            acc = dir * speed;

            w = h = type.size;
            tex = Art.i.sprite16[type.sprite];
            // Moves the spawn point pixelOffset pixels along dir, for example 20 pixels in front
            // of the owner.
            pos += dir * type.pixelOffset;
            // Stored in degrees because Entity.Draw converts rot back to radians.
            rot = MathHelper.ToDegrees(VectorToAngle(dir));

            idHits = new List<int>();
        }
        public Projectile SetDamage(int damage)
        {
            this.damage = damage;
            return this;
        }
        public Projectile SetKnockback(int knockback)
        {
            this.knockback = knockback;
            return this;
        }
        public override void Update(float seconds)
        {
            // Life counts updates: a life of 5 is removed on the 6th update.
            if ((--life) < 0) Remove();
            base.Update(seconds);
        }
        public override void Touch(Entity e)
        {
            if (e is Creature)
            {
                // idHits keeps a target from being hit again on each frame the two overlap.
                if (!idHits.Contains(e.id))
                {
                    ((Mob)e).OnHit(damage, owner);
                    ((Mob)e).KnockBack(e.pos - pos, knockback * 50);
                    Camera.Shake(0.3f);
                    penned++;
                    idHits.Add(e.id);
                    // Once the number of distinct targets hit reaches pens, the projectile is
                    // removed and base Touch is skipped.
                    if (penned >= pens)
                    {
                        Remove();
                        return;
                    }
                }
            }
            base.Touch(e);
        }
        public override void CollideWithTile(Tile t)
        {

            // Update has already decremented life once before moving, so on the first update life
            // equals maxLife - 1. A projectile that spawns against a wall is held back for that
            // frame rather than removed, and it is removed on the next blocked step.
            if (life >= maxLife - 1)
                return;
            Remove();
            base.CollideWithTile(t);
        }
    }
}
