/*
 * An inventory grid of recipe buttons. Each button's recipe is either found from the item it holds
 * or assigned in order from a given list. Clicking a filled slot that the mouse can take from asks
 * the owning menu to craft that slot's recipe and toggle its pick state. Clearing the grid also
 * clears every recipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SurvivalGame.Items;
using SurvivalGame.Crafting;
using SurvivalGame.Menus;

namespace SurvivalGame.GUI
{
    public class RecipeGUI : InventoryGUI
    {
        private InventoryMenu menu;

        public RecipeGUI(int x, int y, int xRow, Inventory items, InventoryMenu menu) : base(x, y, xRow, items)
        {
            this.menu = menu;
        }

       protected override void AddItemButtons()
        {
            for (int i = 0; i < items.maxItems; i++)
            {
                // Slots fill row by row. For example, with xRow 4, slot 6 goes to column 2, row 1.
                RecipeHoverButton btn = new RecipeHoverButton(i, x + xo * (i  % xRow), y + (i / xRow) * yo, 10, 11, null);
                itemButtons.Add(btn);
            }
        }

        public override void ClearAll()
        {
            base.ClearAll();
            // The cast relies on AddItemButtons having filled the list with recipe buttons.
            foreach (RecipeHoverButton b in itemButtons) b.ClearRecipe();
        }

        public void FindRecipes()
        {
            foreach (RecipeHoverButton b in itemButtons) { b.FindRecipe(); }
        }

        public void SortRecipes(List<Recipe> recipes)
        {
            for (int i = 0; i < recipes.Count; i++)
            {
                // Recipes beyond the button count are dropped. Buttons past the end of the list
                // keep whatever recipe they had.
                if (i >= itemButtons.Count) return;
                RecipeHoverButton r = (RecipeHoverButton)itemButtons[i];
                r.SetRecipe(recipes[i]);
            }
        }

        protected override void ClickButton(ItemHoverButton b)
        {
            // Empty slots do nothing. The base click handling never runs here; crafting takes its
            // place.
            if (b.GetItem() == null) return;
            if (MouseTakeItem(b))
            {
                menu.CraftItem(((RecipeHoverButton)b).r);
                menu.TogglePick();
            }
        }
    }
}
