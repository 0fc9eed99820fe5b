/*
 * Builds the layouts for three map modes as part of RMScript: Highlands (four raised islands near
 * the corners joined by low shallows), King of the Hill (two stacked cliff rings with ramps around
 * the map centre), and X Mountain (only its size table and base terrain here). Both full map
 * builders follow the same sequence: shared classes and constraints first, then landforms, then
 * players and their starting resources, then forests, quadrant mines and huntables, and finally
 * scattered food, trees, fish and nuggets. createKotHCliff writes kothBottomRampConstraint and
 * kothTopRampConstraint as fields, which createKingOfTheHillMap reads only after both cliffs are
 * built. The size-array setters replace mapSizeArray, which the builders index by settingMapSize.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
  #region Highlands Map

  private void createHighlandsMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable,
                                          int settingStartingResources, 
                                          int settingMapResources, int settingMapSize)
  {
    createRandomMapClasses();

    // Fills the shared m-prefixed constraint fields; it must run before the lists below, because
    // each list copies the field references held at the moment it is constructed.
    createMapConstraints(5f, 35f, 10f, 100f, 70, 60f, 10+0, 30f, 40+0, 60, 25, 0,
                            30, 20, 45, 25, 10, 80, 5, 2, 45, settingMapSize);

    Class shallowsClass = new Class("shallows");

    // Keeps stone at least 6 tiles from objects of type "MineGold"; it is only used in the primary
    // stone mine list.
    Constraint stoneVsStone     = new TypeDistanceConstraint("gold v stone", "MineGold", 6f);

    ClassDistanceConstraint islandConstraint
      = new ClassDistanceConstraint("islandConstraint", mClassIsland, 12f + (float)settingMapSize*15f);
    islandConstraint.SetBufferDistance(33);
    // if shallows are on anything other than water keep them near terrain.
    Constraint shallowsOnWaterConstraint
      = new TerrainMaxDistanceConstraint("shallowsOnWater", "water", true, 2f);
    // Used by forests so they keep 15 tiles from any shallows connection.
    Constraint avoidShallows           = new ClassDistanceConstraint("avoid shallows", shallowsClass, 15f);

    // These are single-item lists because the island and connection helpers take a list of
    // constraints.
    List<Constraint> islandAreaConstraints      = new List<Constraint>() { islandConstraint };
    List<Constraint> shallowsElevationConstraint = new List<Constraint>() { shallowsOnWaterConstraint };
    // create a larger set that gets used for player areas
    List<Constraint> defaultAreaConstraints = new List<Constraint>();
    defaultAreaConstraints.Add(mAvoidHills);
    defaultAreaConstraints.Add(mAvoidWater);
    defaultAreaConstraints.Add(mPlayerConstraint);
    List<Constraint> forestAreaConstraints = new List<Constraint>() { mAvoidAll, mForestVsForest, mForestVsResources, mPlayerConstraint, avoidShallows };
    List<Constraint> goldAreaConstraints   = new List<Constraint>();
    goldAreaConstraints.Add(mAvoidAll);
    goldAreaConstraints.Add(mAvoidWater);
    goldAreaConstraints.Add(mForestVsForest);
    goldAreaConstraints.Add(mForestVsResources);
    goldAreaConstraints.Add(mPlayerConstraint);
    List<Constraint> primaryGoldMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater };
    List<Constraint> primaryStoneMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, stoneVsStone };
    List<Constraint> huntableConstraints = new List<Constraint>() { mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mDeerPlayerGroupingConstraint };
    List<Constraint> predatorAreaConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest,      mFarPlayerConstraint };
    List<Constraint> dangerousAreaConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mDeerPlayerGroupingConstraint };
    List<Constraint> stragglerTreeConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mMediumPlayerConstraint};
    List<Constraint> berryConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest,          mFarPlayerConstraint };
    List<Constraint> shoreFishConstraints = new List<Constraint>() { mFishVsFish, mFishNearShore, mAvoidLand };
    List<Constraint> oceanFishConstraints = new List<Constraint>() { mFishVsFish, mAvoidLand };

    // West and east islands (0.15) are smaller than north and south (0.325); all four share
    // islandConstraint, which keeps members of mClassIsland apart.
    List<Area> islandAreas = new List<Area>() {
      createHighlandsIsland(islandAreaConstraints, "west island",  0.1f, 0.9f, 0.15f),
      createHighlandsIsland(islandAreaConstraints, "north island", 0.9f, 0.9f, 0.325f),
      createHighlandsIsland(islandAreaConstraints, "east island",  0.9f, 0.1f, 0.15f),
      createHighlandsIsland(islandAreaConstraints, "south island", 0.1f, 0.1f, 0.325f),
    };

    // The islands are only configured by createHighlandsIsland and get built here, before the
    // connection that links them edge to edge.
    BuildAllAreas();

    // Shallows should be just about anywhere that fits.
    createHighlandConnection(islandAreas, shallowsElevationConstraint, "shallows", shallowsClass, 40f+(float)settingMapSize*20f);

    // Player setup follows the terrain build: placement, then player areas, then starting
    // resources and player forests, which depend on the placed players.
    createStartingResourceConstraints(7, cStartingResourcesGoldVsStone);
    PlacePlayersInFormation(ePlayerFormations.eFrontlineNorthToSouth, settingMapSize);
    CreatePlayerAreas(mClassPlayer, 100, false, false);
    placeStartingResources(settingMapResources);
    createPlayerForests(settingMapResources);

    // Integer division; if mapSizeArray[1] were 480, 480 / 24 gives 20 forests. settingMapSize
    // must be a valid index into mapSizeArray.
    int numberForests = mapSizeArray[settingMapSize] / (25 - settingMapSize); 
    // Each forest is between 150 and 300 tiles, converted to a map fraction.
    createForest(forestAreaConstraints, "forest", numberForests,
                        AreaTilesToFraction(150), AreaTilesToFraction(300), forestType,
                        1, 0, 1, 2, 4, 5, 20, 0.15f, 4,
                        -1, -1, false, 0, true);

    // The text is empty and only the fraction advances (0.7 here, 0.8 before huntables).
    SetStatusText("", 0.7f);
    // Place primary gold mines
    PlaceResourceInQuadrants(
        GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
          (float xDir, float zDir, int index, int count) =>
          {
            // The target is a quadrant centre: a direction of (-1, 1) gives (0.25, 0.75), and (1,
            // -1) gives (0.75, 0.25).
            createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count,
                                     0, 0.24f,
                                     0.5f+0.25f*xDir, 0.5f+0.25f*zDir, mapMineSizes.eMaxMine);
          }
      );
    // Place stone mines
    PlaceResourceInQuadrants(
        GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
          (float xDir, float zDir, int index, int count) =>
          {
            // Same quadrant placement as gold, but also subject to the 6-tile stoneVsStone rule.
            createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count,
                                     0, 0.24f,
                                     0.5f+0.25f*xDir, 0.5f+0.25f*zDir,  mapMineSizes.eMaxMine);
          }
      );

    SetStatusText("", 0.8f);
    // Place huntables
    PlaceResourceInQuadrants(
       GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
         (float xDir, float zDir, int index, int count) =>
         {
           // Each herd gets between suggestedHuntableNum and suggestedHuntableNum + 2 animals,
           // placed around the same quadrant centre as the mines.
           createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count,
                                     suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f,
                                     0.5f+0.25f*xDir, 0.5f+0.25f*zDir);
         }
     );

    // Predators and dangerous animals are placed map-wide with per-player counts from the resource
    // table, not by quadrant.
    createPredators(predatorAreaConstraints, "predator",
                         GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator));
    createDangerousOrHerdables(dangerousAreaConstraints, "dangerous",
                                  GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable));

    createStragglerTrees(stragglerTreeConstraints, "straggler tree",
                            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree));

    // The trailing 4 is passed to createBerryTrees; the King of the Hill builder passes 5.
    createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 4);

    // Shore fish must stay near the shore and off land; ocean fish below only need to stay off
    // land.
    createShoreFish(shoreFishConstraints, "shore fish", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish));
    createWaterFish(oceanFishConstraints, "fish", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish));

    // Cliff and player classes are passed so nugget placement can account for them.
    GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

    Info("Finished generating Highlands Map");
  }

  /// <summary>
  /// Configures an island area without building it, so the caller has to call BuildAllAreas
  /// afterward. size is a map fraction used for both dimensions.
  /// </summary>
  private Area createHighlandsIsland(List<Constraint> constraints,
                                      string name, float xLoc, float zLoc, float size)
  {
    Area island = new Area(name);
    island.SetSize(size, size);
    // Islands sit at height 4, above the 1.5 of the shallows connection.
    island.SetBaseHeight(4f);
    island.SetMix(baseMix);
    island.SetLocation(xLoc, zLoc);

    island.AddToClass(mClassIsland);

    // Every island gets the same constraint list, so islandConstraint applies to each pair of
    // islands.
    foreach (Constraint c in constraints)
      island.AddConstraint(c);

    island.SetCoherence(0.35f);
    island.SetSmoothDistance(15);
    // The islands are placed at 0.1 and 0.9, near the corners, and are exempt from the world
    // circle constraint.
    island.SetObeyWorldCircleConstraint(false);
    island.SetHeightBlend(3);
    island.SetElevationNoiseParams(0.01f, 7, 0.5f, 8f, 0f);
    // Buffer parameters soften how the island edge meets its constraints, along with the 33-tile
    // buffer set on islandConstraint.
    island.SetConstraintBufferParameters(2f, 0.75f, 1f) ;
    // A shortfall in reaching the requested island size produces no warning.
    island.SetWarnFailure(false);

    return island;
  }

  /// <summary>
  /// Unlike the islands, the connection is built before this method returns.
  /// </summary>
  private void createHighlandConnection(List<Area> islands, List<Constraint> constraints, 
                                           string name, Class shallowClass, float posVariance)
  {
    Connection c = new Connection(name);

    foreach (Area island in islands)
      c.AddArea(island);

    // Connects the areas edge to edge in one continuous path; the areas are added in list order.
    c.SetType(ConnectionType.cConnectEdgeToEdgeContinuous);
    c.AddToClass(shallowClass);
    // Width is 8 tiles with no variance.
    c.SetWidth(8, 0);
    c.SetBaseHeight(1.5f);
    c.SetCoherence(0.7f);
    c.SetSmoothDistance(15);

    foreach (Constraint constraint in constraints)
      c.AddConstraint(constraint);

    c.SetHeightBlend(3);
    // Caller passes 40 + 20 × size, so size 2 gives 80.
    c.SetPositionVariance(posVariance);

    c.Build();
  }
#endregion

#region King of the Hill

  /// <summary>
  /// Scales the four base map sizes by a per-team factor. A maxTeam outside 1–4 keeps the factor at
  /// 1.0, so the base sizes are used as they are.
  /// </summary>
  private void setKingOfTheHillMapSizeArray(int maxTeam)
  {
    float maxTeamValue = 1.0f;

    switch (maxTeam)
    {
      case (1):
        maxTeamValue = kothMapSizeScaleTeamOfOne;
        break;
      case (2):
        maxTeamValue = kothMapSizeScaleTeamOfTwo;
        break;
      case (3):
        maxTeamValue = kothMapSizeScaleTeamOfThree;
        break;
      case (4):
        maxTeamValue = kothMapSizeScaleTeamOfFour;
        break;
      default:
        break;
    }

    // The cast truncates: a base of 400 with a factor of 1.25 gives 500, and 1.23 gives 492. The
    // four entries are indexed by settingMapSize 0–3.
    mapSizeArray = new int[] 
    { 
      (int)(kothMapSizeBaseSmall  * maxTeamValue), 
      (int)(kothMapSizeBaseMedium * maxTeamValue),
      (int)(kothMapSizeBaseLarge  * maxTeamValue),
      (int)(kothMapSizeBaseHuge   * maxTeamValue)
    };

  }

  /// <summary>
  /// The same elevation, mix and type settings appear in setXMountainMapTerrain.
  /// </summary>
  private void setKingOfTheHillMapTerrain()
  {
    GetRandomTerrain(true);
    SetMapElevationParameters(ElevationType.cElevFBMNoise, 0.01f, 7, 0.5f, 8f);
    InitializeAsLandWithMix(baseMix, 5f, 0f);
    SetMapType("grass");
    SetMapType("land");
  }

  private void createKingOfTheHillMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable,
                                        int settingStartingResources, 
                                        int settingMapResources, int settingFormation, int settingMapSize)
  {
    createRandomMapClasses();

    // Has to exist before createKotHCliff adds each ramp area to it.
    kothRamps = new Class("ramps");

    createMapConstraints(5f, 15f, 10f, 100f, 30f, 60f, 10f+0, 30f, 40f+0, 60, 16, 0,
                            60, 30, 60f, 30f, 10, 80f, 5, 2, 60f, settingMapSize);

    Constraint stoneVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6f);

    // create a hill area
    Area hill = new Area("hill");
    hill.SetLocation(0.5f, 0.5f);
    // A 36-tile area at the map centre, built at once; it serves as the reference for stayOnHill.
    hill.SetSize(AreaTilesToFraction(36),AreaTilesToFraction(36));
    hill.SetCoherence(1);
    hill.Build();

    // Stricter stay-on-hill constraint for teams
    int nPlayers = RandomMap.GetNumberPlayersOnTeam(0);
    // At size 2, this gives a 102 tile limit for one player and 148 for teams.
    Constraint stayOnHill = new AreaMaxDistanceConstraint("stay on hill", hill, (nPlayers == 1) ? (86f +(float)settingMapSize* 8f) : (126f + (float)settingMapSize*11f));

    // create a larger set that gets used for player areas
    List<Constraint> defaultAreaConstraints = new List<Constraint>();
    defaultAreaConstraints.Add(mAvoidHills);
    defaultAreaConstraints.Add(mAvoidWater);
    defaultAreaConstraints.Add(mAvoidForest);
    defaultAreaConstraints.Add(mPlayerConstraint);
    List<Constraint> cliffAreaConstraints = new List<Constraint>();
    cliffAreaConstraints.Add(mAvoidAll);        
    cliffAreaConstraints.Add(mCliffAvoidWater);
    cliffAreaConstraints.Add(mCliffPlayerGroupingConstraint);
    // Hill forests must stay within stayOnHill of the central hill area.
    List<Constraint> forestAreaConstraints = new List<Constraint>() {mAvoidAll, mMediumPlayerConstraint,  stayOnHill};
    // This list is used by the random "Forest" pass below; the middle and hill forests use
    // forestAreaConstraints.
    List<Constraint> middleForestAreaConstraints = new List<Constraint>(){mAvoidAll, mForestVsForest, mMediumPlayerConstraint,  mAvoidCliff};

    List<Constraint> primaryGoldMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mAvoidForest };
    List<Constraint> primaryStoneMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mAvoidForest, stoneVsStone };
    List<Constraint> huntableConstraints = new List<Constraint>() { mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mDeerPlayerGroupingConstraint };
    List<Constraint> predatorAreaConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mPredatorVsPredator,      mFarPlayerConstraint };
    List<Constraint> dangerousAreaConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mDangerousVsDangerous, mFarPlayerConstraint };
    List<Constraint> stragglerTreeConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater};
    List<Constraint> berryConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mBerryVsBerry,              mFarPlayerConstraint };
    List<Constraint> oceanFishConstraints = new List<Constraint>() { mFishVsFish, mFishNearShore, mAvoidLand };

    SetStatusText("", 0.3f);

    // Base cliff: one player at size 1 gives 8500 tiles, and teams give 19000. It also raises the
    // hill and sets kothBottomRampConstraint.
    createKotHCliff("hill base", AreaTilesToFraction((nPlayers == 1) ? (7500 + 1000*settingMapSize) : (16000 + 3000*settingMapSize)), 0.75f, 4, 1, 1, 0f, true, true);
    // Top cliff: 3350 tiles for one player at size 1, 9000 for teams. Its 0.115 offset turns its
    // ramps away from the base ramps, and it sets kothTopRampConstraint.
    createKotHCliff("hill top",  AreaTilesToFraction((nPlayers == 1) ? (3000 +  350*settingMapSize) : (8000 + 1000*settingMapSize)),  0.9f,  4, 0, 1,  0.115f, false, false);
    
    ClassDistanceConstraint constrainingRamps = new ClassDistanceConstraint("forest vs ramps", kothRamps, 5f);
    // The ramp constraint fields are only assigned inside createKotHCliff, so these Adds must stay
    // after both cliff calls.
    forestAreaConstraints.Add(kothBottomRampConstraint);

    stragglerTreeConstraints.Add(kothBottomRampConstraint);

    primaryGoldMineConstraints.Add(kothBottomRampConstraint);
    primaryStoneMineConstraints.Add(kothBottomRampConstraint);
    huntableConstraints.Add(kothBottomRampConstraint);
    predatorAreaConstraints.Add(kothBottomRampConstraint);
    dangerousAreaConstraints.Add(kothBottomRampConstraint);
    berryConstraints.Add(kothBottomRampConstraint);
    forestAreaConstraints.Add(kothTopRampConstraint);
    stragglerTreeConstraints.Add(kothTopRampConstraint);
    primaryGoldMineConstraints.Add(kothTopRampConstraint);
    primaryStoneMineConstraints.Add(kothTopRampConstraint);
    huntableConstraints.Add(kothTopRampConstraint);
    predatorAreaConstraints.Add(kothTopRampConstraint);
    dangerousAreaConstraints.Add(kothTopRampConstraint);
    berryConstraints.Add(kothTopRampConstraint);
    
    createStartingResourceConstraints(7, cStartingResourcesGoldVsStone);
    // Players are placed only after the cliffs and ramps exist.
    PlacePlayersInFormation(ePlayerFormations.eKingOfTheHill, settingMapSize);
    CreatePlayerAreas(mClassPlayer, 100, false, false);
    placeStartingResources(settingMapResources);

    SetStatusText("", 0.4f);
    // Place forests
    // Middle forest
    createForest(forestAreaConstraints, "MiddleForest", 1,
        AreaTilesToFraction(49), AreaTilesToFraction(49), forestType,
        0.5f, 0.5f, 0.0f, 4, 4, 5.0f, 10, 0.75f, 4, 0.5f, 0.5f, false, 10, false);
    // Hill forests
    createForest(forestAreaConstraints, "HillForest", (nPlayers == 1) ? 16 : 30,
        AreaTilesToFraction(64), AreaTilesToFraction(81), forestType,
        0.5f, 0.5f, 0.0f, 4, 4, 5.0f, 10, 0.75f, 4, -1, -1, false, 10, false);
    // Random forests
    int numberRandomForests = mapSizeArray[settingMapSize] / (10 - settingMapSize);
    // Integer division: if mapSizeArray[1] were 480, 480 / 9 gives 53 random forests of 81 to 144
    // tiles.
    createForest(middleForestAreaConstraints, "Forest", numberRandomForests,
        AreaTilesToFraction(81), AreaTilesToFraction(144), forestType,
        0.75f, 0.5f, 0.0f, 4, 4, 5.0f, 10, 0.75f, 4, -1f, -1f, false, 10, false);

    SetStatusText("", 0.65f);
    // Place primary gold mines
    PlaceResourceInQuadrants(
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
        (float xDir, float zDir, int index, int count) =>
        {
          // Same quadrant-centre placement as in Highlands, but these lists also avoid forest and
          // both sets of ramps.
          createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count,
                                    0, 0.24f,
                                    0.5f+0.25f*xDir, 0.5f+0.25f*zDir, mapMineSizes.eMaxMine);
        }
    );
       // Place stone mines
    PlaceResourceInQuadrants(
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
        (float xDir, float zDir, int index, int count) =>
        {
          createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count,
                                    0, 0.24f,
                                    0.5f+0.25f*xDir, 0.5f+0.25f*zDir, mapMineSizes.eMaxMine);
        }
    );

    SetStatusText("", 0.8f);
    // Place huntables
    PlaceResourceInQuadrants(
      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
        (float xDir, float zDir, int index, int count) =>
        {
          // Huntables also keep clear of the base and top ramps through the constraints added
          // above.
          createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count, 
                                    suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f,
                                    0.5f+0.25f*xDir, 0.5f+0.25f*zDir);
        }
    );       
 
    createPredators(predatorAreaConstraints, "predator", 
                      GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator)); 
  
    createDangerousOrHerdables(dangerousAreaConstraints, "dangerous", 
                                GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable));

    createStragglerTrees(stragglerTreeConstraints, "straggler tree",
                          GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree));

    // Five is passed here, where Highlands passes 4.
    createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 5);

    
    GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

    Info("Finished generating King Of The Hill Map");
  }

  /// <summary>
  /// Builds one cliff ring at the map centre with four ramps spread a quarter turn apart and
  /// shifted by offset. It then stores a ramp-avoidance constraint in one of two fields, optionally
  /// raises a hill inside the ring, and places four ramp-class areas.
  /// </summary>
  private void createKotHCliff(string cliffName, float size,
                                  float coherence, float heightVal, float heightVariance,
                                  float heightRamp, float offset, bool makeHill, bool baseCliff)
  {
    Area area = new Area(cliffName);
    area.SetWarnFailure(false);
    area.SetSize(size, size);
    area.SetCliffType(cliffType);    
    area.AddToClass(mClassCliff);
    // The cliff edge and height settings shape the ring that the ramps below cut through.
    area.SetCliffEdge(1, 1f, 0.0f, 1.0f, 0);
    area.SetCliffHeight(heightVal, heightVariance, heightRamp, true);
    area.SetLocation(0.5f, 0.5f);
    area.SetMix(baseMix);
    area.SetCoherence(coherence);
    area.SetSmoothDistance(5);
    // Ramp positions at 0, 0.25, 0.5 and 0.75 plus offset; with offset 0.115 they sit at 0.115,
    // 0.365, 0.615 and 0.865.
    area.AddCliffRamp(0.0f + offset, 0.0125f, 0.085f);
    area.AddCliffRamp(0.25f + offset, 0.0125f, 0.085f);
    area.AddCliffRamp(0.5f + offset, 0.0125f, 0.085f);
    area.AddCliffRamp(0.75f + offset, 0.0125f, 0.085f);
    // With both blob counts at zero, the blob distances set below have nothing to act on.
    area.SetMinBlobs(0);
    area.SetMaxBlobs(0);
    area.SetMinBlobDistance(20f);
    area.SetMaxBlobDistance(40f);
    // The cliff is built before the constraint below is created from it.
    area.Build();
    // Each call replaces one field: base calls set the bottom constraint and other calls set the
    // top, so calling twice with the same flag leaves only the last.
    if (baseCliff)
      kothBottomRampConstraint = new CliffRampDistanceConstraint("avoid base ramps", area, 15f);
    else
      kothTopRampConstraint = new CliffRampDistanceConstraint("avoid top ramps", area, 15f);

    if (makeHill)
    {
      // The hill is a child area of the cliff, raised 7 relative to it with a 30-tile falloff from
      // the edge.
      Area hill = area.CreateChildArea(cliffName + " Hill");
      hill.SetLocation(0.5f,0.5f);
      hill.SetSize(size, size);
      hill.SetCoherence(0.85f);
      hill.SetSmoothDistance(10);
      hill.SetMinBlobs(0);
      hill.SetMaxBlobs(0);
      hill.SetBaseHeight(7.0f);
      hill.SetElevationType(ElevationType.cElevHills);
      hill.SetElevationEdgeFalloffDist(30);
      hill.SetElevationRelative(true);
      hill.SetHeightBlend(0);
      hill.Build();
    }

    // ramps
    float rampDistance = size;
    // Each ramp area is 600 tiles.
    float rampArea = RandomMap.AreaTilesToFraction(600);
    float rampX, rampZ;

    // map rotation doesn't guarantee symmetry. sorry
    float symmetryHandicap = RandomMap.GetMapXSize()/200f;
    // Logs the computed value.
    RandomMap.Info(symmetryHandicap.ToString());
    // The base cliff passes offset 0, which puts its ramp areas on the axes through the centre.
    // The top cliff's non-zero offset puts them on the diagonals instead.
    if(offset == 0f)
    {
      // Example: a map X size of 400 gives a handicap of 2; with a size of 0.05 the axis ramps sit
      // 0.1 from the centre, at (0.5, 0.4), (0.5, 0.6), (0.4, 0.5) and (0.6, 0.5).
      rampX = 0f; rampZ = symmetryHandicap;
    }
    else
    {
      // Same example for the top cliff: ramps at (0.6, 0.4), (0.4, 0.6), (0.4, 0.4) and (0.6,
      // 0.6).
      rampX = symmetryHandicap; rampZ = symmetryHandicap;
    }
    // up-left ramp
    Area ramp1 = new Area(string.Format("{0}Ramp1", cliffName));
    // The four ramps come in mirrored pairs through the centre: ramp1 and ramp2 swap signs, and
    // ramp3 and ramp4 swap x and z.
    ramp1.SetLocation(0.5f+rampX*rampDistance, 0.5f-rampZ*rampDistance);
    ramp1.SetSize(rampArea, rampArea);
    // Ramp areas join kothRamps and are built straight away with full coherence.
    ramp1.AddToClass(kothRamps);
    ramp1.SetCoherence(1);
    ramp1.Build();

    // down-right ramp
    Area ramp2 = new Area(string.Format("{0}Ramp2", cliffName));
    ramp2.SetLocation(0.5f-rampX*rampDistance, 0.5f+rampZ*rampDistance);
    ramp2.SetSize(rampArea, rampArea);
    ramp2.AddToClass(kothRamps);
    ramp2.SetCoherence(1);
    ramp2.Build();

    // down-left ramp
    Area ramp3 = new Area(string.Format("{0}Ramp3", cliffName));
    // Swapping rampX and rampZ turns the pair a quarter turn from ramp1 and ramp2.
    ramp3.SetLocation(0.5f-rampZ*rampDistance, 0.5f-rampX*rampDistance);
    ramp3.SetSize(rampArea, rampArea);
    ramp3.AddToClass(kothRamps);
    ramp3.SetCoherence(1);
    ramp3.Build();

    // up-right ramp
    Area ramp4 = new Area(string.Format("{0}Ramp4", cliffName));
    ramp4.SetLocation(0.5f+rampZ*rampDistance, 0.5f+rampX*rampDistance);
    ramp4.SetSize(rampArea, rampArea);
    ramp4.AddToClass(kothRamps);
    ramp4.SetCoherence(1);
    ramp4.Build();
  }

#endregion
#region X Mountain Map

  /// <summary>
  /// Same scaling as the King of the Hill setter, but using the X Mountain constants. A maxTeam
  /// outside 1–4 keeps the factor at 1.0.
  /// </summary>
  private void setXMountainMapSizeArray(int maxTeam)
  {
    float maxTeamValue = 1.0f;

    switch (maxTeam)
    {
      case (1):
        maxTeamValue = xMountainMapSizeScaleTeamOfOne;
        break;
      case (2):
        maxTeamValue = xMountainMapSizeScaleTeamOfTwo;
        break;
      case (3):
        maxTeamValue = xMountainMapSizeScaleTeamOfThree;
        break;
      case (4):
        maxTeamValue = xMountainMapSizeScaleTeamOfFour;
        break;
      default:
        break;
    }

    // Four truncated entries, indexed by settingMapSize 0–3.
    mapSizeArray = new int[] 
    { 
      (int)(xMountainMapSizeBaseSmall  * maxTeamValue), 
      (int)(xMountainMapSizeBaseMedium * maxTeamValue),
      (int)(xMountainMapSizeBaseLarge  * maxTeamValue),
      (int)(xMountainMapSizeBaseHuge   * maxTeamValue)
    };

  }

  /// <summary>
  /// Base terrain with the same noise, mix and type calls as the King of the Hill terrain setup.
  /// </summary>
  private void setXMountainMapTerrain()
  {
    GetRandomTerrain(true);
    SetMapElevationParameters(ElevationType.cElevFBMNoise, 0.01f, 7, 0.5f, 8f);
    InitializeAsLandWithMix(baseMix, 5f, 0f);
    SetMapType("grass");
    SetMapType("land");
  }

#endregion
}
