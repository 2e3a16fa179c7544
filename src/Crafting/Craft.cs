/*
 * Builds the game's fixed crafting data: one static constructor creates every recipe and sorts it
 * into one of sixteen public lists, one general list and fifteen named groups. Each recipe is
 * built by giving a result (and, for ResourceRecipe, an output count) and then chaining AddCost
 * calls that add input items and amounts. Many results are inputs to recipes in other groups, so
 * finished goods come from chains across groups: rocks become stone blocks, which become an oven.
 * The last step appends every group list into _ALL_RECIPES, so that list reflects whatever the
 * groups held at that moment.
 */
using System.Collections.Generic;
using SurvivalGame.Entities;
using SurvivalGame.Items;
namespace SurvivalGame.Crafting
{
    /// <summary>
    /// Every member is static, so all code in the game reads and changes the same lists; creating
    /// an instance of Craft adds no data of its own.
    /// </summary>
    public class Craft
    {
        /// <summary>
        /// Holds recipes that belong to no named group, including the recipes for items named like
        /// the other groups, such as workbench, oven, furnace, mill, kitchen and tanningrack.
        /// </summary>
        public static List<Recipe> recipes = new List<Recipe>();
        /// <summary>
        /// Each group list below is a public, writable field filled in the static constructor;
        /// which group a recipe goes into is the only thing that sets it apart here, since the
        /// recipe objects carry no group of their own.
        /// </summary>
        public static List<Recipe> fireRecipes = new List<Recipe>();
        public static List<Recipe> blockRecipes = new List<Recipe>();
        public static List<Recipe> workbenchRecipes = new List<Recipe>();
        public static List<Recipe> anvilRecipes = new List<Recipe>();
        public static List<Recipe> furnaceRecipes = new List<Recipe>();
        public static List<Recipe> woodRecipes = new List<Recipe>();
        public static List<Recipe> tailorRecipes = new List<Recipe>();
        public static List<Recipe> ovenRecipes = new List<Recipe>();
        public static List<Recipe> millRecipes = new List<Recipe>();
        public static List<Recipe> stoneRecipes = new List<Recipe>();
        public static List<Recipe> gemRecipes = new List<Recipe>();
        public static List<Recipe> kitchenRecipes = new List<Recipe>();
        public static List<Recipe> potionRecipes = new List<Recipe>();
        public static List<Recipe> cookCauldronRecipes = new List<Recipe>();
        public static List<Recipe> tanningRecipes = new List<Recipe>();

        /// <summary>
        /// Combined list of all recipes, built by copying from the group lists at the end of the
        /// constructor; the same result item can appear in it more than once because some items
        /// have several recipes.
        /// </summary>
        public static List<Recipe> _ALL_RECIPES = new List<Recipe>();

        /// <summary>
        /// A static constructor runs once, before any static member of Craft is first used, and
        /// after the field initializers above, so every list exists before it is filled.
        /// </summary>
        static Craft()
        {
            #region Recipe Storage
            //--------------------------------
            //  REGULAR RECIPES ADDED HERE
            //--------------------------------
            recipes.Add(new ResourceRecipe(Resource.campfire, 1).AddCost(Resource.stick, 4).AddCost(Resource.flint, 1));
            recipes.Add(new ResourceRecipe(Resource.firepit, 1).AddCost(Resource.rocks, 5).AddCost(Resource.log, 5));
            recipes.Add(new ResourceRecipe(Resource.coconutsplit, 1).AddCost(Resource.coconut, 1));
            recipes.Add(new ResourceRecipe(Resource.pineapplehalf, 1).AddCost(Resource.pineapple, 1));
            recipes.Add(new ResourceRecipe(Resource.pineapplesap, 1).AddCost(Resource.pineapple, 1));
            recipes.Add(new ResourceRecipe(Resource.fibers, 1).AddCost(Resource.root, 1));
            // A workbench item is also an input to the kitchen, gemcutter, alchemytable, lathe and
            // spinningwheel recipes, so crafting one of those consumes a workbench.
            recipes.Add(new ResourceRecipe(Resource.workbench, 1).AddCost(Resource.log, 5).AddCost(Resource.twine, 1));
            recipes.Add(new ResourceRecipe(Resource.twine, 1).AddCost(Resource.fibers, 2));
            recipes.Add(new ResourceRecipe(Resource.bandage, 1).AddCost(Resource.fibers, 2));
            // Makes two unlit torches per stick and resin; the fire group turns each one into a
            // lit torch, so one set of inputs gives two torches.
            recipes.Add(new ResourceRecipe(Resource.unlitTorch, 2).AddCost(Resource.stick, 1).AddCost(Resource.resin, 1));
            recipes.Add(new ResourceRecipe(Resource.stonehammer, 1).AddCost(Resource.stick, 1).AddCost(Resource.rocks, 1));
            recipes.Add(new ResourceRecipe(Resource.chisel, 1).AddCost(Resource.stick, 1).AddCost(Resource.flint, 1));
            // The oven consumes a whole campfire; its five stone blocks cost ten rocks through the
            // stone group's two-rocks-per-block recipe.
            recipes.Add(new ResourceRecipe(Resource.oven, 1).AddCost(Resource.campfire, 1).AddCost(Resource.stoneblock, 5));
            recipes.Add(new ResourceRecipe(Resource.simplerod, 1).AddCost(Resource.stick, 1).AddCost(Resource.twine, 1).AddCost(Resource.worm, 1));
            recipes.Add(new ResourceRecipe(Resource.woodbucket, 1).AddCost(Resource.plank, 2).AddCost(Resource.twine, 1));
            // Splitting one wheat or carrot gives two seeds, so a single crop can plant two more.
            recipes.Add(new ResourceRecipe(Resource.wheatseed, 2).AddCost(Resource.wheat, 1));
            recipes.Add(new ResourceRecipe(Resource.carrotseed, 2).AddCost(Resource.carrot, 1));
            // One set of smoothstick, flint and feather gives five arrows; smoothstick itself
            // comes from the wood group.
            recipes.Add(new ResourceRecipe(Resource.arrow, 5).AddCost(Resource.smoothstick, 1).AddCost(Resource.flint, 1).AddCost(Resource.feather, 1));

            // ToolRecipe, WeaponRecipe and ArmourRecipe are given no output count here, unlike
            // ResourceRecipe.
            recipes.Add(new ToolRecipe(Resource.ironaxe).AddCost(Resource.smoothstick, 1).AddCost(Resource.ironaxehead, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.ironpick).AddCost(Resource.smoothstick, 1).AddCost(Resource.ironpickhead, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.ironshovel).AddCost(Resource.smoothstick, 1).AddCost(Resource.ironshovelhead, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.ironhoe).AddCost(Resource.smoothstick, 1).AddCost(Resource.ironhoehead, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.machete).AddCost(Resource.ironblade, 1).AddCost(Resource.smoothstick, 1));
            // The hilt costs two smoothsticks in the wood group and the blade two iron ingots at
            // the anvil group; two ingots come from two iron ore and one coal in the furnace
            // group.
            recipes.Add(new WeaponRecipe(Resource.ironsword).AddCost(Resource.swordhilt, 1).AddCost(Resource.ironblade, 1));
            recipes.Add(new WeaponRecipe(Resource.woodsword).AddCost(Resource.stick, 2).AddCost(Resource.twine, 1));
            // The flint spear is added again further down with one stick instead of two, so the
            // list holds two recipes for the same result.
            recipes.Add(new WeaponRecipe(Resource.flintspear).AddCost(Resource.stick, 2).AddCost(Resource.twine, 1).AddCost(Resource.flint, 1));
            // Both parts are made elsewhere: the shaft from one plank in the workbench group and
            // the string from twine and resin just below.
            recipes.Add(new WeaponRecipe(Resource.bow).AddCost(Resource.bowshaft, 1).AddCost(Resource.bowstring, 1));
            recipes.Add(new WeaponRecipe(Resource.coppersword).AddCost(Resource.copperblade, 1).AddCost(Resource.swordhilt, 1));
            recipes.Add(new ResourceRecipe(Resource.bowstring, 1).AddCost(Resource.twine, 1).AddCost(Resource.resin, 1));
            recipes.Add(new ResourceRecipe(Resource.dirtwall, 1).AddCost(Resource.dirt, 2));
            recipes.Add(new ResourceRecipe(Resource.basket, 1).AddCost(Resource.stick, 3).AddCost(Resource.twine, 1));
            recipes.Add(new ResourceRecipe(Resource.crudebox, 1).AddCost(Resource.bark, 3).AddCost(Resource.twine, 1));
            recipes.Add(new ResourceRecipe(Resource.sugar, 1).AddCost(Resource.sugarcane, 1));
            // Each paper is one bagasse and each bagasse one sugarcane in the mill group, so a
            // book costs three sugarcane and one resin in all.
            recipes.Add(new ResourceRecipe(Resource.book, 1).AddCost(Resource.paper, 3).AddCost(Resource.resin, 1));
            recipes.Add(new ResourceRecipe(Resource.tanningrack, 1).AddCost(Resource.smoothstick, 5).AddCost(Resource.twine, 1));
            recipes.Add(new ResourceRecipe(Resource.tomatoseeds, 1).AddCost(Resource.tomato, 1));
            recipes.Add(new ResourceRecipe(Resource.dough, 1).AddCost(Resource.flour, 3));
            // Consumes a workbench, a rolling pin from the wood group and a cleaver from the anvil
            // group (one iron ingot and a smoothstick).
            recipes.Add(new ResourceRecipe(Resource.kitchen, 1).AddCost(Resource.workbench, 1).AddCost(Resource.rollingpin, 1).AddCost(Resource.cleaver, 1));
            recipes.Add(new ResourceRecipe(Resource.skull, 1).AddCost(Resource.bone, 5));
            // The cauldron input costs five iron ingots in the anvil group, so this recipe needs
            // furnace and anvil output first.
            recipes.Add(new ResourceRecipe(Resource.cookcauldron, 1).AddCost(Resource.cauldron, 1).AddCost(Resource.campfire, 1).AddCost(Resource.woodbucketwater, 1));
            recipes.Add(new ResourceRecipe(Resource.ironchisel, 1).AddCost(Resource.smoothstick, 1).AddCost(Resource.ironingot, 1));
            // The iron chisel input is the recipe on the line before, one smoothstick and one iron
            // ingot.
            recipes.Add(new ResourceRecipe(Resource.gemcutter, 1).AddCost(Resource.glasslens, 1).AddCost(Resource.ironchisel, 1).AddCost(Resource.workbench, 1));
            recipes.Add(new ResourceRecipe(Resource.alchemytable, 1).AddCost(Resource.workbench, 1).AddCost(Resource.mortar, 1).AddCost(Resource.flask, 1));
            // A second way to get fibers, alongside root here and sugarcane in the mill group; all
            // three stay in the lists.
            recipes.Add(new ResourceRecipe(Resource.fibers, 1).AddCost(Resource.bark, 1));
            recipes.Add(new ResourceRecipe(Resource.lathe, 1).AddCost(Resource.workbench, 1).AddCost(Resource.chisel, 1));
            recipes.Add(new ResourceRecipe(Resource.spinningwheel, 1).AddCost(Resource.woodenwheel, 1).AddCost(Resource.twine, 1).AddCost(Resource.workbench, 1));
            // Five stone blocks are ten rocks and four coal are twelve logs through the stone and
            // fire groups; furnace recipes consume coal again as fuel input.
            recipes.Add(new ResourceRecipe(Resource.furnace, 1).AddCost(Resource.stoneblock, 5).AddCost(Resource.coal, 4));
            recipes.Add(new ResourceRecipe(Resource.hedge, 1).AddCost(Resource.leaves, 5));
            recipes.Add(new WeaponRecipe(Resource.ironspear).AddCost(Resource.ironspearhead, 1).AddCost(Resource.smoothstick, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ResourceRecipe(Resource.clothbandage, 2).AddCost(Resource.fabric, 1));
            // Eight shells and one twine make the helm.
            recipes.Add(new ArmourRecipe(Resource.shellhelm).AddCost(Resource.shell, 8).AddCost(Resource.twine, 1));
            // Sharp stone comes one per rock in the stone group, so the axe, hoe and shovel cost
            // two rocks of sharp stone and the pick three.
            recipes.Add(new ToolRecipe(Resource.stoneaxe).AddCost(Resource.sharpstone, 2).AddCost(Resource.stick, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.stonepick).AddCost(Resource.sharpstone, 3).AddCost(Resource.stick, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.stonehoe).AddCost(Resource.sharpstone, 2).AddCost(Resource.stick, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.stoneshovel).AddCost(Resource.sharpstone, 2).AddCost(Resource.stick, 1).AddCost(Resource.twine, 1));
            // The flint hoe and pick need two flint, the axe and shovel one.
            recipes.Add(new ToolRecipe(Resource.flintaxe).AddCost(Resource.stick, 1).AddCost(Resource.flint, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.flinthoe).AddCost(Resource.stick, 1).AddCost(Resource.flint, 2).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.flintshovel).AddCost(Resource.stick, 1).AddCost(Resource.flint, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.flintpick).AddCost(Resource.stick, 1).AddCost(Resource.flint, 2).AddCost(Resource.twine, 1));
            recipes.Add(new WeaponRecipe(Resource.flintspear).AddCost(Resource.stick, 1).AddCost(Resource.flint, 1).AddCost(Resource.twine, 1));
            // Each copper head except the hoe head costs three copper ingots at the anvil group;
            // ingots come two per two copper ore and one coal.
            recipes.Add(new ToolRecipe(Resource.copperaxe).AddCost(Resource.copperaxehead, 1).AddCost(Resource.smoothstick, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.copperpick).AddCost(Resource.copperpickhead, 1).AddCost(Resource.smoothstick, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.coppershovel).AddCost(Resource.coppershovelhead, 1).AddCost(Resource.smoothstick, 1).AddCost(Resource.twine, 1));
            recipes.Add(new ToolRecipe(Resource.copperhoe).AddCost(Resource.copperhoehead, 1).AddCost(Resource.smoothstick, 1).AddCost(Resource.twine, 1));
            //--------------------------------
            //  FIRE RECIPES ADDED HERE
            //--------------------------------
            fireRecipes.Add(new ResourceRecipe(Resource.cookedberry, 1).AddCost(Resource.berry, 1));
            // Lights a torch made by the regular group's two-per-set recipe.
            fireRecipes.Add(new ResourceRecipe(Resource.torch, 1).AddCost(Resource.unlitTorch, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookedchicken, 1).AddCost(Resource.rawchicken, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookedmeat, 1).AddCost(Resource.rawmeat, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.mushroomcooked, 1).AddCost(Resource.mushroom, 1));
            // Three logs per coal; the furnace, the iron and copper ingot recipes all depend on
            // this conversion.
            fireRecipes.Add(new ResourceRecipe(Resource.coal, 1).AddCost(Resource.log, 3));
            fireRecipes.Add(new ResourceRecipe(Resource.roastcarrot, 1).AddCost(Resource.carrot, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookedsnapper, 1).AddCost(Resource.snapper, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookedsoldierfish, 1).AddCost(Resource.soldierfish, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookedsurgeonfish, 1).AddCost(Resource.surgeonfish, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookedbutterflyfish, 1).AddCost(Resource.butterflyfish, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookedangelfish, 1).AddCost(Resource.angelfish, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookedyellowtang, 1).AddCost(Resource.yellowtang, 1));
            fireRecipes.Add(new ResourceRecipe(Resource.cookeddoctorfish, 1).AddCost(Resource.doctorfish, 1));
            //--------------------------------
            //  BLOCK RECIPES ADDED HERE
            //--------------------------------
            blockRecipes.Add(new ResourceRecipe(Resource.sandblock, 1).AddCost(Resource.sand, 3));
            //--------------------------------
            //  FURNACE RECIPES ADDED HERE
            //--------------------------------
            furnaceRecipes.Add(new ResourceRecipe(Resource.ironingot, 2).AddCost(Resource.ironore, 2).AddCost(Resource.coal, 1));
            // Three sand per glass, and each flask needs one glass, so a flask costs three sand;
            // sand is also the only input of the block group's sandblock.
            furnaceRecipes.Add(new ResourceRecipe(Resource.glass, 1).AddCost(Resource.sand, 3));
            furnaceRecipes.Add(new ResourceRecipe(Resource.flask, 1).AddCost(Resource.glass, 1));
            // One clay gives two bricks and a brick wall uses two, so each wall costs one clay.
            furnaceRecipes.Add(new ResourceRecipe(Resource.brick, 2).AddCost(Resource.clay, 1));
            furnaceRecipes.Add(new ResourceRecipe(Resource.copperingot, 2).AddCost(Resource.copperore, 2).AddCost(Resource.coal, 1));
            //--------------------------------
            //  WORKBENCH RECIPES ADDED HERE
            //--------------------------------
            workbenchRecipes.Add(new ResourceRecipe(Resource.anvil, 1).AddCost(Resource.ironingot, 6).AddCost(Resource.stonehammer, 1));
            workbenchRecipes.Add(new ResourceRecipe(Resource.fence, 2).AddCost(Resource.log, 1));
            workbenchRecipes.Add(new ResourceRecipe(Resource.brickwall, 1).AddCost(Resource.brick, 2));
            workbenchRecipes.Add(new ResourceRecipe(Resource.chest, 1).AddCost(Resource.plank, 6).AddCost(Resource.ironingot, 1));
            // The chisel and stone hammer are listed as costs, so each mason block consumes both
            // tools along with four rocks.
            workbenchRecipes.Add(new ResourceRecipe(Resource.masonblock, 1).AddCost(Resource.chisel, 1).AddCost(Resource.stonehammer, 1).AddCost(Resource.rocks, 4));
            // Each round stone costs three rocks in the stone group, so the mill costs six rocks
            // and a smoothstick.
            workbenchRecipes.Add(new ResourceRecipe(Resource.mill, 1).AddCost(Resource.roundstone, 2).AddCost(Resource.smoothstick, 1));
            workbenchRecipes.Add(new ResourceRecipe(Resource.bowshaft, 1).AddCost(Resource.plank, 1));
            workbenchRecipes.Add(new ArmourRecipe(Resource.woodhelm).AddCost(Resource.log, 10).AddCost(Resource.twine, 2));
            workbenchRecipes.Add(new ArmourRecipe(Resource.skullhelm).AddCost(Resource.bone, 15));
            workbenchRecipes.Add(new WeaponRecipe(Resource.boneclub).AddCost(Resource.bone, 10).AddCost(Resource.twine, 1));
            workbenchRecipes.Add(new ResourceRecipe(Resource.smallcrate, 1).AddCost(Resource.plank, 4).AddCost(Resource.twine, 1));
            workbenchRecipes.Add(new ResourceRecipe(Resource.crate, 1).AddCost(Resource.plank, 6).AddCost(Resource.twine, 1));
            // One recipe gives four stick fences from two sticks and one twine.
            workbenchRecipes.Add(new ResourceRecipe(Resource.stickfence, 4).AddCost(Resource.stick, 2).AddCost(Resource.twine, 1));
            workbenchRecipes.Add(new ResourceRecipe(Resource.bookcase, 1).AddCost(Resource.plank, 2).AddCost(Resource.book, 1));
            //--------------------------------
            //  ANVIL RECIPES ADDED HERE
            //--------------------------------
            anvilRecipes.Add(new ArmourRecipe(Resource.ironhelm).AddCost(Resource.ironingot, 10));
            // Both helms take ten ingots of their metal.
            anvilRecipes.Add(new ArmourRecipe(Resource.copperhelm).AddCost(Resource.copperingot, 10));
            anvilRecipes.Add(new ResourceRecipe(Resource.ironblade, 1).AddCost(Resource.ironingot, 2));
            anvilRecipes.Add(new ResourceRecipe(Resource.ironaxehead, 1).AddCost(Resource.ironingot, 2));
            anvilRecipes.Add(new ResourceRecipe(Resource.ironspearhead, 1).AddCost(Resource.ironingot, 2));
            anvilRecipes.Add(new ResourceRecipe(Resource.ironpickhead, 1).AddCost(Resource.ironingot, 2));
            anvilRecipes.Add(new ResourceRecipe(Resource.ironshovelhead, 1).AddCost(Resource.ironingot, 2));
            anvilRecipes.Add(new ResourceRecipe(Resource.ironhoehead, 1).AddCost(Resource.ironingot, 2));
            // Copper heads and blade cost three ingots, while the copper hoe head costs two,
            // matching the iron hoe head.
            anvilRecipes.Add(new ResourceRecipe(Resource.copperaxehead, 1).AddCost(Resource.copperingot, 3));
            anvilRecipes.Add(new ResourceRecipe(Resource.copperpickhead, 1).AddCost(Resource.copperingot, 3));
            anvilRecipes.Add(new ResourceRecipe(Resource.coppershovelhead, 1).AddCost(Resource.copperingot, 3));
            anvilRecipes.Add(new ResourceRecipe(Resource.copperblade, 1).AddCost(Resource.copperingot, 3));
            anvilRecipes.Add(new ResourceRecipe(Resource.copperhoehead, 1).AddCost(Resource.copperingot, 2));
            anvilRecipes.Add(new ResourceRecipe(Resource.cauldron, 1).AddCost(Resource.ironingot, 5));
            // The cleaver is a cost of the kitchen recipe in the regular group.
            anvilRecipes.Add(new ResourceRecipe(Resource.cleaver, 1).AddCost(Resource.ironingot, 1).AddCost(Resource.smoothstick, 1));
            //--------------------------------
            //  WOOD RECIPES ADDED HERE
            //--------------------------------
            woodRecipes.Add(new ResourceRecipe(Resource.smoothstick, 1).AddCost(Resource.stick, 1));
            woodRecipes.Add(new ResourceRecipe(Resource.plank, 1).AddCost(Resource.log, 1));
            woodRecipes.Add(new ResourceRecipe(Resource.woodenwall, 1).AddCost(Resource.plank, 1));
            woodRecipes.Add(new ResourceRecipe(Resource.woodfloor, 3).AddCost(Resource.plank, 1));
            woodRecipes.Add(new ResourceRecipe(Resource.swordhilt, 1).AddCost(Resource.smoothstick, 2));
            // Since one log gives one plank, a log turned this way yields two smoothsticks, the
            // same as splitting it into two sticks first.
            woodRecipes.Add(new ResourceRecipe(Resource.smoothstick, 2).AddCost(Resource.plank, 1));
            woodRecipes.Add(new ResourceRecipe(Resource.woodenwheel, 1).AddCost(Resource.log, 2));
            // One log gives two sticks, so sticks used across tool recipes trace back to half a
            // log each.
            woodRecipes.Add(new ResourceRecipe(Resource.stick, 2).AddCost(Resource.log, 1));
            woodRecipes.Add(new ResourceRecipe(Resource.rollingpin, 1).AddCost(Resource.plank, 1));
            // Two bowls per log; the cook cauldron's stew consumes one bowl.
            woodRecipes.Add(new ResourceRecipe(Resource.woodenbowl, 2).AddCost(Resource.log, 1));
            //--------------------------------
            //  MILL RECIPES ADDED HERE
            //--------------------------------
            millRecipes.Add(new ResourceRecipe(Resource.flour, 1).AddCost(Resource.wheat, 2));
            // Sugarcane has two results in this group, fibers or bagasse, and a third in the
            // regular group, sugar.
            millRecipes.Add(new ResourceRecipe(Resource.fibers, 1).AddCost(Resource.sugarcane, 1));
            millRecipes.Add(new ResourceRecipe(Resource.bagasse, 1).AddCost(Resource.sugarcane, 1));
            // Paper needs one bagasse; books in the regular group take three paper.
            millRecipes.Add(new ResourceRecipe(Resource.paper, 1).AddCost(Resource.bagasse, 1));
            //--------------------------------
            //  OVEN RECIPES ADDED HERE
            //--------------------------------
            ovenRecipes.Add(new ResourceRecipe(Resource.bread, 1).AddCost(Resource.dough, 1));
            // Four pizzas from one rolled dough and one tomato puree; tracing back, dough is three
            // flour at two wheat each, so four pizzas cost six wheat and three tomatoes.
            ovenRecipes.Add(new ResourceRecipe(Resource.pizza, 4).AddCost(Resource.rolleddough, 1).AddCost(Resource.tomatopuree, 1));
            //--------------------------------
            //  TAILOR RECIPES ADDED HERE
            //--------------------------------
            tailorRecipes.Add(new ResourceRecipe(Resource.fabric, 1).AddCost(Resource.wool, 1));
            // Thread costs one twine, and wool makes three twine below, so one wool can become
            // three thread.
            tailorRecipes.Add(new ResourceRecipe(Resource.thread, 1).AddCost(Resource.twine, 1));
            tailorRecipes.Add(new ResourceRecipe(Resource.twine, 3).AddCost(Resource.wool, 1));
            // Helms and hats here consume one thread each; the leather comes from the tanning
            // group at one pelt per leather.
            tailorRecipes.Add(new ArmourRecipe(Resource.leatherhelm).AddCost(Resource.leather, 4).AddCost(Resource.thread, 1));
            tailorRecipes.Add(new ArmourRecipe(Resource.hood).AddCost(Resource.fabric, 4).AddCost(Resource.thread, 1));
            tailorRecipes.Add(new ResourceRecipe(Resource.sack, 1).AddCost(Resource.fabric, 2).AddCost(Resource.thread, 1));
            tailorRecipes.Add(new ArmourRecipe(Resource.anglerhat).AddCost(Resource.fabric, 4).AddCost(Resource.thread, 1));
            // The woodsman hat adds a feather to the cost the angler hat uses.
            tailorRecipes.Add(new ArmourRecipe(Resource.woodsmanhat).AddCost(Resource.fabric, 4).AddCost(Resource.thread, 1).AddCost(Resource.feather, 1));
            //--------------------------------
            //  STONE RECIPES ADDED HERE
            //--------------------------------
            stoneRecipes.Add(new ResourceRecipe(Resource.roundstone, 1).AddCost(Resource.rocks, 3));
            // One rock gives three gravel.
            stoneRecipes.Add(new ResourceRecipe(Resource.gravel, 3).AddCost(Resource.rocks, 1));
            // The mortar is an input of the alchemytable recipe in the regular group.
            stoneRecipes.Add(new ResourceRecipe(Resource.mortar, 1).AddCost(Resource.rocks, 3));
            stoneRecipes.Add(new ResourceRecipe(Resource.stonewall, 1).AddCost(Resource.stoneblock, 1));
            stoneRecipes.Add(new ResourceRecipe(Resource.stonefloor, 3).AddCost(Resource.stoneblock, 1));
            // Two rocks per stone block; blocks feed the stone wall and floor here and the oven
            // and furnace in the regular group.
            stoneRecipes.Add(new ResourceRecipe(Resource.stoneblock, 1).AddCost(Resource.rocks, 2));
            stoneRecipes.Add(new ResourceRecipe(Resource.sharpstone, 1).AddCost(Resource.rocks, 1));
            //--------------------------------
            //  GEM RECIPES ADDED HERE
            //--------------------------------
            gemRecipes.Add(new ResourceRecipe(Resource.cutsapphire, 1).AddCost(Resource.rawsapphire, 1));
            //--------------------------------
            //  POTION RECIPES ADDED HERE
            //--------------------------------
            potionRecipes.Add(new ResourceRecipe(Resource.potionheal, 1).AddCost(Resource.flask, 1).AddCost(Resource.mushroom, 1).AddCost(Resource.leaves, 3));
            //--------------------------------
            //  COOK CAULDRON RECIPES ADDED  
            //--------------------------------
            cookCauldronRecipes.Add(new ResourceRecipe(Resource.stew, 1).AddCost(Resource.woodenbowl, 1).AddCost(Resource.carrot, 1).AddCost(Resource.rawmeat, 1));
            //--------------------------------
            // TANNING RECIPE ADDED HERE
            //-------------------------------
            tanningRecipes.Add(new ResourceRecipe(Resource.leather, 1).AddCost(Resource.pelt, 1));
            //--------------------------------
            //  KITCHEN RECIPES ADDED HERE
            //--------------------------------
            kitchenRecipes.Add(new ResourceRecipe(Resource.tomatopuree, 1).AddCost(Resource.tomato, 3));
            // Rolled dough uses one dough from the regular group's three-flour recipe and feeds
            // the pizza in the oven group.
            kitchenRecipes.Add(new ResourceRecipe(Resource.rolleddough, 1).AddCost(Resource.dough, 1));
            //--------------------------------
            //  STOP ADDING RECIPES - END
            //--------------------------------
            _ALL_RECIPES.AddRange(recipes);
            // AddRange copies each group in this order, so _ALL_RECIPES lists regular recipes
            // first, then fire, block, workbench and so on, each keeping its own insertion order.
            _ALL_RECIPES.AddRange(fireRecipes);
            _ALL_RECIPES.AddRange(blockRecipes);
            _ALL_RECIPES.AddRange(workbenchRecipes);
            _ALL_RECIPES.AddRange(anvilRecipes);
            _ALL_RECIPES.AddRange(furnaceRecipes);
            _ALL_RECIPES.AddRange(woodRecipes);
            _ALL_RECIPES.AddRange(tailorRecipes);
            _ALL_RECIPES.AddRange(ovenRecipes);
            _ALL_RECIPES.AddRange(millRecipes);
            _ALL_RECIPES.AddRange(stoneRecipes);
            _ALL_RECIPES.AddRange(gemRecipes);
            _ALL_RECIPES.AddRange(kitchenRecipes);
            _ALL_RECIPES.AddRange(potionRecipes);
            _ALL_RECIPES.AddRange(cookCauldronRecipes);
            // Recipes added to a group list after this point do not appear in _ALL_RECIPES, since
            // AddRange copied the entries present at this moment.
            _ALL_RECIPES.AddRange(tanningRecipes);
            #endregion
        }
    }
}
