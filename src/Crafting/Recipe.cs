/*
 * Describes a crafting recipe: the resource it is built from, an amount, and a list of required
 * resource counts added through the chainable AddCost. Callers test CheckCanCraft against an
 * inventory, then TakeItems removes each cost. ToMake returns null in the base class, and the
 * armour and weapon subclasses return a new item made from res.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SurvivalGame.Items;

namespace SurvivalGame.Crafting
{
    public class Recipe
    {
        struct ResourceAmount
        {
            public Resource res;
            public int count;
            public ResourceAmount(Resource res, int count)
            {
                this.res = res;
                this.count = count;
            }
        }
        /// <summary>
        /// Costs in the order they were added. Adding the same resource twice keeps two separate
        /// entries, and each is checked and removed on its own.
        /// </summary>
        private List<ResourceAmount> req = new List<ResourceAmount>();
        public Resource res;
        public int amount;
        public Recipe(Resource res, int amount)
        {
            this.amount = amount;
            this.res = res;
        }
        public Recipe AddCost(Resource item, int amount)
        {
            req.Add(new ResourceAmount(item, amount));
            return this;
        }
        /// <summary>
        /// Returns the number of cost entries, not the total count of items.
        /// </summary>
        public int TotalItemsNeeded()
        {
            return req.Count;
        }
        public Resource ReqRes(int slot)
        {
            return req[slot].res;
        }
        public int ReqResAmount(int slot)
        {
            return req[slot].count;
        }
        /// <summary>
        /// Calls inv.Remove for every entry without checking first, so CheckCanCraft should pass
        /// before this is called.
        /// </summary>
        public void TakeItems(Inventory inv)
        {
            for (int i = 0; i < req.Count; i++)
            {
                ResourceAmount res = req[i];
                inv.Remove(res.res, res.count);
            }
        }
        public virtual Item ToMake()
        {
            return null;
        }
        /// <summary>
        /// Returns true only if the inventory holds each entry's count. A recipe with no costs
        /// always returns true.
        /// </summary>
        public bool CheckCanCraft(Inventory inv)
        {
            for (int i = 0; i < req.Count; i++)
            {
                ResourceAmount res = req[i];
                if (!inv.Contains(res.res, res.count))
                    return false;
            }
            return true;
        }
    }
    public class ArmourRecipe : Recipe
    {
        /// <summary>
        /// Armour and weapon recipes always make a single item.
        /// </summary>
        public ArmourRecipe(Resource res) : base(res, 1) { }
        public override Item ToMake()
        {
            return new ArmourItem(res);
        }
    }
    public class WeaponRecipe : Recipe
    {
        public WeaponRecipe(Resource res) : base(res, 1) { }

        public override Item ToMake()
        {
            return new WeaponItem(res);
        }
    }
}
