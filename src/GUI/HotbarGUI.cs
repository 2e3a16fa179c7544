/*
 * A one-row inventory with a selected slot that the mouse wheel or number keys 1 to 8 can move,
 * wrapping at both ends. Each frame, input is read before the base update. Draw overlays the hover
 * texture on the selected slot and writes 1-based slot numbers above the row. Other code reads or
 * removes the selected item through the shared index field.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SurvivalGame.Items;
using SurvivalGame.Sounds;

namespace SurvivalGame.GUI
{
    public class HotbarGUI : InventoryGUI
    {
        /// <summary>
        /// The selected slot. SetIndex keeps it between 0 and items.maxItems - 1.
        /// </summary>
        public int index;

        public HotbarGUI(int x, int y, int xRow, Items.Inventory items) 
            : base(x, y, xRow, items)
        {
        }

        public override void Update(float seconds)
        {
            // The selection changes before the base update of the same frame runs.
            HandleInput();
            base.Update(seconds);
        }

        public override void Draw(SpriteBatch b)
        {
            base.Draw(b);
            // The marker's depth of 0.819 lies between the button depth of 0.810001 and the item
            // icon depth of 0.82.
            b.Draw(Art.i.itemButtons[2], new Vector2(GetSelectedSlot().x, GetSelectedSlot().y), null, Color.White, 0,
                Vector2.Zero, 3, SpriteEffects.None, 0.819f);
            for(int i = 0; i < itemButtons.Count; i++)
            {
                // Labels sit 12 pixels in and 20 pixels above each slot and are numbered from 1,
                // so slot 0 shows "1".
                Vector2 pos = new Vector2(x + 12 + i * xo, y - 20);
                Font.Write(b, pos, (i + 1) + "",2,0.82f);
            }
        }

        private void HandleInput()
        {
            if (Input.ScrollDownClicked()) ScrollDown();
            if (Input.ScrollUpClicked()) ScrollUp();
            // The modulo folds keys onto smaller hotbars. For example, with maxItems 5, key 7
            // gives 6 % 5 = 1, which is the second slot.
            if (Input.n1.clicked) SetIndex(0 % items.maxItems);
            if (Input.n2.clicked) SetIndex(1 % items.maxItems);
            if (Input.n3.clicked) SetIndex(2 % items.maxItems);
            if (Input.n4.clicked) SetIndex(3 % items.maxItems);
            if (Input.n5.clicked) SetIndex(4 % items.maxItems);
            if (Input.n6.clicked) SetIndex(5 % items.maxItems);
            if (Input.n7.clicked) SetIndex(6 % items.maxItems);
            if (Input.n8.clicked) SetIndex(7 % items.maxItems);

        }

        public void ScrollUp()
        {
            SetIndex(index + 1);
        }

        public void ScrollDown()
        {
            SetIndex(index - 1);
        }

        /// <summary>
        /// Plays the click sound on every call, even if the index does not change.
        /// </summary>
        public void SetIndex(int i)
        {
            Sound.click.Play();
            index = i;
            // Wrapping is one step only: any negative value goes to the last slot, and any value
            // at or past maxItems goes to 0. For example, scrolling up from slot 4 of 5 gives 5,
            // which becomes 0.
            if (index < 0) index = items.maxItems - 1;
            else if (index >= items.maxItems) index = 0;
        }

        public Item GetSelectedItem()
        {
            return GetSelectedSlot().GetItem();
        }

        private ItemHoverButton GetSelectedSlot()
        {
            // Assumes itemButtons has an entry for every index that SetIndex can produce.
            return itemButtons[index];
        }

        public void RemoveSelected()
        {
            items.Remove(index);
        }
        protected override void ClickButton(ItemHoverButton b)
        {
            base.ClickButton(b);
        }
        
    }
}
