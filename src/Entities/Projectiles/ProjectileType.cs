/*
 * A set of projectile settings copied into each Projectile at construction: speed in pixels per
 * second, a sprite index in the 16-pixel sheet, damage, life in updates, hits before removal,
 * collision size, and spawn offset along the firing direction.
 */
namespace SurvivalGame.Entities.Projectiles
{
    public struct ProjectileType
    {
        public float speed;
        public int sprite;
        public int damage;
        public int life;
        public int pens;
        public int size;
        public int pixelOffset;

        public ProjectileType(float speed, int sprite, int damage, int life, int pens, int size, int pixelOffset)
        {
            this.speed = speed;
            this.sprite = sprite;
            this.damage = damage;
            this.life = life;
            this.pens = pens;
            this.size = size;
            this.pixelOffset= pixelOffset;
        }
    }
}
