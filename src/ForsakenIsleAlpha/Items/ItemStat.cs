/*
 * Item stat bonuses: each entry pairs a named StatInfo with an integer power, and an ItemStatList
 * collects them for tooltips and lookups. Stats are matched by their name string, not by StatInfo
 * identity.
 */
using System.Collections.Generic;

namespace ForsakenIsleAlpha.Items
{
    /// <summary>
    /// The name string is the stat's identity: lookups in ItemStatList compare names only.
    /// </summary>
    public struct StatInfo
    {
        public string name;

        public StatInfo(string name)
        {
            this.name = name;
        }
    }

    public class ItemStat
    {
        /// <summary>
        /// Predefined stat kinds whose names appear directly in tooltip text.
        /// </summary>
        public static StatInfo FISHING = new StatInfo("fishing");
        public static StatInfo RANGED = new StatInfo("ranged attack");
        public static StatInfo MOVEMENT = new StatInfo("movement speed");
        public static StatInfo MELEE = new StatInfo("melee damage");

        public StatInfo type;
        public int power;

        public ItemStat(StatInfo type, int power)
        {
            this.type = type;
            this.power = power;
        }

        public string GetName()
        {
            return type.name;
        }
    }

    /// <summary>
    /// Stats are appended in insertion order, and the list is not deduplicated.
    /// </summary>
    public class ItemStatList
    {
        public List<ItemStat> stats;
        
        public ItemStatList()
        {
            stats = new List<ItemStat>();
        }

        public void AddStat(StatInfo type, int power)
        {
            stats.Add(new ItemStat(type, power));
        }

        /// <summary>
        /// Adds one tooltip line per stat, in list order, e.g. power 3 on FISHING gives "+3
        /// fishing". Duplicates each get their own line.
        /// </summary>
        public void AddTooltipInfo(Tooltip tooltip)
        {
            for (int i = 0; i < stats.Count; i++)
            {
                ItemStat stat = stats[i];
                string text = "+" + stat.power + " " + stat.GetName();
                tooltip.AddLine(text);
            }
        }

        /// <summary>
        /// Compares by name, so any StatInfo whose name matches a stored one counts, even if it was
        /// created separately.
        /// </summary>
        public bool HasStat(StatInfo type)
        {
            foreach(ItemStat stat in stats)
                if(stat.GetName() == type.name)
                    return true;

            return false;
        }

        /// <summary>
        /// Returns the power of the first stat with a matching name, or 0 when none exists. A later
        /// duplicate of the same stat is never summed in.
        /// </summary>
        public int GetPower(StatInfo type)
        {
            if(HasStat(type))
            {
                foreach (ItemStat stat in stats)
                    if (stat.GetName() == type.name)
                        return stat.power;
            }

            return 0;
        }
    }
}
