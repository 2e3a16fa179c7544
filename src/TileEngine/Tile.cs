/*
 * Base type of every map tile: it holds grid position, type id, layer, hit points and optional
 * drop rules, and its factory GetTile maps each id constant to a configured subclass. Subclasses
 * override Update, Draw, CanPass, ConnectsTo and InteractOn. The base supplies quarter-sprite
 * drawing with row-based depth, neighbour-based sprite offsets, and the damage path. On that path,
 * AttackOn checks CanHit, Hit plays a sound, spawns particles and lowers health, and OnDie clears
 * the cell, spawns loot and swaps in the death tile.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using SurvivalGame.Items;
using SurvivalGame.Sounds;
using SurvivalGame.Entities;
using SurvivalGame.world;

namespace SurvivalGame.TileEngine
{
    public class Tile
    {
        /// <summary>
        /// Tile size in unscaled pixels; drawing splits it into four 8-pixel quarters and
        /// multiplies by the integer Settings.scale for screen pixels.
        /// </summary>
        public static int tS = 16;
        public int x, y;
        public int type;
        public int layer;

        /// <summary>
        /// Shared by every tile and subclass, e.g. for the hit particles here and TorchTile's
        /// particle and flicker rolls.
        /// </summary>
        protected static Random r = new Random();

        //tile ids
        public static int GRASS = 1, DIRT = 2, STICK = 3, AIR = 4, TREE = 5, WATER = 6, SAND = 7, FLINT = 8,
            CAMPFIRE = 9, FARMLAND = 10, WHEAT = 11, ROCK = 12, STONE = 13, CONCH = 14, WOODFENCE = 15,
            BERRYBUSH = 16, TESTPLANT = 17, WOODWALL = 18, HOLE = 19, SMALLCRATE =20, GRAVEL = 21,
            MOUNTAIN = 22, OCEAN = 23, FIBER = 24, LONGGRASS = 25, WHEATSAP = 26, TREESAP = 27, ANVIL = 28,
            FURNACE = 29, WORKBENCH = 30, IRONVEIN = 31, COALVEIN = 32, PORTALDOWN = 33, PORTALUP = 34, FIREPIT = 35,
            TORCH = 36, CRATE = 37, BERRYSAP = 38, CARROT = 39, WOODFLOOR = 40, PINEAPPLESAP = 41, PINEAPPLEGROWN = 42,
            LEAFDIRT = 43, CHEST = 44, OVEN = 45, MILL =46, SPINNINGWHEEL = 47, LATHE = 48, MUSHROOMRED = 49, ROOT = 50,
            SANDGRASS = 51, CLAY = 52, BRICKWALL = 53, MASONBLOCK = 54, DIRTWALL = 55, SKULL = 56, CARROTSAP = 57,
            COPPERORE = 58, GEMCUTTER = 59, SAPPHIRE = 60, ALCHEMYTABLE = 61, KITCHEN = 62, COOKINGCAULDRON = 63,
            GLOWBULB = 64, STICKCHEST = 65, BARKCHEST = 66, SUGARCANE = 67, SACK = 68, TOMATOSAP = 69, TOMATO = 70,
            TANNINGRACK = 71, FLOWER = 72, SEAWEED = 73, STONEWALL = 74, STONEFLOOR = 75, STICKFENCE = 76, BOOKCASE = 77,
            HEDGE = 78;

        /// <summary>
        /// Size in tiles; every subclass shown sets both to 1.
        /// </summary>
        public int w = 1, h = 1;

        /// <summary>
        /// Every tile starts with infoFloor until SetInfo replaces it; the factory uses infoWall
        /// for blocking tiles and infoShallowWater for water.
        /// </summary>
        public TileInfo info = infoFloor;
        public static TileInfo infoFloor = new TileInfo(true, 1);
        public static TileInfo infoWall = new TileInfo(false, 1);
        public static TileInfo infoShallowWater = new TileInfo(true, 0.5f);

        //damage
        public int health;
        public bool updates;

        /// <summary>
        /// When true, the base InteractOn does not forward the held item to Item.InteractOn;
        /// container and portal tiles set it.
        /// </summary>
        public bool useable = false;

        //drops
        TileDrop drop;
        /// <summary>
        /// A single resource drop used only while drop is null: CanHit then accepts any hit, and
        /// AddLoot spawns one item of it.
        /// </summary>
        Resource self;

        protected float depth = 0f;

        public Sound walksound = Sound.footgrass;

        public Tile(int x, int y, int type, int hp, bool update, int layer)
        {
            health = hp;
            this.x = x;
            this.y = y;
            this.type = type;
            updates = update;
            this.layer = layer;
            // Lower rows get a larger depth, and the layer adds a tiny extra; e.g. y=10 on layer 1
            // gives 0.0390625 + 0.000001.
            depth = y / 256.0f + layer * (0.000001f);
        }

        /// <summary>
        /// Each setter stores its argument and returns this, so the factory can chain them after
        /// construction; the chain's result is typed as Tile.
        /// </summary>
        public Tile SetInfo(TileInfo info)
        {
            this.info = info;
            return this;
        }
        public Tile SetWalkSound(Sound s)
        {
            walksound = s;
            return this;
        }


        public Tile SetDrop(TileDrop drop)
        {
            this.drop = drop;
            return this;
        }
        /// <summary>
        /// Takes a single Resource instead of drop rules; if both are set, drop wins everywhere.
        /// </summary>
        public Tile SetDrop(Resource self)
        {
            this.self = self;
            return this;
        }

        //uses tool on tiles
        public bool CanHit(Item i)
        {
            // With neither drop rules nor a self resource the tile can't be hit, so AttackOn only
            // notifies the item.
            if (drop == null && self == null)
                return false;
            // Only a self resource: any hit counts, even with no item held.
            if (drop == null && self != null)
                return true;

            return drop.CanHit(i);
        }
        public int GetItemDamage(Item i)
        {
            // Without drop rules, or with no item held, every hit deals 1 damage.
            if (drop == null || i == null)
                return 1;
            return drop.ItemDamage(i);
        }

        public virtual void Update(TileMap tm, float seconds)
        {

        }

        public virtual void Draw(SpriteBatch b, TileLayer tm)
        {

        }



        //reduces health based on weapon
        public virtual void Hit(Level l, int damage, Item i)
        {

            // Every accepted hit plays the swing sound and spawns ten particles at the tile
            // centre, including the hit that destroys it.
            Sound.swing.Play();

            for (int counter = 0; counter < 10; counter++)
            {
                // Each velocity component is (Next(20)-10)/10, from -1.0 to 0.9 in steps of 0.1;
                // Next(8,10) yields 8 or 9 and Next(16,28) yields 16 to 27.
                l.Add(new Particle(l.GetTileCenter(x, y), new Vector2((r.Next(20) - 10) / 10.0f,
                    (r.Next(20) - 10) / 10.0f), r.Next(8, 10), r.Next(16,28)));
            }

                // A hit that would bring health to 0 or below calls OnDie and leaves health
                // unchanged; with health 3, damage 3 destroys the tile, while damage 2 leaves 1.
                if (health - damage <= 0)
                    OnDie(l, i);
                else
                    health -= damage;
        }

        //called when removed or destroyed
        public virtual void OnDie(Level l, Item i)
        {
            // Remove first sets the cell to AIR in the tilemap, AddLoot then spawns drops at this
            // tile's stored x and y, and SetTile places the death tile chosen from the item used.
            Remove(l.tilemap);
            AddLoot(l, i);
            l.SetTile(x, y, GetDeathTile(i));
        }

        public void AddLoot(Level l, Item item)
        {
            // Drop rules take priority; the self resource is used only when there are none, and
            // then yields exactly one item.
            if (drop == null)
            {
                if (self != null)
                    l.Add(new ItemEntity(Item.GetItem(self, 1), l.GetTileCenter(x, y)));
            }
            else
            {
                // The drop rules choose resources from the item used, and each one becomes a
                // separate ResourceItem entity at the tile centre.
                List<Resource> drops = drop.GetDrops(item);
                foreach (Resource re in drops)
                {
                    l.Add(new ItemEntity(new ResourceItem(re), l.GetTileCenter(x, y)));
                }
            }
        }

        //sets type to the returned death type
        public int GetDeathTile(Item i)
        {
            // Tiles without drop rules, including those with only a self resource, become AIR.
            if (drop == null)
                return AIR;
            return drop.DeathTile(i);
        }

        //4 diffe possible tile options, used for environment
        //params are tile pos, c is corner, s is sprite doh
        public void DrawTransition(SpriteBatch b, int x, int y, int c, int s)
        {
            int sc = (int)Settings.scale;
            // Draws one 8x8 quarter at cell (x, y), which may differ from this tile's own cell; c
            // picks the quarter: 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right, e.g. c=3
            // gives xt=8, yt=8.
            int xt = c % 2 * Tile.tS / 2;
            int yt = c / 2 * Tile.tS / 2;

            // Position is in unscaled pixels, then multiplied by the integer scale and shifted by
            // the camera.
            int xo = x * Tile.tS + xt;
            int yo = y * Tile.tS + yt;

            // Depth uses the tile's own row, not the y parameter, so a quarter drawn on another
            // cell sorts with the tile that drew it.
            float yy = this.y * tS * Settings.scale;
            // Screen-relative row over twice the screen height, plus 0.05 per layer and 0.1 at the
            // draw call; a row level with the camera's Y on layer 1 gives 0.15.
            float v = (yy - Camera.p.Y) / Settings.ScreenHeight / 2.0f + layer * .05f;

            b.Draw(Art.i.tiles[s], new Rectangle(xo * sc - (int)Camera.p.X, yo * sc - (int)Camera.p.Y, Tile.tS / 2 * sc, Tile.tS / 2 * sc),
                null, Color.White, 0, Vector2.Zero, SpriteEffects.None, v + .1f);

        }

        public static Vector2 GetTileCenter(int x, int y)
        {
            // Cell centre in scaled world pixels without the camera offset; with tS 16 and scale 2
            // a cell spans 32, so cell (1,0) centres at (48,16).
            int scale = Tile.tS * (int)Settings.scale;
            return new Vector2(x * scale + scale / 2, y * scale + scale / 2);
        }

        public virtual bool CanPlace(Tile t)
        {
            return true;
        }

        public virtual void InteractOn(Item i, PlayerEntity p, Level l)
        {
            // The held item's own interaction runs only on tiles that aren't useable, and only
            // when an item is held.
            if(!useable)
                if (i != null)
                    i.InteractOn(l, this, p);
        }

        public virtual void AttackOn(Item i, PlayerEntity p, Level l)
        {
            // The item is told of the attack whether or not the tile accepts the hit.
            if (i != null)
                i.OnAttackWith();
            if (CanHit(i))
                Hit(l, GetItemDamage(i), i);
        }

        public virtual bool CanPass(Entity e)
        {
            return true;
        }

        /// <summary>
        /// The base never joins neighbours, which makes every GetMod offset 0.
        /// </summary>
        public virtual bool ConnectsTo(Tile t)
        {
            return false;
        }

        //when the tile is in a tilemap that is destroyed or edited
        public virtual void Break(TileMap tm)
        {

        }
        //when the tile is removed from a tilemap (replaced)
        public virtual void Remove(TileMap tm)
        {
            // Puts AIR in this cell of the given tilemap; OnDie then sets the death tile through
            // the level.
            tm.SetTile(x, y, Tile.AIR);
        }

        /// <summary>
        /// Offset added to a quarter's base sprite, chosen by which neighbours ConnectsTo accepts;
        /// each corner reads only its two edge neighbours and the diagonal between them.
        /// </summary>
        public int GetMod(int x, int y, int c, TileLayer tm)
        {
            //tile mod
            bool t = ConnectsTo(tm.GetTile(x, y - 1)),
                l = ConnectsTo(tm.GetTile(x - 1, y)),
                r = ConnectsTo(tm.GetTile(x + 1, y)),
                d = ConnectsTo(tm.GetTile(x, y + 1)),
                tr = ConnectsTo(tm.GetTile(x + 1, y - 1)),
                tl = ConnectsTo(tm.GetTile(x - 1, y - 1)),
                dr = ConnectsTo(tm.GetTile(x + 1, y + 1)),
                dl = ConnectsTo(tm.GetTile(x - 1, y + 1));
            if (c == 0)
            {
                // Top-left: +20 when joined above, +1 when joined left, and +44 more when both
                // join but the diagonal does not; above and left with no top-left gives 65.
                return (t ? 20 : 0) + (l ? 1 : 0) + (!tl && l && t ? 44 : 0);
            }
            else if (c == 1)
            {
                // Top-right: +20 above, -1 right, and +42 for an open diagonal; both sides with no
                // diagonal gives 61.
                return (t ? 20 : 0) + (r ? -1 : 0) + (!tr && r && t ? 42 : 0);
            }
            else if (c == 2)
            {
                // Bottom-left: +1 left, -20 below, and +4 for an open diagonal; both sides with no
                // diagonal gives -15.
                return (l ? 1 : 0) + (d ? -20 : 0) + (!dl && l && d ? 4 : 0);
            }
            else if (c == 3)
            {
                // Bottom-right: -1 right, -20 below, and +2 for an open diagonal; both sides with
                // no diagonal gives -19.
                return (r ? -1 : 0) + (d ? -20 : 0) + (!dr && r && d ? 2 : 0);
            }

            // Any other corner value gets no offset.
            return 0;
        }

        public static Rectangle TileBounds(int x, int y)
        {
            // Cell rectangle in scaled pixels, without the camera offset.
            return new Rectangle(x * tS * (int)Settings.scale, y * tS * (int)Settings.scale,
                (tS) * (int)Settings.scale, (tS) * (int)Settings.scale);
        }

        public bool PlayerInRange(PlayerEntity p)
        {
            return p.TileInRange(x, y);
        }

        public static Tile GetTile(int id, int x, int y)
        {
            // Each id maps to one subclass with its hit points, sprite base and flags. Ids built
            // without any drop, such as AIR, WATER, HOLE, SMALLCRATE or the portals, fail CanHit;
            // WOODFLOOR likewise gets no drop and would become AIR with no loot.
            if (id == Tile.GRASS)
                return new TransitionResourceTile(x, y, id, 0, 1, 0, true, false).SetDrop(TileDrop.grass);
            else if (id == Tile.GRAVEL)
                return new TransitionResourceTile(x, y, id, 0, 2, 246, true, false).SetDrop(TileDrop.gravel);
            else if (id == Tile.DIRT)
                return new TransitionResourceTile(x, y, id, 0, 3, 4, false, false).SetDrop(TileDrop.dirt);
            else if (id == Tile.STICK)
                return new ResourceTile(x, y, id, 1, 82, false).SetDrop(TileDrop.stick);
            else if (id == Tile.AIR)
                return new AirTile(x, y, id, 1, false);
            else if (id == Tile.TREE)
                return new LargeResourceTile(x, y, id, 6, 124, false).SetDrop(TileDrop.tree).SetInfo(Tile.infoWall);
            else if (id == Tile.WATER)
                return new WaterTile(x, y, id, 1, false).SetInfo(Tile.infoShallowWater).SetWalkSound(Sound.footstepwater);
            else if (id == Tile.SAND)
                return new TransitionResourceTile(x, y, id, 0, 3, 12, true, false).SetDrop(TileDrop.sand);
            else if (id == Tile.FLINT)
                return new ResourceTile(x, y, id, 1, 86, false).SetDrop(TileDrop.flint);
            else if (id == Tile.CAMPFIRE)
                return new FireTableTile(x, y, id, 5, 176, Crafting.Craft.fireRecipes, true, 120, 10).SetDrop(TileDrop.ashes);
            else if (id == Tile.ANVIL)
                return new TableTile(x, y, id, 8, 324, Crafting.Craft.anvilRecipes, true, 4).SetInfo(Tile.infoWall).SetDrop(TileDrop.anvil);
            else if (id == Tile.FURNACE)
                return new TableTile(x, y, id, 8, 330, Crafting.Craft.furnaceRecipes, true, 8).SetInfo(Tile.infoWall).SetDrop(TileDrop.furnace);
            else if (id == Tile.WORKBENCH)
                return new TableTile(x, y, id, 5, 126, Crafting.Craft.workbenchRecipes, true, 1).SetDrop(TileDrop.workbench).SetInfo(Tile.infoWall);
            else if (id == Tile.FARMLAND)
                return new FarmlandTile(x, y, id, 1, false).SetDrop(TileDrop.dirt);
            else if (id == Tile.WHEATSAP)
                return new PlantTile(x, y, id, 2, 244, true, WHEAT, 480).SetDrop(TileDrop.saps);
            else if (id == Tile.TREESAP)
                return new PlantTile(x, y, id, 1, 80, true, Tile.TREE, 420).SetDrop(TileDrop.treesap);
            else if (id == Tile.WHEAT)
                return new TransitionResourceTile(x, y, id, 1, 1, 240, true, false).SetDrop(TileDrop.wheat);
            else if (id == Tile.ROCK)
                return new ResourceTile(x, y, id, 1, 10, false).SetDrop(TileDrop.rock);
            else if (id == Tile.STONE)
                return new ResourceTile(x, y, id, 5, 16, false).SetDrop(TileDrop.stone).SetInfo(Tile.infoWall);
            else if (id == Tile.CONCH)
                return new ResourceTile(x, y, id, 3, 252, false).SetDrop(TileDrop.shell).SetInfo(Tile.infoWall);
            else if (id == Tile.BERRYBUSH)
                return new ResourceTile(x, y, id, 2, 88, false).SetDrop(TileDrop.berrybush).SetInfo(Tile.infoWall);
            else if (id == Tile.WOODFENCE)
                return new WallTile(x, y, id, 4, 320, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.fence);
            else if (id == Tile.WOODWALL)
                return new WallTile(x, y, id, 4, 326, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.woodwall);
            else if (id == Tile.TESTPLANT)
                return new TransitionTile(x, y, id, 1, 160, 1, false).SetDrop(TileDrop.foilage);
            else if (id == Tile.HOLE)
                return new TransitionTile(x, y, id, 1, 166, 0, false);
            else if (id == Tile.SMALLCRATE)
                return new ContainerTile(x, y, id, 3, 122, 8, false).SetInfo(Tile.infoWall);
            else if (id == Tile.MOUNTAIN)
                return new TransitionResourceTile(x, y, id, 0, 15, 400, true, false).SetDrop(TileDrop.mountain).SetInfo(Tile.infoWall);
            else if (id == Tile.OCEAN)
                return new OceanTile(x, y, id, 100, false).SetInfo(Tile.infoWall);
            else if (id == Tile.FIBER)
                return new ResourceTile(x, y, id, 2, 128, false).SetDrop(TileDrop.fiber);
            else if (id == Tile.LONGGRASS)
                return new ResourceTile(x, y, id, 1, 170, false).SetDrop(TileDrop.longgrass);
            else if (id == Tile.IRONVEIN)
                return new ResourceTile(x, y, id, 8, 484, false).SetDrop(TileDrop.ironvein).SetInfo(Tile.infoWall);
            else if (id == Tile.COALVEIN)
                return new ResourceTile(x, y, id, 5, 564, false).SetDrop(TileDrop.coalvein).SetInfo(Tile.infoWall);
            else if (id == Tile.PORTALDOWN)
                return new PortalTile(x, y, id, 1, false, IslandGame.CAVE);
            else if (id == Tile.PORTALUP)
                return new PortalTile(x, y, id, 1, true, IslandGame.OVERWORLD);
            else if (id == Tile.FIREPIT)
                return new FireTableTile(x, y, id, 4, 120, Crafting.Craft.fireRecipes, true, -1, 9).SetDrop(TileDrop.ashes);
            else if (id == Tile.TORCH)
                return new TorchTile(x, y, id, 3, 164, -1).SetDrop(TileDrop.torch);
            else if (id == Tile.CRATE)
                return new ContainerTile(x, y, id, 8, 250, 12, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.crate);
            else if (id == Tile.BERRYSAP)
                return new PlantTile(x, y, id, 4, 90, true, BERRYBUSH, 600).SetDrop(TileDrop.berrysap).SetInfo(Tile.infoWall);
            else if (id == Tile.CARROT)
                return new ResourceTile(x, y, id, 1, 172, false).SetDrop(TileDrop.carrot);
            else if (id == WOODFLOOR)
                return new TransitionResourceTile(x, y, id, 0, 1, 332, true, false);
            else if (id == PINEAPPLESAP)
                return new PlantTile(x, y, id, 4, 416, true, PINEAPPLEGROWN, 720).SetDrop(TileDrop.pineapplesap);
            else if (id == PINEAPPLEGROWN)
                return new ResourceTile(x, y, id, 2, 418, false).SetDrop(TileDrop.pineapplegrown);
            else if (id == LEAFDIRT)
                return new TransitionResourceTile(x, y, id, 0, 1, 640, true, false).SetDrop(TileDrop.dirt);
            else if (id == CHEST)
                return new ContainerTile(x, y, id, 7, 258, 20, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.chest);
            else if (id == OVEN)
                return new TableTile(x, y, id, 5, 292, Crafting.Craft.ovenRecipes, true, 2).SetInfo(Tile.infoWall).SetDrop(TileDrop.oven);
            else if (id == MILL)
                return new TableTile(x, y, id, 5, 404, Crafting.Craft.millRecipes, true, 5).SetInfo(Tile.infoWall).SetDrop(TileDrop.mill);
            else if (id == SPINNINGWHEEL)
                return new TableTile(x, y, id, 5, 410, Crafting.Craft.tailorRecipes, true, 6).SetInfo(Tile.infoWall).SetDrop(TileDrop.wheel);
            else if (id == LATHE)
                return new TableTile(x, y, id, 5, 524, Crafting.Craft.woodRecipes, true, 7).SetInfo(Tile.infoWall).SetDrop(TileDrop.lathe);
            else if (id == MUSHROOMRED)
                return new ResourceTile(x, y, id, 1, 568, false).SetDrop(TileDrop.mushroom);
            else if (id == ROOT)
                return new ResourceTile(x, y, id, 3, 570, false).SetDrop(TileDrop.root);
            else if (id == SANDGRASS)
                return new ResourceTile(x, y, id, 2, 244, false).SetDrop(TileDrop.air);
            else if (id == CLAY)
                return new TransitionResourceTile(x, y, id, 0, 2, 560, true, false).SetDrop(TileDrop.clay);
            else if (id == BRICKWALL)
                return new WallTile(x, y, id, 5, 486, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.brickwall);
            else if (id == MASONBLOCK)
                return new TableTile(x, y, id, 5, 294, Crafting.Craft.stoneRecipes, true, 3).SetInfo(Tile.infoWall).SetDrop(TileDrop.carvingblock);
            else if (id == DIRTWALL)
                return new WallTile(x, y, id, 5, 646, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.dirtwall);
            else if (id == SKULL)
                return new ResourceTile(x, y, id, 3, 566, false).SetDrop(TileDrop.bones);
            else if (id == CARROTSAP)
                return new PlantTile(x, y, id, 4, 174, true, CARROT, 600).SetDrop(TileDrop.saps);
            else if (id == COPPERORE)
                return new ResourceTile(x, y, id, 6, 490, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.copperore);
            else if (id == GEMCUTTER)
                return new TableTile(x, y, id, 5, 606, Crafting.Craft.gemRecipes, true, 11).SetInfo(Tile.infoWall).SetDrop(TileDrop.gemcutter);
            else if (id == SAPPHIRE)
                return new ResourceTile(x, y, id, 10, 572, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.sapphire);
            else if (id == ALCHEMYTABLE)
                return new TableTile(x, y, id, 5, 608, Crafting.Craft.potionRecipes, true, 12).SetInfo(Tile.infoWall).SetDrop(TileDrop.alchemytable);
            else if (id == KITCHEN)
                return new TableTile(x, y, id, 5, 612, Crafting.Craft.kitchenRecipes, true, 14).SetInfo(Tile.infoWall).SetDrop(TileDrop.kitchen);
            else if (id == COOKINGCAULDRON)
                return new TableTile(x, y, id, 5, 610, Crafting.Craft.cookCauldronRecipes, true, 13).SetInfo(Tile.infoWall).SetDrop(TileDrop.cookcauldron);
            else if (id == GLOWBULB)
                return new TorchTile(x, y, id, 2, 574, -1).SetDrop(TileDrop.glowbulb);
            else if (id == STICKCHEST)
                return new ContainerTile(x, y, id, 7, 256, 4, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.stickchest);
            else if (id == BARKCHEST)
                return new ContainerTile(x, y, id, 7, 212, 6, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.barkchest);
            else if (id == SUGARCANE)
                return new ResourceTile(x, y, id, 4, 218, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.sugarcane);
            else if (id == SACK)
                return new ContainerTile(x, y, id, 7, 216, 8, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.sack);
            else if (id == TOMATOSAP)
                return new PlantTile(x, y, id, 5, 650, true, TOMATO, 500).SetDrop(TileDrop.saps);
            else if (id == TOMATO)
                return new ResourceTile(x, y, id, 2, 652, false).SetDrop(TileDrop.tomato);
            else if (id == TANNINGRACK)
                return new TableTile(x, y, id, 5, 614, Crafting.Craft.tanningRecipes, true, 15).SetInfo(Tile.infoWall).SetDrop(TileDrop.tanningrack);
            else if (id == FLOWER)
                return new ResourceTile(x, y, id, 1, 654, false).SetDrop(TileDrop.flower);
            else if (id == SEAWEED)
                return new ResourceTile(x, y, id, 1, 656, false).SetDrop(TileDrop.seaweed);
            else if (id == STONEWALL)
                return new WallTile(x, y, id, 5, 406, false).SetInfo(Tile.infoWall).SetDrop(Resource.stonewall);
            else if (id == STONEFLOOR)
                return new TransitionResourceTile(x, y, id, 0, 5, 730, true, false).SetDrop(TileDrop.stonefloor);
            else if (id == STICKFENCE)
                return new WallTile(x, y, id, 2, 800, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.stickfence);
            else if (id == BOOKCASE)
                return new ResourceTile(x, y, id, 5, 694, false).SetDrop(Resource.bookcase).SetInfo(Tile.infoWall);
            else if (id == HEDGE)
                return new WallTile(x, y, id, 5, 720, false).SetInfo(Tile.infoWall).SetDrop(TileDrop.hedge);
            // Reached for any id no branch matches, such as 0.
            return null;
        }
    }
}
