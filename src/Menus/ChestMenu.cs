/*
 * Menu showing the player's inventory and a chest's inventory side by side over a tiled frame. It
 * updates both grids each frame and draws any item held on the cursor at the mouse position.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SurvivalGame.Items;
using SurvivalGame.Entities;
using SurvivalGame.GUI;

namespace SurvivalGame.Menus
{
    public class ChestMenu : Menu
    {
        private Inventory inv;

        private InventoryGUI mainInv;

        private InventoryGUI chestInv;

        private InventoryGUI hotbar;

        public ChestMenu(PlayerEntity p, Inventory inv, Inventory chest, InventoryGUI hotbar) : base(p, false)
        {
            this.hotbar = hotbar;
            this.inv = inv;
            mainInv = new InventoryGUI(200, 200, 6, inv);
            chestInv = new InventoryGUI(600, 200, 4, chest);
        }

        public override void Update(float seconds)
        {
            mainInv.Update(seconds);
            chestInv.Update(seconds);
            base.Update(seconds);
        }

        public void TogglePick()
        {
        }

        public override void Draw(SpriteBatch b)
        {
            // The frame is 33 by 21 tiles at depth 0.8, the titles are at 0.82 and the held item
            // at 0.83, so each layer has its own depth.
            DrawFrame(b, new Vector2(150, 100), 33, 21, 0.8f);
            Font.Write(b, new Vector2(250, 140), "INVENTORY", 2, 0.82f);
            Font.Write(b, new Vector2(650, 140), "Chest",2 , 0.82f);
            mainInv.Draw(b);
            chestInv.Draw(b);
            // The cursor's held item follows the mouse at the highest depth used in this menu.
            if (CursorHandler.held != null)
                CursorHandler.held.Draw(b, Input.MousePos(), 0.83f);
            base.Draw(b);
        }

        public override void Close()
        {

            base.Close();
        }
    }
}
