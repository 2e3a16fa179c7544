/*
 * An item slot button that adds nothing to ItemHoverButton; its constructor passes every argument
 * straight to the base.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using SurvivalGame.Items;

using SurvivalGame;
using SurvivalGame.GUI;

namespace ForsakenIsleAlpha.GUI
{
    class ItemBinButton : ItemHoverButton
    {
        public ItemBinButton(int index, int x, int y, int norm, int high, Item i) : base(index, x, y, norm, high, i)
        {
        }
    }
}
