/*
 * Describes what a tile yields when broken. A table is a list of DropData rows, each naming a
 * required tool type (null accepts any item), a resource, a number of rolls, a percent chance per
 * roll and the tile id that replaces the broken tile. CanHit and ItemDamage test the held item
 * against the rows. GetDrops rolls every row and joins the results, while DeathTile picks one row
 * to decide what the cell becomes. The static tables at the end are built by chaining Add.
 */
using System;
using System.Collections.Generic;
using SurvivalGame.Items;
using static SurvivalGame.TileEngine.Tile;

namespace SurvivalGame.TileEngine
{
    public class TileDrop
    {
        /// <summary>
        /// Rows are kept in insertion order. Order matters because FindBestDrop returns the first
        /// matching row and falls back to the first row.
        /// </summary>
        public List<DropData> drops = new List<DropData>();

        public TileDrop()
        {
        }
        /// <summary>
        /// Returns this so rows can be chained in one expression. A null resource gives a row that
        /// changes the tile but yields nothing.
        /// </summary>
        public TileDrop Add(ToolType req, Resource drop, int amount, int chance, int tileTo)
        {
            drops.Add(new DropData(req, drop, amount, chance, tileTo));
            return this;
        }
        /// <summary>
        /// returns.a true false if one of the drops is perfomred
        /// with the correct tool
        /// </summary>
        public bool CanHit(Item holding)
        {
            // Returns true at the first row that accepts the item, so any null-requirement row
            // lets every item hit. An empty table returns false.
            for (int i = 0; i < drops.Count; i++)
            {
                if (drops[i].RightTool(holding))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// A non-tool always does 1 damage. A tool does its own GetTileDamage only if some row
        /// requires exactly its tool type; for example, an axe on the stone table, whose rows are
        /// pick-only, does 1.
        /// </summary>
        public int ItemDamage(Item holding)
        {
            if (!(holding is ToolItem))
                return 1;
            ToolItem hold = (ToolItem)holding;
            for (int i = 0; i < drops.Count; i++)
            {
                if(drops[i].req == hold.type)
                return holding.GetTileDamage();
            }
            return 1;
        }
        /// <summary>
        /// Every row is rolled on its own. The stick table can therefore give 1 or 2 sticks: its
        /// first row always drops one, and its second adds one half the time. Rows the item does
        /// not qualify for add nothing.
        /// </summary>
        public List<Resource> GetDrops(Item i)
        {
            List<Resource> retir = new List<Resource>();
            foreach (DropData drop in drops)
                retir.AddRange(drop.GetDrops(i));
            return retir;
        }
        /// <summary>
        /// The replacement tile comes from the single row FindBestDrop picks, not from the rows
        /// that actually dropped items. On an empty table, the drops[0] fallback throws.
        /// </summary>
        public int DeathTile(Item i)
        {
            return FindBestDrop(i).tileTo;
        }
        /// <summary>
        /// For a non-tool, returns the first row that RightTool accepts, which can only be a
        /// null-requirement row. For a tool, returns the first row whose requirement equals its
        /// type, skipping null rows. Anything else falls back to row one. On the dirt table, a hoe
        /// matches the second row and gives FARMLAND, while a knife matches nothing and gets row
        /// one's HOLE.
        /// </summary>
        private DropData FindBestDrop(Item held)
        {
            DropData drop;
            if (!(held is ToolItem))
            {
                foreach (DropData DATA in drops)
                    {
                        drop = DATA;
                        if (drop.RightTool(held))
                            return drop;
                    }
            }
            else
            {
                ToolItem hold = (ToolItem)held;
                foreach (DropData DATA in drops)
                {
                    drop = DATA;
                    if (drop.req != null)
                    {
                        if (hold.type == drop.req)
                            return drop;
                    }
                }
            }
            return drops[0];
        }
        /// <summary>
        /// One row of a table. Amount is the number of independent rolls, and each roll succeeds
        /// when a value from 0 to 99 is below chance, so chance 100 always drops and chance 0 never
        /// does.
        /// </summary>
        public struct DropData
        {
            /// <summary>
            /// Static, so the rolls of all rows come from one shared generator.
            /// </summary>
            private static Random r = new Random();
            public ToolType req;
            public Resource drop;
            public int amount;
            public int chance;
            public int tileTo;
            public DropData(ToolType req, Resource drop, int amount, int chance, int tileTo)
            {
                this.req = req;
                this.drop = drop;
                this.amount = amount;
                this.chance = chance;
                this.tileTo = tileTo;
            }
            /// <summary>
            /// A null requirement accepts any item, including one that is not a tool. Otherwise the
            /// item must be a ToolItem whose type equals req.
            /// </summary>
            public bool RightTool(Item i)
            {
                if (req == null)
                    return true;
                if (!(i is ToolItem))
                    return false;
                ToolItem holding = (ToolItem)i;
                if (req == holding.type)
                    return true;
                return false;
            }
            /// <summary>
            /// Returns an empty list when the item does not qualify or the row has no resource, as
            /// with the hoe rows that only change the tile. Example: coalvein's first row, 5 rolls
            /// at 80, yields 0 to 5 coal, about 4 on average.
            /// </summary>
            public List<Resource> GetDrops(Item item)
            {
                List<Resource> retir = new List<Resource>();
                if (!RightTool(item) || drop == null)
                    return retir;
                for (int i = 0; i < amount; i++)
                {
                    if (r.Next(100) < chance)
                        retir.Add(drop);
                }
                return retir;
            }
        }
        #region Resource Tiles
        /// <summary>
        /// Each table's first row also gives the fallback replacement tile in FindBestDrop.
        /// </summary>
        public static TileDrop flint = new TileDrop().Add(null, Resource.flint, 1, 100, Tile.AIR);
        public static TileDrop stick = new TileDrop().Add(null, Resource.stick, 1, 100, AIR).Add(null, Resource.stick, 1, 50, AIR);
        public static TileDrop fiber = new TileDrop().Add(null, Resource.fibers, 3, 100, AIR);
        public static TileDrop root = new TileDrop().Add(null, Resource.root, 3, 100, AIR);
        public static TileDrop stone = new TileDrop().Add(ToolType.pick, Resource.rocks, 3, 80, DIRT).Add(ToolType.pick, Resource.flint, 2, 50, DIRT);
        public static TileDrop rock = new TileDrop().Add(null, Resource.rocks, 1, 100, Tile.AIR);
        /// <summary>
        /// A shovel drops one seed and leaves DIRT. A hoe matches the second row, which drops
        /// nothing and turns the cell into FARMLAND.
        /// </summary>
        public static TileDrop grass = new TileDrop().Add(ToolType.shovel, Resource.grassSeed, 1, 100, DIRT).Add(ToolType.hoe,null,0,0,FARMLAND);
        /// <summary>
        /// With a shovel, both the dirt row and the 8 percent worm row are rolled, and the cell
        /// becomes HOLE from the first shovel row. A hoe gives FARMLAND with no drop.
        /// </summary>
        public static TileDrop dirt = new TileDrop().Add(ToolType.shovel,Resource.dirt,1,100,Tile.HOLE).Add(ToolType.hoe,null,0,0,Tile.FARMLAND).Add(ToolType.shovel,Resource.worm,1,8,HOLE);
        public static TileDrop gravel = new TileDrop().Add(ToolType.shovel, Resource.gravel, 1, 100, DIRT);
        public static TileDrop sand = new TileDrop().Add(ToolType.shovel, Resource.sand, 1, 100, DIRT);
        /// <summary>
        /// Every row needs an axe, so CanHit rejects any other item. One break rolls all five rows,
        /// for example a log always and two coconut rolls at 50 percent each, and then the cell
        /// becomes LEAFDIRT.
        /// </summary>
        public static TileDrop tree = new TileDrop().Add(ToolType.axe, Resource.log, 1, 100, LEAFDIRT).Add(ToolType.axe, Resource.resin, 1, 75, LEAFDIRT).Add(ToolType.axe, Resource.coconut, 2, 50, LEAFDIRT).Add(ToolType.axe, Resource.stick, 1, 33, LEAFDIRT).Add(ToolType.axe, Resource.bark, 1, 25, LEAFDIRT);
        public static TileDrop farmland = new TileDrop().Add(ToolType.shovel,Resource.dirt,1,100,Tile.HOLE);
        public static TileDrop wheat = new TileDrop().Add(null, Resource.wheat, 1, 100, Tile.AIR).Add(null, Resource.wheatseed, 1, 75, AIR);
        public static TileDrop carrot = new TileDrop().Add(null, Resource.carrot, 1, 100, AIR);
        /// <summary>
        /// Picking leaves BERRYSAP, whose own table needs a shovel and gives back a berrybush
        /// resource.
        /// </summary>
        public static TileDrop berrybush = new TileDrop().Add(null, Resource.berry, 2, 100, BERRYSAP);
        public static TileDrop berrysap = new TileDrop().Add(ToolType.shovel, Resource.berrybush, 1, 100, DIRT);
        /// <summary>
        /// Four low-chance rows that need no tool, so a break often yields nothing and leaves AIR.
        /// </summary>
        public static TileDrop longgrass = new TileDrop().Add(null, Resource.wheatseed, 1, 20, AIR).Add(null, Resource.leaves, 1, 10, AIR).Add(null, Resource.tomatoseeds, 1, 5, AIR).Add(null, Resource.worm, 1, 5, AIR);
        public static TileDrop coalvein = new TileDrop().Add(ToolType.pick, Resource.coal, 5, 80, DIRT).Add(ToolType.pick, Resource.rocks, 3, 75, DIRT);
        public static TileDrop ironvein = new TileDrop().Add(ToolType.pick, Resource.ironore, 5, 90, DIRT).Add(ToolType.pick, Resource.coal, 2, 75, DIRT);
        public static TileDrop mountain = new TileDrop().Add(ToolType.pick, Resource.rocks,2,100,Tile.DIRT);
        public static TileDrop pineapplegrown = new TileDrop().Add(null, Resource.pineapple, 1, 100, PINEAPPLESAP);
        /// <summary>
        /// Needs a shovel, drops no resource and leaves DIRT.
        /// </summary>
        public static TileDrop pineapplesap = new TileDrop().Add(ToolType.shovel, null, 1, 100, DIRT);
        public static TileDrop clay = new TileDrop().Add(ToolType.shovel, Resource.clay, 2, 100, DIRT);
        public static TileDrop mushroom = new TileDrop().Add(null, Resource.mushroom, 1, 100, AIR);
        /// <summary>
        /// Anything can hit it, nothing drops and the cell stays AIR.
        /// </summary>
        public static TileDrop air = new TileDrop().Add(null, null, 1, 100, AIR);
        public static TileDrop anvil = new TileDrop().Add(null, Resource.anvil, 1, 100, AIR);
        public static TileDrop furnace = new TileDrop().Add(null, Resource.furnace, 1, 100, DIRT);
        public static TileDrop workbench = new TileDrop().Add(null, Resource.workbench, 1, 100, AIR);
        public static TileDrop treesap = new TileDrop().Add(null,Resource.coconut,1,100,AIR);
        public static TileDrop fence = new TileDrop().Add(null, Resource.fence, 1, 100, AIR);
        public static TileDrop woodwall = new TileDrop().Add(null, Resource.woodenwall, 1, 100, DIRT);
        public static TileDrop torch = new TileDrop().Add(null, Resource.unlitTorch, 1, 100, AIR);
        public static TileDrop crate = new TileDrop().Add(null, Resource.plank, 3, 100, DIRT);
        public static TileDrop chest = new TileDrop().Add(null, Resource.chest, 1, 100, AIR);
        public static TileDrop oven = new TileDrop().Add(null, Resource.oven, 1, 100, DIRT);
        public static TileDrop mill = new TileDrop().Add(null, Resource.mill, 1, 100, AIR);
        public static TileDrop wheel = new TileDrop().Add(null, Resource.spinningwheel, 1, 100, AIR);
        public static TileDrop lathe = new TileDrop().Add(null, Resource.lathe, 1, 100, AIR);
        public static TileDrop gemcutter = new TileDrop().Add(null, Resource.gemcutter, 1, 100, AIR);
        public static TileDrop brickwall = new TileDrop().Add(null,Resource.brick,2,100,AIR);
        public static TileDrop dirtwall = new TileDrop().Add(null, Resource.dirt, 1, 100, DIRT);
        public static TileDrop carvingblock = new TileDrop().Add(null, Resource.masonblock, 1, 100, AIR);
        /// <summary>
        /// Needs a knife and makes a single 15 percent roll for leaves.
        /// </summary>
        public static TileDrop foilage = new TileDrop().Add(ToolType.knife, Resource.leaves, 1, 15,LEAFDIRT);
        public static TileDrop ashes = new TileDrop().Add(null,Resource.ashes,3,65,DIRT);
        public static TileDrop bones = new TileDrop().Add(null,Resource.bone,5,100,AIR);
        public static TileDrop shell = new TileDrop().Add(null,Resource.shell,1,100,AIR);
        public static TileDrop sapphire = new TileDrop().Add(ToolType.pick,Resource.rawsapphire,1,100,AIR);
        /// <summary>
        /// The rows name different tiles. A pick matches the first row, so the cell becomes AIR
        /// even though the coal and rock rows name DIRT.
        /// </summary>
        public static TileDrop copperore = new TileDrop().Add(ToolType.pick, Resource.copperore, 6,85,AIR).Add(ToolType.pick,Resource.coal,2,75,DIRT).Add(ToolType.pick,Resource.rocks,3,75,DIRT);
        public static TileDrop alchemytable = new TileDrop().Add(null,Resource.alchemytable,1,100,AIR);
        public static TileDrop kitchen = new TileDrop().Add(null, Resource.kitchen, 1,100,AIR);
        public static TileDrop cookcauldron = new TileDrop().Add(null, Resource.cookcauldron, 1, 100, AIR);
        public static TileDrop glowbulb = new TileDrop().Add(null, Resource.glowbulb, 2,100,AIR);
        public static TileDrop stickchest = new TileDrop().Add(null, Resource.basket, 1,100,AIR);
        public static TileDrop barkchest = new TileDrop().Add(null, Resource.crudebox, 1,100,AIR);
        public static TileDrop sugarcane = new TileDrop().Add(null, Resource.sugarcane, 3,100,AIR);
        public static TileDrop sack = new TileDrop().Add(null, Resource.sack, 1, 100, AIR);
        public static TileDrop tomato = new TileDrop().Add(null, Resource.tomato, 3, 100, AIR).Add(null, Resource.tomatoseeds, 1, 100, AIR);
        /// <summary>
        /// Zero rolls and no resource: a break yields nothing and leaves AIR.
        /// </summary>
        public static TileDrop saps = new TileDrop().Add(null, null, 0, 0, Tile.AIR);
        public static TileDrop tanningrack = new TileDrop().Add(null,Resource.tanningrack,1,100,AIR);
        public static TileDrop flower = new TileDrop().Add(null, Resource.flower, 1,100,AIR);
        public static TileDrop seaweed = new TileDrop().Add(null, Resource.seaweed, 2, 100, AIR);
        public static TileDrop stonewall = new TileDrop().Add(null, Resource.stonewall, 1, 100, AIR);
        public static TileDrop stonefloor = new TileDrop().Add(null, Resource.stonefloor, 1, 100, DIRT);
        public static TileDrop stickfence = new TileDrop().Add(null, Resource.stickfence, 1, 100,AIR);
        public static TileDrop hedge = new TileDrop().Add(null, Resource.leaves, 3, 100, AIR);
    
        #endregion
    }
}
