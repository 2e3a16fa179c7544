/*
 * Defines a level that fills its tilemap from the map generator, first with cave terrain and then
 * with cave resources, and reports a fixed global light of zero; Update and Draw pass straight to
 * the base Level.
 */
using SurvivalGame.GUI;
using SurvivalGame.SaveLoad;
using SurvivalGame.TileEngine;
using SurvivalGame.Entities;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace SurvivalGame.world
{
    public class CaveLevel : Level
    {

        public CaveLevel(IslandGame game, int w, int h)
            : base(game, w, h)
        {

        }
        public override void Init()
        {
            base.Init();
           #region worldGen
            //Terrain
            tilemap.SetTiles(mapgen.GetCaveTerrain());
            // Runs after the terrain call, so the resource generator receives a tilemap that
            // already holds the cave terrain.
            tilemap.SetTiles(mapgen.GetCaveResources( tilemap));
           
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
            return 0;
        }
    }
}
