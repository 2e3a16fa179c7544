/*
 * A struct cell pairing a tile with its grid position. TileLayer calls SetTile on the array
 * element in place, so the change is kept.
 */
namespace SurvivalGame.TileEngine
{
    public struct TileData
    {
        Tile tile;
        int x, y;
        public TileData(Tile tile, int x, int y)
        {
            this.tile = tile;
            this.x = x;
            this.y = y;
        }
        public void SetTile(Tile t)
        {
            tile = t;
        }
        public Tile GetTile()
        {
            return tile;
        }
        
    }
}
