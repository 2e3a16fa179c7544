/*
 * Defines the island level: Init fills the tilemap from the map generator with island terrain,
 * then island resources built from that tilemap, then has the mob manager populate animals. Global
 * light comes from the game's cycle instead of a constant, and Update and Draw defer to the base
 * Level.
 */
using System;
using SurvivalGame.GUI;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SurvivalGame.Entities;
using SurvivalGame.SaveLoad;
using System.Xml.Serialization;
using SurvivalGame.TileEngine;

namespace SurvivalGame.world
{
    [Serializable]
    public class WorldLevel : Level
    {
        private float wildPlantGrowthTimer;
        public WorldLevel(IslandGame game, int w, int h)
            : base(game, w, h)
        {
            
        }
        public override void Init()
        {
            base.Init();
            #region worldGen
            //Terrain
            tilemap.SetTiles(mapgen.GetIslandTerrain());
            tilemap.SetTiles(mapgen.GetIslandResources(tilemap));
            // Runs only after both tile passes have been applied to the tilemap.
            mobMan.PopulateAnimals();
            #endregion


           
            

        }

        public override void Update(float seconds)
        {
            base.Update(seconds);
        }

        public override void Draw(SpriteBatch b)
        {

            base.Draw(b);
           
        }

        public override float GetGlobalLight()
        {
            return game.cycle.GetLight();
        }
       
    }
}
