/*
 * Drives one shared Game1 through each player-facing job by feeding frames of synthetic input
 * through G and then checking game state through public members and reflection. Arena gives most
 * tests a known start: a new game with a 9 by 9 sand patch around the player, no creatures or
 * dropped items, and the camera on the player. Hold makes one item the only hotbar item and
 * selects it, and Use aims at a tile and holds a mouse button, so most tests are Arena, Hold and
 * Use followed by asserts. The game and the static Input state carry over between tests and
 * parallel runs are off, so each test begins with Arena, G.NewGame or G.MainMenu instead of
 * relying on the screen the previous test left.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using ForsakenIsleAlpha.Screens;
using SurvivalGame.Crafting;
using SurvivalGame.Entities;
using SurvivalGame.Items;
using SurvivalGame.Menus;
using SurvivalGame.Screens;
using SurvivalGame.TileEngine;
using Xunit;

namespace SurvivalGame.Tests
{
    /// <summary>One short test for each job of shared/JOBS.md, through the program's own classes.</summary>
    public class JobTests
    {
        /// <summary>A new game at day, with the player on a cleared patch of sand and no creatures about.</summary>
        internal static (IslandGame g, PlayerEntity p, int x, int y) Arena()
        {
            // NewGame presses the main menu's new-game button, so any island or save left by an
            // earlier test is replaced by a new IslandGame.
            IslandGame g = G.NewGame();
            PlayerEntity p = g.P();
            // The player's tile is the centre of the patch; every tile offset in the tests is
            // relative to x and y.
            int x = p.TileX(), y = p.TileY();
            for (int i = -4; i <= 4; i++)
                for (int j = -4; j <= 4; j++)
                {
                    // Each of the 81 positions from x-4 to x+4 and y-4 to y+4 gets sand written
                    // with 0 and air written with 1, so whatever stood there before is gone.
                    g.On().tilemap.SetTile(x + i, y + j, Tile.SAND, 0);
                    g.On().tilemap.SetTile(x + i, y + j, Tile.AIR, 1);
                }
            // Without this, the Single and Empty checks on ItemEntity and the creature counts in
            // later tests could pick up entities the new island spawned.
            g.On().entities.RemoveAll(e => e is Creature || e is ItemEntity);
            // Aim computes screen positions as tile centre minus Camera.p, so the player is
            // snapped to a tile centre and the camera moved before anything is aimed.
            p.MoveToTileCenter(x, y);
            Camera.MoveTo(p.pos);
            // An idle frame copies the current input into Input's previous state, so the first
            // press in a test reads as a new press.
            G.Frame();
            return (g, p, x, y);
        }

        /// <summary>
        /// After this, hotbar slot 0 holds the given item, so a null GetItem(0) later means the
        /// item was used up.
        /// </summary>
        internal static void Hold(PlayerEntity p, Item i)
        {
            p.hotbar.items.RemoveAll();
            p.hotbar.AddItem(i, 0);
            p.hotbar.SetIndex(0);
        }

        /// <summary>Holds a mouse button over tile (x, y) for the given frames.</summary>
        internal static void Use(IslandGame g, int x, int y, bool right = false, int frames = 3)
        {
            // The player may have moved or changed level since Arena, and Aim depends on the
            // camera position.
            Camera.MoveTo(g.P().pos);
            (int mx, int my) = g.Aim(x, y);
            // A released frame first, then the button held for the given number of frames, so the
            // first held frame is seen as a fresh press.
            G.Frame(mx, my);
            for (int f = 0; f < frames; f++) G.Frame(mx, my, !right, right);
            // Releasing at the end keeps the next Use or Click from being read as a continued
            // hold.
            G.Frame(mx, my);
        }

        /// <summary>
        /// Draw runs a whole Game1 frame, so the menu must also survive drawing. hasSave must match
        /// the file on disk, which depends on whether Job20 or SaveTests have already run.
        /// </summary>
        [Fact]
        public void Job01_StartReachesMainMenu()
        {
            G.MainMenu();
            G.Draw();
            Assert.IsType<MainMenuScreen>(G.Screens.active);
            Assert.Equal(File.Exists(G.SaveFile), (bool)G.Private(G.Screens.active, "hasSave"));
        }

        /// <summary>
        /// A new game must start on the overworld level, with the player on sand, at least one
        /// creature present and the cycle's light at 1.
        /// </summary>
        [Fact]
        public void Job02_NewGameSpawnsPlayerOnABeach()
        {
            IslandGame g = G.NewGame();
            G.Draw();
            Assert.Same(g.Levels()[IslandGame.OVERWORLD], g.On());
            Assert.Equal(Tile.SAND, g.P().GetTileOn().type);
            Assert.Contains(g.On().entities, e => e is Creature);
            Assert.Equal(1f, g.cycle.GetLight());
        }

        /// <summary>
        /// Twenty frames of D at 1/60 s each must move the player more than 20 units. A stone tile
        /// is then set just right of the player's tile and D is held for 60 more frames.
        /// </summary>
        [Fact]
        public void Job03_WalkMovesUntilAWall()
        {
            var (g, p, x, y) = Arena();
            float start = p.pos.X;
            for (int f = 0; f < 20; f++) G.Frame(keys: Keys.D);
            Assert.True(p.pos.X > start + 20);
            g.On().SetTile(p.TileX() + 1, y, Tile.STONE);
            for (int f = 0; f < 60; f++) G.Frame(keys: Keys.D);
            // The player must stop before the wall: the point 48 units right of the player still
            // falls in the wall's column, and the player stays more than 24 units short of the
            // wall's centre.
            Assert.Equal(p.TileX() + 1, g.On().tilemap.tileX(p.pos.X + 48));
            Assert.True(p.pos.X < Tile.GetTileCenter(p.TileX() + 1, y).X - 24);

            // Pins the index ChangeAnimation gives after three one-second updates of the run
            // animation, so any change to how the frame carries over to the fishing animation
            // shows up here.
            Animation a = new Animation(Animation.PLAYERRUN, true);
            for (int f = 0; f < 3; f++) a.Update(1);
            a.ChangeAnimation(Animation.PLAYERFISH, true);
            Assert.Equal(10, a.GetIndex());
        }

        /// <summary>
        /// Flint can be gathered bare-handed (see RuleTests), so the hotbar is emptied and the
        /// flint tile held for 20 frames.
        /// </summary>
        [Fact]
        public void Job04_GatherDropsAndPicksUp()
        {
            var (g, p, x, y) = Arena();
            g.On().SetTile(x + 1, y, Tile.FLINT);
            p.hotbar.items.RemoveAll();
            Use(g, x + 1, y, frames: 20);
            Assert.NotEqual(Tile.FLINT, g.On().GetTile(x + 1, y).type);
            ItemEntity drop = g.On().entities.OfType<ItemEntity>().Single();
            // Moving the player onto the drop for 40 frames gives pickup time to happen; the flint
            // must end up in the hotbar and leave no ItemEntity behind.
            for (int f = 0; f < 40; f++) { p.pos = drop.pos; G.Frame(); }
            Assert.True(p.hotbar.items.Contains(Resource.flint, 1));
            Assert.Empty(g.On().entities.OfType<ItemEntity>());
        }

        /// <summary>
        /// Number keys count from 1 and hotbar indices from 0, so D3 selects index 2, where the
        /// three logs were put.
        /// </summary>
        [Fact]
        public void Job05_HotbarSelectsAndQDrops()
        {
            var (g, p, x, y) = Arena();
            p.hotbar.AddItem(Item.GetItem(Resource.log, 3), 2);
            G.Press(Keys.D3);
            Assert.Equal(2, p.hotbar.index);
            Assert.Same(Resource.log, p.holding.GetRes());
            // One frame with the scroll value at 120, after frames at 0, moves the selection from
            // 2 to 3.
            G.Frame(scroll: 120);
            Assert.Equal(3, p.hotbar.index);
            G.Press(Keys.D3);
            // Q drops the whole held stack as one ItemEntity, so its private item must still have
            // value 3.
            G.Press(Keys.Q);
            Assert.Null(p.hotbar.items.GetItem(2));
            Assert.Equal(3, ((Item)G.Private(g.On().entities.OfType<ItemEntity>().Single(), "item")).GetValue());
        }

        /// <summary>
        /// The clicks target slots at x = 240 + 63·k, y = 225, 30 units inside each slot. The first
        /// click picks up the 2 logs from slot 0 onto the cursor.
        /// </summary>
        [Fact]
        public void Job06_InventoryScreenMovesItemsAndCloses()
        {
            var (g, p, x, y) = Arena();
            p.items.RemoveAll();
            p.items.AddItem(Item.GetItem(Resource.log, 2), 0);
            p.items.AddItem(Item.GetItem(Resource.log, 3), 1);
            G.Press(Keys.E);
            Assert.IsType<InventoryMenu>(g.activeMenu);
            G.Click(240 + 30, 225 + 30);
            Assert.Equal(2, CursorHandler.held.GetValue());
            // Dropping 2 logs on slot 1's 3 logs merges them into 5 and leaves the cursor empty;
            // the next two clicks move those 5 to slot 2.
            G.Click(240 + 63 + 30, 225 + 30);
            Assert.Null(CursorHandler.held);
            Assert.Equal(5, p.items.GetItem(1).GetValue());
            G.Click(240 + 63 + 30, 225 + 30);
            G.Click(240 + 126 + 30, 225 + 30);
            Assert.Equal(5, p.items.GetItem(2).GetValue());
            G.Draw();
            // The test expects a click at this point to close the inventory menu.
            G.Click(950, 180);
            Assert.Null(g.activeMenu);
        }

        /// <summary>
        /// With 4 sticks and 1 flint, each pass picks up inventory slot i and drops it in the grid
        /// slot at 650 + 63·i.
        /// </summary>
        [Fact]
        public void Job07_CraftTakesCostsAndGivesItem()
        {
            var (g, p, x, y) = Arena();
            p.items.RemoveAll();
            p.items.AddItem(Item.GetItem(Resource.stick, 4), 0);
            p.items.AddItem(Item.GetItem(Resource.flint, 1), 1);
            G.Press(Keys.E);
            for (int i = 0; i < 2; i++) { G.Click(240 + 63 * i + 30, 225 + 30); G.Click(650 + 63 * i + 30, 225 + 30); }
            G.Draw();
            // Clicking this point takes the crafted campfire onto the cursor, and the next click
            // places it in inventory slot 0.
            G.Click(650 + 30, 350 + 30);
            Assert.Same(Resource.campfire, CursorHandler.held.GetRes());
            G.Click(240 + 30, 225 + 30);
            Assert.Same(Resource.campfire, p.items.GetItem(0).GetRes());
            // Closing the menu must leave no stick anywhere; RuleTests shows the campfire costs 4
            // sticks and 1 flint, which uses up all four given here.
            G.Press(Keys.E);
            Assert.False(p.items.Contains(Resource.stick, 1) || p.hotbar.items.Contains(Resource.stick, 1));
        }

        /// <summary>
        /// Right-clicking an anvil with an empty hand must open an InventoryMenu whose recipe list
        /// holds anvil recipes and no workbench ones.
        /// </summary>
        [Fact]
        public void Job08_StationOpensItsRecipes()
        {
            var (g, p, x, y) = Arena();
            p.hotbar.items.RemoveAll();
            g.On().SetTile(x + 1, y, Tile.ANVIL);
            Use(g, x + 1, y, right: true, frames: 1);
            var menu = Assert.IsType<InventoryMenu>(g.activeMenu);
            var recipes = (System.Collections.Generic.List<Recipe>)G.Private(menu, "recipes");
            Assert.Contains(Craft.anvilRecipes[0], recipes);
            Assert.DoesNotContain(Craft.workbenchRecipes[0], recipes);
        }

        /// <summary>
        /// Placing the only campfire on the next tile must set that tile to CAMPFIRE and empty
        /// hotbar slot 0.
        /// </summary>
        [Fact]
        public void Job09_BuildFarmAndLight()
        {
            var (g, p, x, y) = Arena();
            Hold(p, Item.GetItem(Resource.campfire, 1));
            Use(g, x + 1, y, right: true, frames: 1);
            Assert.Equal(Tile.CAMPFIRE, g.On().GetTile(x + 1, y).type);
            Assert.Null(p.hotbar.items.GetItem(0));

            g.On().SetTile(x, y + 1, Tile.DIRT);
            Hold(p, Item.GetItem(Resource.flinthoe, 100));
            // A hoe held for 90 frames on dirt must turn it into farmland (the dirt drop table
            // says so for a hoe) and must lower the hoe's value below 100.
            Use(g, x, y + 1, frames: 90);
            Assert.Equal(Tile.FARMLAND, g.On().GetTile(x, y + 1).type);
            Assert.True(p.hotbar.items.GetItem(0).GetValue() < 100);
            Hold(p, Item.GetItem(Resource.carrotseed, 1));
            Use(g, x, y + 1, right: true, frames: 1);
            Assert.Equal(Tile.CARROTSAP, g.On().GetTile(x, y + 1).type);
            // After planting, one update of 601 followed by one of a frame must have grown the
            // sapling into a carrot.
            g.On().tilemap.Update(601);
            g.On().tilemap.Update(G.Dt);
            Assert.Equal(Tile.CARROT, g.On().GetTile(x, y + 1).type);
            // A second sapling, set twice and then updated by 301, must still be a sapling.
            g.On().SetTile(x + 1, y + 1, Tile.CARROTSAP);
            g.On().SetTile(x + 1, y + 1, Tile.CARROTSAP);
            g.On().tilemap.Update(301);
            Assert.Equal(Tile.CARROTSAP, g.On().GetTile(x + 1, y + 1).type);

            // At night, with a torch on the tile left of the player, the torch tile must read
            // below 0.5 and the patch corner (x+4, y-4) above 0.9; Job17 likewise expects above
            // 0.9 on the player's tile at night with no torch.
            g.cycle.SetTimeNight();
            Hold(p, Item.GetItem(Resource.torch, 1));
            Use(g, x - 1, y, right: true, frames: 1);
            Assert.Equal(Tile.TORCH, g.On().GetTile(x - 1, y).type);
            G.Frame();
            Assert.True(g.On().GetTileLight(x - 1, y) < 0.5f);
            Assert.True(g.On().GetTileLight(x + 4, y - 4) > 0.9f);
        }

        /// <summary>
        /// A placed chest must become a ContainerTile, and right-clicking it with the chest now
        /// used up must open a ChestMenu.
        /// </summary>
        [Fact]
        public void Job10_ChestStoresItems()
        {
            var (g, p, x, y) = Arena();
            Hold(p, Item.GetItem(Resource.chest, 1));
            Use(g, x + 1, y, right: true, frames: 1);
            var chest = Assert.IsType<ContainerTile>(g.On().GetTile(x + 1, y));
            p.items.RemoveAll();
            p.items.AddItem(Item.GetItem(Resource.log, 4), 0);
            Use(g, x + 1, y, right: true, frames: 1);
            Assert.IsType<ChestMenu>(g.activeMenu);
            // The first click picks up the 4 logs from the player's slot 0, and the second drops
            // them in the chest's slot 0.
            G.Click(200 + 30, 200 + 30);
            G.Click(600 + 30, 200 + 30);
            Assert.Equal(4, chest.inven.GetItem(0).GetValue());
            Assert.Null(p.items.GetItem(0));
            G.Draw();
            G.Press(Keys.E);
            Assert.Null(g.activeMenu);
        }

        /// <summary>
        /// Bread taken from hunger 50 must give exactly 65 and use only one of the two loaves.
        /// </summary>
        [Fact]
        public void Job11_UseFoodBandageAndBucket()
        {
            var (g, p, x, y) = Arena();
            Player pl = g.Player();
            pl.stats.hunger = 50;
            Hold(p, Item.GetItem(Resource.bread, 2));
            Use(g, x + 1, y, right: true, frames: 1);
            Assert.Equal(65, pl.stats.hunger);
            Assert.Equal(1, p.hotbar.items.GetItem(0).GetValue());

            // A bandage must take life from 50 to 60 and be used up; an empty wooden bucket used
            // on water must become a full one.
            p.life = 50;
            Hold(p, Item.GetItem(Resource.bandage, 1));
            Use(g, x + 1, y, right: true, frames: 1);
            Assert.Equal(60, p.life);
            Assert.Null(p.hotbar.items.GetItem(0));

            g.On().SetTile(x + 1, y, Tile.WATER);
            Hold(p, Item.GetItem(Resource.woodbucket, 1));
            Use(g, x + 1, y, right: true, frames: 1);
            Assert.True(p.hotbar.items.Contains(Resource.woodbucketwater, 1));
            Assert.False(p.hotbar.items.Contains(Resource.woodbucket, 1));
        }

        /// <summary>
        /// Ten one-second stat updates must leave hunger and thirst at 99, win back the 2 life
        /// taken and keep heat at 100 by day.
        /// </summary>
        [Fact]
        public void Job12_NeedsDropAndHurt()
        {
            var (g, p, x, y) = Arena();
            Statmanager s = g.Player().stats;
            p.life -= 2;
            for (int f = 0; f < 10; f++) s.Update(1);
            Assert.Equal(99, s.hunger);
            Assert.Equal(99, s.thirst);
            Assert.Equal(p.GetMaxLife(), p.life);
            Assert.Equal(100, s.heat);
            // One frame at night comes before the stat updates so that they run at night, and heat
            // must then fall below 100.
            g.cycle.SetTimeNight();
            G.Frame();
            for (int f = 0; f < 10; f++) s.Update(1);
            Assert.True(s.heat < 100);
            // With hunger at 0, five seconds of updates must cost life.
            s.hunger = 0;
            int life = p.life;
            for (int f = 0; f < 5; f++) s.Update(1);
            Assert.True(p.life < life);
            G.Draw();
        }

        /// <summary>
        /// A chicken on the next tile, hit with an iron sword for 40 frames, must be gone. Its loot
        /// may already have been picked up, so either a drop on the ground or raw chicken in the
        /// inventory passes.
        /// </summary>
        [Fact]
        public void Job13_FightKillsAndDropsLoot()
        {
            var (g, p, x, y) = Arena();
            Hold(p, Item.GetItem(Resource.ironsword, 1));
            Creature c = new Creature(Tile.GetTileCenter(x + 1, y), Creature.chicken);
            g.On().Add(c);
            Use(g, x + 1, y, frames: 40);
            Assert.DoesNotContain(c, g.On().entities);
            Assert.True(g.On().entities.OfType<ItemEntity>().Any() || p.items.Contains(Resource.rawchicken, 1));

            // A bow aimed two tiles away for 40 frames must take at least one of the two arrows
            // from inventory slot 0 and leave a Projectile in the level.
            Hold(p, Item.GetItem(Resource.bow, 1));
            p.items.RemoveAll();
            p.items.AddItem(Item.GetItem(Resource.arrow, 2));
            Use(g, x + 2, y, frames: 40);
            Assert.True(p.items.GetItem(0).GetValue() < 2);
            Assert.Contains(g.On().entities, e => e is Entities.Projectiles.Projectile);

            // 120 frames at night are two seconds of game time, and by then at least one creature
            // must be aggressive.
            g.cycle.SetTimeNight();
            for (int f = 0; f < 120; f++) G.Frame();
            Assert.Contains(g.On().entities, e => e is Creature k && k.behaviour == Creature.AGGRESIVE);
        }

        /// <summary>
        /// Hurt(1000) must kill the player at once, empty the inventory and leave its contents as
        /// ItemEntity drops.
        /// </summary>
        [Fact]
        public void Job14_DeathDropsAllAndRespawns()
        {
            var (g, p, x, y) = Arena();
            p.items.AddItem(Item.GetItem(Resource.log, 2));
            g.Player().stats.hunger = 10;
            p.Hurt(1000);
            Assert.False(p.active);
            Assert.Empty(p.items.GetAll());
            Assert.Contains(g.On().entities, e => e is ItemEntity);
            // 130 frames later the player must be active again on sand with full life and hunger
            // back at 100, though it was 10 before death.
            for (int f = 0; f < 130; f++) G.Frame();
            Assert.True(p.active);
            Assert.Equal(Tile.SAND, p.GetTileOn().type);
            Assert.Equal(p.GetMaxLife(), p.life);
            Assert.Equal(100, g.Player().stats.hunger);
        }

        /// <summary>
        /// Three water tiles in a row, with the rod used on the middle one, must start fishing.
        /// </summary>
        [Fact]
        public void Job15_FishingCastsAndReels()
        {
            var (g, p, x, y) = Arena();
            for (int i = 1; i <= 3; i++) g.On().SetTile(x + i, y, Tile.WATER);
            Hold(p, Item.GetItem(Resource.simplerod, 1));
            Use(g, x + 2, y, right: true, frames: 1);
            Assert.True(p.IsFishing());
            // After five frames, one frame holding A must stop fishing without taking the rod from
            // hotbar slot 0.
            for (int f = 0; f < 5; f++) G.Frame();
            G.Frame(keys: Keys.A);
            Assert.False(p.IsFishing());
            Assert.NotNull(p.hotbar.items.GetItem(0));
        }

        /// <summary>
        /// Using a down portal must switch both the game's current level and the player's level to
        /// the cave.
        /// </summary>
        [Fact]
        public void Job16_PortalsLeadToTheCaveAndBack()
        {
            var (g, p, x, y) = Arena();
            g.On().SetTile(x + 1, y, Tile.PORTALDOWN);
            Use(g, x + 1, y, right: true, frames: 1);
            Assert.Same(g.Levels()[IslandGame.CAVE], g.On());
            Assert.Same(g.On(), p.l);
            // An up portal set at the same spot in the cave must lead back to the overworld, and
            // the player must record the overworld as the level last on.
            g.On().SetTile(x + 1, y, Tile.PORTALUP);
            Use(g, x + 1, y, right: true, frames: 1);
            Assert.Same(g.Levels()[IslandGame.OVERWORLD], g.On());
            Assert.Equal(IslandGame.OVERWORLD, g.Player().LevelLastOn);
        }

        /// <summary>
        /// Levels 0 and 1 must have global light 1 and 0 by day; at night level 0 must be at 0.
        /// </summary>
        [Fact]
        public void Job17_DayAndNightLightTheSurfaceOnly()
        {
            IslandGame g = G.NewGame();
            G.Frame();
            Assert.Equal(1f, g.Levels()[0].GetGlobalLight());
            Assert.Equal(0f, g.Levels()[1].GetGlobalLight());
            g.cycle.SetTimeNight();
            G.Frame();
            Assert.Equal(0f, g.Levels()[0].GetGlobalLight());
            Assert.True(g.P().GetTileLight() > 0.9f);
        }

        /// <summary>
        /// Escape opens the pause screen and a second Escape returns to gameplay; then a click at
        /// (900, 50) must open it and one at (640, 250) must resume.
        /// </summary>
        [Fact]
        public void Job18_PauseMenuResumesWithEsc()
        {
            IslandGame g = G.NewGame();
            G.Press(Keys.Escape);
            Assert.IsType<PauseScreen>(G.Screens.active);
            G.Draw();
            G.Press(Keys.Escape);
            Assert.IsType<GameplayScreen>(G.Screens.active);
            G.Click(900, 50);
            Assert.IsType<PauseScreen>(G.Screens.active);
            G.Click(640, 250);
            Assert.IsType<GameplayScreen>(G.Screens.active);
        }

        /// <summary>
        /// With a save present, every main-menu button sits 100 units lower: new game at 410
        /// instead of 310, controls at 510 instead of 410, exit at 610 instead of 510.
        /// </summary>
        [Fact]
        public void Job19_ControlsScreenGoesBack()
        {
            G.MainMenu();
            G.Click(640, File.Exists(G.SaveFile) ? 510 : 410);
            Assert.IsType<ControlScreen>(G.Screens.active);
            G.Draw();
            G.Click(200, 620);
            Assert.IsType<MainMenuScreen>(G.Screens.active);
        }

        /// <summary>
        /// Items go into inventory slots 5 to 7, so after loading each slot must hold the same
        /// resource, and the logs the same value of 7.
        /// </summary>
        [Fact]
        public void Job20_SaveThenContinueRestoresThePlayer()
        {
            IslandGame g = G.NewGame();
            g.P().items.AddItem(Item.GetItem(Resource.log, 7), 5);
            g.P().items.AddItem(Item.GetItem(Resource.water, 1), 6);
            g.P().items.AddItem(Item.GetItem(Resource.gravel, 1), 7);
            Vector2 pos = g.P().pos;
            G.Press(Keys.Escape);
            // From the pause screen this click must write the save file and return to the main
            // menu.
            G.Click(640, 450);
            Assert.IsType<MainMenuScreen>(G.Screens.active);
            Assert.True(File.Exists(G.SaveFile));
            G.Draw();
            // Once a save exists, 310 is the button above new game, and clicking it must load a
            // new IslandGame with the saved position and items.
            G.Click(640, 310);
            IslandGame loaded = G.Island;
            Assert.NotSame(g, loaded);
            Assert.Equal(pos, loaded.P().pos);
            Assert.Equal(7, loaded.P().items.GetItem(5).GetValue());
            Assert.Same(Resource.water, loaded.P().items.GetItem(6).GetRes());
            Assert.Same(Resource.gravel, loaded.P().items.GetItem(7).GetRes());
            G.Draw();
        }

        /// <summary>
        /// The Exiting handler stays on the shared game after this test.
        /// </summary>
        [Fact]
        public void Job21_ExitClosesTheProgram()
        {
            bool exiting = false;
            G.Game.Exiting += (s, e) => exiting = true;
            G.MainMenu();
            // The test only checks that Exiting was raised after a full Draw frame following the
            // click.
            G.Click(640, File.Exists(G.SaveFile) ? 610 : 510);
            G.Draw();
            Assert.True(exiting);
        }

        /// <summary>
        /// The debug overlay's first line must be Settings._VERSION and another line must begin
        /// with "FPS :".
        /// </summary>
        [Fact]
        public void Job22_DebugOverlayShowsVersionAndFps()
        {
            G.NewGame();
            G.Frame();
            var lines = (System.Collections.Generic.List<string>)G.Private(DebugMode.i, "lines");
            Assert.Equal(Settings._VERSION, lines[0]);
            Assert.Contains(lines, l => l.StartsWith("FPS :"));
            // Font.Write must complete on a new SpriteBatch for text with a comma and spaces.
            var b = new Microsoft.Xna.Framework.Graphics.SpriteBatch(G.Game.GraphicsDevice);
            b.Begin();
            Font.Write(b, Vector2.Zero, "x, y", 0);
            b.End();
        }
    }
}
