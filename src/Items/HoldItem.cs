/*
 * An item base that takes its sprite, name and Resource straight from the Resource it was built
 * with, with overridable defaults for weapon sprite and damage.
 */
using SurvivalGame.Entities;

namespace SurvivalGame.Items
{
    public class HoldItem : Item
    {
 

        public HoldItem(Resource res) : base(res)
        {
           
        }

       

        public override int GetSprite() { return res.sprite; }

        public override string GetName() { return res.name; }

        public override Resource GetRes() { return res; }

        /// <summary>
        /// The defaults are 0 for the weapon sprite and 1 for damage, and GetDamage ignores the
        /// player passed in.
        /// </summary>
        public virtual int WeaponSprite() { return 0; }

        public virtual int GetDamage(PlayerEntity p)
        {
            return 1;
        }
    }
}
