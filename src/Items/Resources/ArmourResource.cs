/*
 * Extends the base item with a defence value, a separate worn sprite and an ItemStatList that
 * starts empty for each instance and receives stats during static setup.
 */
using System;
using ForsakenIsleAlpha.Items;

namespace SurvivalGame.Items.Resources
{
    public class ArmourResource : Resource
    {
        public int def;
        public int armourSprite;
        public ItemStatList stats;

        public ArmourResource(String name, int sprite,int def, int armourSprite) : base(name,sprite)
        {
            this.def = def;
            this.armourSprite = armourSprite;
            stats = new ItemStatList();
        }

        /// <summary>
        /// Returns this so that calls can chain in field initializers.
        /// </summary>
        public ArmourResource AddNewStat(StatInfo type, int power) {
            stats.AddStat(type, power);

            return this;
        }

        public bool HasStat(StatInfo type) {
            return stats.HasStat(type);
        }

      
      
    }
}
