/*
 * Plain record of a player position plus life, thirst, hunger, heat and levelOn.
 */
using Microsoft.Xna.Framework;

namespace SurvivalGame.SaveLoad
{
    public struct PlayerSaveData
    {
        public Vector2 pos;
        public int life;
        public int thirst;
        public int hunger;
        public int heat;
        public int levelOn;
    }
}
