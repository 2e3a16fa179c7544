/*
 * An inventory grid panel. A click on a slot first runs the standard inventory handling, then has
 * the owning menu toggle its pick state.
 */
using SurvivalGame;
using SurvivalGame.Items;
using SurvivalGame.Menus;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.GUI;

namespace ForsakenIsleAlpha.GUI
{
    class BinGUI : InventoryGUI
    {
         private InventoryMenu menu;

        public BinGUI(int x, int y, int xRow, Inventory items, InventoryMenu menu) : base(x, y, xRow, items)
        {
            this.menu = menu;
        }

        protected override void ClickButton(ItemHoverButton b)
        {
            base.ClickButton(b);
            // The toggle runs on every click after the base handling, whichever slot was hit.
            menu.TogglePick();
        }

        public void DestoryItem()
        {

        }

    }
}
