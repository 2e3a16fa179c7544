/*
 * A one-tile storage block that owns an Inventory sized by its constructor, draws a 2x2 block of
 * quarter sprites, blocks movement and never joins its neighbours. Using it from within range
 * opens the player's container menu on that inventory. When it dies, every stored item is thrown
 * out at the tile centre before the base removal and loot run. Load refills the inventory from
 * saved chest data.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Entities;
using SurvivalGame.Items;
using SurvivalGame.world;
using SurvivalGame.SaveLoad;

namespace SurvivalGame.TileEngine
{
    public class ContainerTile : Tile
    {
        private int sprite;
        private int size;
        public Inventory inven;

        /// <summary>
        /// Passes layer 1 to the base; setting useable makes the base InteractOn skip handing the
        /// held item to Item.InteractOn, so using the tile only opens the menu.
        /// </summary>
        public ContainerTile(int x, int y, int type, int hp, int sprite, int size, bool updates) :
            base(x, y, type, hp, updates, 1)
        {
            this.sprite = sprite;
            this.size = size;
            inven = new Inventory(size);

            w = 1;
            h = 1;
            useable = true;
        }

        public void Load(TileChestData data)
        {
            inven.Load(data.inven);
        }

        public override void Draw(SpriteBatch b, TileLayer tm)
        {
            DrawTransition(b, x, y, 0, sprite);
            DrawTransition(b, x, y, 1, sprite + 1);
            DrawTransition(b, x, y, 2, sprite + 20);
            DrawTransition(b, x, y, 3, sprite + 21);
            base.Draw(b, tm);
        }

        public override bool ConnectsTo(Tile t)
        {
            return false;
        }

        public override bool CanPass(Entity e)
        {
            return false;
        }

        public override void InteractOn(Item i, PlayerEntity p, Level l)
        {

            if (PlayerInRange(p))
                p.OpenContainerMenu(inven);
            

            base.InteractOn(i, p, l);
        }

        public override void OnDie(Level l, Item i)
        {
            // Contents are thrown out before base.OnDie removes the tile, adds its own loot and
            // sets the death tile.
            List<Item> all = inven.GetAll();
            foreach (Item it in all)
                l.Add(new ItemEntity(it, GetTileCenter(x, y)).Throw());
            
            base.OnDie(l, i);
        }
    }
}
