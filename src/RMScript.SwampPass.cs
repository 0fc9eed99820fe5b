/*
 * Generates a map split by one river running from the top edge to the bottom edge, in three joined
 * segments, and crossed by three shallows, with resources steered to either side of it.
 * createSwampPassMap runs in a fixed order: constraint setup, player placement and starting
 * resources, two corner areas used as placement bounds, rivers and shallows, forests, then
 * quadrant mines, huntables, other resources and nuggets, updating the status bar between stages.
 * The quadrant callbacks change shared constraint lists in place, so each placement inherits
 * whatever corner constraint the previous callback left. The remaining helpers build jittered
 * shallow segments and set the map size table and terrain.
 */
using System.Collections.Generic;
using System.Linq;
using System;

public partial class RMScript : RandomMap
{
  private void createSwampPassMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources,
                                  int settingMapResources, int settingFormation, int settingMapSize,
                                  mapLoaderGameModeTypes gameMode)
  {
    createRandomMapClasses();
    createMapConstraints(5.0f, cCliffVsCliffDist, 10.0f, 100.0f, 30.0f, 60.0f, 10.0f, 30.0f, 25.0f, 60.0f, 21.0f, 20.0f, 20.0f, cCliffVsCliffDist, 50.0f, 30.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 60.0f, settingMapSize);

    // Predefined.
    Constraint goldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 8);
    // Used only in playerDeerConstraints, so the per-player huntables keep 30 away from the player
    // class and from each other.
    Constraint deerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30);
    Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30);

    // Lists for map constraints.
    List<Constraint> forestConstraints = new List<Constraint>{ mAvoidAll, mForestAvoidWater, mMediumPlayerConstraint, mForestVsForest };
    // Stays null and is passed as the constraint list to all three createRiver calls below.
    List<Constraint> mLargeForestConstraints = null;
    // This list and the stone and huntable lists are mutated later by the quadrant callbacks,
    // which add and remove the corner circle constraints.
    List<Constraint> primaryGoldMineConstraints = new List<Constraint>{ mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mAvoidForest };
    List<Constraint> primaryStoneMineConstraints = new List<Constraint>{ mAvoidAll, mMinesAvoidPlayers, goldVsStone, mStoneVsStone, mAvoidWater, mAvoidForest };
    List<Constraint> huntableConstraints = new List<Constraint>{ mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mPlayerConstraint };
    List<Constraint> predatorConstraints = new List<Constraint>{ mAvoidAll, mAvoidWater, mPredatorVsPredator, mFarPlayerConstraint };
    List<Constraint> dangerousConstraints = new List<Constraint>{ mAvoidAll, mAvoidWater, mDangerousVsDangerous, mFarPlayerConstraint };
    List<Constraint> strayTreeConstraints = new List<Constraint>{ mAvoidAll, mAvoidWater, mMediumPlayerConstraint };
    List<Constraint> berryTreeConstraints = new List<Constraint>{ mAvoidAll, mAvoidWater, mBerryVsBerry, mFarPlayerConstraint };
    List<Constraint> shoreFishConstraints = new List<Constraint>{ mFishVsFish, mFishNearShore, mAvoidLand };
    List<Constraint> waterFishConstraints = new List<Constraint>{ mFishVsFish, mAvoidLand };
    // A per-player distance constraint is added to this list and removed again inside the player
    // huntables loop.
    List<Constraint> playerDeerConstraints = new List<Constraint>{ mAvoidAll, nearPlayerDeerVsDeer, deerAvoidPlayer, mAvoidWater, mDeerVsTree };
    SetStatusText("", 0.3f);

    // Player areas.
    createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);
    PlacePlayersInFormation(ePlayerFormations.eTFormationNorthToSouth, settingMapSize);
    CreatePlayerAreas(mClassPlayer, 100, false, false);
    placeStartingResources(settingMapResources);

    // Player forests.
    if (cNumberNonSpectatorPlayers > 2)
      createPlayerForests(settingMapResources, null);


    //////////
    // Naturally spawning resources
    //

    // Areas
    Area topArea = new Area("Top Area");
    // Centered near the upper-right corner and nearly half the map wide; the bottom area mirrors
    // it near the lower-left corner, and both are built before any river exists.
    topArea.SetLocation(0.95f, 0.95f);
    topArea.SetSize(0.46f, 0.46f);
    topArea.SetCoherence(0.8f);
    topArea.Build();

    Area botArea = new Area("Bottom Area");
    botArea.SetLocation(0.05f, 0.05f);
    botArea.SetSize(0.46f, 0.46f);
    botArea.SetCoherence(0.8f);
    botArea.Build();

    // Constraints
    Constraint TopCircle = new AreaMaxDistanceConstraint("Top Circle area", topArea, 1.0f);
    Constraint BottomCircle = new AreaMaxDistanceConstraint("Bottom Circle area", botArea, 1.0f);

    // Only with one or two players in ranked or unranked PvP, and only for odd rolls, does each
    // side get an extra gold mine.
    if (cNumberNonSpectatorPlayers <= 2)
    {
      if (gameMode == mapLoaderGameModeTypes.eRankedPvP || gameMode == mapLoaderGameModeTypes.eUnrankedPvP)
      {
        if (RandInt(1, 100) % 2 == 1)
        {
          // Team 0's first player gets the mine 20 m toward lower z, and team 1's first player
          // gets it 20 m toward higher z.
          createGoldMine(primaryGoldMineConstraints, "player 1 behind gold", 1, 0.1f, 0.1f, PlayerLocXFraction(GetFirstPlayerOnTeam(0)), PlayerLocZFraction(GetFirstPlayerOnTeam(0)) - ZMetersToFraction(20), mapMineSizes.eMaxMine);
          createGoldMine(primaryGoldMineConstraints, "player 2 behind gold", 1, 0.1f, 0.1f, PlayerLocXFraction(GetFirstPlayerOnTeam(1)), PlayerLocZFraction(GetFirstPlayerOnTeam(1)) + ZMetersToFraction(20), mapMineSizes.eMaxMine);
        }
       }
    }
    SetStatusText("", 0.4f);

    // Scales with map size and is capped at 0.0825. For example, with settingMapSize 1 the tile
    // count is 4400 plus three times mapSizeArray[1].
    float riverFraction = Math.Min(0.0825f, AreaTilesToFraction(4400 + (mapSizeArray[settingMapSize] * (2 + settingMapSize))));
    // Control points for the river: Top1 (about 0.15, 1.0), then Top2 (about 0.25, 0.7), then Mid1
    // (about 0.75, 0.35), then Mid2 (about 0.85, 0). Each is jittered by up to 0.025, but the end
    // z values are fixed, so the river always reaches both edges.
    float Top1X = 0.15f + RandFloat(-0.025f, 0.025f);
    float Top1Z = 1.0f;
    float Top2X = 0.25f + RandFloat(-0.025f, 0.025f);
    float Top2Z = 0.7f + RandFloat(-0.025f, 0.025f);
    float Mid1X = 0.75f + RandFloat(-0.025f, 0.025f);
    float Mid1Z = 0.35f + RandFloat(-0.025f, 0.025f);
    float Mid2X = 0.85f + RandFloat(-0.025f, 0.025f);
    float Mid2Z = 0f;

    // Rivers/lakes
    // Far West River
    List<InfluenceSegment> waterInfluenceSegments = new List<InfluenceSegment>();
    // Each segment starts at the previous segment's end point, so the three rivers join into one
    // channel.
    waterInfluenceSegments.Add(new InfluenceSegment(Top1X, Top1Z, Top2X, Top2Z));
    // The outer segments use a width range 0.015 to 0.005 below riverFraction, and the center
    // segment uses a wider one, 0.01 to 0.015 above it.
    createRiver(mLargeForestConstraints, "River", riverFraction - 0.015f, riverFraction - 0.005f, waterType, 2, 0.75f, 10, Top1X, Top1Z, waterInfluenceSegments, null, 2.65f);

    // Center River
    waterInfluenceSegments.Clear();
    waterInfluenceSegments.Add(new InfluenceSegment(Top2X, Top2Z, Mid1X, Mid1Z));
    createRiver(mLargeForestConstraints, "River2", riverFraction + 0.01f, riverFraction + 0.015f, waterType, 2, 0.75f, 10, Top2X, Top2Z, waterInfluenceSegments, null, 2.65f);

    // Far East River
    waterInfluenceSegments.Clear();
    waterInfluenceSegments.Add(new InfluenceSegment(Mid1X, Mid1Z, Mid2X, Mid2Z));
    createRiver(mLargeForestConstraints, "River3", riverFraction - 0.015f, riverFraction - 0.005f, waterType, 2, 0.75f, 10, Mid1X, Mid1Z, waterInfluenceSegments, null, 2.65f);

    // Middle Shallows
    createShallow("Shallow1", 0.035f, 0.04f, 0.85f, 2.65f, getShallowInfluenceSegment(Top2X, Top2Z, 0.125f, 0.05f));
    // Midpoint example: with Top2 at (0.25, 0.7) and Mid1 at (0.75, 0.35), the shallow is centered
    // at (0.5, 0.525).
    createShallow("Shallow2", 0.035f, 0.04f, 0.85f, 2.65f, getShallowInfluenceSegment(Top2X + ((Mid1X - Top2X) / 2), Top2Z + ((Mid1Z - Top2Z) / 2), 0.125f, 0.05f));
    createShallow("Shallow3", 0.035f, 0.04f, 0.85f, 2.65f, getShallowInfluenceSegment(Mid1X, Mid1Z, 0.125f, 0.05f));

    // Forests
    int numForests = mapSizeArray[settingMapSize] / (24 - settingMapSize);
    float xDir, zDir;
    int failures = 0;

    // Corner forests
    xDir = 1.0f;
    zDir = 1.0f;
    // A direction of (1, 1) aims at the top corner and (0, 0) at the bottom corner. Both forests
    // are placed with no constraints.
    createSingleForest(null, "Forest top corner", AreaTilesToFraction(140 + (20 * settingMapSize)), AreaTilesToFraction(180 + (20 * settingMapSize)), forestType, 0.95f, 1.0f, 0, 2, 4, 5, 10, 0.5f, 4, xDir, zDir);

    xDir = 0.0f;
    zDir = 0.0f;
    createSingleForest(null, "Forest bottom corner", AreaTilesToFraction(140 + (20 * settingMapSize)), AreaTilesToFraction(180 + (20 * settingMapSize)), forestType, 0.95f, 1.0f, 0, 2, 4, 5, 10, 0.5f, 4, xDir, zDir);


    // Top right
    int topForestCounter = 0;
    for (int i = 0; i < numForests / 2; i++)
    {
      // zDir is drawn from [1 - xDir, 1], so xDir + zDir >= 1, which keeps these forests on the
      // upper-right side of the diagonal.
      xDir = RandFloat(0f, 1.0f);
      zDir = RandFloat(1.0f - xDir, 1.0f);

      // A failed placement decrements i to retry the same slot. Once failures reaches 100, the
      // condition short-circuits without calling createSingleForest, and the remaining iterations
      // place nothing.
      if (failures < 100 && !createSingleForest(forestConstraints,
                              "Forest top " + topForestCounter,
                              AreaTilesToFraction(140 + (20 * settingMapSize)), AreaTilesToFraction(180 + (20 * settingMapSize)),
                              forestType,  //Terrain
                              0.95f, 1.0f, //Size
                              0f, 2, 4, 5, 10, 0.5f, 4, xDir, zDir))
      {
        i--;
        failures++;
      }
      // Increments on every attempt, including failed ones, so each retry gets a new forest name.
      topForestCounter++;
    }

    // Bottom left
    failures = 0;
    int forestCounter = 0;
    for (int i = 0; i < numForests / 2; i++)
    {
      xDir = RandFloat(0f, 1.0f);
      // zDir is at most 1 - xDir, so xDir + zDir <= 1, which places these forests on the
      // lower-left side.
      zDir = RandFloat(0.0f, 1.0f - xDir);

      if (failures < 100 && !createSingleForest(forestConstraints,
                              "Forest bottom " + forestCounter,
                              AreaTilesToFraction(140 + (20 * settingMapSize)), AreaTilesToFraction(180 + (20 * settingMapSize)),
                              forestType,  //Terrain
                              0.95f, 1.0f, //Size
                              0f, 2, 4, 5, 10, 0.5f, 4, xDir, zDir))
      {
        i--;
        failures++;
      }
      forestCounter++;
    }
    SetStatusText("", 0.75f);


    //////////
    // Player starting resources per quadrant
    // GOLD
    PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
    (float xDir, float zDir, int index, int count) =>
    {
      // A positive xDir puts the quadrant center right of 0.5, so the mine is tied to the top
      // corner area; a negative xDir ties it to the bottom area. With xDir of zero, the list keeps
      // whatever the previous quadrant left.
      if (xDir > 0f) 
      {
        primaryGoldMineConstraints.Remove(BottomCircle);
        primaryGoldMineConstraints.Add(TopCircle);
      }
      if (xDir < 0f)
      {
        primaryGoldMineConstraints.Remove(TopCircle);
        primaryGoldMineConstraints.Add(BottomCircle);
      }

      // The quadrant center is 0.5 + 0.25 times each direction. For example, xDir = 1 and zDir =
      // -1 give (0.75, 0.25), with a placement radius of 0.24.
      createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
    });

    // STONE
    PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
    (float xDir, float zDir, int index, int count) =>
    {
      // Same corner swap as for gold, applied to the stone list.
      if (xDir > 0f) 
      {
        primaryStoneMineConstraints.Remove(BottomCircle);
        primaryStoneMineConstraints.Add(TopCircle);
      }
      if (xDir < 0f)
      {
        primaryStoneMineConstraints.Remove(TopCircle);
        primaryStoneMineConstraints.Add(BottomCircle);
      }

      createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
    });
    SetStatusText("", 0.8f);


    //Player Huntables
    for (int i = 1; i < cNumberPlayers; i++)
    {
      if (IsPlayerSpectator(i) == false)
      {
        // Limits each player's huntables to within 40 of that player's area, found by the name
        // "Player" plus the index.
        Constraint mPlayerMaxConstraint = new AreaMaxDistanceConstraint("player max" + i.ToString(), FindArea("Player" + i), 40);
        playerDeerConstraints.Add(mPlayerMaxConstraint);
        createSkirmishHuntables(playerDeerConstraints, "playerhuntables" + i, 1, suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40), -1, -1);
        // Removing the constraint right after use stops constraints for earlier players from
        // piling up in the shared list.
        playerDeerConstraints.Remove(mPlayerMaxConstraint);
      }
    }


    //////////
    // Aggregated resources per quadrant
    // Huntables
    PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
    (float xDir, float zDir, int index, int count) =>
    {
      // Same corner swap again, so quadrant huntables stay on the matching side of the river.
      if (xDir > 0f) 
      {
        huntableConstraints.Remove(BottomCircle);
        huntableConstraints.Add(TopCircle);
      }
      if (xDir < 0f)
      {
        huntableConstraints.Remove(TopCircle);
        huntableConstraints.Add(BottomCircle);
      }

      createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
    });

    //Predators
    createPredators(predatorConstraints, "predator",
                  GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator),
                  1, suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);

    //Dangerous
    createDangerousOrHerdables(dangerousConstraints, "dangerous",
                  GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
                  0, 0.5f, 0.5f, 0.5f);
    SetStatusText("", 0.9f);
    //Stragglers
    createStragglerTrees(strayTreeConstraints, "straggler tree",
                        GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree),
                        0, 0.5f, 0.5f, 0.5f);
    //Berries
    createBerryTrees(berryTreeConstraints, "BerryBush",
                    GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 5, 0, 0.5f, 0.5f, 0.5f);
    //Shore fish


    createShoreFish(shoreFishConstraints, "shore fish",
                    GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish), 0, 0.5f, 0.5f, 0.5f);

    //Water fish
    createWaterFish(waterFishConstraints, "fish",
                    GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish), 0, 0.5f, 0.5f, 0.5f);


    // Runs last, after every resource placement, so all of them exist before nuggets are
    // generated.
    GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
    Info("Finished generating Swamp Pass Map");
  }

  private InfluenceSegment getShallowInfluenceSegment(float x, float z, float length, float deviation)
  {
    // Half the length on each side of the center. The segment runs from lower-left to upper-right,
    // across the center river, which falls from upper-left to lower-right. For example, x = z =
    // 0.5 with length 0.125 gives about (0.4375, 0.4375) to (0.5625, 0.5625) before each
    // coordinate is jittered independently by up to the deviation.
    float distFromCenter = length / 2;

    return new InfluenceSegment(
      x - distFromCenter + RandFloat(-deviation, deviation), z - distFromCenter + RandFloat(-deviation, deviation), 
      x + distFromCenter + RandFloat(-deviation, deviation), z + distFromCenter + RandFloat(-deviation, deviation));
  }

  private void setTreasureIslandMapSizeArray(int maxTeam)
  {
    // Stays 1 for any maxTeam outside 1 to 4, leaving the base sizes unscaled.
    float scale = 1;
    switch (maxTeam)
    {
      case 1:
        scale = treasureIslandMapSizeScaleTeamOfOne;
        break;
      case 2:
        scale = treasureIslandMapSizeScaleTeamOfTwo;
        break;
      case 3:
        scale = treasureIslandMapSizeScaleTeamOfThree;
        break;
      case 4:
        scale = treasureIslandMapSizeScaleTeamOfFour;
        break;
    }

    // Four entries, indexed by the map size setting from 0 to 3. The casts truncate, so a scaled
    // size of 4999.9 becomes 4999.
    mapSizeArray = new int[] {
      (int)(treasureIslandMapSizeBaseSmall * scale),
      (int)(treasureIslandMapSizeBaseMedium * scale),
      (int)(treasureIslandMapSizeBaseLarge * scale),
      (int)(treasureIslandMapSizeBaseHuge * scale)
    };
  }
  
  private void setTreasureIslandMapTerrain()
  {
    // Picks the terrain, sets gentle hill elevation and initializes the surface as waterType. The
    // SetMapType calls then tag the map with five types in turn.
    GetRandomTerrain(true, null);
    SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 5, 0.5f, 4f);
    InitializeAsWater(waterType, 4f, 3f);
    SetMapType("grass");
    SetMapType("land");
    SetMapType("water");
    SetMapType("AIFishingUseful");
    SetMapType("AITransportUseful");
  }
}
