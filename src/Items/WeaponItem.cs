/*
 * Non-stacking held weapon backed by a WeaponResource. The constructor writes four tooltip lines
 * computed from the resource: damage per second, attack range, attacks per second and knockback.
 * GetDamage rolls a random value in the inclusive damage range, then adds the player's ranged or
 * melee gear bonus according to the weapon's type string.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SurvivalGame.Items.Resources;
using SurvivalGame.Entities;
using SurvivalGame.Entities.Projectiles;
using SurvivalGame.world;
using SurvivalGame.TileEngine;

namespace SurvivalGame.Items
{
    public class WeaponItem : HoldItem
    {
        /// <summary>
        /// One generator shared by every weapon instance for damage rolls.
        /// </summary>
        private static Random r = new Random();
        /// <summary>
        /// Ammunition resource the weapon needs, copied from the resource at construction.
        /// </summary>
        public Resource ammoReq;
        public string type;

        public WeaponItem(Resource res) : base(res)
        {
            this.stacks = false;
            this.res = res;
            this.ammoReq = ((WeaponResource)res).ammo;
            this.type = ((WeaponResource)res).type;
            this.tooltip.AddLine("dps " + GetDPS());
            this.tooltip.AddLine("attack " + GetMinDmg() + "-" + GetMaxDmg());
            this.tooltip.AddLine("speed " + GetAtkPerSecond());
            this.tooltip.AddLine("knockback " + GetKnockback());
        }

        public override int GetSprite()
        {
            return this.res.sprite;
        }

        public override string GetName()
        {
            return res.name;
        }

        /// <summary>
        /// Average of the damage range times attacks per second. Example: attack 2-4 with atkSpeed
        /// 0.5 gives 3 * 2.00 = 6.
        /// </summary>
        private float GetDPS()
        {
            float avgDamage = (GetMinDmg() + GetMaxDmg()) / 2f;
            return GetAtkPerSecond() * avgDamage;
        }

        /// <summary>
        /// Converts seconds per attack into attacks per second, rounded to two decimals; for
        /// example, atkSpeed 0.3 gives 3.33. An atkSpeed of 0 gives infinity through float
        /// division.
        /// </summary>
        private float GetAtkPerSecond()
        {
            return (float)System.Math.Round((1/GetAtackSpeed()),2);
        }

        public override Resource GetRes()
        {
            return this.res;
        }

        public override float GetAtackSpeed()
        {
            return ((WeaponResource)res).atkSpeed;
        }

        private int GetMinDmg()
        {
            return ((WeaponResource)res).minAttack;
        }

        private int GetMaxDmg()
        {
            return ((WeaponResource)res).maxAttack;
        }

        public override int WeaponSprite()
        {
            return ((WeaponResource)res).weaponSprite;
        }

        public ProjectileType GetProjectileType()
        {
            return ((WeaponResource)res).projectile;
        }

        public int GetKnockback()
        {
            return ((WeaponResource)res).knockback;
        }

        public override string GetResType()
        {
            return "weapon";
        }

        public override void Draw(SpriteBatch b, Vector2 p, float d)
        {
            b.Draw(Art.i.items[this.GetSprite()], p, null, Color.White, 0, new Vector2(8, 8), Settings.scale, SpriteEffects.None, d);
            base.Draw(b, p, d);
        }

        public override void DrawToolTip(SpriteBatch b, Vector2 p, float d)
        {
            base.DrawToolTip(b, p, d);
        }

        /// <summary>
        /// A weapon always reports a value of one.
        /// </summary>
        public override int GetValue()
        {
            return 1;
        }

        public override int GetDamage(PlayerEntity p)
        {
            // Random.Next excludes its upper bound, so the +1 makes maxAttack reachable: a 2-4
            // weapon rolls 2, 3 or 4.
            int dam = r.Next(GetMinDmg(), GetMaxDmg() + 1);
            // Type strings other than exactly "ranged" or "melee" get no gear bonus, since the
            // comparison is case sensitive.
            if (type == "ranged")
                dam += p.gear.GetRanged();
            if (type == "melee")
                dam += p.gear.GetMelee();
            return dam;
        }

        protected override int GetToolTipH()
        {
            return 4;
        }

        /// <summary>
        /// Forwards the use to the resource, ignoring its result, and then runs the base handling.
        /// </summary>
        public override void InteractOn(Level l, Tile t, PlayerEntity p)
        {
            res.InteractOn(l, t, p);
            base.InteractOn(l, t, p);
        }
    }
}
