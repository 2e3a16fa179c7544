/*
 * An inventory grid for worn gear. It keeps the standard click handling but accepts only armour
 * into its slots.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using SurvivalGame.Items;
using SurvivalGame.Menus;

namespace SurvivalGame.GUI
{
    public class GearGUI : InventoryGUI
    {
        private InventoryMenu menu;

        public GearGUI(int x, int y, int xRow, Inventory items, InventoryMenu menu) : base(x, y, xRow, items) 
        {
            this.menu = menu;
        }

        protected override void ClickButton(ItemHoverButton b)
        {
            base.ClickButton(b);
        }

        public override bool CanHoldItem(Item i)
        {
            // Returns false for any non-armour item, and for null, because a null reference never
            // passes an is test.
            return i is ArmourItem;
        }
    }
}
