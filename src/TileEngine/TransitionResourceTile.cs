/*
 * A walkable resource tile whose quarters come from Tex plus the neighbour offset GetMod gives for
 * each corner. With the transition flag off, it connects to nothing.
 */
using Microsoft.Xna.Framework.Graphics;
namespace SurvivalGame.TileEngine
{
    public class TransitionResourceTile : ResourceTile
    {
        private bool tile;
        public TransitionResourceTile(int x, int y, int type, int layer, int hp, int sprite, bool transition,bool updates)
            : base(x, y, type,hp, sprite,updates)
        {
            tile = transition;
            this.layer = layer;
        }
        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b, x, y, 0, Tex(0)+GetMod(x,y,0,tm));
            DrawTransition(b, x, y, 1, Tex(1)+GetMod(x, y, 1, tm));
            DrawTransition(b, x, y, 2, Tex(2) + GetMod(x, y, 2, tm));
            DrawTransition(b, x, y, 3, Tex(3) + GetMod(x, y, 3, tm));
        }

        /// <summary>
        /// With the transition flag on, the corner bases are sprite, +3, +60 and +63, as in
        /// TransitionTile. Off, they are a plain 2x2 block: sprite, +1, +20 and +21. Example: c=3
        /// with the flag on gives sprite+63.
        /// </summary>
        private int Tex(int c)
        {
            return sprite + (c % 2) * (tile ? 3 : 1) + ((c / 2)*(tile?60:20));
        }
        public override bool CanPass(Entities.Entity e)
        {
            return true;
        }
        public override bool ConnectsTo(Tile t)
        {
            return tile && t.type == type;
        }
    }
}
