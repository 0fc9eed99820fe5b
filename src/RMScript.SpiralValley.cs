/*
 * Builds a map whose two cliff arms spiral out from the centre, then fills the inner spiral, the
 * player areas and two edge columns with resources. It also holds the map-size, player-placement
 * and terrain steps for a second map. The spiral generator works in a fixed order. Constraint
 * lists come first, then players and starting resources, then every cliff hill, and only then
 * resources, so the cliff areas exist before any placement that carries a cliff constraint. One
 * centre area, innerSpiral, is built once and reused as the boundary for the centre gold, sheep
 * and straggler trees. The forest count reads mapSizeArray, which setTeutoburgForestMapSizeArray
 * fills, by map-size index.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
  /// <summary>
  /// Runs the whole layout in one pass. Each area is built, or each object placed, as soon as it is
  /// configured, so a step can only be constrained by areas built before it. Some constraint lists
  /// built up front, goldMineBList and centerStragglerTreeConstraints, get one more constraint
  /// added just before they are used.
  /// </summary>
  private void createSpiralValleyMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
  {
    #region Setup Probabilities 

    createRandomMapClasses();

    #region Classes 

    Class classSplitCliff = new Class("split cliff class");
    Class classPlayerAreas = new Class("player areas class");
    Class classSplitMap = new Class("split map class");

    Class classTrees = new Class("trees class");
    Class classCliff = new Class("cliff");

    #endregion

    // Constraints

    createMapConstraints(5f, cAvoidHillDist, 5f, cPredatorVsPredatorDist, 70f,
      60f, 10f,
      30f, 40f,
      60f, cFishVsFishDist, 0f, 20f, 30f,
      100f, 30f, 10f, cPredatorVsPredatorDist,
      5f, cCliffVsCliffDist, 75.0f,
      settingMapSize);

    // The clearing is built here, before any tree or mine placement, so avoidMid has a built area
    // to measure distance from.
    Area areaMid = new Area("middle clearing");
    areaMid.SetLocation(0.5f, 0.5f);
    areaMid.SetSize(0.35f, 0.35f);
    areaMid.SetCoherence(1.0f);
    areaMid.Build();

    // Used by both tree lists and the A mine lists, so those placements keep a gap of 5.0 from the
    // central clearing.
    Constraint avoidMid = new AreaDistanceConstraint("avoid middle", areaMid, 5.0f);

    // Separate from the shared mGoldVsGold and used only by goldMineBList. It keeps MineGold
    // objects 30 apart inside the inner spiral.
    Constraint goldVsgold = new TypeDistanceConstraint("goldVsgold", "MineGold", 30f);


    #region Placing Trees 

    // Used by the 16 bigForest calls. It lacks the mAvoidAll, water and player constraints that
    // makingTrees adds for the corner forests and smallForest.
    List<Constraint> placingTrees = new List<Constraint>
    {
      mForestVsForest,
      mForestPlayerGroupingConstraint,
      avoidMid,
      mAvoidCliff,
      mForestVsResources,
    };

    #endregion

    #region Making Trees 

    List<Constraint> makingTrees = new List<Constraint>
    {
      mAvoidAll,
      mShortAvoidCliff,
      mForestAvoidWater,
      mForestVsForest,
      mForestVsResources,
      mForestPlayerGroupingConstraint,
      mPlayerConstraint,
      avoidMid,
    };
    #endregion

    #region Making Mine 

    List<Constraint> goldMineAList = new List<Constraint> { mShortAvoidCliff, mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, avoidMid };
    List<Constraint> stoneMineAList = new List<Constraint> { mShortAvoidCliff, mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, avoidMid };

    // The B lists serve the centre mines. They leave out the short cliff gap and avoidMid, and the
    // gold list later also gains innerSpiralConstraint.
    List<Constraint> goldMineBList = new List<Constraint> { mAvoidAll, mMinesAvoidPlayers, goldVsgold };
    List<Constraint> stoneMineBList = new List<Constraint> { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone };

    #endregion


    #region Making Huntables 

    // Shared by the centre quarry and every quadrant huntable call, so a change here moves both
    // groups.
    List<Constraint> huntableConstraints = new List<Constraint>
    {
       // Deer Constraints 
      mDeerVsDeer,
      mDeerVsGold,
      mDeerVsStone,
      mDeerVsTree,
      mDeerPlayerGroupingConstraint,
      mShortAvoidCliff,
    };

    #endregion


    #region Predators/Hunting constraints 


    // Predator Constraints 

    List<Constraint> predatorConstraints = new List<Constraint> {
      mAvoidAll,
      mPredatorVsPredator,
      mPredatorVsForest,
      mFarPlayerConstraint,
      mShortAvoidCliff
    }
    ;

    // Dangerous Huntables

    List<Constraint> dangerousHuntableConstraints = new List<Constraint> {
      mAvoidAll,
      mDangerousVsDangerous,
      mDangerousVsForest,
      mDeerPlayerGroupingConstraint,
      mShortAvoidCliff
    };
    #endregion


    #region Making Center StragglerTree 

    // innerSpiralConstraint is appended later, so these trees end up confined to the centre area.
    List<Constraint> centerStragglerTreeConstraints = new List<Constraint>
    {
      mAvoidAll,
      mMediumPlayerConstraint,
      mAvoidCliff
    };

    #endregion


    #region Making Berries 

    List<Constraint> berryConstraints = new List<Constraint>
    {
      mShortAvoidCliff,
      mAvoidAll,
      mBerryVsBerry,
      mBerryVsForest

    };

    #endregion

    #region Making Fish 

    List<Constraint> fishConstraints = new List<Constraint>
    {
      mFishVsFish,
      mFishNearShore,
      mAvoidLand
    };

    #endregion


    #region Making StragglerTree 

    List<Constraint> stragglerTreeConstraints = new List<Constraint>
    {
      mAvoidAll,
      mDeerVsTree,
      mMinesAvoidPlayers
    };

    #endregion




    #endregion


    SetStatusText("", 0.3f);
    // Players and starting resources are placed before any cliff hill is drawn.
    placeMapPlayersSpiralValley(gameMode);
    placeStartingResources(settingMapResources);

    // Only the two edge columns use these. Because innerSpiral also joins classSplitMap, the 50
    // gap keeps each column away from the centre area too.
    Constraint splitMapAvoidCliffs = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 8f);
    Constraint splitMapAvoidEachOther = new ClassDistanceConstraint("split map avoid each other", classSplitMap, 50f);


    // Declared here but built only after all cliff hills.
    Area innerSpiral;
    #region Place Cliff Hills 

    // Each step of x is one degree along a spiral around (0.5, 0.5), with radius sqrt(x * 0.00035)
    // growing with the angle. For x = 30 the angle is -120 + 30 = -90 degrees and the radius is
    // sqrt(0.0105), about 0.1025. That puts the first hill at (0.5, about 0.3975).
    for (int x = 30; x <= 100; x++)
    {
      float xDir = (float)Math.Cos(DegreesToRadians(-120.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);
      float zDir = (float)Math.Sin(DegreesToRadians(-120.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);

      Area Hill = new Area("Inside Spiral " + x);
      Hill.SetSize(0.006f, 0.006f);
      Hill.SetLocation(0.5f + xDir, 0.5f + zDir);
      Hill.SetCoherence(1.0f);
      Hill.SetWarnFailure(true);
      Hill.SetCliffType(cliffType);
      Hill.AddToClass(classCliff);
      // Same edge settings as the other inner segment. This segment has no SetBaseHeight call,
      // unlike the two that follow.
      Hill.SetCliffEdge(0, 0.08f, 0.0f, 1.0f, 0);
      Hill.SetCliffHeight(1.0f, 0, 1, false);
      Hill.SetSmoothDistance(20);
      Hill.Build();

    }

    // The radius grows from about 0.187 at x = 100 to about 0.265 at x = 200. Both this loop and
    // the one before it include x = 100, so that angle is built twice.
    for (int x = 100; x <= 200; x++)
    {
      float xDir = (float)Math.Cos(DegreesToRadians(-120.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);
      float zDir = (float)Math.Sin(DegreesToRadians(-120.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);

      Area Hill = new Area("Inside SpiralStaighten " + x);
      Hill.SetSize(0.005f, 0.005f);
      Hill.SetLocation(0.5f + xDir, 0.5f + zDir);
      Hill.SetCoherence(1.0f);
      Hill.SetWarnFailure(true);
      Hill.SetCliffType(cliffType);
      Hill.AddToClass(classCliff);
      Hill.SetBaseHeight(12);
      Hill.SetCliffEdge(0, 0.08f, 0.0f, 1.0f, 0);
      Hill.SetCliffHeight(1.0f, 0, 1, false);
      Hill.SetSmoothDistance(20);
      Hill.Build();

    }

    // No hills are made for x from 201 to 239, which leaves a 40-degree gap in the arm. This
    // segment resumes at radius about 0.29 and ends near 0.34 at x = 330.
    for (int x = 240; x <= 330; x++)
    {
      float xDir = (float)Math.Cos(DegreesToRadians(-120.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);
      float zDir = (float)Math.Sin(DegreesToRadians(-120.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);

      Area Hill = new Area("Outside Spiral " + x);
      Hill.SetSize(0.005f, 0.005f);
      Hill.SetLocation(0.5f + xDir, 0.5f + zDir);
      Hill.SetCoherence(1.0f);
      Hill.SetWarnFailure(true);
      Hill.SetCliffType(cliffType);
      Hill.AddToClass(classCliff);
      Hill.SetBaseHeight(10);
      // The third edge value is 0.02 here, where the inner segments use 0.0.
      Hill.SetCliffEdge(0, 0.08f, 0.02f, 1.0f, 0);
      Hill.SetCliffHeight(1.0f, 0, 1, false);
      Hill.SetSmoothDistance(20);
      Hill.Build();

    }


    // The second arm uses an offset of -300 degrees, exactly 180 from the first arm's -120, so
    // each hill mirrors a first-arm hill through the centre. For example, (0.5 + dx, 0.5 + dz)
    // pairs with (0.5 - dx, 0.5 - dz). The " 2" in the names keeps them distinct from the first
    // arm.
    for (int x = 30; x <= 100; x++)
    {
      float xDir = (float)Math.Cos(DegreesToRadians(-300.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);
      float zDir = (float)Math.Sin(DegreesToRadians(-300.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);

      Area Hill = new Area("Inside Spiral 2 " + x);
      Hill.SetSize(0.006f, 0.006f);
      Hill.SetLocation(0.5f + xDir, 0.5f + zDir);
      Hill.SetCoherence(1.0f);
      Hill.SetWarnFailure(true);
      Hill.SetCliffType(cliffType);
      Hill.AddToClass(classCliff);
      Hill.SetCliffEdge(0, 0.08f, 0.0f, 1.0f, 0);
      Hill.SetCliffHeight(1.0f, 0, 1, false);
      Hill.SetSmoothDistance(20);
      Hill.Build();

    }

    for (int x = 100; x <= 200; x++)
    {
      float xDir = (float)Math.Cos(DegreesToRadians(-300.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);
      float zDir = (float)Math.Sin(DegreesToRadians(-300.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);

      Area Hill = new Area("Inside SpiralStaighten 2 " + x);
      Hill.SetSize(0.005f, 0.005f);
      Hill.SetLocation(0.5f + xDir, 0.5f + zDir);
      Hill.SetCoherence(1.0f);
      Hill.SetWarnFailure(true);
      Hill.SetCliffType(cliffType);
      Hill.AddToClass(classCliff);
      Hill.SetBaseHeight(12);
      Hill.SetCliffEdge(0, 0.08f, 0.0f, 1.0f, 0);
      Hill.SetCliffHeight(1.0f, 0, 1, false);
      Hill.SetSmoothDistance(20);
      Hill.Build();

    }

    for (int x = 240; x <= 330; x++)
    {
      float xDir = (float)Math.Cos(DegreesToRadians(-300.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);
      float zDir = (float)Math.Sin(DegreesToRadians(-300.0f) + DegreesToRadians(x)) * (float)Math.Sqrt(x * 0.00035f);

      Area Hill = new Area("Outside Spiral 2 " + x);
      Hill.SetSize(0.005f, 0.005f);
      Hill.SetLocation(0.5f + xDir, 0.5f + zDir);
      Hill.SetCoherence(1.0f);
      Hill.SetWarnFailure(true);
      Hill.SetCliffType(cliffType);
      Hill.AddToClass(classCliff);
      Hill.SetBaseHeight(10);
      Hill.SetCliffEdge(0, 0.08f, 0.02f, 1.0f, 0);
      Hill.SetCliffHeight(1.0f, 0, 1, false);
      Hill.SetSmoothDistance(20);
      Hill.Build();

    }

    #endregion
    SetSkipBeautify(false);
    SetStatusText("", 0.5f);

    #region place Quarry, Sheeps and Lynxes 
    // Quarry (Inner Spiral)
    innerSpiral = new Area("inner spiral");
    // A coherent disc of size 0.2 at the centre. It must be built before innerSpiralConstraint and
    // sheepStayInQuarry can reference it.
    innerSpiral.SetSize(0.2f, 0.2f);
    innerSpiral.SetLocation(0.5f, 0.5f);
    innerSpiral.SetCoherence(1.0f);
    innerSpiral.AddToClass(classSplitMap);
    innerSpiral.Build();
    // Quarry herds and berries are placed around (0.5, 0.5) right after the centre area is built.
    createSkirmishHuntables(huntableConstraints, "centerquarry", 4, suggestedHuntableNum,
      suggestedHuntableNum + 2, 0.08f, 0.5f, 0.5f); //Quarry
    createBerryTrees(berryConstraints, "BerryBush", 4, 5, 0.08f, 0.12f, 0.5f, 0.5f); //BerryBush
    #endregion

    #region place Gold and Stone 

    // Confines a placement to inside innerSpiral.
    Constraint innerSpiralConstraint = new AreaConstraint("gold in the middle", innerSpiral);

    // Appended only after innerSpiral exists, so the centre gold must land inside it while the
    // stone list gets no such limit.
    goldMineBList.Add(innerSpiralConstraint);
    createGoldMine(goldMineBList, "GoldMine2",
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryGoldMine), 0.05f, 0.18f, 0.5f, 0.5f, mapMineSizes.eMaxMine);

    createStoneMine(stoneMineBList, "StoneMine2",
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryStoneMine), 0f, 0.2f, 0.5f, 0.5f, mapMineSizes.eMaxMine);
    #endregion

    #region Player Area (hunt & forest)
    // Player numbers start at 1 and run through cNumberNonSpectatorPlayers inclusive, each getting
    // its own hunt cluster.
    for (int i = 1; i <= cNumberNonSpectatorPlayers; ++i)
    {


      Area playerHuntArea = new Area("player hunt area " + i);
      playerHuntArea.SetSize(AreaTilesToFraction(1200), AreaTilesToFraction(1200));
      playerHuntArea.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
      playerHuntArea.SetCoherence(1.0f);
      playerHuntArea.Build();
      // Keeps the hunt location within 1.0 of the edge of the large area around the player.
      Constraint huntNearPlayer = new EdgeMaxDistanceConstraint("player hunt near player " + i, playerHuntArea, 1.0f);
      Area playerHuntLocation = new Area("player hunt location " + i);
      playerHuntLocation.SetSize(AreaTilesToFraction(5), AreaTilesToFraction(5));
      playerHuntLocation.SetTerrainType(selectedData.ForestTerrainTexture);
      playerHuntLocation.SetCoherence(1.0f);
      playerHuntLocation.AddConstraint(huntNearPlayer);
      playerHuntLocation.AddConstraint(mDeerVsTree);
      playerHuntLocation.AddConstraint(mShortAvoidCliff);
      // The small location area must be built before GetLocation can return where it actually
      // landed.
      playerHuntLocation.Build();
      float xLoc = 0f;
      float zLoc = 0f;
      playerHuntLocation.GetLocation(ref xLoc, ref zLoc);
      Area playerHuntTerrain = new Area("player hunt terrain " + i);
      // Two patches, 60x80 and 80x60 tiles, share one centre and form a cross. Each gets 6 herds
      // of huntables and one herd of 2 to 4 straggler trees.
      playerHuntTerrain.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
      playerHuntTerrain.SetLocation(xLoc, zLoc);
      playerHuntTerrain.SetTerrainType(selectedData.ForestTerrainTexture);
      playerHuntTerrain.SetCoherence(0.6f);
      playerHuntTerrain.Build();
      Area playerHuntTerrain2 = new Area("player hunt terrain2 " + i);
      playerHuntTerrain2.SetSize(AreaTilesToFraction(80), AreaTilesToFraction(60));
      playerHuntTerrain2.SetLocation(xLoc, zLoc);
      playerHuntTerrain2.SetTerrainType(selectedData.ForestTerrainTexture);
      playerHuntTerrain2.SetCoherence(0.6f);
      playerHuntTerrain2.Build();
      ObjectDef playerHunt = new ObjectDef("player hunt " + i);
      playerHunt.AddItem(huntableType, 1, 1f);
      playerHunt.SetCreateHerd(true);
      playerHunt.PlaceInArea(0, playerHuntTerrain, 6);
      ObjectDef playerHuntTrees = new ObjectDef("player hunt trees2 " + i);
      playerHuntTrees.AddItem(selectedData.StragglerTreeType, RandInt(2, 4), 7f);
      playerHuntTrees.SetCreateHerd(true);
      playerHuntTrees.PlaceInArea(0, playerHuntTerrain, 1);
      ObjectDef playerHunt2 = new ObjectDef("player hunt " + i);
      playerHunt2.AddItem(huntableType, 1, 1f);
      playerHunt2.SetCreateHerd(true);
      playerHunt2.PlaceInArea(0, playerHuntTerrain2, 6);
      ObjectDef playerHuntTrees2 = new ObjectDef("player hunt trees2 " + i);
      playerHuntTrees2.AddItem(selectedData.StragglerTreeType, RandInt(2, 4), 7f);
      playerHuntTrees2.SetCreateHerd(true);
      playerHuntTrees2.PlaceInArea(0, playerHuntTerrain2, 1);
    }
    Class classBonusSheeps = new Class("bonus sheep class");
    Constraint sheepStayInQuarry = new AreaConstraint("sheep stay In quarry", innerSpiral);
    Constraint bonusSheepAvoidSheep = new ClassDistanceConstraint("bonus sheep avoid sheep", classBonusSheeps, 40f);

    // Runs players + 1 times. With 2 players that makes 3 groups of 3 herdables, 9 in all.
    for (int j = 0; j < 1 + cNumberNonSpectatorPlayers; ++j)
    {
      ObjectDef bonusSheep = new ObjectDef("bonus sheep" + j);
      bonusSheep.AddItem(selectedData.HerdableType, 3, 5f);
      // The search starts at the centre and reaches half the map width, but sheepStayInQuarry
      // keeps every group inside innerSpiral. The class distance keeps groups 40 apart.
      bonusSheep.SetMinDistance(XFractionToMeters(0f));
      bonusSheep.SetMaxDistance(XFractionToMeters(0.5f));
      bonusSheep.AddConstraint(mAvoidCliff);
      bonusSheep.AddConstraint(sheepStayInQuarry);
      bonusSheep.AddConstraint(bonusSheepAvoidSheep);
      bonusSheep.AddToClass(classBonusSheeps);
      bonusSheep.PlaceAtLoc(0, 0.5f, 0.5f, 1);
    }
    #endregion
    SetStatusText("", 0.6f);

    #region (preset) Forests MAIN Fix mode
    SetStatusText("", 0.7f);
    float scale = 1.0f;
    // With more than two players the fixed forests take the value pairs (1, 0) and (0, 1).
    // Otherwise they take (0, 0) and (1, 1).
    if (cNumberNonSpectatorPlayers > 2)
    {
      createForest(makingTrees, "TopRight forest", 1, AreaTilesToFraction(600), AreaTilesToFraction(600),
        forestType, scale, 0.0f, 0.0f, 2, 4, 10.0f, 20.0f, 0.375f, 10, 1.0f, 0.00f, false, 0.0f, true);
      createForest(makingTrees, "TopLeft forest", 1, AreaTilesToFraction(600), AreaTilesToFraction(600),
        forestType, scale, 0.0f, 0.0f, 2, 4, 10.0f, 20.0f, 0.375f, 10, 0.0f, 1.0f, false, 0.0f, true);
    }
    else
    {
      createForest(makingTrees, "bottom forest", 1, AreaTilesToFraction(600), AreaTilesToFraction(600),
        forestType, scale, 0.0f, 0.0f, 2, 4, 10.0f, 20.0f, 0.375f, 10, 0.0f, 0.0f, false, 0.0f, true);
      createForest(makingTrees, "top forest", 1, AreaTilesToFraction(600), AreaTilesToFraction(600),
        forestType, scale, 0.0f, 0.0f, 2, 4, 10.0f, 20.0f, 0.375f, 10, 1.0f, 1.0f, false, 0.0f, true);

    }

    // Sixteen forests in all. The left ones draw their two values from 0 to 0.4 and 0.5 to 1.0,
    // the right ones from 0.6 to 1.0 and 0 to 1.0. Each forest size is capped at 0.0125 by 0.02.
    for (int i = 0; i < 8; i++)
    {
      createForest(placingTrees, "bigForest LeftSide" + i, 1, System.Math.Min(0.0125f, AreaTilesToFraction(600)), System.Math.Min(0.02f, AreaTilesToFraction(700)),
        forestType, 1f, 0.0f, 0.0f, 2, 2, 5f, 20f, 0.4f, 4, RandFloat(0.0f, 0.4f), RandFloat(0.5f, 1.0f), false, 0.0f, true);
    }
    for (int i = 0; i < 8; i++)
    {
      createForest(placingTrees, "bigForest RightSide" + i, 1, System.Math.Min(0.0125f, AreaTilesToFraction(600)), System.Math.Min(0.02f, AreaTilesToFraction(700)),
        forestType, 1f, 0.0f, 0.0f, 2, 2, 5f, 20f, 0.4f, 4, RandFloat(0.6f, 1.0f), RandFloat(0.0f, 1.0f), false, 0.0f, true);
    }
    // Integer division with a divisor that shrinks as the size index grows. Index 0 divides by 20
    // and index 3 by 14, so a mapSizeArray entry of 300 gives 15 or 21 clumps. The divisor stays
    // positive only for indices below 10.
    int clumps = mapSizeArray[settingMapSize] / (20 - settingMapSize * 2);
    createForest(makingTrees, "smallForest", clumps, AreaTilesToFraction(115 + 15 * settingMapSize), AreaTilesToFraction(125 + 20 * settingMapSize),
      forestType, 0.6f, 0f, 0f, 2, 4, 5.0f, 20.0f, 0.15f, 4, -1.0f, -1.0f, false, 0.0f, true);


    #endregion

    #region bonus map setting
    SetStatusText("", 0.8f);

    // Two split maps, left and right

    Area areaLeftColumn = new Area("split map team 1");
    // A tall strip centred on the left edge. It is not built here, but by BuildAllAreas together
    // with the right strip.
    areaLeftColumn.SetSize(0.05f, 0.4f);
    areaLeftColumn.SetLocation(0.0f, 0.5f);
    areaLeftColumn.SetCoherence(1.0f);
    areaLeftColumn.AddConstraint(splitMapAvoidCliffs);
    areaLeftColumn.AddConstraint(splitMapAvoidEachOther);
    areaLeftColumn.AddToClass(classSplitMap);

    Area areaRightColumn = new Area("split map team 2");
    areaRightColumn.SetSize(0.05f, 0.4f);
    areaRightColumn.SetLocation(1.0f, 0.5f);
    areaRightColumn.SetCoherence(1.0f);
    areaRightColumn.AddConstraint(splitMapAvoidCliffs);
    areaRightColumn.AddConstraint(splitMapAvoidEachOther);
    areaRightColumn.AddToClass(classSplitMap);



    // Builds the two configured columns, applying their cliff and split-map constraints, before
    // the far mines are constrained to them.
    BuildAllAreas();

    // The table value is split per player by integer division. For example, 5 with 2 players gives
    // 2, and the remainder is dropped.
    int numFarGoldMines = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine) / cNumberNonSpectatorPlayers;
    int numFarStoneMines = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine) / cNumberNonSpectatorPlayers;

    float cliffVsCliffMarginX = XMetersToFraction(cCliffVsCliffDist);
    float cliffVsCliffMarginZ = ZMetersToFraction(cCliffVsCliffDist);
    // Mines far from centre

    Constraint farMinesAvoidHunt = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8.0f);
    Constraint farMinesAvoidTrees = new TypeDistanceConstraint("mines avoid trees", "tree", 10.0f);

    Constraint farMinesPlayerArea1Constraint = new AreaConstraint("far mines team 1", areaLeftColumn);
    Constraint farMinesPlayerArea2Constraint = new AreaConstraint("far mines team 2", areaRightColumn);
    Constraint nearMinesPlayerAreaConstraint = new ClassDistanceConstraint("close mines avoid players", classPlayerAreas, 12);

    // Insets the allowed box by the cliff spacing converted to a fraction on each axis. If that
    // spacing were 0.03 of the map, mines could only land between 0.03 and 0.97.
    Constraint farMinesAvoidEdge = new BoxConstraint("vs edge", 0.0f + cliffVsCliffMarginX, 0.0f + cliffVsCliffMarginZ, 1.0f - cliffVsCliffMarginX, 1.0f - cliffVsCliffMarginZ);
    Constraint farMinesAvoidGold = new TypeDistanceConstraint("gold avoid gold", "gold", 70.0f);
    Constraint farMinesAvoidStone = new TypeDistanceConstraint("stone avoid stone", "stone", 60.0f);
    Constraint stoneAvoidGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10.0f);

    ObjectDef farGoldMinesTeam1 = new ObjectDef("far spawn gold mines team 1");
    farGoldMinesTeam1.AddItem("MineGold", 1, 1f);
    farGoldMinesTeam1.SetMinDistance(XFractionToMeters(0f));
    farGoldMinesTeam1.SetMaxDistance(XFractionToMeters(0.5f));
    farGoldMinesTeam1.AddConstraint(farMinesAvoidEdge);
    farGoldMinesTeam1.AddConstraint(farMinesAvoidHunt);
    farGoldMinesTeam1.AddConstraint(farMinesAvoidTrees);
    farGoldMinesTeam1.AddConstraint(mForestVsResources);
    farGoldMinesTeam1.AddConstraint(farMinesPlayerArea1Constraint);
    farGoldMinesTeam1.AddConstraint(farMinesAvoidGold);
    farGoldMinesTeam1.AddConstraint(mAvoidForest);
    // Each team column gets numFarGoldMines + players - 1 mines. For 2 players and numFarGoldMines
    // = 2 that is 3. The search runs from the centre, but the area constraint keeps the mines in
    // the left strip.
    farGoldMinesTeam1.PlaceAtLoc(0, 0.5f, 0.5f, numFarGoldMines + cNumberNonSpectatorPlayers - 1);

    ObjectDef farGoldMinesTeam2 = new ObjectDef("far spawn gold mines team 2");
    farGoldMinesTeam2.AddItem("MineGold", 1, 1f);
    farGoldMinesTeam2.SetMinDistance(XFractionToMeters(0f));
    farGoldMinesTeam2.SetMaxDistance(XFractionToMeters(0.5f));
    farGoldMinesTeam2.AddConstraint(farMinesAvoidEdge);
    farGoldMinesTeam2.AddConstraint(farMinesAvoidHunt);
    farGoldMinesTeam2.AddConstraint(farMinesAvoidTrees);
    farGoldMinesTeam2.AddConstraint(mForestVsResources);
    farGoldMinesTeam2.AddConstraint(farMinesPlayerArea2Constraint);
    farGoldMinesTeam2.AddConstraint(farMinesAvoidGold);
    farGoldMinesTeam2.AddConstraint(mAvoidForest);
    farGoldMinesTeam2.PlaceAtLoc(0, 0.5f, 0.5f, numFarGoldMines + cNumberNonSpectatorPlayers - 1);

    ObjectDef farStoneMinesTeam1 = new ObjectDef("far spawn stone mines team 1");
    farStoneMinesTeam1.AddItem("MineStone", 1, 1f);
    farStoneMinesTeam1.SetMinDistance(XFractionToMeters(0f));
    farStoneMinesTeam1.SetMaxDistance(XFractionToMeters(0.5f));
    farStoneMinesTeam1.AddConstraint(farMinesAvoidEdge);
    farStoneMinesTeam1.AddConstraint(farMinesAvoidHunt);
    farStoneMinesTeam1.AddConstraint(farMinesAvoidTrees);
    farStoneMinesTeam1.AddConstraint(farMinesPlayerArea1Constraint);
    farStoneMinesTeam1.AddConstraint(mForestVsResources);
    farStoneMinesTeam1.AddConstraint(farMinesAvoidStone);
    farStoneMinesTeam1.AddConstraint(stoneAvoidGold);
    farStoneMinesTeam1.AddConstraint(mAvoidForest);
    farStoneMinesTeam1.PlaceAtLoc(0, 0.5f, 0.5f, numFarStoneMines + cNumberNonSpectatorPlayers - 1);

    ObjectDef farStoneMinesTeam2 = new ObjectDef("far spawn stone mines team 2");
    farStoneMinesTeam2.AddItem("MineStone", 1, 1f);
    farStoneMinesTeam2.SetMinDistance(XFractionToMeters(0f));
    farStoneMinesTeam2.SetMaxDistance(XFractionToMeters(0.5f));
    farStoneMinesTeam2.AddConstraint(farMinesAvoidEdge);
    farStoneMinesTeam2.AddConstraint(farMinesAvoidHunt);
    farStoneMinesTeam2.AddConstraint(farMinesAvoidTrees);
    farStoneMinesTeam2.AddConstraint(farMinesPlayerArea2Constraint);
    farStoneMinesTeam2.AddConstraint(mForestVsResources);
    farStoneMinesTeam2.AddConstraint(farMinesAvoidStone);
    farStoneMinesTeam2.AddConstraint(stoneAvoidGold);
    farStoneMinesTeam2.AddConstraint(mAvoidForest);
    farStoneMinesTeam2.PlaceAtLoc(0, 0.5f, 0.5f, numFarStoneMines + cNumberNonSpectatorPlayers - 1);

    #endregion

    #region placing object

    // place Straggler tree
    centerStragglerTreeConstraints.Add(innerSpiralConstraint);
    // The list now includes innerSpiralConstraint, so these straggler trees stay in the centre
    // area.
    createStragglerTrees(centerStragglerTreeConstraints, "straggler tree",
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);

    //Quadrant1: Hunts
    PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
      (float xDir, float zDir, int index, int count) =>
   {
     // The callback centres each batch a quarter map from the middle along the direction it
     // receives. For example, xDir = 1 and zDir = -1 give (0.75, 0.25).
     this.createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index),
       count, suggestedHuntableNum, suggestedHuntableNum + 2,
       0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir
       );
   });

    // Predators
    createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator),
      1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);// Wolf

    //dangerous
    createDangerousOrHerdables(dangerousHuntableConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0.0f, 0.5f, 0.5f, 0.5f);// Wildebeest
    #endregion


    // Runs after every resource and cliff, passing the player, quest-target and cliff classes in.
    GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, classCliff, true);

    Info("Finished generating SpiralValley Map");
  }

  private void setTeutoburgForestMapSizeArray(int maxTeam)
  {
    // A maxTeam outside 1 to 4 keeps the scale at 1.0, so the base sizes are used unchanged.
    float scale = 1.0f;
    switch (maxTeam)
    {
      case 1:
        scale = teutoburgForestMapSizeScaleTeamOfOne;
        break;
      case 2:
        scale = teutoburgForestMapSizeScaleTeamOfTwo;
        break;
      case 3:
        scale = teutoburgForestMapSizeScaleTeamOfThree;
        break;
      case 4:
        scale = teutoburgForestMapSizeScaleTeamOfFour;
        break;
    }
    // Entries run small, medium, large and huge, matching the size index used elsewhere, and the
    // int cast truncates. For example, a base of 210 with scale 1.25 gives 262.
    mapSizeArray = new int[]
    {
      (int)(teutoburgForestMapSizeBaseSmall * scale),
      (int)(teutoburgForestMapSizeBaseMedium * scale),
      (int)(teutoburgForestMapSizeBaseLarge * scale),
      (int)(teutoburgForestMapSizeBaseHuge * scale)
    };
  }

  private void placeMapPlayersTeutoburgForest(ePlayerFormations settingFormation, int settingMapSize)
  {
    // Players are placed first so PlaceStartingUnits and the starting-resource constraints have
    // positions to work from.
    placeMapPlayersLinear(0.5f, 0.5f, 0.25f, 0.0f, 0.3f, 0.2f, 0.0f, 0.0f);
    PlaceStartingUnits();
    createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);
  }

  private void setTeutoburgForestMapTerrain()
  {
    // One of the two terrain sets is picked at random before the elevation and base land mix are
    // applied.
    List<string> terrains = new List<string> { "Celtic Valley", "Celtic Autumn" };
    GetRandomTerrain(false, terrains);
    SetMapElevationParameters((ElevationType)1, 0.02f, 7, 0.5f, 8f);
    InitializeAsLandWithMix(baseMix, 5f, 0f);
    SetMapType("grass");
    SetMapType("land");
  }
}
