/*
 * Declares the game's item kinds as static Resource fields. Each constructor stores the new
 * instance in the shared resources array at the index given by its sprite number, so that number
 * is both the image index and the item id used for lookups. C# runs these static initializers top
 * to bottom the first time the class is used, which is why FLOORS and the array are declared
 * before any item. Specialised items are built from subclasses in the same list. The base
 * InteractOn declines any tile interaction and GetInfo gives a generic label, and subclasses such
 * as the fishing rod override both.
 */
using System;
using SurvivalGame.Entities;
using SurvivalGame.world;
using SurvivalGame.TileEngine;
using SurvivalGame.Entities.Projectiles;
using SurvivalGame.Items.Resources;
using ForsakenIsleAlpha.Items.Resources;
using ForsakenIsleAlpha.Items;
using System.Diagnostics;

namespace SurvivalGame.Items
{
    public class Resource
    {
        /// <summary>
        /// Shared list of ordinary floor tiles passed to many placeable items below. It must stay
        /// above them, because a static field read before its own initializer runs is still null,
        /// and those items would receive null instead of the tile list.
        /// </summary>
        private static int[] FLOORS = new int[]{Tile.GRASS,Tile.DIRT,Tile.SAND,Tile.GRAVEL,Tile.WOODFLOOR,Tile.LEAFDIRT,Tile.STONEFLOOR};
        /// <summary>
        /// Registry indexed by sprite number with 511 slots, so valid sprites are 0 to 510. A
        /// larger number would throw IndexOutOfRangeException during static initialization and
        /// leave the whole class unusable. It is declared before the items because each constructor
        /// writes into it. Slots that no field here fills, such as 51 or 63, stay null, so code
        /// that reads by index must allow for missing entries.
        /// </summary>
        public static Resource[] resources = new Resource[511];

        /// <summary>
        /// Each item's second argument is its sprite and therefore its registry slot, so stick
        /// lands in resources[0]. Field names and display names differ in places, for example twine
        /// shows as "cord", so the registry index, not the name, identifies an item.
        /// </summary>
        public static Resource stick = new Resource("stick",0);
        public static Resource plank = new Resource("plank",1);
        public static Resource log = new Resource("log",2);
        public static Resource fibers = new Resource("fibers", 3);
        public static Resource twine = new Resource("cord",4);
        public static Resource wheat = new Resource("wheat", 5);
        /// <summary>
        /// Placeable items are constructed with one tile constant followed by one or more further
        /// tile constants or the FLOORS array. How those tiles are used is decided inside
        /// PlaceableResource.
        /// </summary>
        public static Resource carrotseed = new PlaceableResource("carrot seeds", 6, Tile.CARROTSAP,Tile.FARMLAND);
        public static Resource grassSeed = new PlaceableResource("grass seeds", 7, Tile.GRASS, Tile.DIRT,Tile.FARMLAND);
        public static Resource wheatseed = new PlaceableResource("grain", 8, Tile.WHEATSAP, Tile.FARMLAND);
        public static Resource bandage = new HealResource("bandage", 9,10);
        public static Resource flint = new Resource("flint", 10);
        public static Resource clay = new Resource("clay", 11);
        public static Resource cookedberry = new FoodResource("roast berries", 12,8);
        public static Resource rocks = new Resource("rocks", 13);
        public static Resource sand = new PlaceableResource("sand",14,Tile.SAND,Tile.DIRT);
        public static Resource dirt = new PlaceableResource("dirt",15,Tile.DIRT,Tile.HOLE,Tile.WATER);
        public static Resource flour = new Resource("flour",16);
        public static Resource bread = new FoodResource("bread",17,15);
        /// <summary>
        /// Registered at 41, between items 40 and 42 that are declared elsewhere in the list.
        /// Declaration order is free as long as no two items share a sprite, because a second
        /// registration at the same index replaces the first in the array while both fields keep
        /// their own instances.
        /// </summary>
        public static Resource water = new PlaceableResource("water",41,Tile.WATER,Tile.HOLE);
        public static Resource gravel = new PlaceableResource("gravel",18,Tile.GRAVEL,Tile.HOLE, Tile.DIRT, Tile.GRASS);
        public static Resource berrybush = new PlaceableResource("berry bush",19,Tile.BERRYSAP,Tile.GRASS,Tile.DIRT);
        /// <summary>
        /// Tool arguments map to ToolResource as tier, durability, held sprite and tool type. The
        /// flint axe is tier 1 with 100 durability and held sprite 1, while the iron axe further
        /// down is tier 3 with 300.
        /// </summary>
        public static Resource flintaxe = new ToolResource("flint axe",20,1,100,1, ToolType.axe);
        public static Resource flinthoe = new ToolResource("flint hoe", 21,1,100,4, ToolType.hoe);
        public static Resource flintshovel = new ToolResource("flint shovel",22,1,100,3, ToolType.shovel);
        public static Resource flintpick = new ToolResource("flint pickaxe",23,1,100,2, ToolType.pick);
        /// <summary>
        /// WeaponResource interprets the arguments after the sprite. Melee weapons pass
        /// Projectile.melee with null for the item argument, while the bow passes Projectile.arrow
        /// with the arrow resource, which is non-null only because arrow is declared on the line
        /// above it.
        /// </summary>
        public static Resource woodsword = new WeaponResource("wooden sword",24,2,3,0.4f, 5, Projectile.melee,null, 5,"melee");
        public static Resource flintspear = new WeaponResource("flint spear",25,2,4,0.25f,6, Projectile.melee, null, 3,"melee");
        public static Resource stonehammer = new Resource("hammer",26);
        public static Resource cleaver = new Resource("cleaver",27);
        public static Resource ironhoe = new ToolResource("iron hoe",28,2,200,17, ToolType.hoe);
        /// <summary>
        /// Passes FLOORS rather than listing tiles, so editing the FLOORS initializer changes every
        /// item built this way at once.
        /// </summary>
        public static Resource torch = new PlaceableResource("torch",29,Tile.TORCH, FLOORS);
        public static Resource campfire = new PlaceableResource("campfire",30,Tile.CAMPFIRE, FLOORS);
        public static Resource firepit = new PlaceableResource("firepit",31,Tile.FIREPIT, FLOORS);
        public static Resource fence = new PlaceableResource("fence",32,Tile.WOODFENCE,FLOORS);
        public static Resource unlitTorch = new Resource("torch(unlit)",33);
        public static Resource smallcrate = new PlaceableResource("small crate",34,Tile.SMALLCRATE, FLOORS);
        public static Resource workbench = new PlaceableResource("workbench",35,Tile.WORKBENCH, FLOORS);
        public static Resource anvil = new PlaceableResource("anvil",36,Tile.ANVIL, FLOORS);
        public static Resource furnace = new PlaceableResource("forge",37,Tile.FURNACE, FLOORS);
        public static Resource crate = new PlaceableResource("crate",38,Tile.CRATE, FLOORS);
        public static Resource spinningwheel = new PlaceableResource("spinning wheel",39,Tile.SPINNINGWHEEL, FLOORS);
        public static Resource smoothstick = new Resource("refined stick",40);
        public static Resource ironsword = new WeaponResource("iron sword",42,8,12,0.45f,11, Projectile.melee, null,6, "melee");
        public static Resource ironaxe = new ToolResource("iron axe",43,3,300,12, ToolType.axe);
        public static Resource ironshovel = new ToolResource("iron shovel",44,3,300, 13, ToolType.shovel);
        public static Resource machete = new ToolResource("machete",45,2,300, 14, ToolType.knife);
        public static Resource ironpick = new ToolResource("iron pickaxe", 46, 3, 300,15, ToolType.pick);
        public static Resource chisel = new Resource("chisel", 47);
        public static Resource oven = new PlaceableResource("oven",48,Tile.OVEN, FLOORS);
        public static Resource lathe = new PlaceableResource("lathe",49,Tile.LATHE, FLOORS);
        public static Resource sandblock = new Resource("sand block",50);
        public static Resource glass = new Resource("glass",52);
        /// <summary>
        /// Lists its tiles explicitly instead of using FLOORS, so it leaves out WOODFLOOR, LEAFDIRT
        /// and STONEFLOOR, which FLOORS contains.
        /// </summary>
        public static Resource woodfloor = new PlaceableResource("wooden floor",53,Tile.WOODFLOOR,Tile.GRASS,Tile.DIRT,Tile.SAND,Tile.GRAVEL);
        public static Resource dirtwall = new PlaceableResource("dirt wall", 54,Tile.DIRTWALL, FLOORS);
        public static Resource pizza = new FoodResource("pizza", 55, 10);
        public static Resource brick = new Resource("brick",56);
        public static Resource brickwall = new PlaceableResource("brick wall",57,Tile.BRICKWALL, FLOORS);
        public static Resource woodenwall = new PlaceableResource("wooden wall",58,Tile.WOODWALL, FLOORS);
        public static Resource ladder = new Resource("ladder",59);
        public static Resource coconut = new PlaceableResource("coconut",60,Tile.TREESAP,Tile.GRASS,Tile.DIRT,Tile.SAND,Tile.LEAFDIRT);
        public static Resource coconutsplit = new FoodResource("split coconut",61,3);
        public static Resource carrot = new FoodResource("carrot",62,6);
        public static Resource mushroom = new FoodResource("mushroom",64,4);
        public static Resource mushroomcooked = new FoodResource("cooked mushroom",65,8);
        public static Resource pineapple = new Resource("pineapple",68);
        public static Resource roastcarrot = new FoodResource("roast carrot",70, 10);
        public static Resource mortar = new Resource("mortar",71);
        public static Resource stew = new FoodResource("stew",72, 25);
        public static Resource shell = new Resource("shell",73);
        public static Resource berry = new FoodResource("berries",74, 4);
        public static Resource tomatoseeds = new PlaceableResource("tomato seeds",75,Tile.TOMATOSAP,Tile.FARMLAND);
        public static Resource tomato = new FoodResource("tomato",76,4);
        public static Resource pineapplesap = new PlaceableResource("pineapple crown",77,Tile.PINEAPPLESAP,Tile.FARMLAND,Tile.DIRT,Tile.GRASS);
        public static Resource pineapplehalf = new FoodResource("open pineapple",78, 8);
        public static Resource woodenbowl = new Resource("wooden bowl",79);
        public static Resource coal = new Resource("coal",80);
        public static Resource ironingot = new Resource("iron ingot",82);
        public static Resource copperingot = new Resource("copper ingot",83);
        public static Resource ironore = new Resource("iron ore",84);
        public static Resource copperore = new Resource("copper ore",85);
        public static Resource stonefloor = new PlaceableResource("stone floor", 86, Tile.STONEFLOOR, FLOORS);
        public static Resource stonewall = new PlaceableResource("stone wall", 87, Tile.STONEWALL, FLOORS);
        public static Resource masonblock = new PlaceableResource("mason block", 88, Tile.MASONBLOCK, FLOORS);
        public static Resource mill = new PlaceableResource("mill", 89, Tile.MILL, FLOORS);
        public static Resource bone = new Resource("bone", 90);
        public static Resource resin = new Resource("resin", 91);
        public static Resource leaves = new Resource("leaves", 92);
        /// <summary>
        /// Both this item and water display as "water"; they are told apart by their sprites, 93
        /// and 41.
        /// </summary>
        public static Resource woodbucketwater = new Resource("water",93);
        /// <summary>
        /// Receives the woodbucketwater instance and the WATER tile. This relies on woodbucketwater
        /// being declared on the line above, since a reference to a later static field would pass
        /// null.
        /// </summary>
        public static Resource woodbucket = new TransformResource("wood bucket",94,woodbucketwater,Tile.WATER);
        public static Resource rawmeat = new Resource("raw meat",95);
        public static Resource cookedmeat = new FoodResource("cooked meat",96,14);
        public static Resource egg = new FoodResource("egg",97,2);
        public static Resource wool = new Resource("wool",98);
        public static Resource leatherhelm = new ArmourResource("leather helm",100,2,20);
        /// <summary>
        /// AddNewStat returns the same ArmourResource, so the field still holds the registered
        /// instance, now with MOVEMENT 10 added. Armour arguments are defence then worn sprite,
        /// which gives the hood defence 1 and worn sprite 21.
        /// </summary>
        public static Resource hood = new ArmourResource("hood",101,1,21).AddNewStat(ItemStat.MOVEMENT, 10);
        public static Resource ironhelm = new ArmourResource("iron helm",102,4,22).AddNewStat(ItemStat.MELEE, 2);
        public static Resource copperhelm = new ArmourResource("copper helm",103,2,23).AddNewStat(ItemStat.MELEE,1);
        public static Resource woodhelm = new ArmourResource("wood mask",104,1,24);
        public static Resource skullhelm = new ArmourResource("skull helm",105,2,25);
        public static Resource fabric = new Resource("fabric",107);
        public static Resource roundstone = new Resource("round stone",108);
        public static Resource thread = new Resource("thread",110);
        public static Resource leather = new Resource("leather",111);
        public static Resource feather = new Resource("feather",112);
        public static Resource rawchicken = new Resource("raw chicken",113);
        public static Resource cookedchicken = new FoodResource("chicken",114,12);
        public static Resource arrow = new Resource("arrow",115);
        public static Resource bow = new WeaponResource("bow",116,3,5,0.5f,7, Projectile.arrow,arrow, 1, "ranged");
        public static Resource swordhilt = new Resource("sword hilt",117);
        public static Resource ashes = new Resource("ashes",118);
        public static Resource bowshaft = new Resource("bow shaft",119);
        public static Resource chest = new PlaceableResource("chest",120, Tile.CHEST, FLOORS);
        public static Resource ironaxehead = new Resource("iron axe head",121);
        public static Resource ironblade = new Resource("iron blade",122);
        public static Resource ironpickhead = new Resource("iron pick head",123);
        public static Resource ironshovelhead = new Resource("iron shovel head",124);
        public static Resource ironhoehead = new Resource("iron hoe head",125);
        public static Resource ironspear = new WeaponResource("iron spear",126,4,7,0.25f,35, Projectile.melee,null, 3, "melee");
        public static Resource woodenwheel = new Resource("wooden wheel",127);
        public static Resource ironspearhead = new Resource("iron spearhead", 128);
        public static Resource bowstring = new Resource("bow string",129);
        public static Resource skull = new PlaceableResource("skull",130, Tile.SKULL, FLOORS);
        public static Resource book = new Resource("book",132);
        public static Resource paper = new Resource("paper",133);
        public static Resource boneclub = new WeaponResource("bone club",134,2,5,0.4f,16, Projectile.melee,null, 5, "melee");
        public static Resource ironchisel = new Resource("iron chisel", 135);
        public static Resource glasslens = new Resource("glass lens", 136);
        public static Resource gemcutter = new PlaceableResource("gem cutting bench ", 137, Tile.GEMCUTTER, FLOORS);
        public static Resource root = new Resource("root", 138);
        public static Resource glowbulb = new Resource("glow bulb", 139);
        public static Resource copperaxe = new ToolResource("copper axe", 140, 2, 200, 31, ToolType.axe);
        public static Resource copperpick = new ToolResource("copper pick", 141, 2, 200, 30, ToolType.pick);
        public static Resource coppershovel = new ToolResource("copper shovel", 142, 2, 200, 32, ToolType.shovel);
        public static Resource coppersword = new WeaponResource("copper sword", 143, 5, 9, 0.4f, 33, Projectile.melee, null, 8,"melee");
        public static Resource copperhoe = new ToolResource("copper hoe", 144, 2, 200, 34, ToolType.hoe);
        public static Resource clothbandage = new HealResource("cloth bandage", 145,25);
        public static Resource cauldron = new Resource("cauldron", 146);
        public static Resource alchemytable = new PlaceableResource("alchemy table", 147, Tile.ALCHEMYTABLE, FLOORS);
        public static Resource kitchen = new PlaceableResource("kitchen", 148, Tile.KITCHEN, FLOORS);
        public static Resource cookcauldron = new PlaceableResource("cooking cauldron", 149, Tile.COOKINGCAULDRON, FLOORS);
        public static Resource copperaxehead = new Resource("copper axe head", 150);
        public static Resource copperpickhead = new Resource("copper pick head", 151);
        public static Resource coppershovelhead = new Resource("copper shovel head", 152);
        public static Resource copperblade = new Resource("copper blade", 153);
        public static Resource copperhoehead = new Resource("copper hoe head", 154);
        public static Resource rollingpin = new Resource("rolling pin", 155);
        public static Resource flask = new Resource("flask", 156);
        public static Resource potionheal = new HealResource("potion of healing", 157, 25);
        public static Resource oil = new Resource("oil", 158);
        public static Resource bark = new Resource("bark", 165);
        public static Resource cutsapphire = new Resource("cut sapphire", 160);
        public static Resource rawsapphire = new Resource("raw sapphire", 161);
        public static Resource basket = new PlaceableResource("basket", 164, Tile.STICKCHEST, FLOORS);
        public static Resource shellhelm = new ArmourResource("shell helm", 167, 2,26);
        public static Resource pelt = new Resource("hide", 170);
        public static Resource flower = new PlaceableResource("flower",171, Tile.FLOWER, Tile.GRASS);
        public static Resource tanningrack = new PlaceableResource("tanning rack",172, Tile.TANNINGRACK, FLOORS);
        public static Resource bagasse = new Resource("bagasse", 173);
        public static Resource crudebox = new PlaceableResource("crude box", 175, Tile.BARKCHEST, FLOORS);
        public static Resource sugarcane = new Resource("sugarcane", 174);
        public static Resource sugar = new Resource("sugar", 176);
        public static Resource sack = new PlaceableResource("sack", 177, Tile.SACK, FLOORS);
        public static Resource claypot = new Resource("claypot", 180);
        public static Resource seaweed = new FoodResource("seaweed",181,5);
        public static Resource tomatopuree = new Resource("tomato puree",182);
        public static Resource dough = new Resource("dough",183);
        public static Resource rolleddough = new Resource("rolled dough",184);
        public static Resource rawruby = new Resource("raw ruby",185);
        public static Resource rawemerald = new Resource("raw emerald",186);
        public static Resource stickfence = new PlaceableResource("stick fence",188, Tile.STICKFENCE,FLOORS);
        public static Resource bee = new Resource("bee",189);
        public static Resource stoneblock = new Resource("stone block",190);
        public static Resource bookcase = new PlaceableResource("bookcase",191, Tile.BOOKCASE,FLOORS);
        public static Resource hedge = new PlaceableResource("hedge",192, Tile.HEDGE,FLOORS);
        public static Resource phantomdust = new Resource("phantom dust",193);
        public static Resource worm = new Resource("worm",195);
        /// <summary>
        /// Constructed as FishingrodResource, so it has depleteOnUse false and an InteractOn that
        /// overrides the base refusal.
        /// </summary>
        public static Resource simplerod = new FishingrodResource("simple rod",196);
        public static Resource snapper = new Resource("snapper",200);
        public static Resource soldierfish = new Resource("soldierfish",201);
        public static Resource surgeonfish = new Resource("surgeonfish",202);
        public static Resource butterflyfish = new Resource("butterflyfish",203);
        public static Resource angelfish = new Resource("angelfish",204);
        public static Resource yellowtang = new Resource("yellow tang",205);
        public static Resource doctorfish = new Resource("doctorfish",206);
        public static Resource woodsmanhat = new ArmourResource("woodsman hat",208,2,28).AddNewStat(ItemStat.RANGED,2);
        /// <summary>
        /// Uses worn sprite 27 with defence 0; its only bonus is FISHING 5, added by the chained
        /// call.
        /// </summary>
        public static Resource anglerhat = new ArmourResource("angler hat",209,0,27).AddNewStat(ItemStat.FISHING,5);
        public static Resource cookedsnapper = new FoodResource("cooked snapper",210, 5);
        public static Resource cookedsoldierfish = new FoodResource("cooked soldierfish",211, 5);
        public static Resource cookedsurgeonfish = new FoodResource("cooked surgeonfish",212, 8);
        public static Resource cookedbutterflyfish = new FoodResource("cooked butterflyfish",213, 8);
        public static Resource cookedangelfish = new FoodResource("cooked angelfish",214, 8);
        public static Resource cookedyellowtang = new FoodResource("cooked yellow tang",215, 8);
        public static Resource cookeddoctorfish = new FoodResource("cooked doctorfish",216, 8);
        /// <summary>
        /// Stone tools repeat the flint tier of 1 and durability of 100 but use their own held
        /// sprites, 41 to 44.
        /// </summary>
        public static Resource stoneaxe = new ToolResource("stone axe",220,1,100,41,ToolType.axe);
        public static Resource stonehoe = new ToolResource("stone hoe",221,1,100,44,ToolType.hoe);
        public static Resource stoneshovel = new ToolResource("stone shovel",222,1,100,43,ToolType.shovel);
        public static Resource stonepick = new ToolResource("stone pickaxe",223,1,100,42,ToolType.pick);
        public static Resource sharpstone = new Resource("sharp stone",224);

        /// <summary>
        /// Display text set once by the constructor; registry lookups go by sprite, not by this
        /// value.
        /// </summary>
        public string name;
        /// <summary>
        /// Serves as both the image index and the resources slot written by the constructor.
        /// Changing it after construction leaves the item at its old slot.
        /// </summary>
        public int sprite;
        /// <summary>
        /// Defaults to true. Field initializers run before the base constructor body and any
        /// subclass constructor body, so a subclass that sets it to false, as the fishing rod does,
        /// keeps false.
        /// </summary>
        public bool depleteOnUse = true;

     

        /// <summary>
        /// Registers before assigning the fields, which works because only the reference is stored.
        /// Any subclass constructor body then runs after the instance is already visible in the
        /// array.
        /// </summary>
        public Resource(string name,int sprite) {
            resources[sprite] = this;
            this.name = name;
            this.sprite = sprite;
        }

        /// <summary>
        /// Base behaviour for using an item on a tile is to log a message and return false.
        /// Subclasses that act on tiles override it, and the fishing rod returns true after calling
        /// TryFish.
        /// </summary>
        public virtual bool InteractOn(Level l,Tile t, PlayerEntity p) {
            // System.Diagnostics.Debug output is compiled in only for builds with DEBUG defined,
            // so release builds just return false.
            Debug.WriteLine("TRIED TO PLACE RESOURCE");
            return false;
        }

        /// <summary>
        /// Short label for the item's kind. Items built directly from Resource report "resource",
        /// while the fishing rod reports "fishing pole".
        /// </summary>
        public virtual String GetInfo()
        {
            return "resource";
        }
    }
}
