/*
 * Base class for living entities with health, attacks and animation. Update advances the
 * animation, counts down the attack cooldown and hit flash, then hands over to Entity. An attack
 * has two stages: TryAttack builds up atkTimer while off cooldown and calls DoAttack once atkTimer
 * reaches the attack speed. DoAttack resets the timer and starts the cooldown, and subclasses
 * override it to deal damage before calling the base. Hits pass through armour into Hurt, which
 * shows the damage and calls Die at zero life.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.Entities
{
    public class Mob : Entity
    {
        /// <summary>
        /// Seconds the mob stays red after a hit, as read by Col.
        /// </summary>
        private static float HITFLASHTIME = 0.1f;

        public int maxLife;
        public int life;
        public int baseAttack = 1;
        public float atkSpeed;
        public float atkCooldown;
        protected float atkCooldownTimer;
        protected float atkTimer = 0;
        private float hitFlashTimer;

        public Animation idle, run;

        public Mob(Vector2 p) : base(p)
        {
        }

        public override void Init()
        {
            life = maxLife;

            base.Init();
        }

        public override void Update(float seconds)
        {
            HandleAnimation(seconds);
            DoAttackCooldown(seconds);

            if (hitFlashTimer > 0)
                hitFlashTimer -= seconds;

            base.Update(seconds);
        }
        
        public virtual void HandleAnimation(float seconds)
        {
            if (active)
                SetAnim((IsMoving() ? run : idle));
        }

        public override void Draw(SpriteBatch b)
        {
            // The shadow is drawn 5 pixels lower and just behind the mob in depth.
            b.Draw(Art.i.sprite16[24], PosToCam(pos + new Vector2(0,5)),
               null, Color.White * 0.35f, 0, new Vector2(8, 8), scale, SpriteEffects.None, depth - 0.000001f);

            base.Draw(b);
        }

        public int GetMaxLife()
        {
            return maxLife;
        }

        public bool Alive()
        {
            return true;
        }

        public void Hurt(int damage)
        {
            // Life is clamped to 0 before Die runs. Any hit that leaves life at or below zero
            // calls Die.
            life -= damage;

            l.Add(new Particles.FontParticle(pos + new Vector2(0,-30), ""+damage, Color.Red));

            hitFlashTimer = HITFLASHTIME;

            if (life <= 0)
            {
                life = 0;
                Die();
            }
        }

        public void Heal(int heal)
        {
            // Healing is capped at max life: at 30 of 35, healing 10 gives 35.
            if (life + heal < GetMaxLife())
                life += heal;
            else
                life = GetMaxLife();
        }

        public virtual void OnHit(int damage, Entity e)
        {
           Hurt(GetDamageAfterArmour(damage));
        }

        public int GetDamageAfterArmour(int damage)
        {
            // The minimum damage is 1, so attack 5 against defence 8 still deals 1.
            int dmg = damage - GetDefence();
            return dmg > 0 ? dmg : 1;
        }

        private void DoAttackCooldown(float seconds)
        {
            // The timer goes slightly below zero and stops there, and AttackOffCooldown accepts
            // any value at or below zero.
            if(atkCooldownTimer >= 0)
                atkCooldownTimer -= seconds;
        }

        private bool AttackOffCooldown()
        {
            return atkCooldownTimer <= 0;
        }

        public virtual void TryAttack(float seconds)
        {
            if (AttackOffCooldown())
            {
                // Wind-up builds only while off cooldown. A skeleton (atkSpeed 0.25) fires after a
                // quarter second in range and then waits out its 0.75-second cooldown.
                atkTimer += seconds;

                if (atkTimer >= GetAtkSpeed())
                    DoAttack();
            }
        }

        public virtual void KnockBack(Vector2 dir, int strength)
        {

        }

        public virtual void DoAttack()
        {
            atkTimer = 0;
            atkCooldownTimer = atkCooldown;
        }

        public override void Die()
        {
            Camera.Shake(0.25f);

            for (int i = 0; i < 4; i++)
                l.Add(new Particles.PhysicsParticle(pos + new Vector2(0, -10),
                     r.Next(2) + 42, 30, 90, 270));

            for (int i = 0; i < 15; i++)
                l.Add(new Particles.PhysicsParticle(pos + new Vector2(0, -10),
                     r.Next(2) + 40, 30, 90, 270));
            
            Remove();

            base.Die();
        }

        public virtual int GetDefence() { return 0; }

        public virtual int GetDamage()
        {
            return baseAttack;
        }

        public override float GetSpeed()
        {
            // Speed is scaled by the speed factor of the tile the mob stands on.
            return (speed) * GetTileOn().info.speed;
        }

        public bool IsMoving()
        {
            // A mob counts as moving while either velocity or acceleration is non-zero, which
            // selects the run animation.
            return vel != Vector2.Zero || acc != Vector2.Zero;
        }

        public bool IsAlive()
        {
            return life > 0;
        }

        public override Color Col()
        {
            if (hitFlashTimer > 0)
                return Color.Red;

            return base.Col();
        }

        public float GetLifePercent()
        {
            // Uses float division, so 7 of 35 life gives 0.2.
            return (float)life / GetMaxLife();
        }

         public virtual float GetAtkSpeed()
        {
            return atkSpeed;
        }
    }
}
