/*
 * Drives an animal or monster through a four-state machine (roam, flee, chase, attack), which runs
 * on each Update before Mob and Entity movement. Static CreatureInfo presets define each kind, and
 * building them fills CreatureInfo.creatureTypes, which Load indexes by saved type. On a hit,
 * passive kinds flee and the other kinds attack the hitter. Aggressive creatures far from the
 * player, and kinds flagged to despawn by day, remove themselves. Death drops rolled loot as item
 * entities.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SurvivalGame.SaveLoad;
using SurvivalGame.Items;
using SurvivalGame.Sounds;

namespace SurvivalGame.Entities
{
    public class Creature : Mob
    {
        public static int PASSIVE = 0;
        public static int DEFENSIVE = 1;
        public static int AGGRESIVE = 2;

        private static float AGGRORANGE = 250;
        /// <summary>
        /// FLEETIME and CHASETIME are in seconds and are compared with timers summed from Update's
        /// seconds.
        /// </summary>
        private static float FLEETIME = 5;
        private static float CHASETIME = 2;
        private static float DISTANCETODESPAWN = 6000;
        private static float DISTANCETODOROAM = 1000;

                //Sprite index, damage, speed, life, behaviour -{passive 0, defensive 1, aggressive 2}
        public static CreatureInfo skeleton = new CreatureInfo(2, 10, 85, 35, AGGRESIVE, 60, 0.75F, 0.25F, true, CreatureLoot.SKELETON);
        public static CreatureInfo chicken  = new CreatureInfo(3, 00, 035,  5, PASSIVE,   50, 0.00F, 0.00F, false, CreatureLoot.CHICKEN);
        public static CreatureInfo cow      = new CreatureInfo(4, 00, 030, 10, PASSIVE,   50, 0.00F, 0.00F, false, CreatureLoot.COW);
        public static CreatureInfo boar     = new CreatureInfo(5, 05, 070, 15, DEFENSIVE, 55, 0.40F, 0.40F, false, CreatureLoot.BOAR);
        public static CreatureInfo pig      = new CreatureInfo(6, 00, 030, 15, PASSIVE,   50, 0.00F, 0.00F, false, CreatureLoot.PIG);
        public static CreatureInfo sheep    = new CreatureInfo(7, 00, 040, 15, PASSIVE,   50, 0.00F, 0.00F, false, CreatureLoot.SHEEP);
        /// <summary>
        /// The ghost reuses the skeleton's loot table.
        /// </summary>
        public static CreatureInfo ghost    = new CreatureInfo(8, 10, 85, 40, AGGRESIVE, 60, 0.75F, 0.25F, true, CreatureLoot.SKELETON);

        public int behaviour;
        private enum state { roam, flee, attack, chase };
        /// <summary>
        /// This is the mob being fled from, chased or attacked. It is set when a Mob hits this
        /// creature, or when the player comes within AGGRORANGE while this creature roams.
        /// </summary>
        private Mob active = null;
        public CreatureInfo info;

        public HealthBar healthBar;

        private float attackRange;

        private state aiState = state.roam;
        private float fleeTimer = 0;
        private float chaseTimer = 0;
        private Vector2 knockback;
        private bool despawnAtDay;

        public Creature(Vector2 pos, CreatureInfo info) : base(pos)
        {
            this.info = info;
            maxLife = info.life;
            speed = info.speed;
            baseAttack = info.damage;
            behaviour = info.behaviour;
            attackRange = info.range;
            atkCooldown = info.atkRate;
            atkSpeed = info.atkSpeed;
            despawnAtDay = info.despawnAtDay;

            // Each kind owns ten sheet slots starting at spriteIndex*10: the cow (4) idles on 40
            // and 41 and runs through 40, 42, 40, 43.
            int spriteI = info.spriteIndex * 10;
            idle = new Animation(Art.i.entities, new int[] { spriteI , spriteI + 1 }, 4, true);
            run = new Animation(Art.i.entities, new int[] { spriteI, spriteI + 2, spriteI, spriteI + 3}, 8, true);

            healthBar = new HealthBar(this);

            w = h = 14;
        }

        public override void Init()
        {
            life = GetMaxLife();

            base.Init();
        }

        public override void Update(float seconds)
        {
            HandleState(seconds);
            vel += knockback;

            base.Update(seconds);

            CheckIfDespawn(seconds);

            // Knockback is added to velocity after the AI has set acceleration. It then decays by
            // 5% per update, not per second, so a push of strength 100 falls to about 60 after ten
            // updates.
            knockback *= 0.95f;
        }

        private void CheckIfDespawn(float seconds)
        {
            // Only aggressive creatures despawn by distance.
            if (DistanceToPlayer() > DISTANCETODESPAWN && behaviour == AGGRESIVE)
                Remove();

            if(despawnAtDay)
            {
                // Kinds with despawnAtDay set, such as the skeleton and ghost, are removed once
                // global light exceeds 0.9.
                if(l.GetGlobalLight() > 0.9f)
                    Remove();
            }
        }

        public override void DoAttack()
        {
            // Damage goes only to the current target. The base call still resets atkTimer and
            // starts the cooldown even when there is no target.
            if (active != null)
            {
                active.OnHit(GetDamage(), this);
            }

            base.DoAttack();
        }

        public override void KnockBack(Vector2 dir, int strength)
        {
            dir.Normalize();
            // This replaces any earlier knockback rather than adding to it.
            knockback = dir * strength;
        }

        public override void OnHit(int damage, Entity e)
        {
            // Only a Mob hitter becomes the target; a hit from any other entity leaves the
            // previous target in place.
            if (e is Mob)
                active = (Mob)e;
            if (behaviour == AGGRESIVE || behaviour == DEFENSIVE) 
                aiState = state.attack;
            else if (behaviour == PASSIVE)
                aiState = state.flee;

            Sound.stab.Play(0.7F);

            base.OnHit(damage, e);
        }

        private void HandleState(float seconds)
        {
            switch(aiState)
            {
                case state.roam: Roam();break;
                case state.flee: Flee(seconds); break;
                case state.chase: ChaseTarget(seconds); break;
                case state.attack: AttackTarget(seconds); break;
            }
        }

        private void Roam()
        {
            if ((DistanceToPlayer() < DISTANCETODOROAM))
            {
                // About one frame in 100 picks a new random direction.
                if (r.Next(100) == 0)
                    acc = new Vector2(r.Next(3) - 1, r.Next(3) - 1) * (GetSpeed()) * 0.6F;

                // About one update in 150 stops movement. The new direction above picks -1, 0 or 1
                // for each axis, so it can also be diagonal or zero.
                if (r.Next(150) == 0)
                    acc = Vector2.Zero;
            }
            else
                acc = Vector2.Zero;

            // Aggressive creatures switch to chase on every roam update, even with no target in
            // range. ChaseTarget then returns them to roam at once if active is null.
            if (behaviour == AGGRESIVE)
            {
                if(Vector2.Distance(l.playerPointer.pos, pos) < AGGRORANGE)
                    active = l.playerPointer;

                aiState = state.chase;
            }
        }

        private void Flee(float seconds)
        {
            // Runs straight away from the attacker at twice normal speed for FLEETIME seconds,
            // then roams again.
            Vector2 dir = pos - active.pos;
            dir.Normalize();

            acc = dir * GetSpeed() * 2;

            fleeTimer+=seconds;

            if(fleeTimer >= FLEETIME)
            {
                aiState = state.roam;
                fleeTimer = 0;
            }
        }

        private void ChaseTarget(float seconds)
        {
            if (active == null || !active.IsAlive())
            {
                aiState = state.roam;
                return;
            }

            // Inside attackRange the chase ends at once, movement stops and the chase timer
            // resets.
            if(Vector2.Distance(active.pos, pos) < attackRange)
            {
                aiState = state.attack;
                acc = Vector2.Zero;
                chaseTimer = 0;
                return;
            }

            Vector2 dir = active.pos - pos;
            dir.Normalize();
            acc = dir * GetSpeed();

            // Beyond attackRange the timer accumulates. Once it passes CHASETIME (2 seconds), the
            // target is dropped.
            if (Vector2.Distance(active.pos, pos) > attackRange)
            {
                chaseTimer += seconds;

                if(chaseTimer > CHASETIME)
                {
                    chaseTimer = 0;
                    aiState = state.roam;
                    active = null;
                }
            }
        }

        private void AttackTarget(float seconds)
        {
            acc = Vector2.Zero;

            if (active == null || !active.IsAlive())
            {
                acc = Vector2.Zero;
                aiState = state.roam;
                return;
            }

            // Leaving range sends the creature back to chasing and discards any partial wind-up,
            // so the next attack waits the full atkSpeed again.
            if (Vector2.Distance(active.pos, pos) < attackRange)
            {
                TryAttack(seconds);
            }
            else
            {
                aiState = state.chase;
                atkTimer = 0;
            }
        }

        public override void Die()
        {
            DropLoots();

            base.Die();
        }

        public override bool Xflip()
        {
            // While attacking, the creature faces its target; otherwise it faces the horizontal
            // direction of its acceleration.
            if (aiState == state.attack)
            {
                if (active != null)
                    return active.pos.X < pos.X;
            }

            return acc.X < 0;
        }

        private void DropLoots()
        {
            List<Resource> drops = info.GetDrops();

            // Each rolled resource becomes its own item entity at the creature's position.
            for (int i = 0; i < drops.Count; i++)
                l.Add(new ItemEntity(new ResourceItem(drops[i]), pos));
        }

        private float DistanceToPlayer()
        {
            return Vector2.Distance(pos, l.playerPointer.pos);
        }

        public override void Draw(SpriteBatch b)
        {
            healthBar.Draw(b, pos + new Vector2(0, -30), depth);
            
            base.Draw(b);
        }

        // Runs the static initialisers, which register every kind, before Load first reads the table.
        static Creature() { }

        /// <summary>
        /// The saved type indexes creatureTypes, which the presets fill by spriteIndex. Life is
        /// then overwritten with the saved value.
        /// </summary>
        public static Creature Load(EntitySaveData data)
        {
            Creature c = new Creature(data.pos, CreatureInfo.creatureTypes[data.type]);
            c.life = data.life;

            return c;
        }
    }
}
