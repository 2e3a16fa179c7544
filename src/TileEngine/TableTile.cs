/*
 * A crafting station that blocks movement and connects to no neighbour. When a player in range
 * interacts with it, it opens the craft menu with its recipes and table sprite. AddRecipes returns
 * the tile so calls can be chained.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Crafting;
using SurvivalGame.Entities;
using SurvivalGame.world;
namespace SurvivalGame.TileEngine
{
    public class TableTile : Tile
    {
        private int sprite;
        private int tableSprite;
        private List<Recipe> recipes;
        public TableTile(int x, int y, int type,int hp, int sprite, List<Recipe> recipes,bool updates,int tableSprite)
            : base(x, y, type,hp, updates, 1)
        {
            this.tableSprite = tableSprite;
            this.recipes = recipes;
            this.sprite = sprite;
            w = 1;
            h = 1;
            useable = true;
        }
        /// <summary>
        /// Appends into the stored list object itself, which is the one given to the constructor.
        /// Any other tile built with that same list therefore sees the added recipes too.
        /// </summary>
        public TableTile AddRecipes(List<Recipe> recipes)
        {
            this.recipes.AddRange(recipes);
            return this;
        }
        public override void Update(TileMap tm, float seconds)
        {
            base.Update(tm, seconds);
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
        public override void InteractOn(Items.Item i, PlayerEntity p, Level l)
        {
            // The range check guards only the menu; base.InteractOn runs whether or not the player
            // is in range.
            if(PlayerInRange(p))
            p.OpenCraftMenu(recipes,tableSprite);
            base.InteractOn(i, p, l);
        }

    }
}
