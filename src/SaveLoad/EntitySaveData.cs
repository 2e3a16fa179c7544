/*
 * Plain record of a position, a life value and an integer type code.
 */
using Microsoft.Xna.Framework;

namespace SurvivalGame.SaveLoad
{
    public struct EntitySaveData
    {
       public Vector2 pos;
       public int life;
       public int type;
    }
}
