/*
 * A walkable one-tile portal whose link picks the level the player is sent to. Using it from
 * within range calls ChangeLevel with that link and then moves the player to this tile's centre. A
 * portal linked to the overworld uses a sprite two quarters further on. It also lights the
 * lightmap around itself on each update and draws an extra 2x2 block on the cell above.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Entities;
using SurvivalGame.Items;
using SurvivalGame.world;

namespace SurvivalGame.TileEngine
{
    public class PortalTile : Tile
    {
        private int sprite;
        private int link;

        public PortalTile(int x, int y, int type, int hp, bool updates, int linksTo) : 
            base(x, y, type, hp, updates, 1)
        {
            link = linksTo;
            w = 1;
            h = 1;
            useable = true;

            // The quarter base is 336, or 338 when the link is the overworld.
            sprite = 336 + (linksTo == IslandGame.OVERWORLD ? 2 : 0);
        }

        public override void Update(TileMap tm, float seconds)
        {
            // The lightmap is addressed at double the tile coordinates here, with a fixed radius
            // of 7.
            if (link == IslandGame.OVERWORLD)
                tm.level.lightmap.SetLightRadius(x * 2, y * 2, 7);
            base.Update(tm, seconds);
        }

        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b, x, y, 0, sprite);
            DrawTransition(b, x, y, 1, sprite + 1);
            DrawTransition(b, x, y, 2, sprite + 20);
            DrawTransition(b, x, y, 3, sprite + 21);

            if (link == IslandGame.OVERWORLD)
            {
                // The upper block uses sprites 40 quarters earlier, e.g. 298 for a base of 338;
                // depth still follows this tile's own row.
                DrawTransition(b, x, y-1, 0, sprite-40);
                DrawTransition(b, x, y-1, 1, sprite + 1-40);
                DrawTransition(b, x, y-1, 2, sprite + 20-40);
                DrawTransition(b, x, y-1, 3, sprite + 21-40);
            }
            
            base.Draw(b, tm);
        }

        public override void InteractOn(Item i, PlayerEntity p, Level l)
        {
            if (PlayerInRange(p))
            {
                p.ChangeLevel(link);
                // Runs after ChangeLevel, with this portal's own x and y.
                p.MoveToTileCenter(x, y);
            }
            
            base.InteractOn(i, p, l);
        }

        public override bool ConnectsTo(Tile t)
        {
            return false;
        }

        public override bool CanPass(Entity e)
        {
            return true;
        }
    }
}
