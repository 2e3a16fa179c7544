/*
 * Keeps the player's armour in a one-slot Inventory, and slot 0 is the only slot read. Defence,
 * the hat sprite and the stat bonuses (fishing, ranged, melee, movement) all come from the
 * ArmourItem in that slot. They are 0, or -1 for the sprite, when the slot is empty. TotalAttack
 * always returns 0.
 */
using SurvivalGame.Items;
using Microsoft.Xna.Framework.Graphics;
using ForsakenIsleAlpha.Items;

namespace SurvivalGame
{
    //class to manage Player gear, armour and accessories
    public class GearManager
    {
        public Inventory gear = new Inventory(1);

        public GearManager()
        {

        }

        public void Update(float seconds)
        {
        }

        public int TotalDefence()
        {
            return GetDefOnSlot(0);
        }
        public int TotalAttack()
        {
            return 0;
        }
        public Inventory GetGear()
        {
            return gear;
        }

        private int GetDefOnSlot(int slot)
        {
            // An empty slot contributes no defence.
            if (slot > gear.maxItems || gear.GetItem(slot) == null)
                return 0;
            return GetSlot(slot).GetDef();

        }
        private ArmourItem GetSlot(int slot)
        {
            // The cast means any item placed in the gear inventory must be an ArmourItem.
            return (ArmourItem)gear.GetItem(slot);
        }
        public int GetHatSprite()
        {
            if (gear.GetItem(0) == null) return -1;
            ArmourItem i = GetSlot(0);
            return i.GetArmourSprite();
        }

        public int GetFishing()
        {
            return GetStatPower(0, ItemStat.FISHING);
        }

        public int GetRanged()
        {
            return GetStatPower(0, ItemStat.RANGED);
        }
        public int GetMelee()
        {
            return GetStatPower(0, ItemStat.MELEE);
        }
        public int GetMoveSpeed()
        {
            return GetStatPower(0, ItemStat.MOVEMENT);
        }

        private bool ArmourInSlot(int slot)
        {
            return (GetSlot(slot) != null);
        }
        private int GetStatPower(int slot, StatInfo type)
        {
            // An empty slot gives a bonus of 0. Otherwise the armour reports its power for the
            // requested stat.
            if (!ArmourInSlot(slot)) return 0;
            return GetSlot(slot).GetStatPower(type);
        }
    }
}
