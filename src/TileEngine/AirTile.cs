/*
 * An empty one-by-one tile: it sets its width and height to 1 and draws only what the base
 * Tile.Draw draws, with no sprites of its own.
 */
using SurvivalGame.Entities;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.world;

namespace SurvivalGame.TileEngine
{
    public class AirTile : Tile
    {
        public AirTile(int x,int y,int type,int hp, bool updates) : base(x, y, type, hp, updates, 1)
        {
            w = 1;
            h = 1;
        }
        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            base.Draw(b, tm);
        }
    }
}
