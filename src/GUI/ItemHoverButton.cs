/*
 * A hover button that holds one optional Item. It counts as empty exactly when there is no item.
 * It draws the item icon centred in the slot and, while highlighted, the item tooltip beside the
 * mouse.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Items;

namespace SurvivalGame.GUI
{
    public class ItemHoverButton : HoverButton
    {
        protected Item i;

        public int index;

        public ItemHoverButton(int index, int x, int y, int norm, int high, Item i = null) : base(x, y, norm, high)
        {
            this.i = i;
            this.index = index;
        }

        protected override void DrawNormal(SpriteBatch b)
        {
            // Centre of the scaled button. For example, scale 3 times size 24, halved, puts the
            // icon 36 pixels in from x and y.
            if (i != null) i.Draw(b, new Vector2(x + Settings.scale * size / 2, y + Settings.scale * size / 2), 0.82f);
            base.DrawNormal(b);
        }

        protected override void DrawHighlight(SpriteBatch b)
        {
            // The tooltip is placed 25 pixels right of the mouse and 25 pixels above it.
            if (i != null) i.DrawToolTip(b, Input.MousePos() + new Vector2(25, -25) , 0.83f);
            base.DrawHighlight(b);
        }

        public override bool IsEmpty()
        {
            return i == null;
        }

        public Item GetItem() { return i; }

        public void RemoveItem() { i = null; }

        public void SetItem(Item i) { this.i = i; }

    }
}
