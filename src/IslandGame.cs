/*
 * The running game world. It owns two 256 by 256 levels, overworld and cave, plus the time cycle,
 * the player, the open menu, a screen effect and two top-bar buttons. Init builds both levels,
 * links them with portals, and spawns the player on the overworld. The field on marks the current
 * level, and ChangeLevel and Load move the player entity into it. Each Update advances the menu,
 * cycle, level, player, buttons, effect and camera, then autosaves on a timer. Save and Load pass
 * both levels, the time and the player through XmlHelper.
 */
using System;
using System.Collections.Generic;
using SurvivalGame.TileEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using System.Threading;

using SurvivalGame.Menus;
using SurvivalGame.Crafting;
using SurvivalGame.SaveLoad;
using SurvivalGame.world;
using SurvivalGame.GUI;
using SurvivalGame.Screens;

namespace SurvivalGame
{
    public class IslandGame
    {

        private static Random r = new Random();

        /// <summary>
        /// These are indices into levels: slot 0 holds the WorldLevel and slot 1 the CaveLevel.
        /// </summary>
        public static int OVERWORLD = 0;
        public static int CAVE = 1;

        private Player player;
        public TimeCycle cycle;

        float autoSaveTimer = 0;
        public Menu activeMenu;

        public GameplayScreen screen;
        public ScreenEffect active;
        private UIButton inventoryButton;
        private UIButton settingsButton;
        Color[] cols = { Color.Blue, Color.Green, Color.Yellow };
        int[,] tiles;
        int w, h;
        Level[] levels;
        Level on;

        public Point playerSpawn;

        public IslandGame()
        {
             // PlacePortals draws its random coordinates from this range.
             w = h = 256;
            cycle = new TimeCycle();
            levels = new Level[2];
            activeMenu = null;
            player = new Player();

            levels[0] = new WorldLevel(this, w, h);
            levels[1] = new CaveLevel(this, w, h);

            // The null action makes this button display-only. Draw writes an "E" label beside it.
            inventoryButton = new UIButton(null, 25, new Vector2(320, 50));

            settingsButton = new UIButton(this.PauseGame, 27, new Vector2(900, 50));
            // A fresh game opens with a fade effect.
            AddScreenEffect(new ScreenEffectFade());
            
        }

        public void SetScreenRef(GameplayScreen screen)
        {
            this.screen = screen;
        }

        public bool GameActive()
        {
            // Requires SetScreenRef to have been called first.
            return screen.screenMan.GameRunning();
        }

        

        public void Init()
        {
            // Both levels must exist before portals are placed, since PlacePortals reads their
            // tiles.
            levels[0].Init();
            levels[1].Init();
            tiles = NoiseMap.GetIslandTiles(w, h);

            PlacePortals();
           
            player.Init(this);
            // The player must be initialised and the current level chosen before the entity is
            // added and a clear spawn tile is searched for on that level.
            on = levels[0];
            on.Add(player.playerEntity);
            
            SetPlayerSpawn(player.playerEntity.FindClearTile());
            player.SpawnPlayer();

            cycle.SetTimeDay();
            
        }

        public void PauseGame()
        {
            if(screen != null) screen.Pause();
        }

        /// <summary>
        /// The player is initialised before Load, which calls player.Load and then adds the entity.
        /// </summary>
        public void LoadGame()
        {
            activeMenu = null;
            player.Init(this);
            Load();

        }

        public void AddPlayerEntity()
        {
            // Registers the player in the current level's entity list, sets the level's player
            // pointer, and gives the entity a reference back to the level.
            on.entities.Add(player.playerEntity);
            on.playerPointer = player.playerEntity;
            player.playerEntity.SetLevel(on);
        }


        public void Update(float seconds)
        {
            // The debug text is rebuilt on every frame.
            DebugMode.i.Clear();
            DebugMode.i.AddLine(Settings._VERSION);
            if (activeMenu != null)
            {
                // An open menu does not pause the world: the cycle, level and player still update
                // after it.
                activeMenu.Update(seconds);
            }

            cycle.Update(seconds);
            on.Update(seconds);
            player.Update(seconds);

            settingsButton.Update(seconds);
            inventoryButton.Update(seconds);

            if (active != null)
            {
                active.Update(seconds);
                // The effect is dropped after the update in which it raises remove.
                if(active.remove) active = null;
            }
            Camera.Update(seconds);

            if (Settings._AUTOSAVE)
            {
                autoSaveTimer += seconds;
                // For example, with an autosave time of 60, a save happens once 60 seconds have
                // built up. The timer then resets to 0, so any overshoot is discarded.
                if (autoSaveTimer >= Settings._AUTOSAVETIME)
                {
                    Save();
                    autoSaveTimer = 0;
                }
            }
            

        }


        public void Draw(SpriteBatch b)
        {
            if(active != null) active.Draw(b);
            on.Draw(b);
            player.Draw(b);
            settingsButton.Draw(b);
            inventoryButton.Draw(b);
            if (activeMenu != null)
            {
                activeMenu.Draw(b);
            }
            Font.Write(b, new Vector2(310, 50), "E", 0, 0.91f);
            DebugMode.i.Draw(b);

        }

        public void AddScreenEffect(ScreenEffect effect) { active = effect; }

        public void ChangeLevel(int toChange)
        {
            // The entity is removed from the old level before on changes. toChange is OVERWORLD or
            // CAVE.
            on.Remove(player.playerEntity);
            on = levels[toChange];
            AddPlayerEntity();
        }

        public void SetPlayerSpawn(Point p)
        {
            playerSpawn = p;
        }

        public void SetMenu(Menu m)
        {
            activeMenu = m;

        }

        public int TileX(float x)
        {
            // Converts a pixel coordinate to a tile index by dividing by the on-screen tile size.
            // For example, if tS times scale is 48, x = 100 gives tile 2. The int cast truncates
            // toward zero.
            return (int)( x / (Tile.tS * Settings.scale));
        }

        public int TileY(float y)
        {
            return (int)( y / (Tile.tS * Settings.scale));
        }

        public void SetTile(int x, int y, int tileID)
        {
            on.SetTile(x, y, tileID);
        }

        public void CloseMenu()
        {
            // The menu gets its Close call before the reference is cleared.
            if (activeMenu != null)
                activeMenu.Close();
            activeMenu = null;
        }

        /// <summary>
        /// Places 20 linked portal pairs at the same coordinates on both levels, each where the cave
        /// tile is not mountain and the surface is neither ocean, water nor a portal.
        /// </summary>
        public void PlacePortals()
        {
            int placed = 0;
            // The loop never ends if no tile qualifies.
            while (placed < 20)
            {
                // Tries up to 300 random spots per pass.
                for (int i = 0; i < 300 && placed < 20; i++)
                {
                    int x = r.Next(w);
                    int y = r.Next(h);
                    int tileUp = levels[CAVE].GetTile(x, y).type;
                    int tileDown = levels[OVERWORLD].GetTile(x, y).type;
                    // Rejecting overworld portal tiles keeps a spot from being counted twice, so
                    // the 20 portals end up at distinct coordinates.
                    if (tileUp != Tile.MOUNTAIN) if (tileDown != Tile.OCEAN && tileDown != Tile.WATER && tileDown != Tile.PORTALDOWN)
                        {
                            levels[OVERWORLD].SetTile(x, y, Tile.DIRT);
                            levels[OVERWORLD].SetTile(x, y, Tile.PORTALDOWN);
                            levels[CAVE].SetTile(x, y, Tile.DIRT);
                            levels[CAVE].SetTile(x, y, Tile.PORTALUP);
                            placed++;
                        }

                }

            }
        }

        #region Saving And Loading
        public void Save()
        {
            SaveData data;
            // Both levels and the time go in here; player.Save then adds the player's part to the
            // same object.
            data = new SaveData { mapData = levels[OVERWORLD].Save(), caveData = levels[CAVE].Save(), time = cycle.time };
            player.Save(data);
            XmlHelper.Save(data);
            // Blocks the calling thread for 150 ms. During an autosave, that thread is the update
            // loop.
            Thread.Sleep(150);
        }

        public void Load()
        {
            SaveData data = XmlHelper.Load<SaveData>();
            levels[OVERWORLD].Load(data.mapData);
            levels[CAVE].Load(data.caveData);
            // The current level is chosen from the saved index before AddPlayerEntity, so the
            // player lands on the level it was saved on.
            on = levels[data.playerData.levelOn];
            cycle.SetTime(data.time);
            player.Load(data, this);
            AddPlayerEntity();
            Console.WriteLine("Loaded Game");
        }
        #endregion

    }
}
