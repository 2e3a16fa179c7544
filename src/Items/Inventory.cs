/*
 * A fixed-size slot array of items, where null marks an empty slot. Adding goes through AddItem,
 * which merges stackable resources into the first matching ResourceItem stack and otherwise fills
 * the lowest empty slot. Removing either clears slots or subtracts from a stack's count, and a
 * stack is cleared once its count reaches zero. The contents are saved as two parallel int arrays,
 * resource id and value, which Load turns back into typed items through Item.GetItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.SaveLoad;



namespace SurvivalGame.Items
{
    public class Inventory
    {
        /// <summary>
        /// Slot array; its length is the capacity and is kept equal to maxItems by Init and Load.
        /// </summary>
        public Item[] items;

        public int maxItems;

        /// <summary>
        /// Pixel spacing between slots in DrawItems, horizontal and vertical.
        /// </summary>
        int xP = 50;
        int yp = 50;

        public Inventory(int s)
        {
            Init(s);
        }

        /// <summary>
        /// Replaces the slot array, so any existing items are dropped.
        /// </summary>
        public void Init(int size)
        {
            items = new Item[size];
            maxItems = size;
        }

        public void RemoveAll()
        {
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = null;
            }
        }

    /// <summary>
    /// Sums GetValue over every ResourceItem slot whose Resource is == to r, so a requirement can
    /// be met across several stacks. Example: stacks of 2 and 3 satisfy amount 5. Items of other
    /// types are ignored.
    /// </summary>
    public bool  Contains(Resource r, int amount)
    {
        int count = 0;
        for (int i = 0; i < items.Length; i++)
		{
            Item item = GetItem(i);
            if (item != null)
            {
            	if (item is ResourceItem)
            	{
                	if ((((ResourceItem)item).res == r))
                    	count += item.GetValue();
            	}
            }
		}
        return (count >= amount);
    }

        /// <summary>
        /// Clears each slot whose item has been flagged depleted. Clearing while iterating is fine
        /// because slots only become null and never shift.
        /// </summary>
        public void RemoveDepleted()
        {
            for (int i = 0; i < items.Count(); i++)
            {
                if (items[i] == null)
                    continue;
                if (items[i].depleted)
                    Remove(i);
            }
        }

        /// <summary>
        /// Returns the first slot holding a ResourceItem of resource r, or -1. Only ResourceItems
        /// match.
        /// </summary>
        public int FindResource(Resource r)
        {
            for (int i = 0; i < items.Length; i++)
		{
			Item item = GetItem(i);
            if (item != null)
            {
            	if (item is ResourceItem)
            	{
                	if ((((ResourceItem)item).res == r))
                    	return i;
            	}
            }
		}
            return -1;
        }

        /// <summary>
        /// A non-full inventory accepts anything. A full one accepts only a ResourceItem whose
        /// resource already has a stack to merge into.
        /// </summary>
        public bool CanAdd(Item item)
        {
            if (!Full())
                return true;
            else
            {
                if (Full())
                {
                    if (item is ResourceItem)
                        if (FindResource(item.GetRes()) >= 0)
                            return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Example: a ResourceItem with count 4 gives 4, any other item gives 1, and an empty slot
        /// gives 0.
        /// </summary>
        public int StackCount(int index)
        {
            Item item = GetItem(index);
            if (item is ResourceItem)
            {
                return ((ResourceItem)item).count;
            }
            if (item != null)
                return 1;

            return 0;
        }

         /// <summary>
         /// For a ResourceItem this subtracts amount and empties the slot at zero or below. Any
         /// other item is removed whole, whatever the amount.
         /// </summary>
         public void RemoveAmount(int index, int amount)
         {
             if(GetItem(index) is ResourceItem)
             {
                 ResourceItem r = (ResourceItem) GetItem(index);
                 r.count -= amount;
                 if(r.count <= 0)
                     items[index] = null;
             }
             else
                 items[index] = null;
         }

         /// <summary>
         /// Takes one unit per pass and looks up the first matching stack each time, so the removal
         /// can drain several stacks. Example: stacks of 2 and 5 with amount 3 empty the first
         /// stack and leave 4 in the second. Units that cannot be found are skipped.
         /// </summary>
         public void Remove(Resource r, int amount)
         {
             for (int i = 0; i < amount; i++)
             {
                 int index = FindResource(r);
                 if (index == -1)
                     continue;
                 RemoveAmount(index, 1);         
             }
         }

         public void Remove(int i)
         {
             items[i] = null;
         }

        /// <summary>
        /// Refuses only when every slot is occupied, and an occupied target slot is overwritten.
        /// </summary>
        public void AddItem(Item i, int index)
         {
            if (Amount() >= items.Length)
                return;
            items[index] = i;
         }

         /// <summary>
         /// A stackable item merges into the first stack of the same resource. Otherwise it goes to
         /// the first empty slot. When none is empty, FindNextEmpty gives -1 and the overload above
         /// returns early, because all slots are then occupied.
         /// </summary>
         public void AddItem(Item i)
         {
             if(i.stacks)
             {
                 int f = FindResource(i.GetRes());
                 if (f >= 0)
                 {
                     Item ii = GetItem(f);
                     if (ii is ResourceItem)
                     {
                         ((ResourceItem)ii).AddAmount(i.GetValue());
                         return;
                     }
                 }
             }
             AddItem(i, FindNextEmpty());
         }

         private int FindNextEmpty()
         {
             for (int i = 0; i < items.Length; i++)
             {
                 if (items[i] == null)
                     return i;
             }
             return -1;
         }

         /// <summary>
         /// Counts occupied slots, not units within stacks.
         /// </summary>
         public int  Amount()
         {
             int amount = 0;
             for (int i = 0; i < items.Length; i++)
             {
                 if (items[i] != null)
                     amount++;
             }
             return amount;
         }

         /// <summary>
         /// An index at or past the end gives null instead of throwing.
         /// </summary>
         public Item GetItem(int index)
         {
            if (index >= items.Length)
                 return null;
            
            return items[index];
         }

        public bool Full()
        {
            if (FindNextEmpty() < 0)
                return true;
            else
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (items[i] == null)
                        return false;
                }
                return true;
            }
        }

         /// <summary>
         /// Empty slots are skipped but still keep their grid cell, so items stay at positions that
         /// match their slot numbers. The value d is passed through as the draw depth.
         /// </summary>
         public void DrawItems(SpriteBatch b, Vector2 p, int xrow, int yrow, float d)
         {
             for (int i = 0; i < items.Length; i++)
             {
                 Item item = items[i];
                 if (item == null)
                     continue;
                 // Column is i % xrow and row is i / xrow, spaced 50 pixels each way.
                 item.Draw(b, p+ new Vector2((i%xrow)*xP, (i/xrow)*yp), d);
             }
         }

         /// <summary>
         /// The local list shadows the field, hence this.items in the loop. The result holds the
         /// non-null items in slot order.
         /// </summary>
         public List<Item> GetAll()
         {
             List<Item> items = new List<Item>();
             for (int i = 0; i < this.items.Length; i++)
             {
                 if(GetItem(i) != null)
                     items.Add(GetItem(i));
             }
             return items;
         }

         public InventorySaveData SaveInventory()
         {
             InventorySaveData data = new InventorySaveData()
             {
                 items = GetSaveResources(),
                 values = GetSaveValues()
             };

             return data;
         }

         /// <summary>
         /// The capacity is taken from the saved array, so it can differ from the size given to the
         /// constructor. A negative id marks an empty slot.
         /// </summary>
         public void Load(InventorySaveData data)
         {
             maxItems = data.items.Length;
             items = new Item[maxItems];
            for(int i = 0; i < data.items.Length; i++)
            {
                int itRes = data.items[i];
                if (itRes < 0)
                    continue;
                
                int itVal = data.values[i];
                // GetItem picks the Item subclass from the Resource type and applies the saved
                // value.
                items[i] = Items.Item.GetItem(Resource.resources[itRes], itVal);
            }
         }

         /// <summary>
         /// Stores each item's resource sprite as its id, and Load uses that number to index
         /// Resource.resources. A round trip therefore works only when a resource's sprite equals
         /// its index there.
         /// </summary>
         private int[] GetSaveResources()
         {
             int[] res = new int[maxItems];
             for(int i =0; i < maxItems; i++)
             {
                 if(items[i] == null)
                     res[i] = -1;
                 else 
                     res[i] = items[i].GetRes().sprite;
             }

             return res;
         }

         /// <summary>
         /// Empty slots keep the default 0, and Load never reads them because their id is -1.
         /// </summary>
         private int[] GetSaveValues()
         {
             int[] res = new int[maxItems];
             for(int i =0; i < maxItems; i++)
             {
                  if(items[i] == null)
                     continue;
                  res[i] = items[i].GetValue();
             }

             return res;
         }
    }
}
