/*
 * Plain data record for a weapon: damage range, attack timing, held sprite, knockback, projectile
 * kind, required ammo resource and a type string. WeaponItem reads these, treating atkSpeed as
 * seconds per attack and comparing type against "ranged" and "melee" for gear bonuses.
 */
using SurvivalGame.Entities.Projectiles;

namespace SurvivalGame.Items.Resources
{
    public class WeaponResource : Resource
    {
        public int minAttack;
        public int maxAttack;
        public int weaponSprite;
        public int knockback;
        /// <summary>
        /// Seconds between attacks; WeaponItem displays 1 / atkSpeed as attacks per second.
        /// </summary>
        public float atkSpeed;
        public ProjectileType projectile;
        public Resource ammo;
        public string type;

        public WeaponResource(string name, int sprite, int minAttack, int maxAttack, float atkSpeed, int weaponSprite, ProjectileType projectile, Resource ammo, int knockback, string type)
            : base(name, sprite)
        {
            this.type = type;
            this.ammo = ammo;
            this.projectile = projectile;
            this.minAttack = minAttack;
            this.maxAttack = maxAttack;
            this.weaponSprite = weaponSprite;
            this.atkSpeed = atkSpeed;
            this.knockback = knockback;
        }
    }
}
