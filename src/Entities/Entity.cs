/*
 * Base class for world objects. It keeps a position, a velocity built fresh each frame from
 * acceleration, an optional animation, and collision with both the owning Level's tiles and other
 * entities. Update advances the animation, moves by (vel + acc) * seconds, clears vel, and
 * recomputes draw depth from screen Y. Movement is tried one axis at a time against the 3x3 tiles
 * around the entity, using MoveBounds, a box over the lower half. Contact with other entities uses
 * Bounds, which covers the full sprite. The level must be set through Init(Level) or SetLevel
 * before Update, tile queries or FindClearTile run.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SurvivalGame.TileEngine;
using SurvivalGame.world;

namespace SurvivalGame.Entities
{
    [Serializable]
    public class Entity
    {
        public static Random r = new Random();
        public static bool DEBUGSHOWBOUNDS = false;

        /// <summary>
        /// Static counter: each Entity(Vector2) constructor takes the next value as its id. The
        /// parameterless constructor leaves id at 0.
        /// </summary>
        public static int ID;
        public int id;

        public float speed;

        public Vector2 pos;
        protected Vector2 vel;
        protected Vector2 acc;

        protected Texture2D tex;
        protected float rot;

        protected Animation currentAnim;

        public virtual float GetSpeed()
        {
            return speed;
        }

        protected float scale = Settings.scale;
        protected int w, h;

        public float depth = 1f;

        public bool xflip = false;
        public bool collides = true;

        public bool active = true;
        public bool toRemove = false;

        public float z = 0;

        public Level l;

        public Entity() { }
        public Entity(Vector2 p)
        {
            this.id = ID++;
            this.pos = p;
        }

        public void Init(Level l)
        {
            this.l = l;
            Init();
        }
        public void SetLevel(Level l)
        {
            this.l = l;
        }
        public virtual void Init() { }

        public void SetAnim(Animation anim)
        {
            this.currentAnim = anim;
        }

        public virtual void Update(float seconds)
        {
            if (currentAnim != null)
            {
                currentAnim.Update(seconds);
                tex = currentAnim.GetTex();
            }

            // vel holds extra velocity for this frame only and is cleared after the move. acc
            // stays until SetAcceleration changes it, so it acts as a steady velocity in pixels
            // per second.
            vel += acc;
            AttemptMove(vel * seconds);
            vel = Vector2.Zero;
            // Screen Y of 0 gives depth 0.15, and the bottom edge of the screen gives 0.65, so
            // entities lower on screen get a larger depth.
            depth = PosToCam(pos).Y / Settings.ScreenHeight / 2f + 0.15f;
        }
        public void SetAcceleration(Vector2 amount)
        {
            this.acc = amount;
        }

        public virtual void Draw(SpriteBatch b)
        {
            if (tex != null)
                b.Draw(tex, PosToCam(pos) - new Vector2(0, z), null, Col(), MathHelper.ToRadians(rot), Origin(), scale, effect(), depth);

            if (DEBUGSHOWBOUNDS)
            {
                b.Draw(Art.i.sqaure, Camera.RectToCam(Bounds()), null, Color.Green * 0.5f, 0f, Vector2.Zero, SpriteEffects.None, 1f);
                b.Draw(Art.i.sqaure, Camera.RectToCam(MoveBounds()), null, Color.Red * 0.5f, 0f, Vector2.Zero, SpriteEffects.None, 1f);
            }
        }
        public virtual Color Col()
        {
            return Color.White;
        }

        public virtual bool Xflip()
        {
            return false;
        }
        public virtual SpriteEffects effect()
        {
            return Xflip() ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
        }

        public Rectangle Bounds()
        {
            // scale is truncated to an int here, so a scale of 2.5 sizes the bounds as if it were
            // 2.
            int w = this.w * (int)scale;
            int h = this.h * (int)scale;
            return new Rectangle((int)pos.X - w / 2, (int)pos.Y - h / 2, w, h);
        }
        public Rectangle MoveBounds()
        {
            int w = this.w * (int)scale;
            int h = this.h * (int)scale;
            // With w = h = 16 and scale 3, Bounds is 48x48 centred on pos. MoveBounds starts at
            // pos.X - 16, is 32 wide, and runs from pos.Y down 24 pixels. So it is narrowed by 8
            // unscaled pixels on each side and covers the lower half.
            return new Rectangle(((int)pos.X - w / 2) + this.w / 2, (int)pos.Y, (w - (this.w / 2 * 2)), h / 2);
        }
        public Vector2 Origin()
        {
            if (tex != null)
                return new Vector2(tex.Width / 2, tex.Height / 2);
            else return Vector2.Zero;
        }
        public float GetTileLight()
        {
            return l.GetTileLight(TileX(), TileY());
        }
        public void MoveBy(Vector2 p)
        {
            this.pos += p;
        }
        public Vector2 PosToCam(Vector2 p)
        {
            return p - Camera.p;
        }
        public void AttemptMove(Vector2 amount)
        {
            // Moving X and Y separately lets the entity slide along a wall: a blocked X step is
            // undone while the Y step can still happen.
            AttemptMove2(new Vector2(amount.X, 0));
            AttemptMove2(new Vector2(0, amount.Y));
        }
        public void AttemptMove2(Vector2 amount)
        {
            // Moves first, then tests the 3x3 tiles around the new tile. On the first blocking
            // overlap it calls CollideWithTile and restores the old position, so the whole step on
            // that axis is lost rather than stopped at the wall.
            Vector2 b4 = pos;
            MoveBy(amount);
            for (int x = -1; x < 2; x++)
            {
                for (int y = -1; y < 2; y++)
                {
                    Tile t = l.GetTile(TileX() - x, TileY() - y);
                    if (Tile.TileBounds(t.x, t.y).Intersects(MoveBounds()) && BlockedByTile(t))
                    {
                        CollideWithTile(t);
                        pos = b4;
                        return;
                    }
                }
            }
        }
        public virtual bool BlockedByTile(Tile t)
        {
            return !t.info.passable;
        }
        public virtual void CollideWithTile(Tile t) { }
        
        public int TileX()
        {
            return l.TileX(pos.X);
        }
        public int TileY()
        {
            return l.TileY(pos.Y);
        }
        public Tile GetTileOn()
        {
            return l.GetTile(TileX(), TileY());
        }
        public bool Collides(Entity e)
        {
            // Only this entity's own active and collides flags are checked, not those of e.
            if (!active || e == this)
                return false;
            return this.Bounds().Intersects(e.Bounds()) && collides;
        }
        /// <summary>
        /// Calls Touch on this entity for each overlapping entity in the list. TouchedBy is not
        /// called here.
        /// </summary>
        public void CheckCollisions(List<Entity> el)
        {
            for (int i = 0; i < el.Count; i++)
            {
                if (Collides(el[i]))
                    Touch(el[i]);
            }
        }
        /// <summary>
        /// Only sets flags. The entity stays in any list until the code holding that list acts on
        /// toRemove.
        /// </summary>
        public void Remove()
        {
            active = false;
            toRemove = true;
        }
        public virtual void Touch(Entity e)
        {            
        }
        public virtual void TouchedBy(Entity e)
        {
        }
        public void MoveToTileCenter(int x, int y)
        {
            // If Tile.tS is 8 and scale is 3, s is 24, so tile (2, 1) centres at (60, 36).
            int s = (int)Settings.scale * Tile.tS;
            pos = new Vector2(x * s + s / 2, y * s + s / 2);
        }

        public virtual bool CanPassTile(int tile)
        {
            if (tile == Tile.MOUNTAIN)
                return false;
            return true;
        }
        /// <summary>
        /// Tries up to 50 random tiles, never on the outer ring, because the range is 1 to w-2 and
        /// 1 to h-2. If none can be passed, it removes this entity and still returns the last tile
        /// tried, so callers should check active.
        /// </summary>
        public Point FindClearTile()
        {
            int i = 0;
            int tx = 0;
            int ty = 0;
            while (i < 50)
            {
                tx = r.Next(l.w - 2) + 1;
                ty = r.Next(l.h - 2) + 1;
                Tile t = l.GetTile(tx, ty);
                if (t.CanPass(this) && CanPassTile(t.type))
                {
                    return new Point(tx, ty);
                }
                i++;
            }
            this.Remove();
            return new Point(tx, ty);
        }
        public virtual bool IsLegitSpawn(int x, int y)
        {
            return true;
        }
        public virtual void Die()
        {
        }
        /// <summary>
        /// Measured from straight up (0, -1), turning clockwise on screen: (0, -1) gives 0 and (1,
        /// 0) gives pi/2.
        /// </summary>
        public static float VectorToAngle(Vector2 angle)
        {
            return (float)Math.Atan2(angle.X, -angle.Y);
        }
        public static Vector2 AngleToVector(float angle)
        {
            // An angle of 0 gives (0, 1), straight down, and pi/2 gives (-1, 0).
            return new Vector2((float)-Math.Sin(angle), (float)Math.Cos(angle));
        }
    }
}
