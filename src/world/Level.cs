/*
 * Owns one playable area: its tile map, light map, entity and particle lists, a quadtree over
 * entities and a mob manager, and it passes menu and level-change requests to the game. Each
 * Update rebuilds the quadtree from every entity, resets on-screen light and ticks tiles. It then
 * updates entities with collision candidates from the tree, followed by particles and mobs. Draw
 * paints tiles, the light overlay, all particles, and only the entities the quadtree returns for
 * the camera region. Save and Load pair the tile map's data with a list of creature records.
 */
using System;
using System.Collections.Generic;
using SurvivalGame.Entities;
using SurvivalGame.Menus;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.SaveLoad;

namespace SurvivalGame.world
{
    public class Level
    {
        public List<Particle> particles;
        public List<Entity> entities;
        public Entities.QuadTree.QuadTree quadTree;
        public TileEngine.TileMap tilemap;
        public LightMap lightmap;
        protected MapGen mapgen;
        public IslandGame game;
        public PlayerEntity playerPointer;
        public MobManager mobMan;

        public int w;
        public int h;

        public static Random r = new Random();

        FpsCounter fps = new FpsCounter();

        public Level(IslandGame game, int w, int h)
        {
            this.w = w;
            this.h = h;
            this.game = game;
            tilemap = new TileEngine.TileMap(w, h, this);
            lightmap = new LightMap(w, h);
            entities = new List<Entity>();
            particles = new List<Particle>();
            mobMan = new MobManager(this);
            // The tree bounds cover the whole map in pixels: tiles times scale times tile size on
            // each axis.
            quadTree = new Entities.QuadTree.QuadTree(new Rectangle(0, 0, w * (int)Settings.scale * TileEngine.Tile.tS, h * (int)Settings.scale * TileEngine.Tile.tS));
        }

        /// <summary>
        /// Init runs before the entity joins the list, so it is set up before its first Update.
        /// </summary>
        public void Add(Entity e)
        {
            e.Init(this);
            entities.Add(e);
        }

        public void Add(Particle p)
        {
            p.Init();
            particles.Add(p);
        }

        public void Remove(Entity e)
        {
            entities.Remove(e);
        }

        //TILE THINGS

        public int FloodCount(int x, int y, int tile, int max)
        {
            return tilemap.FloodCount(x, y, tile, max);
        }

        public int GetTileCountInRegion(int x, int y, int w, int h, int tile)
        {
            return tilemap.GetTileCountInRegion(x, y, w, h, tile);
        }

        public void ChangeLevel(int toChange)
        {
            game.ChangeLevel(toChange);
        }


        //UPDATING DRAWING
        public virtual void Init()
        {
            mapgen = new MapGen(w, h);
        }

        public virtual void Update(float seconds)
        {
            // The tree is refilled before any entity moves; both collision queries and Draw read
            // the tree built here.
            quadTree.Clear();
            quadTree.InsertList(entities);
            // Light is reset to the global level first, so any AddLight calls made later in this
            // Update build on that base instead of on last frame's totals.
            lightmap.Update(seconds, GetGlobalLight());
            tilemap.Update(seconds);

            // Entities flagged toRemove leave here, and i-- keeps the index on the element that
            // shifts down. Entities added during the loop are updated this frame because Count is
            // re-read.
            for (int i = 0; i < entities.Count; i++)
            {
                Entity e = entities[i];
                if (e.toRemove)
                {
                    entities.RemoveAt(i--);
                }
                else
                {
                    e.Update(seconds);
                    e.CheckCollisions(quadTree.Retrieve(e.Bounds()));
                }
            }

            for (int i = 0; i < particles.Count; i++)
            {
                Particle p = particles[i];
                if (!p.active)
                {
                    particles.RemoveAt(i--);
                }
                else p.Update(seconds);
            }

            mobMan.Update(seconds);

            DebugMode.i.AddLine("Debug");
            DebugMode.i.AddLine("FPS :" + fps.fps);

            fps.Update(seconds);
        }

        public virtual void Draw(SpriteBatch b)
        {
            tilemap.Draw(b);
            lightmap.Draw(b);

            foreach (Particle p in particles)
            {
                p.Draw(b);
            }

            List<Entity> ents = quadTree.Retrieve(Camera.ScreenRegion());
            foreach (Entity e in ents)
            {
                e.Draw(b);
            }
            fps.TickDrawCount();
        }

        //HELPER FUNCTIONS
        public TileEngine.Tile GetTile(int x, int y)
        {
            return tilemap.GetTile(x, y);
        }

        public float GetTileLight(int x, int y)
        {
            // The light map has two cells per tile on each axis, so this samples the top-left
            // sub-cell. The value is 1 minus the stored light, so a fully lit cell gives 0.
            return lightmap.GetLight(x * 2, y * 2);
        }

        public bool RegionContainsTile(int x, int y, int w, int h, int tile)
        {
            for (int xx = x; xx < x + w; xx++)
            {
                for (int yy = y; yy < y + h; yy++)
                {
                    if (GetTile(xx, yy).type == tile)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the candidate tile at (x, y) and asks each entity overlapping the tile's bounds
        /// whether it would be blocked; one blocking entity makes the result false.
        /// </summary>
        public bool TileClearToPlace(int x, int y,int tile)
        {
            bool check = true;
            List<Entity> mayHit = quadTree.Retrieve(TileEngine.Tile.TileBounds(x,y));
            for (int i = 0; i < mayHit.Count; i++)
            {
                if (mayHit[i].BlockedByTile(TileEngine.Tile.GetTile(tile, x, y)))
                {
                    check = false;
                }
            }
            return check;
        }

        public TileEngine.Tile GetTile(Vector2 p)
        {
            int tx = tilemap.tileX(p.X);
            int ty = tilemap.tileY(p.Y);
            return GetTile(tx, ty);
        }

        public void SetTile(int x, int y, int tileID)
        {
            // Ten particles burst from the tile centre; each velocity component is (r.Next(20) -
            // 10) / 10, which ranges from -1.0 to 0.9 in steps of 0.1.
            for (int i = 0; i < 10; i++) Add(new Particle(GetTileCenter(x, y), new Vector2(((float)r.Next(20) - 10) / 10, ((float)r.Next(20) - 10) / 10), 8 + r.Next(2), 16 + r.Next(12)));

            tilemap.SetTile(x, y, tileID);
        }

        public int TileX(float x)
        {
            return (int)(x / (TileEngine.Tile.tS * Settings.scale));
        }
        public int TileY(float y)
        {
            return (int)(y / (TileEngine.Tile.tS * Settings.scale));
        }

        public void SetMenu(Menu m)
        {
            game.SetMenu(m);
        }

        public bool ActiveMenu()
        {
            return game.activeMenu != null;
        }

        public void CloseMenus()
        {
            game.CloseMenu();
        }

        /// <summary>
        /// If tS times scale were 32, tile (2, 3) has its centre at (80, 112).
        /// </summary>
        public Vector2 GetTileCenter(int x, int y)
        {
            int xp = (int)Settings.scale * TileEngine.Tile.tS;
            return new Vector2(x * xp + xp/2, y*xp + xp/2);
        }

        /// <summary>
        /// Subclasses override this; the base value resets visible light cells to 0 each frame.
        /// </summary>
        public virtual float GetGlobalLight()
        {
            return 0f;
        }

        /// <summary>
        /// Draws a w by h panel of scaled 8-pixel pieces from sprites8 at 75% alpha. Index 21 is
        /// the middle piece, with -10/+10 for the top/bottom row and -1/+1 for the left/right
        /// column, so corners use 10, 12, 30 and 32. With h of 1 both row adjustments apply and
        /// cancel, leaving 21.
        /// </summary>
        public void DrawFrame(SpriteBatch b, Vector2 p, int w, int h, float d)
        {
            int frame = 21;
            Vector2 pos = p;
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    frame = 21
                        + (y == 0 ? -10 : 0)
                        + (y == h - 1 ? 10 : 0)
                        + (x == 0 ? -1 : 0)
                        + (x == w - 1 ? 1 : 0);
                    pos = new Vector2(p.X + x * 8 * Settings.scale, p.Y + y * 8 * Settings.scale);
                    b.Draw(Art.i.sprites8[frame], pos,null, Color.White*.75f, 0f, Vector2.Zero, Settings.scale, SpriteEffects.None, d);
                }
            }
        }

        /// <summary>
        /// Samples up to attempts random cells and returns the first whose merged tile type
        /// matches; if none does, or attempts is 0 or less, it returns Point.Zero.
        /// </summary>
        public Point FindRandomTile(int tile, int attempts)
        {
            Point result = Point.Zero;
            for (int i = 0; i < attempts; i++)
            {
                int x = r.Next(w);
                int y = r.Next(h);
                if (GetTile(x,y).type == tile)
                {
                    return new Point(x, y);
                }
            }
            return result;
        }

        /// <summary>
        /// Manhattan distance: (1,2) to (4,0) gives 3 + 2 = 5.
        /// </summary>
        public int PointDistance(Point a, Point b)
        {
            int xd = Math.Abs(a.X - b.X);
            int yd = Math.Abs(a.Y - b.Y);

            return xd + yd;
        }

        public MapSaveData Save()
        {
            MapSaveData data = tilemap.Save();
            data.entities = SaveEntities();
            return data;
        }

        /// <summary>
        /// Loaded creatures are appended to the current list and attached with SetLevel rather than
        /// Add, so their Init is not called here.
        /// </summary>
        public void Load(MapSaveData data)
        {
            tilemap.Load(data);
            List<EntitySaveData> ents = data.entities;
            for (int i = 0; i < ents.Count; i++)
            {
                Creature e = Creature.Load(ents[i]);
                entities.Add(e);
                e.SetLevel(this);
            }
        }

        /// <summary>
        /// Only Creature entities are written, each with position, sprite index as type, and life.
        /// </summary>
        private List<EntitySaveData> SaveEntities()
        {
            List<EntitySaveData> ents = new List<EntitySaveData>();
            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i] is Creature)
                {
                    Creature c = (Creature)entities[i];
                    EntitySaveData d = new EntitySaveData()
                    {
                        pos = c.pos,
                        type = c.info.spriteIndex,
                        life = c.life,
                    };
                    ents.Add(d);
                }
            }
            return ents;
        }
    }
}
