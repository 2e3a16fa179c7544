/*
 * A value pair telling whether a tile can be passed through, with a speed value.
 */
namespace SurvivalGame.TileEngine
{
    public struct TileInfo
    {
        public bool passable;
        public float speed;
        public TileInfo(bool passable, float speed)
        {
            this.speed = speed;
            this.passable = passable;
        }
    }
}
