/*
 * Base for harvestable tiles. They draw four quarters from a 2x2 sprite block (sprite, +1, +20,
 * +21) and block movement. When broken, their cell is set to AIR before the base Tile break logic
 * runs.
 */
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Items;
using SurvivalGame.Entities;
using SurvivalGame.world;

namespace SurvivalGame.TileEngine
{
    public class ResourceTile:Tile
    {
        protected int sprite;
        public ResourceTile(int x, int y, int type,int hp, int sprite, bool updates)
            : base(x, y, type,hp, updates, 1)
        {
            this.sprite = sprite;
           
        }
     
        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b,x,y,0,sprite);
            DrawTransition(b,x,y,1,sprite+1);
            DrawTransition(b,x,y,2,sprite+20);
            DrawTransition(b,x,y,3,sprite+21);
            base.Draw(b, tm);
        }
        public override bool CanPass(Entity e)
        {
            return false;
        }
        /// <summary>
        /// The cell is replaced with AIR first, and the base break handling follows on this object.
        /// </summary>
        public override void Break(TileMap tm)
        {
            tm.SetTile(x, y, AIR);
            base.Break(tm);
        }
    }
}
