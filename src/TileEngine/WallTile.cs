/*
 * A transition tile that passes 1 as its layer and sets layer to 1 again after construction.
 */
namespace SurvivalGame.TileEngine
{
    public class WallTile : TransitionTile
    {
        public WallTile(int x, int y, int type, int hp, int sprite, bool updates) : base(x, y, type, hp, sprite, 1, updates)
        {
            layer = 1;
        }
    }
}
