/*
 * Draws a placement preview for the player's held item. When no menu is open, the held item is
 * placeable, and the cursor tile is within the player's reach, it draws a translucent cursor over
 * that tile and the item's sprite beside the mouse. The reach check is delegated to
 * PlayerEntity.TileInRange.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SurvivalGame.Items;
using SurvivalGame.TileEngine;
using SurvivalGame.Entities;

namespace SurvivalGame.Entities.PlayerFolder
{
    //Class to draw operations like placing blocks, attacking.
    public class ActionManager
    {
        private PlayerEntity pE;
        Player p;

        private int tileRange = 3;
        public ActionManager(PlayerEntity pE)
        {
            this.pE = pE;
            this.p = pE.player;

        }
        public void Init()
        {
        }
        public void Update(float gt)
        {
        }

        public void Draw(SpriteBatch b)
        {
            DrawItemAction(b);
        }
        private void DrawItemAction(SpriteBatch b)
        {
            // The preview is hidden while any menu is open.
            if (p.level.activeMenu != null) return;
            // Tile size in screen pixels. Multiplying tile coordinates by it gives the world
            // position that the camera then converts for drawing.
            int sz = Tile.tS * (int)Settings.scale;
            Item i = pE.holding;
            if (i == null) return;

            if (i.IsPlaceable() & CursorTileInRange())
            {
                b.Draw(Art.i.cursors[0],
                    Camera.Vec2ToCam(new Vector2(CursorXTile() * sz, CursorYTile() * sz)),
                    null, Color.White*0.7f, 0, Vector2.Zero, 3, SpriteEffects.None, 1);
                // The item icon is placed in screen space, 10 pixels right and below the mouse,
                // without any camera conversion.
                b.Draw(Art.i.items[i.GetSprite()], Input.MousePos() + new Vector2(10, 10), null, Color.White, 0, Vector2.Zero, 3, SpriteEffects.None, 1f);
            }
        }

        ////helpers
        
        private int CursorXTile()
        {
            return p.CursorXTile();
        }
        private int CursorYTile()
        {
            return p.CursorYTile();
        }

        private bool CursorTileInRange()
        {
            return pE.TileInRange(CursorXTile(), CursorYTile());
        }

        private bool ItemUseable()
        {
            Item i = pE.holding;
            if (i == null) return false;
            if (i.IsPlaceable() && CursorTileInRange())
                return true;
            return false;
        }
    }
}
