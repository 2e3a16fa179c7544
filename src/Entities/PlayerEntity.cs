/*
 * Runs the player-controlled mob. Each Update refreshes `holding` from the hotbar selection, reads
 * input, ticks the fishing, weapon and action helpers, plays step sounds, runs the base mob
 * update, counts down to respawn while dead, lights a torch and moves the camera. Items live in
 * two inventories, a 30-slot bag and the hotbar's own 8-slot inventory, and pickups, ammo use and
 * death each handle both. Dying throws every item out and deactivates the player. After
 * `respawnTime` seconds Spawn places the player on a sand tile near water in the overworld and
 * resets their stats. Attacks fire a projectile toward the cursor for HoldItems and hit the cursor
 * tile when it is within reach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame;
using SurvivalGame.Items;
using SurvivalGame.TileEngine;
using SurvivalGame.GUI;
using SurvivalGame.Crafting;
using SurvivalGame.Sounds;
using SurvivalGame.Menus;
using ForsakenIsleAlpha;
using ForsakenIsleAlpha.Items;
using ForsakenIsleAlpha.PlayerHelpers;
using SurvivalGame.Entities.PlayerFolder;
using SurvivalGame.Entities.Particles;
using SurvivalGame.Entities.Projectiles;
using SurvivalGame.SaveLoad;

namespace SurvivalGame.Entities
{
    public class PlayerEntity : Mob
    {
        public Player player;
        /// <summary>
        /// Reach in tiles, measured as Manhattan distance by TileInRange: from tile (10,10) the
        /// player reaches (12,11) at distance 3 but not (12,12) at distance 4.
        /// </summary>
        private int tileRange = 3;
		public Inventory items;
		public GearManager gear; //armour and accessories
		public HotbarGUI hotbar; //hotbar for items
        public WeaponManager weaponMan;
        public ActionManager actionMan;
        public PickupNotifier pickupNotifier;
        public FishingHandler fishHand;

        private Animation fishing;

		/// <summary>
		/// Set from the hotbar at the start of every Update and null when the selected slot is
		/// empty, so every method that reads it must handle null.
		/// </summary>
		public Item holding;
        public float respawnTime = 2f;
        /// <summary>
        /// Counts up only while the player is inactive and is reset to zero by Spawn.
        /// </summary>
        public float respawnTimer = 0f;

        public float stepSoundTime = 0.33f;
        public float stepTimer;

        public PlayerEntity(Vector2 p, Player player)
            : base(p)
        {
            stepTimer = stepSoundTime; //triggers instantly the first time
            this.player = player;
            speed = 150;
            atkSpeed = 0.25f; //4 per second
            maxLife = 100;
			currentAnim = new Animation(Animation.PLAYERRUN, true);
			idle = new Animation(Animation.PLAYERIDLE, true);
			run = new Animation(Animation.PLAYERRUN, true);
            fishing = new Animation(Animation.PLAYERFISH, true);
			w = h = 14;

            weaponMan = new WeaponManager(this);
            actionMan = new ActionManager(this);
            pickupNotifier = new PickupNotifier(this);
            fishHand = new FishingHandler(this);

			// The hotbar wraps a separate Inventory, so the bag and the hotbar must be checked
			// separately for pickups, ammo and drops.
			items = new Inventory(30);
			hotbar = new HotbarGUI(350, 15, 9, new Inventory(8));
			gear = new GearManager();
        }
		public override void Init()
        {
            base.Init();
        }
		public override void Update(float seconds)
        {
            // Read before HandleInput so that dropping, using and attacking this frame all act on
            // the item currently selected.
            holding = hotbar.GetSelectedItem();
            HandleInput(seconds);
			hotbar.Update(seconds);
			gear.Update(seconds);
            pickupNotifier.Update(seconds);
            fishHand.Update(seconds);
            weaponMan.Update(seconds);
            actionMan.Update(seconds);

            if (vel != Vector2.Zero)
            {
                // Step sounds only advance while moving. The timer resets to zero rather than
                // subtracting, so at about 0.0167 s per frame a step plays roughly every 20
                // frames.
                stepTimer += seconds;
                if (stepTimer >= stepSoundTime)
                {
                    stepTimer = 0f;
                    GetTileOn().walksound.Play(0.65f);
                }
            }

			base.Update(seconds);
            if (!active) 
            {
                // While dead the timer accumulates. After 2 seconds Spawn reactivates the player,
                // which stops this block from running again.
                respawnTimer += seconds;
                if (respawnTimer >= respawnTime)
                {
                    Spawn();
                }
            }

            // Re-applied every frame because the light follows `pos`, with radius 8, only while a
            // torch is the selected item.
            if (HoldingTorch()) l.lightmap.SetLightRadius(pos, 8);

            Camera.TweenTo(pos);
		}
		public override void HandleAnimation(float seconds) 	
		{
            // Fishing overrides the normal idle/run choice for the whole time `isFishing` is set.
            if (IsFishing()) SetAnim(fishing);
            else base.HandleAnimation(seconds);
        }
        public void TryFish(int tileX, int tileY, int liquid)
		{
            if (!fishHand.CanFishIn(liquid)) return;
            // Counts the connected tiles of this liquid, capped at 250, so the fishing handler
            // learns how large the body of water is. Calling this again on fishable liquid goes
            // back through Toggle.
            int dist = l.FloodCount(tileX, tileY, liquid, 250);
		    
            fishHand.Toggle(tileX, tileY, liquid, dist);
        }
        public bool IsFishing()
        {
            return fishHand.isFishing;
        }
        public override void Draw(SpriteBatch b)
		{
            hotbar.Draw(b);
            actionMan.Draw(b);
            fishHand.Draw(b);
			// The hotbar, placement preview and fishing visuals draw even while dead. The weapon,
			// hat and body draw only while active.
			if (active) { weaponMan.Draw(b); DrawGear(b); base.Draw(b); }
		}

		public override bool Xflip() 
		{
			// The sprite faces the cursor: it flips when the cursor's camera-space x lies left of
			// the player. It never flips while the level reports the game as inactive.
			if (!player.level.GameActive()) return false;
			return (Camera.MouseToCamX()) < pos.X;
		}
        public void Spawn()
        {
            respawnTimer = 0f;
            active = true;
            // Respawn always returns the player to the overworld before a spawn tile is chosen and
            // the camera snaps there.
            player.ChangeLevel(IslandGame.OVERWORLD);

            Point p = FindSpawn();
			MoveToTileCenter(p.X, p.Y); 
            Camera.MoveTo(pos);
			ResetStats();
        }
		private void ResetStats()
		{
			life = GetMaxLife();
			player.stats.ResetAll();
		}

        public Point FindSpawn()
        {
            // Tries up to 100 random tiles for a legitimate spawn. If none is found, it falls back
            // to the level's random search for any sand tile with the same attempt count.
            int attempts = 100;
            for (int i = 0; i < attempts; i ++)
            {
                int tx = r.Next(l.w);
                int ty = r.Next(l.h);
                if (IsLegitSpawn(tx, ty))
                {
                    return new Point(tx, ty);
                }
            }
            return l.FindRandomTile(Tile.SAND, attempts); //cannot find random legit spawn, brute force for sand tile
        }
        public override bool IsLegitSpawn(int x, int y)
        {
            // A spawn is legitimate on sand with water somewhere in the 30×30 square centred on
            // it. For (40,40) the square checked starts at (25,25).
            int ra = 15;
            if (l.GetTile(x, y).type == Tile.SAND)
            {
                if (l.RegionContainsTile(x - ra, y - ra, ra * 2, ra * 2, Tile.WATER))
                    return true;
            }
            return false;
        }

		public override void OnHit(int damage, Entity e)
		{
            Camera.Shake(0.25f);
			base.OnHit(damage, e);
		}		

		///// input handling methods 
		private void HandleInput(float seconds)
		{
            // Dead players ignore all input. Each pressed key adds its own full-speed component,
            // so two adjacent keys move diagonally faster than one key, and opposite keys cancel
            // out.
            if (!active) return;
            if (Input.w.down)
                DoMove(new Vector2(0, -GetSpeed()));
            if (Input.a.down)
                DoMove(new Vector2(-GetSpeed(), 0));
            if (Input.s.down)
                DoMove(new Vector2(0, GetSpeed()));
            if (Input.d.down)
                DoMove(new Vector2(GetSpeed(), 0));
            if (Input.inventory.clicked)
            {
                OpenCraftMenu(null, 0);
            }
			if (Input.q.clicked) DropHoldingItem();
			if (Input.RMBclicked()) UseItem();
			// Releasing the left button resets the attack timer, so attack progress never carries
			// over between presses.
			if (Input.LMBdown()) TryAttack(seconds);
			else this.atkTimer = 0;
        }

        public override float GetSpeed()
        {
            // The gear's movement stat acts as a percentage bonus. A stat of 20 gives (100+20)/100
            // = 1.2 times the base speed, and a stat of 0 leaves it unchanged.
            float p = 100 + gear.GetMoveSpeed();
            p /= 100f;
            return base.GetSpeed() * p;
        }

		private void DoMove(Vector2 dir)
		{
			vel += dir;
            // Any movement key ends fishing.
            fishHand.EndFish();
		}
		private void DropHoldingItem()
		{
		    if (holding == null)return;

			// A new Item with the held item's resource and value is thrown from the player's
			// position, and the selected hotbar slot is cleared.
			Item iCopy = Item.GetItem(holding.GetRes(), holding.GetValue());
			hotbar.RemoveSelected();
            l.Add(new ItemEntity(iCopy, pos).Throw());
		}
        public void ChangeLevel(int floor)
        {
            player.ChangeLevel(floor);
        }

		public override void Die() 
        {
            // The guard stops a second death while already dead from scattering more particles or
            // dropping items again. The bursts are 4 and 15 particles, spawned 10 pixels above
            // `pos`.
            if (!active) return;
            for (int i = 0; i < 4; i ++)
                l.Add(new PhysicsParticle(pos + new Vector2(0, -10), 42 + r.Next(2), 30, 90, 270));
            for (int i = 0; i < 15; i ++)
                l.Add(new PhysicsParticle(pos + new Vector2(0, -10), 40 + r.Next(2), 30, 90, 270));
            active = false;
            vel = Vector2.Zero;
            DropAllItems();
        }
        public bool HoldingTorch()
        {
            if (holding == null) return false;
            if (holding.GetRes() == Resource.torch)
                return true;
            return false;
        }
		private void DropAllItems()
		{
			// Both inventories are collected into one list before being emptied, and a fresh copy
			// of each item is then thrown at the player's position.
			List<Item> drops = items.GetAll(); //all player items
			drops.AddRange(hotbar.items.GetAll());
			
			items.RemoveAll (); //remove them from the player
			hotbar.items.RemoveAll();
			
			foreach(Item i in drops)
			{
				Item copy = Item.GetItem(i.GetRes(), i.GetValue());
				l.Add(new ItemEntity(copy, pos).Throw());
			}
	
			drops.Clear();
		} 

        public void OpenCraftMenu(List<Recipe> table, int tableSprite)
        {
            // The inventory key toggles this menu: if any menu is open it is closed instead. From
            // the key, no crafting table is passed (`null`, sprite 0).
            if (l.ActiveMenu())
            {
                l.CloseMenus();
                return;
            }
            l.SetMenu(new InventoryMenu(this, items, hotbar, table, tableSprite));
        }
        public void OpenContainerMenu(Inventory chest)
        {
            l.SetMenu(new ChestMenu(this, items, chest, hotbar));
        }
        
		public override void Touch(Entity e) 
		{
			if (e is ItemEntity)
			{
				((ItemEntity)e).TouchedByPlayer(this);
			}
			base.Touch(e);
		}
		public void TakeItem(Item i)
		{
			items.AddItem(i);
		}
		public bool TryTakeItem(Item i)
		{
            // Pickup order: first the bag if it already holds at least one of this resource (added
            // without a CanAdd check), then the hotbar if there is room, then the bag if there is
            // room. The notifier fires only on success, and false means neither inventory accepted
            // the item.
            if (items.Contains(i.GetRes(), 1))
            {
                items.AddItem(i);
                pickupNotifier.Add(i.GetRes());
                return true;
            }
			if (hotbar.CanAdd(i)) 
			{
				hotbar.AddItem(i);
                pickupNotifier.Add(i.GetRes());
				return true;
			}
			if (items.CanAdd(i))
			{
				items.AddItem(i);
                pickupNotifier.Add(i.GetRes());
				return true;
			}
			return false;
		}
		public void UseItem()
		{
            // Placeable items require the cursor tile to be in reach and clear for the tile they
            // place. Any other item, or an empty hand, interacts with the cursor tile at any
            // distance.
            if (holding != null)
                if (holding.IsPlaceable() & !CursorTileInRange()) return;
            
            int a = player.CursorXTile();
            int b = player.CursorYTile();
            //interaction
            if (holding != null)
            if (holding.IsPlaceable() & CursorTileInRange())
            {
                if (!l.TileClearToPlace(a, b, holding.PlacesTile()))
                    return; //cannot place
            }

			l.GetTile(a, b).InteractOn(holding, this, l);
			if (holding != null)
				if (holding.depleted) hotbar.RemoveSelected();
		}
		//attacking methods
        public float GetAttackPercent()
        {
            // Attack charge as a percentage of the attack interval: an `atkTimer` of 0.125 against
            // 0.25 s gives 50.
            return (atkTimer/GetAtkSpeed()) * 100f;
        }
		public override void DoAttack()
		{            

            //first is the sword projectile
            if (holding != null)
                if (holding is HoldItem)
                    l.Add(new Projectile(this, pos, GetCursorPlayerDir(), GetProjectile()).SetDamage(GetDamage()).SetKnockback(GetKnockback()));
            AttackTile();
            base.DoAttack();
		}
        private int GetKnockback()
        {
            if (holding != null)
                if (holding is WeaponItem)
                    return ((WeaponItem)holding).GetKnockback();
            // An empty hand or a non-weapon item uses a knockback of 4.
            return 4;
        }
        public ProjectileType GetProjectile()
        {
            if (holding == null) return Projectile.melee;
            if (holding is WeaponItem)
            {
                WeaponItem i = (WeaponItem)holding;
                // Every ranged shot uses up one unit of the weapon's ammo resource, and a null
                // requirement costs nothing. Without ammo the weapon falls back to a melee
                // projectile.
                if (TryRemoveResource(i.ammoReq))
                {
                    return i.GetProjectileType();
                }
            }
            return Projectile.melee; //not ranged
        }
        private bool TryRemoveResource(Resource res)
        {
            if (res == null) return true; //if no resoruce required
            // Ammo is taken from the hotbar first and from the bag only if the hotbar has none.
            if (hotbar.items.Contains(res, 1)) //check hotbar
            {
                hotbar.items.Remove(res, 1);
                return true;
            }
            if (items.Contains(res, 1)) //check inventory
            {
                items.Remove(res, 1);
                return true;
            }
            return false;
        }
		public void AttackTile()
		{
            int x = player.CursorXTile();
            int y = player.CursorYTile();
            if (CursorTileInRange())
                l.GetTile(x, y).AttackOn(holding, this, l);
            // Only depleted hotbar items are cleared after a tile attack.
            hotbar.items.RemoveDepleted();
		}
        private bool CursorTileInRange()
        {
            int x = player.CursorXTile();
            int y = player.CursorYTile();

            return TileInRange(x, y);
        }
        public bool TileInRange(int x, int y)
        {
            int dx = this.TileX() - x;
            int dy = this.TileY() - y;
            // Manhattan distance: a tile 2 across and 1 down is at distance 3, which is within the
            // default reach.
            int dist = Math.Abs(dx) + Math.Abs(dy);
            return dist <= tileRange;
        }
		public override int GetDamage()
		{
            // Only HoldItems supply their own damage, computed against this player. Anything else
            // uses the mob's base damage.
            if (holding == null) return base.GetDamage();
			if (holding is HoldItem)
			{
                return ((HoldItem)holding).GetDamage(this);
			}
            return base.GetDamage();
		}

        public override int GetDefence()
        {
            // Armour defence is added on top of the mob's base defence.
            return base.GetDefence() + gear.TotalDefence();
        }
        private void DrawGear(SpriteBatch b)
        {
            int sprite = gear.GetHatSprite();
            // -1 means no hat is worn. The hat draws at a depth just above the body so it appears
            // on top.
            if (sprite == -1) return;
            b.Draw(Art.i.weapons[sprite], PosToCam(pos + GetHatPos()), null, Col(), MathHelper.ToRadians(rot), Origin(), scale, effect(), depth + .0001f);
        }
        private Vector2 GetCursorPlayerDir()
        {
            // Unit vector from the player's screen position toward the mouse, used as the
            // projectile direction.
            Vector2 dir = Input.MousePos() - PosToCam(pos);
            dir.Normalize();
            return dir;
        }

        public override float GetAtkSpeed()
        {
            // Any held item sets the attack interval, and an empty hand uses the mob's base value.
            if (holding != null) return holding.GetAtackSpeed();
            return base.GetAtkSpeed();
        }
        public int GetFishingSkill()
        {
            return gear.GetFishing();
        }

        private Vector2 GetHatPos()
        {
            return new Vector2(0, HatFrameZ());
        }
        /// <summary>
        /// Vertical hat offset for each animation frame, multiplied by scale: frame 2 at scale 3
        /// gives -21 pixels. Idle and run animations must stay within these four frame indices.
        /// Fishing uses a fixed -4 times scale.
        /// </summary>
        private int[] FrameHatPos = new int[]{-6, -5, -7, -7};
        private int HatFrameZ()
        {
            if (currentAnim == null) return 0;
            if (currentAnim == fishing) return -4 * (int)scale;
            return FrameHatPos[currentAnim.GetIndex()] * (int)scale;
        }

        public void Load(PlayerSaveData data)
        {
            pos = pos;
        }
    }
}
