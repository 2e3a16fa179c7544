/*
 * An item slot that also carries a Recipe. When highlighted, it adds a requirements panel below
 * the item tooltip. The panel is built from 8-pixel frame tiles and has one row per required
 * resource, showing its icon, amount and name. The recipe is set directly, cleared, or looked up
 * from the held item's resource.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SurvivalGame.Crafting;
using SurvivalGame.Items;

namespace SurvivalGame.GUI
{
    public class RecipeHoverButton : ItemHoverButton
    {

        public Recipe r;

        public RecipeHoverButton(int index, int x, int y, int norm, int high, Recipe r) : base(index, x, y, norm, high, null)
        {
            this.r = r;
            this.index = index;
        }

        protected override void DrawNormal(SpriteBatch b)
        {

            base.DrawNormal(b);
        }

        protected override void DrawHighlight(SpriteBatch b)
        {
            base.DrawHighlight(b);
            // Moves the panel down by the item tooltip's height: (height - 4) * 24 pixels, so a
            // height of 6 gives 48. DrawReqToolTip then adds another 80.
            if (r != null) DrawReqToolTip(b, Input.MousePos() + new Vector2(25,  (i.GetTooltipHeight() - 4) * 24), 0.83f);
        }

        public void FindRecipe()
        {
            // With no item, the recipe is cleared.
            if(i == null)
            {
                r = null; return;
            }
            // The local r and loop i shadow the fields, while this.i is the held item. There is no
            // break, so the last matching recipe wins. If nothing matches, the previous recipe
            // stays.
            for (int i = 0; i < Craft._ALL_RECIPES.Count; i++)
            {
                Recipe r = Craft._ALL_RECIPES[i];
                if (r.res == this.i.GetRes())
                    this.r = r;
            }
        }

        public void SetRecipe(Recipe r)
        {
            this.r = r;
        }

        public void ClearRecipe()
        {
            r = null;
        }
        
        private void DrawReqToolTip(SpriteBatch b, Vector2 p, float d)
        {
            Vector2 p2 = p + new Vector2(0, 80);
            // The frame is 12 tiles wide and four tiles taller than the number of requirements,
            // leaving room for the header and the border.
            DrawFrame(b, p2, 12, r.TotalItemsNeeded() + 4, d);
            Font.Write(b, p2, "requires..", 3, d + 0.0001f);
            for (int i = 0; i < r.TotalItemsNeeded(); i++)
            {
                // Rows are 40 pixels apart, starting 35 below the header.
                DrawReqItem(b, p2 + new Vector2(10, i * 40 + 35), r.ReqRes(i), r.ReqResAmount(i), d + 0.0001f);
            }
        }

        protected void DrawFrame(SpriteBatch b, Vector2 p, int w, int h, float d)
        {

            int tile = 21;
            Vector2 pos = p;
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    // Tile 21 is the fill. A top row subtracts 10, a bottom row adds 10, a left
                    // column subtracts 1 and a right column adds 1, so the top-left corner is 10
                    // and the bottom-right corner is 32.
                    tile = 21 + ((y == 0) ? -10 : 0) + ((y == h - 1) ? 10 : 0) + ((x == 0) ? -1 : 0) + ((x == w - 1) ? 1 : 0);
                    // Each tile is 8 pixels times scale from the last, such as 24 at scale 3.
                    pos = new Vector2(p.X + x*8*Settings.scale, p.Y + y*8*Settings.scale);
                    b.Draw(Art.i.sprites8[tile], pos, null, Color.White * 0.85f, 0, Vector2.Zero, Settings.scale, SpriteEffects.None, d);
                }
            }

        }
        private void DrawReqItem(SpriteBatch b, Vector2 p, Resource res, int amount, float d)
        {
            b.Draw(Art.i.items[res.sprite], p, null, Color.White, 0, 
                Vector2.Zero, 3, SpriteEffects.None, d);
            // The amount overlaps the icon corner, and the name is written 55 pixels to the right.
            Font.Write(b, p + new Vector2(10, 10), amount + "", 0, d + 0.0001f);

            Font.Write(b, p + new Vector2(55, 00), res.name, 2, d); 
        }

    }
}
