/*
 * An inventory grid for combining items. Each slot click runs the standard inventory handling,
 * then the owning menu toggles its pick state.
 */
using SurvivalGame.Items;
using SurvivalGame.Menus;

namespace SurvivalGame.GUI
{
    public class CombineGUI : InventoryGUI
    {
        private InventoryMenu menu;

        public CombineGUI(int x, int y, int xRow, Inventory items, InventoryMenu menu) : base(x, y, xRow, items)
        {
            this.menu = menu;
        }

        protected override void ClickButton(ItemHoverButton b)
        {
            base.ClickButton(b);
            menu.TogglePick();
        }

       
    }
}
