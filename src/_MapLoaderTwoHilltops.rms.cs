using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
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

    Area areaMid = new Area("middle clearing");
    areaMid.SetLocation(0.5f, 0.5f);
    areaMid.SetSize(0.35f, 0.35f);
    areaMid.SetCoherence(1.0f);
    areaMid.Build();

    Constraint avoidMid = new AreaDistanceConstraint("avoid middle", areaMid, 5.0f);

    Constraint goldVsgold = new TypeDistanceConstraint("goldVsgold", "MineGold", 30f);


    #region Placing Trees 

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

    List<Constraint> goldMineBList = new List<Constraint> { mAvoidAll, mMinesAvoidPlayers, goldVsgold };
    List<Constraint> stoneMineBList = new List<Constraint> { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone };

    #endregion


    #region Making Huntables 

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
    placeMapPlayersSpiralValley(gameMode);
    placeStartingResources(settingMapResources);

    Constraint splitMapConstraint = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 8f);
    Constraint splitMapConstraint2 = new ClassDistanceConstraint("split map avoid each other", classSplitMap, 50f);


    Area innerSpiral;
    #region Place Cliff Hills 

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
      Hill.SetCliffEdge(0, 0.08f, 0.0f, 1.0f, 0);
      Hill.SetCliffHeight(1.0f, 0, 1, false);
      Hill.SetSmoothDistance(20);
      Hill.Build();

    }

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
      Hill.SetCliffEdge(0, 0.08f, 0.02f, 1.0f, 0);
      Hill.SetCliffHeight(1.0f, 0, 1, false);
      Hill.SetSmoothDistance(20);
      Hill.Build();

    }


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
    innerSpiral.SetSize(0.2f, 0.2f);
    innerSpiral.SetLocation(0.5f, 0.5f);
    innerSpiral.SetCoherence(1.0f);
    innerSpiral.AddToClass(classSplitMap);
    innerSpiral.Build();
    createSkirmishHuntables(huntableConstraints, "centerquarry", 4, suggestedHuntableNum,
      suggestedHuntableNum + 2, 0.08f, 0.5f, 0.5f); //Quarry
    createBerryTrees(berryConstraints, "BerryBush", 4, 5, 0.08f, 0.12f, 0.5f, 0.5f); //BerryBush
    #endregion

    #region place Gold and Stone 

    Constraint innerSpiralConstraint = new AreaConstraint("gold in the middle", innerSpiral);

    goldMineBList.Add(innerSpiralConstraint);
    createGoldMine(goldMineBList, "GoldMine2",
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryGoldMine), 0.05f, 0.18f, 0.5f, 0.5f, mapMineSizes.eMaxMine);

    createStoneMine(stoneMineBList, "StoneMine2",
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryStoneMine), 0f, 0.2f, 0.5f, 0.5f, mapMineSizes.eMaxMine);
    #endregion

    #region Player Area (hunt & forest)
    for (int i = 1; i <= cNumberNonSpectatorPlayers; ++i)
    {


      Area area = new Area("player hunt area " + i);
      area.SetSize(AreaTilesToFraction(1200), AreaTilesToFraction(1200));
      area.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
      area.SetCoherence(1.0f);
      area.Build();
      Constraint constraint1 = new EdgeMaxDistanceConstraint("player hunt near player " + i, area, 1.0f);
      Area area2 = new Area("player hunt location " + i);
      area2.SetSize(AreaTilesToFraction(5), AreaTilesToFraction(5));
      area2.SetTerrainType(selectedData.ForestTerrainTexture);
      area2.SetCoherence(1.0f);
      area2.AddConstraint(constraint1);
      area2.AddConstraint(mDeerVsTree);
      area2.AddConstraint(mShortAvoidCliff);
      area2.Build();
      float xLoc = 0f;
      float zLoc = 0f;
      area2.GetLocation(ref xLoc, ref zLoc);
      Area area3 = new Area("player hunt terrain " + i);
      area3.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
      area3.SetLocation(xLoc, zLoc);
      area3.SetTerrainType(selectedData.ForestTerrainTexture);
      area3.SetCoherence(0.6f);
      area3.Build();
      Area area4 = new Area("player hunt terrain2 " + i);
      area4.SetSize(AreaTilesToFraction(80), AreaTilesToFraction(60));
      area4.SetLocation(xLoc, zLoc);
      area4.SetTerrainType(selectedData.ForestTerrainTexture);
      area4.SetCoherence(0.6f);
      area4.Build();
      ObjectDef objectDef = new ObjectDef("player hunt " + i);
      objectDef.AddItem(huntableType, 1, 1f);
      objectDef.SetCreateHerd(true);
      objectDef.PlaceInArea(0, area3, 6);
      ObjectDef objectDef2 = new ObjectDef("player hunt trees2 " + i);
      objectDef2.AddItem(selectedData.StragglerTreeType, RandInt(2, 4), 7f);
      objectDef2.SetCreateHerd(true);
      objectDef2.PlaceInArea(0, area3, 1);
      ObjectDef objectDef3 = new ObjectDef("player hunt " + i);
      objectDef3.AddItem(huntableType, 1, 1f);
      objectDef3.SetCreateHerd(true);
      objectDef3.PlaceInArea(0, area4, 6);
      ObjectDef objectDef4 = new ObjectDef("player hunt trees2 " + i);
      objectDef4.AddItem(selectedData.StragglerTreeType, RandInt(2, 4), 7f);
      objectDef4.SetCreateHerd(true);
      objectDef4.PlaceInArea(0, area4, 1);
    }
    Class classBonusSheeps = new Class("bonus sheep class");
    Constraint constraint2 = new AreaConstraint("sheep stay In quarry", innerSpiral);
    Constraint constraint3 = new ClassDistanceConstraint("bonus sheep avoid sheep", classBonusSheeps, 40f);

    for (int j = 0; j < 1 + cNumberNonSpectatorPlayers; ++j)
    {
      ObjectDef objectDef5 = new ObjectDef("bonus sheep" + j);
      objectDef5.AddItem(selectedData.HerdableType, 3, 5f);
      objectDef5.SetMinDistance(XFractionToMeters(0f));
      objectDef5.SetMaxDistance(XFractionToMeters(0.5f));
      objectDef5.AddConstraint(mAvoidCliff);
      objectDef5.AddConstraint(constraint2);
      objectDef5.AddConstraint(constraint3);
      objectDef5.AddToClass(classBonusSheeps);
      objectDef5.PlaceAtLoc(0, 0.5f, 0.5f, 1);
    }
    #endregion
    SetStatusText("", 0.6f);

    #region (preset) Forests MAIN Fix mode
    SetStatusText("", 0.7f);
    float scale = 1.0f;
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
    int clumps = mapSizeArray[settingMapSize] / (20 - settingMapSize * 2);
    createForest(makingTrees, "smallForest", clumps, AreaTilesToFraction(115 + 15 * settingMapSize), AreaTilesToFraction(125 + 20 * settingMapSize),
      forestType, 0.6f, 0f, 0f, 2, 4, 5.0f, 20.0f, 0.15f, 4, -1.0f, -1.0f, false, 0.0f, true);


    #endregion

    #region bonus map setting
    SetStatusText("", 0.8f);

    // Two split maps, left and right

    Area areaLeftColumn = new Area("split map team 1");
    areaLeftColumn.SetSize(0.05f, 0.4f);
    areaLeftColumn.SetLocation(0.0f, 0.5f);
    areaLeftColumn.SetCoherence(1.0f);
    areaLeftColumn.AddConstraint(splitMapConstraint);
    areaLeftColumn.AddConstraint(splitMapConstraint2);
    areaLeftColumn.AddToClass(classSplitMap);

    Area areaRightColumn = new Area("split map team 2");
    areaRightColumn.SetSize(0.05f, 0.4f);
    areaRightColumn.SetLocation(1.0f, 0.5f);
    areaRightColumn.SetCoherence(1.0f);
    areaRightColumn.AddConstraint(splitMapConstraint);
    areaRightColumn.AddConstraint(splitMapConstraint2);
    areaRightColumn.AddToClass(classSplitMap);



    BuildAllAreas();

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

    Constraint farMinesAvoidEdge = new BoxConstraint("vs edge", 0.0f + cliffVsCliffMarginX, 0.0f + cliffVsCliffMarginZ, 1.0f - cliffVsCliffMarginX, 1.0f - cliffVsCliffMarginZ);
    Constraint farMinesAvoidGold = new TypeDistanceConstraint("gold avoid gold", "gold", 70.0f);
    Constraint farMinesAvoidStone = new TypeDistanceConstraint("stone avoid stone", "stone", 60.0f);
    Constraint stoneAvoidGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10.0f);

    ObjectDef objectDef6 = new ObjectDef("far spawn gold mines team 1");
    objectDef6.AddItem("MineGold", 1, 1f);
    objectDef6.SetMinDistance(XFractionToMeters(0f));
    objectDef6.SetMaxDistance(XFractionToMeters(0.5f));
    objectDef6.AddConstraint(farMinesAvoidEdge);
    objectDef6.AddConstraint(farMinesAvoidHunt);
    objectDef6.AddConstraint(farMinesAvoidTrees);
    objectDef6.AddConstraint(mForestVsResources);
    objectDef6.AddConstraint(farMinesPlayerArea1Constraint);
    objectDef6.AddConstraint(farMinesAvoidGold);
    objectDef6.AddConstraint(mAvoidForest);
    objectDef6.PlaceAtLoc(0, 0.5f, 0.5f, numFarGoldMines + cNumberNonSpectatorPlayers - 1);

    ObjectDef objectDef7 = new ObjectDef("far spawn gold mines team 2");
    objectDef7.AddItem("MineGold", 1, 1f);
    objectDef7.SetMinDistance(XFractionToMeters(0f));
    objectDef7.SetMaxDistance(XFractionToMeters(0.5f));
    objectDef7.AddConstraint(farMinesAvoidEdge);
    objectDef7.AddConstraint(farMinesAvoidHunt);
    objectDef7.AddConstraint(farMinesAvoidTrees);
    objectDef7.AddConstraint(mForestVsResources);
    objectDef7.AddConstraint(farMinesPlayerArea2Constraint);
    objectDef7.AddConstraint(farMinesAvoidGold);
    objectDef7.AddConstraint(mAvoidForest);
    objectDef7.PlaceAtLoc(0, 0.5f, 0.5f, numFarGoldMines + cNumberNonSpectatorPlayers - 1);

    ObjectDef objectDef8 = new ObjectDef("far spawn stone mines team 1");
    objectDef8.AddItem("MineStone", 1, 1f);
    objectDef8.SetMinDistance(XFractionToMeters(0f));
    objectDef8.SetMaxDistance(XFractionToMeters(0.5f));
    objectDef8.AddConstraint(farMinesAvoidEdge);
    objectDef8.AddConstraint(farMinesAvoidHunt);
    objectDef8.AddConstraint(farMinesAvoidTrees);
    objectDef8.AddConstraint(farMinesPlayerArea1Constraint);
    objectDef8.AddConstraint(mForestVsResources);
    objectDef8.AddConstraint(farMinesAvoidStone);
    objectDef8.AddConstraint(stoneAvoidGold);
    objectDef8.AddConstraint(mAvoidForest);
    objectDef8.PlaceAtLoc(0, 0.5f, 0.5f, numFarStoneMines + cNumberNonSpectatorPlayers - 1);

    ObjectDef objectDef9 = new ObjectDef("far spawn stone mines team 2");
    objectDef9.AddItem("MineStone", 1, 1f);
    objectDef9.SetMinDistance(XFractionToMeters(0f));
    objectDef9.SetMaxDistance(XFractionToMeters(0.5f));
    objectDef9.AddConstraint(farMinesAvoidEdge);
    objectDef9.AddConstraint(farMinesAvoidHunt);
    objectDef9.AddConstraint(farMinesAvoidTrees);
    objectDef9.AddConstraint(farMinesPlayerArea2Constraint);
    objectDef9.AddConstraint(mForestVsResources);
    objectDef9.AddConstraint(farMinesAvoidStone);
    objectDef9.AddConstraint(stoneAvoidGold);
    objectDef9.AddConstraint(mAvoidForest);
    objectDef9.PlaceAtLoc(0, 0.5f, 0.5f, numFarStoneMines + cNumberNonSpectatorPlayers - 1);

    #endregion

    #region placing object

    // place Straggler tree
    centerStragglerTreeConstraints.Add(innerSpiralConstraint);
    createStragglerTrees(centerStragglerTreeConstraints, "straggler tree",
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);

    //Quadrant1: Hunts
    PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
      (float xDir, float zDir, int index, int count) =>
   {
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


    GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, classCliff, true);

    Info("Finished generating SpiralValley Map");
  }

  private void setTeutoburgForestMapSizeArray(int maxTeam)
  {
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
    placeMapPlayersLinear(0.5f, 0.5f, 0.25f, 0.0f, 0.3f, 0.2f, 0.0f, 0.0f);
    PlaceStartingUnits();
    createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);
  }

  private void setTeutoburgForestMapTerrain()
  {
    List<string> terrains = new List<string> { "Celtic Valley", "Celtic Autumn" };
    GetRandomTerrain(false, terrains);
    SetMapElevationParameters((ElevationType)1, 0.02f, 7, 0.5f, 8f);
    InitializeAsLandWithMix(baseMix, 5f, 0f);
    SetMapType("grass");
    SetMapType("land");
  }
}
