/*
 * Crafting and inventory screen with the player's inventory, a five-slot combine grid, a
 * fifteen-slot result grid, the gear slots, a one-slot bin and a close button. The recipes are the
 * global Craft list plus any extra ones passed in. CheckCrafts rebuilds the result grid from
 * whatever is in the combine grid, and CraftItem removes a recipe's ingredients from that grid. On
 * Close, items left in the combine grid go back to the player or are thrown on the ground.
 */
using Microsoft.Xna.Framework.Graphics;
using ForsakenIsleAlpha.GUI;
using Microsoft.Xna.Framework;
using SurvivalGame.Crafting;
using SurvivalGame.GUI;
using SurvivalGame.Items;
using System.Collections.Generic;
using SurvivalGame.Entities;
using SurvivalGame.Items.Resources;
using SurvivalGame.Sounds;
using ForsakenIsleAlpha.Menus;

namespace SurvivalGame.Menus
{
    public class InventoryMenu : Menu
    {
        /// <summary>
        /// Loaded once, when the class is first used, and shared by every instance.
        /// </summary>
        public static Texture2D back = Art.Load("Screens\\CraftScreen");

        private Inventory inv;

        /// <summary>
        /// Index into Art.i.tableicons for the icon drawn above the result grid.
        /// </summary>
        private int tableSprite = 0;
        private string tableName = "Workbench";

        private InventoryGUI mainInv;
        private CombineGUI combineInv;
        private RecipeGUI craftInv;
        private BinGUI binInv;
        private ScreenButton close;
        private GearGUI gear;

        private InventoryGUI hotbar;

        /// <summary>
        /// Working copy of the recipes, so adding the extra recipes leaves Craft.recipes unchanged.
        /// </summary>
        private List<Recipe> recipes;
        private PlayerEntity p;

        /// <summary>
        /// canMake may be null, in which case only the global recipes apply.
        /// </summary>
        public InventoryMenu(PlayerEntity p, Inventory inv, InventoryGUI hotbar, List<Recipe> canMake, int tableSprite) : base(p, false)
        {
            this.p = p;
            this.tableSprite = tableSprite;
            recipes = new List<Recipe>();
            this.hotbar = hotbar;
            this.inv = inv;
            recipes.AddRange(Craft.recipes);
            if(canMake != null)
                recipes.AddRange(canMake);
            mainInv = new InventoryGUI(240, 225, 6, inv);
            combineInv = new CombineGUI(650, 225, 6, new Inventory(5), this);
            craftInv = new RecipeGUI(650, 350, 5, new Inventory(15), this);
            gear = new GearGUI(159, 273, 1, p.gear.GetGear(), this);
            binInv = new BinGUI(984, 490, 1, new Inventory(1), this);
            // The close button calls the level's CloseMenus, not this menu's Close directly.
            close = new ScreenButton(Art.i.sprite16[52], Art.i.sprite16[53], new Vector2(950, 180), p.l.CloseMenus);
        }

        public override void Update(float seconds)
        {
            mainInv.Update(seconds);
            combineInv.Update(seconds);
            craftInv.Update(seconds);
            gear.Update(seconds);
            binInv.Update(seconds);
            close.Update(seconds);
            base.Update(seconds);
        }

        /// <summary>
        /// Refreshes the craftable list and empties the bin, so anything placed in the bin is
        /// discarded.
        /// </summary>
        public void TogglePick()
        {
            CheckCrafts();
            binInv.items.RemoveAll();
        }

        /// <summary>
        /// Only removes the ingredients from the combine grid; this method does not create the
        /// product.
        /// </summary>
        public void CraftItem(Recipe recipe)
        {
            recipe.TakeItems(combineInv.items);
        }

        /// <summary>
        /// Finds the first recipe whose result resource equals item by ==. If none matches, nothing
        /// is taken.
        /// </summary>
        public void CraftItem(Resource item)
        {
            Recipe r = null;
            for (int i = 0; i < recipes.Count; i++ )
                if (recipes[i].res == item)
                {
                    r = recipes[i];
                    break;
                }

            if (r != null)
                r.TakeItems(combineInv.items);


        }

        /// <summary>
        /// Layering follows layer depth, not call order: the full-screen background sits at 0.8,
        /// the table icon at 0.82 and the close button at 0.83.
        /// </summary>
        public override void Draw(SpriteBatch b)
        {
            binInv.Draw(b);
            mainInv.Draw(b);
            combineInv.Draw(b);
            craftInv.Draw(b);
            gear.Draw(b);
            b.Draw(back, Settings.GetScreen(), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.8f);
            close.Draw(b,0.83f);
            b.Draw(Art.i.tableicons[tableSprite], new Vector2(680,150), null, Color.White, 0, Vector2.Zero, Settings.scale, SpriteEffects.None, 0.82f);

            base.Draw(b);
        }

        private void DrawTable(SpriteBatch b, Vector2 p)
        {

        }

        /// <summary>
        /// Clears the result grid, then places each recipe craftable from the combine grid in
        /// consecutive slots from 0. The results therefore pack without gaps, in recipe-list order,
        /// before the craftable list is passed to SortRecipes.
        /// </summary>
        private void CheckCrafts()
        {
            List<Recipe> canMake = new List<Recipe>();


            craftInv.ClearAll();
            int n = 0;
            for (int i = 0; i < recipes.Count; i++)
            {
                if (recipes[i].CheckCanCraft(combineInv.items))
                {
                    canMake.Add(recipes[i]);
                    craftInv.AddItem(recipes[i].ToMake(), n);
                    n++;
                }
            }

            craftInv.SortRecipes(canMake);

        }

        public void CloseMenu()
        {
        }

        /// <summary>
        /// Returns the combine grid's leftovers: each item goes into the player's inventory if it
        /// fits, otherwise it is thrown as an ItemEntity at the player's position. Items in the bin
        /// are not returned.
        /// </summary>
        public override void Close()
        {
            List<Item> items = combineInv.items.GetAll();

            for (int i = 0; i < items.Count; i++)
            {
                if (p.TryTakeItem(items[i])) { }
                else
                    p.l.Add(new ItemEntity(items[i], p.pos).Throw());
            }

            base.Close();
        }

        private int PossibleCrafts()
        {
            return 0;
        }
    }
}
