/*
 * Draws the sprite of whatever the player holds beside them, picking it from fishing state, the
 * held item or a torch. The sprite swings through an angle driven by the player's attack progress.
 * Update stores the current swing angle, and Draw uses it both to rotate the sprite and to push it
 * 10 pixels along that direction.
 */
using System;
using SurvivalGame.Entities;
using SurvivalGame.Items;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame
{
    public class WeaponManager
    {
        PlayerEntity p;
        private float rot;
        private float attackrot = 90;

        public WeaponManager(PlayerEntity p)
        {
            this.p = p;
        }

        public void Init()
        {

        }

        public void Update(float seconds)
        {
            Vector2 angle = p.PosToCam(p.pos) - Input.MousePos();
            rot = GetRotation();
        }

        /// <summary>
        /// At an attack percent of 25 the angle is 90 - 22.5 = 67.5 degrees, shrinking to 0 at 100;
        /// facing flips the sign. With no attack in progress it returns 0.
        /// </summary>
        public float GetRotation()
        {
            if (p.GetAttackPercent() <= 0)
            {
                return 0;
            }
            float disToRot = attackrot - attackrot*(p.GetAttackPercent() / 100f);
            return p.Xflip() ? disToRot : -disToRot;
        }

        public void Draw(SpriteBatch b)
        {
            b.Draw(Art.i.weapons[GetWeapon()], p.PosToCam(p.pos) + AngleToVector(MathHelper.ToRadians(rot)) * 10 + GetPos(), null, Color.White, MathHelper.ToRadians(rot), new Vector2(12, 12), Settings.scale, p.effect(), p.depth-.0001f);
        }

        /// <summary>
        /// Measured from the negative Y axis, so a vector of (0, -1) gives 0.
        /// </summary>
        public float VectorToAngle(Vector2 angle)
        {
            return (float)System.Math.Atan2(angle.X, -angle.Y);
        }

        //weapon pos while fishig
        private Vector2 GetPos()
        {
            int xo = 15;
            // While fishing, the sprite shifts 15 pixels toward the side the player faces.
            if (p.IsFishing())
            {
                return p.Xflip() ? new Vector2(-xo, 0) : new Vector2(xo, 0);
            }

            return Vector2.Zero;
        }

        /// <summary>
        /// Angle 0 gives (0, 1), and 90 degrees in radians gives (-1, 0).
        /// </summary>
        public Vector2 AngleToVector(float angle)
        {
            return new Vector2((float)(-Math.Sin(angle)), (float)(Math.Cos(angle)));
        }

        /// <summary>
        /// Fishing wins over any held item, and a HoldItem wins over a torch; 0 is the fallback
        /// index.
        /// </summary>
        public int GetWeapon()
        {
            if (p.IsFishing())
            {
                return 8;
            }
            Item hold = p.holding;
            if (hold is HoldItem)
            {
                HoldItem h = (HoldItem)hold;
                return h.WeaponSprite();
            }
            if (p.HoldingTorch()) return 9;
            return 0;
        }
    }
}
