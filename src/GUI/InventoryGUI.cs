/*
 * Shows an Inventory as a grid of ItemHoverButtons, one per slot, with `xRow` slots per row on a
 * 63-pixel grid. Clicks move items between a slot and the shared cursor item `CursorHandler.held`:
 * a click first tries to merge stacks and otherwise swaps. SetItems copies the inventory's
 * contents back onto the buttons after every change and once per Update, so changes made elsewhere
 * also show. Subclasses can restrict what the cursor may hold through CanHoldItem, or override the
 * click and layout behaviour.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Items;
using SurvivalGame.Sounds;
using SurvivalGame;


namespace SurvivalGame.GUI
{
    public class InventoryGUI
    {
        protected int x, y, xo, yo;

        protected int xRow;
        public Inventory items;
        protected List<ItemHoverButton> itemButtons = new List<ItemHoverButton>();

        public InventoryGUI(int x, int y, int xRow, Inventory items)
        {
            this.items = items;
            this.x = x; this.y = y; this.xRow = xRow;
            xo = yo = 63;
            AddItemButtons();
            SetItems();
        }

        protected virtual void AddItemButtons()
        {
            for (int i = 0; i < items.maxItems; i++)
            {
                // Slot i sits at column i % xRow and row i / xRow. With xRow 9, slot 10 lands at
                // (x+63, y+63).
                ItemHoverButton ib = new ItemHoverButton(i, x + xo * (i % xRow), y + (i / xRow) * yo, 10, 11);
                itemButtons.Add(ib);
            }
        }
        public bool IsFull()
        {
            return items.Full();
        }
        public bool CanAdd(Item i)
        {
            return items.CanAdd(i);
        }
        private void SetItems()
        {
            for (int i = 0; i < items.maxItems; i++)
            {
                itemButtons[i].SetItem(items.GetItem(i));
            }
        }
        public void AddItem(Item toAdd)
        {
            items.AddItem(toAdd);
            SetItems();
        }
        public void AddItem(Item toAdd, int i)
        {
            items.AddItem(toAdd, i);
            SetItems();
        }
        public virtual void ClearAll()
        {
            items.RemoveAll();
            SetItems();
        }

        public void Remove(Resource r, int amount)
        {
            items.Remove(r, amount);
            SetItems();
        }

        public virtual void Update(float seconds)
        {
            for (int i = 0; i < itemButtons.Count; i++)
            {
                ItemHoverButton b = itemButtons[i];
                b.Update();
                ///Click button
                if (b.LMBClicked())
                {
                    ClickButton(b);
                }
            }
            // Resynced every frame because other code, such as the player's pickups, changes
            // `items` directly.
            SetItems();
        }
        public virtual void Draw(SpriteBatch b)
        {
            foreach (ItemHoverButton i in itemButtons)
                i.Draw(b);
        }
        /// <summary>
        /// On click any of the buttons this is called. If overriden then overriden version triggered
        /// </summary>
        /// <param name="b"></param>
        protected virtual void ClickButton(ItemHoverButton b)
        {
            if (!TryCombineStack(b.GetItem(), CursorHandler.held)) //first try combining
                SwapMouseItem(b); //then swap
        }
        public void SwapMouseItem(ItemHoverButton b)
        {
            // A swap is allowed when the held item passes CanHoldItem or nothing is held. The
            // slot's item, possibly null, then becomes the cursor item.
            if (CanHoldItem(CursorHandler.held) || CursorHandler.held == null)
            {
                Item toHold = b.GetItem();
                items.Remove(b.index);
                if (CursorHandler.held != null)
                    items.AddItem(CursorHandler.held, b.index);
                CursorHandler.held = toHold;
                Sound.click.Play();
            }
       
        }
        //attempt to combine stack when on the same place
        public bool TryCombineStack(Item a, Item b)
        {
            // Merging needs both items to be ResourceItems of the same resource. The held value is
            // added to the slot's item and the cursor is emptied.
            if (!CanHoldItem(b)) return false;
            if (a == null || b == null) return false; //not even existing
            if (a.GetRes() == b.GetRes())
            {
                if (a is ResourceItem && b is ResourceItem)
                {
                    ((ResourceItem)a).AddAmount(b.GetValue());
                    CursorHandler.held = null;
                    return true;
                }
            }
            return false;
        }

        protected bool MouseTakeItem(ItemHoverButton b)
        {
            Item i = b.GetItem();
            Item j = CursorHandler.held;

            // With an empty cursor, the slot's item is taken even if it is null. Holding a
            // ResourceItem of the same resource pulls the slot's amount onto the cursor. Otherwise
            // nothing changes and false is returned.
            if (CursorHandler.held == null) //nothing previously held
            {
                CursorHandler.held = i;
                items.Remove(b.index);
                return true;
            }
            else //holding something
            {
                if (CursorHandler.held != null)
                {
                    if (CursorHandler.held is ResourceItem && i != null && j.GetRes() == i.GetRes())//same res add to mouse
                    {
                        ResourceItem ir = (ResourceItem)CursorHandler.held;
                        ir.AddAmount(i.GetValue());
                        items.Remove(b.index);
                        return true;
                    }
                }
                return false; //meaning it doesnt hold anything allowed

            }
        }

        public virtual bool CanHoldItem(Item i)
        {
            // The base grid accepts any item, and subclasses override this to limit swaps and
            // merges.
            return true; //normal case, true
        }

        #region drawing

        protected void DrawFrame(SpriteBatch b, Vector2 p, int w, int h, float d)
        {
            int left = 21;
            Vector2 drawP = p; //cached
            for (int x = 0; x < w; x ++)
            {
                for (int y = 0; y < h; y ++)
                {
                    // Picks a border sprite from index 21: 10 lower on the top row, 10 higher on
                    // the bottom row, and 1 lower or higher on the left or right column. The
                    // top-left corner is 10 and the bottom-right is 32. With h of 1 the top and
                    // bottom adjustments cancel.
                    left = 21 + ((y == 0) ? -10 : 0) + ((y == h-1) ? 10 : 0) + ((x == 0) ? -1 :0) + ((x == w - 1) ? 1:0);
                    drawP = new Vector2(p.X + x * 8 * Settings.scale, p.Y + y * 8 * Settings.scale);
                    b.Draw(Art.i.sprites8[left], drawP, null, Color.White*0.85f, 0, Vector2.Zero, Settings.scale, SpriteEffects.None, d);
                }
            }
        }
        #endregion
        //helpers
        public bool MouseIsOver()
        {
            // True as soon as any slot button is under the mouse.
            bool any = false;
            foreach (ItemHoverButton b in itemButtons)
                if (b.MouseOver()) return true;
            return any;
        }
    }
}
