/*
 * Checks the rules the jobs rest on by calling the classes directly instead of driving input: drop
 * tables by tool, recipe matching and cost taking, inventory stacking and depletion, the day
 * cycle's light curve, placement and spawn checks. Four tests call G.Start so the shared Game1
 * runs first, DayCycleLightRampsAtDawnAndDusk uses a bare TimeCycle, and the last two take a level
 * and player from JobTests.Arena.
 */
using System.Linq;
using SurvivalGame.Crafting;
using SurvivalGame.Entities;
using SurvivalGame.Items;
using SurvivalGame.TileEngine;
using SurvivalGame.world;
using Xunit;

namespace SurvivalGame.Tests
{
    /// <summary>The rules the jobs rest on: drop tables, recipes, inventories, the day's light, placement, spawns.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Tools are made with value 100; InventoryStacksFillsAndRemoves shows that Deplete at 100
        /// leaves 99 and the item not depleted.
        /// </summary>
        private static Item Tool(Resource r) => Item.GetItem(r, 100);

        [Fact]
        public void DropTablesNeedTheRightTool()
        {
            G.Start();
            // Stone can't be hit bare-handed or with an axe. With a pick it becomes dirt and drops
            // only rocks or flint, and an axe gets no drops from it.
            Assert.False(TileDrop.stone.CanHit(null));
            Assert.False(TileDrop.stone.CanHit(Tool(Resource.flintaxe)));
            Assert.True(TileDrop.stone.CanHit(Tool(Resource.flintpick)));
            Assert.Equal(Tile.DIRT, TileDrop.stone.DeathTile(Tool(Resource.flintpick)));
            Assert.Empty(TileDrop.stone.GetDrops(Tool(Resource.flintaxe)));
            Assert.All(TileDrop.stone.GetDrops(Tool(Resource.flintpick)), r => Assert.True(r == Resource.rocks || r == Resource.flint));

            // Dirt's end tile depends on the tool, a hole for a shovel and farmland for a hoe, and
            // hoeing drops nothing.
            Assert.Equal(Tile.HOLE, TileDrop.dirt.DeathTile(Tool(Resource.flintshovel)));
            Assert.Equal(Tile.FARMLAND, TileDrop.dirt.DeathTile(Tool(Resource.flinthoe)));
            Assert.Empty(TileDrop.dirt.GetDrops(Tool(Resource.flinthoe)));
            Assert.Contains(Resource.log, TileDrop.tree.GetDrops(Tool(Resource.flintaxe)));
            Assert.True(TileDrop.flint.CanHit(null));
            Assert.Equal(new[] { Resource.flint }, TileDrop.flint.GetDrops(null));
            // Tool wear depends on the tile: an iron axe loses 3 on a tree and 1 on stone.
            Assert.Equal(3, TileDrop.tree.ItemDamage(Tool(Resource.ironaxe)));
            Assert.Equal(1, TileDrop.stone.ItemDamage(Tool(Resource.ironaxe)));
        }

        [Fact]
        public void RecipesMatchOnSummedStacksAndTakeOnlyTheirCosts()
        {
            G.Start();
            Recipe campfire = Craft.recipes.First(r => r.res == Resource.campfire);
            Inventory grid = new Inventory(5);
            grid.AddItem(Item.GetItem(Resource.stick, 3), 0);
            grid.AddItem(Item.GetItem(Resource.flint, 1), 1);
            // Three sticks and a flint are not enough; two more sticks in another slot make five
            // and the recipe matches, so sticks are summed across slots.
            Assert.False(campfire.CheckCanCraft(grid));
            grid.AddItem(Item.GetItem(Resource.stick, 2), 2);
            Assert.True(campfire.CheckCanCraft(grid));
            Assert.Same(Resource.campfire, campfire.ToMake().GetRes());
            // Six items go in and one stick is left, so taking the costs removed exactly 4 sticks
            // and 1 flint.
            campfire.TakeItems(grid);
            Assert.Equal(1, grid.GetAll().Sum(i => i.GetValue()));
            Assert.True(grid.Contains(Resource.stick, 1));
            Assert.False(grid.Contains(Resource.flint, 1));
        }

        [Fact]
        public void InventoryStacksFillsAndRemoves()
        {
            G.Start();
            Inventory inv = new Inventory(2);
            // Two logs and three logs merge into one stack of 5, so one slot is used; the axe then
            // fills the second slot.
            inv.AddItem(Item.GetItem(Resource.log, 2));
            inv.AddItem(Item.GetItem(Resource.log, 3));
            Assert.Equal(1, inv.Amount());
            Assert.Equal(5, inv.GetItem(0).GetValue());
            inv.AddItem(Tool(Resource.flintaxe));
            Assert.True(inv.Full());
            // A full inventory still takes logs, which stack onto slot 0, but not sticks.
            Assert.True(inv.CanAdd(Item.GetItem(Resource.log, 1)));
            Assert.False(inv.CanAdd(Item.GetItem(Resource.stick, 1)));
            inv.Remove(Resource.log, 5);
            Assert.Null(inv.GetItem(0));
            // Deplete from 100 leaves 99 and not depleted; from 1 it marks the item depleted, and
            // RemoveDepleted clears it.
            inv.GetItem(1).Deplete();
            Assert.True(inv.GetItem(1).GetValue() == 99 && !inv.GetItem(1).depleted);
            inv.GetItem(1).SetValue(1);
            inv.GetItem(1).Deplete();
            inv.RemoveDepleted();
            Assert.Empty(inv.GetAll());
        }

        [Fact]
        public void DayCycleLightRampsAtDawnAndDusk()
        {
            TimeCycle c = new TimeCycle();
            // Update(0) after SetTime makes the light follow the new time without moving the
            // clock: 30 and 420 give 0.5, 200 gives 1, 500 gives 0.
            float At(float t) { c.SetTime(t); c.Update(0); return c.GetLight(); }
            Assert.Equal(0.5f, At(30));
            Assert.Equal(1f, At(200));
            Assert.Equal(0.5f, At(420));
            Assert.Equal(0f, At(500));
            // Time 600 plus a one-second update must wrap the clock to exactly 0.
            c.SetTime(600);
            c.Update(1);
            Assert.Equal(0f, c.time);
        }

        [Fact]
        public void PlacementNeedsAnAllowedFreeTile()
        {
            var (g, p, x, y) = JobTests.Arena();
            Level l = g.On();
            // A campfire can't go on water but can go on sand two tiles away; sand can't go on
            // sand, while dirt placed on the water tile turns it to dirt.
            l.SetTile(x + 1, y, Tile.WATER);
            Assert.False(Resource.campfire.InteractOn(l, l.GetTile(x + 1, y), p));
            Assert.True(Resource.campfire.InteractOn(l, l.GetTile(x + 2, y), p));
            Assert.Equal(Tile.CAMPFIRE, l.GetTile(x + 2, y).type);
            Assert.False(Resource.sand.InteractOn(l, l.GetTile(x, y + 2), p));
            Assert.True(Resource.dirt.InteractOn(l, l.GetTile(x + 1, y), p));
            Assert.Equal(Tile.DIRT, l.GetTile(x + 1, y).type);
            // The player's own tile is not clear for a wooden wall; a patch tile three tiles off
            // on each axis is.
            Assert.False(l.TileClearToPlace(x, y, Tile.WOODWALL));
            Assert.True(l.TileClearToPlace(x + 3, y + 3, Tile.WOODWALL));
        }

        [Fact]
        public void SpawnsOnlyOnSandNearWater()
        {
            var (g, p, x, y) = JobTests.Arena();
            Level l = g.On();
            // A 41 by 41 sand area with no water must give no legal spawn at the centre; one water
            // tile at (x+10, y-10) makes it legal, and grass on the centre makes it illegal again.
            for (int i = -20; i <= 20; i++)
                for (int j = -20; j <= 20; j++)
                    l.tilemap.SetTile(x + i, y + j, Tile.SAND, 0);
            Assert.False(p.IsLegitSpawn(x, y));
            l.SetTile(x + 10, y - 10, Tile.WATER);
            Assert.True(p.IsLegitSpawn(x, y));
            l.SetTile(x, y, Tile.GRASS);
            Assert.False(p.IsLegitSpawn(x, y));
        }
    }
}
