/*
 * A tile that blends with neighbours of its own type. Each quarter's sprite is a corner base
 * (sprite, +3, +60 or +63) plus the offset GetMod gives for that corner, after which the base
 * Tile.Draw runs. The layer is passed to the base constructor.
 */
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Items;
using SurvivalGame.Entities;
using SurvivalGame.world;
namespace SurvivalGame.TileEngine
{
    public class TransitionTile : Tile
    {
        private int sprite;
        public TransitionTile(int x, int y, int type, int hp, int sprite, int layer, bool updates)
            : base(x, y, type, hp, updates, layer)
        {
            this.sprite = sprite;
            w = 1;
            h = 1;
        }
        public override void Draw(SpriteBatch b , TileLayer tm)
        {
            DrawTransition(b, x, y, 0, sprite+GetMod(x,y,0,tm));
            DrawTransition(b, x, y, 1, sprite + 3 + GetMod(x, y, 1, tm));
            DrawTransition(b, x, y, 2, sprite + 60 + GetMod(x, y, 2, tm));
            DrawTransition(b, x, y, 3, sprite + 63 + GetMod(x, y, 3, tm));
            base.Draw(b, tm);
        }
        public override bool ConnectsTo(Tile t)
        {
            return t.type == type;
        }
        public override void InteractOn(Item i, PlayerEntity p, Level l)
        {
            base.InteractOn(i, p, l);
        }
    }
}
