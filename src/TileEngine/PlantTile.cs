/*
 * A walkable crop that grows. Each update adds the elapsed seconds to lifeTime, and once that
 * total exceeds growTime the cell is replaced with the growsTo tile id. It connects only to tiles
 * of its own type and otherwise draws and breaks like a ResourceTile.
 */
using SurvivalGame.Entities;
using SurvivalGame.world;
using SurvivalGame.Items;

namespace SurvivalGame.TileEngine
{
    public class PlantTile : ResourceTile
    {
        public int growsTo;
        public float growTime;
        public float lifeTime = 0;
        public PlantTile(int x, int y, int type,int hp, int sprite, bool updates, int growsTo,float growTime)
            : base(x, y, type,hp, sprite,updates)
        {
            this.growsTo = growsTo;
            this.sprite = sprite;
            w = 1;
            h = 1;
            layer = 1;
            this.growTime = growTime;
        }
         
        public override void Update(TileMap tm, float seconds)
        {
            // The comparison is strict. With growTime 60, growth happens on the first update after
            // the total passes 60; a total of exactly 60 waits one more update.
            if ((lifeTime += seconds) > growTime)
                Grow(tm);
            base.Update(tm, seconds);
        }
        private void Grow(TileMap tm)
        {
            tm.SetTile(x, y, growsTo);
        }
        public override bool ConnectsTo(Tile t)
        {
            if (t.type == type)
                return true;
            return false;
        }
        public override bool CanPass(Entity e)
        {
            return true;
        }
        
    }
}
