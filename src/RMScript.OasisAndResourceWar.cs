/*
 * Builds the oasis and resource war maps and sets up the sheltered pass map, all on the shared
 * RandomMap helpers. Each generator runs in a fixed order: it creates the map classes and shared
 * constraints, places players with their areas, starting resources and forests, then adds water,
 * hills or cliffs, then mines, hunts, trees and fish, and finally nuggets. Constraint lists are
 * built first and then changed with Add and Remove around single calls, so one list can serve
 * several placements. The size setters fill mapSizeArray, which the generators index with
 * settingMapSize.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    #region Oasis
    /// <summary>
    /// Generates the oasis map: a lake at the map centre inside a round middle area, forests inside
    /// and outside that area, mines in rings around the centre, and hunts near each player. Only
    /// gameMode changes player placement; settingMapType, settingStartingResources and
    /// settingFormation are not read in this method.
    /// </summary>
    private void createOasisMapShort(mapLoaderMapTypes settingMapType,
                                       int[,] mapResourcesTable,
                                       int settingStartingResources,
                                       int settingMapResources,
                                       int settingFormation,
                                       int settingMapSize,
                                       mapLoaderGameModeTypes gameMode)
    {

        createRandomMapClasses();
        // Each value fills the slot named in its trailing comment, and the shared m* constraints
        // used in the lists below are built from these distances. Changing one value here changes
        // every list that holds that constraint.
        createMapConstraints(
            5.0f,   //cAvoidAllDist
            15.0f,   //cCliffPassWidth
            10.0f,  //cForestAvoidWaterDist
            100.0f,  //cForestVsResourcesDist
            70.0f,  //cForestPlayerGroupingDist
            60.0f,  //cAvoidCliffDist
            10.0f,  //cShortAvoidCliffDist
            35.0f,  //cAvoidHillDist
            40.0f,  //cFarPlayerDist
            50.0f,  //cMediumPlayerDist
            cFishVsFishDist,   //cFishVsFishDist
            0.0f,   //cFishPlayerDist
            60.0f,  //cFishNearShoreDist
            30.0f,  //cAvoidLandDist
            50.0f,  //cAvoidForestDist
            30.0f,   //cHubDist
            10.0f,  //cDeerAvoidPlayerDist
            cPredatorVsPredatorDist,  //cPredatorVsPredatorDist
            5.0f,    //cDangerousVsDangerousDist
            2.0f,   //cPredatorVsForestDist
            50.0f,   //cDangerousVsForestDist
            settingMapSize
        );

        // Keeps an object 6.0 away from any MineGold object. It is added only to the stone mine
        // list, so stone mines keep that distance from gold mines.
        Constraint strTaggedIslandsFishConstraint = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
        // Keeps predators cCliffVsCliffDist away from huntableType objects. It is used only in
        // predatorHuntableConstraints.
        Constraint predatorHuntableOverlap = new TypeDistanceConstraint("pred vs hunt", huntableType, cCliffVsCliffDist);
        // This and the next constraint serve only the per-player hunts in
        // strandedResourceConstraints. They keep those herds 30.0 from player areas and 30.0 from
        // other huntables.
        Constraint deerAvoidPlayersConstraint = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
        Constraint nearPlayerDeerVsDeerConstraint = new TypeDistanceConstraint(
            "near player deer v deer", huntableType, 30.0f);

        List<Constraint> outerForestConstraints = new List<Constraint>() {
            mAvoidForest,
            mPlayerConstraint
        };

        // Passed only to createWaterType, so the oasis lake is kept out of player areas.
        List<Constraint> nearPlayerConstraints = new List<Constraint>() { mPlayerConstraint};

        List<Constraint> hillConstraints = new List<Constraint>() {
            mAvoidHills,
            mAvoidWater,
            mAvoidForest,
            mFarPlayerConstraint
        };

        List<Constraint> cliffConstraints = new List<Constraint>() {
            mAvoidAll,
            mCliffAvoidWater,
            mAvoidCliff,
            mCliffPlayerGroupingConstraint
        };

        List<Constraint> innerForestConstraints = new List<Constraint>() {
            mAvoidAll,
            mShortAvoidCliff,
            mForestAvoidWater,
            mForestVsForest,
            mPlayerConstraint //Nearby constraint
        };

        List<Constraint> farForestConstraints = new List<Constraint>() {
            mAvoidAll,
            mOuterForestVsForest,
            mFarPlayerConstraint
        };

        List<Constraint> primaryGoldMineConstraints = new List<Constraint>()
        {
            mAvoidAll,
            mAvoidWater,
            mMinesAvoidPlayers,
            mGoldVsGold,
            mAvoidForest
        };

        List<Constraint> primaryStoneMineConstraints = new List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mMinesAvoidPlayers,
            mStoneVsStone,
            mAvoidForest
        };

        List<Constraint> huntableConstraints = new List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mDeerVsDeer,
            mDeerPlayerGroupingConstraint
        };

        List<Constraint> predatorHuntableConstraints = new List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mPredatorVsPredator,
            mFarPlayerConstraint,
            predatorHuntableOverlap
        };

        List<Constraint> dangerousHuntableConstraints = new List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mDangerousVsDangerous,
            mFarPlayerConstraint
        };

        List<Constraint> playerHuntableConstraints = new List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mMediumPlayerConstraint
        };

        List<Constraint> berryBushConstraints = new List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mBerryVsBerry,
            mFarPlayerConstraint
        };

        List<Constraint> fishConstraints = new List<Constraint>()
        {
            mFishVsFish,
            mFishNearShore,
            mAvoidLand
        };

        // Used for the per-player hunts. The loop below adds a max-distance constraint for one
        // player at a time, so each herd sits between 30 and 40 from that player's area.
        List<Constraint> strandedResourceConstraints = new List<Constraint>()
        {
            mAvoidAll,
            nearPlayerDeerVsDeerConstraint,
            deerAvoidPlayersConstraint,
            mAvoidWater,
            mDeerVsTree
        };

        SetStatusText("", 0.3f);
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);

        // In the two PvP modes, players are placed on a circle with team spacing halved. Every
        // other mode uses the north-to-south formation.
        if (gameMode == mapLoaderGameModeTypes.eUnrankedPvP || gameMode == mapLoaderGameModeTypes.eRankedPvP)
        {
            RandomMap.SetTeamSpacingModifier(0.5f);
            RandomMap.PlacePlayersCircular(0.35f, 0.35f, 0.0f);
        }
        else
        {
            PlacePlayersInFormation(ePlayerFormations.eKingsVassalsNorthToSouth, settingMapSize);
        }

        // Player areas must exist before the loop below looks them up by the name "Player" plus
        // the player index.
        CreatePlayerAreas(mClassPlayer, 100, false, false);
        placeStartingResources(settingMapResources);
        createPlayerForests(settingMapResources, null);

        SetStatusText("", 0.4f);

        // A coherent area at the centre, 0.2 by 0.2 of the map. It exists only so that
        // mInsideOasis can confine placements to it.
        Area middleArea = new Area("middle area");
        middleArea.SetLocation(0.5f, 0.5f);
        middleArea.SetSize(0.2f, 0.2f);
        middleArea.SetCoherence(0.75f);
        middleArea.SetWarnFailure(false);
        middleArea.Build();
        // mInsideOasis is a field, so later code that reads it sees this middle area.
        mInsideOasis = new AreaConstraint("middle", middleArea);

        // The area constraint can only be added now because the middle area did not exist when the
        // lists were built.
        outerForestConstraints.Add(mInsideOasis);

        // Integer division by 40, so a mapSizeArray entry of 20000 gives 500.
        int innerForestTiles = mapSizeArray[settingMapSize] / 40;
        innerForestConstraints.Add(mInsideOasis);
        berryBushConstraints.Add(mInsideOasis);
        SetStatusText("", 0.5f);

        // The fraction for 1000 tiles is floored at 0.03. If 1000 tiles convert to 0.02, the lake
        // size uses 0.03.
        float oasisWaterPct = Math.Max(RandomMap.AreaTilesToFraction(1000), 0.03f);

        // One water area named "Oasis" with the same minimum and maximum size. The next line finds
        // it as "Oasis0", so it relies on the index suffix the creator adds.
        createWaterType(nearPlayerConstraints, "Oasis", 1, oasisWaterPct, oasisWaterPct, waterType, 4.0f, 3, 5, 10.0f, 30.0f, 0.85f, 25, 0.5f, 0.5f);
        Area oasis = FindArea("Oasis0");
        // A second area inside the oasis, of the same size and centred, which flattens it to an
        // absolute base height of 2.65 with edge falloff and height blending.
        Area oasisShallow = new Area("Oasis Shallow", oasis);
        oasisShallow.SetCoherence(1.0f);
        oasisShallow.SetSize(oasisWaterPct, oasisWaterPct);
        oasisShallow.SetBaseHeight(2.65f);
        oasisShallow.SetElevationType(ElevationType.ELEVATION_NONE);
        oasisShallow.SetElevationEdgeFalloffDist(10.0f);
        oasisShallow.SetLocation(0.5f, 0.5f);
        oasisShallow.SetElevationRelative(false);
        oasisShallow.SetHeightBlend(3);
        oasisShallow.SetWarnFailure(false);
        oasisShallow.Build();

        SetStatusText("", 0.6f);
        // The hill count scales with the number of non-spectator players. With 4 players, 40 hills
        // are requested.
        createHills(hillConstraints, "hill", 10 * cNumberNonSpectatorPlayers, 400, 600, 0.7f, 0.9f, 5, 10, 2, 4, 5.0f, 20.0f, 1.0f, 3.0f, 6.0f, 2);
        // Cliff size grows with the map size index. For index 2, the minimum is the fraction for
        // 1400 tiles and the maximum for 1900 tiles.
        createCliffs(cliffConstraints, "Cliff", 3, AreaTilesToFraction(400 + 500 * settingMapSize), AreaTilesToFraction(600 + 650 * settingMapSize), cliffType, 3, 0.25f, 0.05f, 1.0f, 0, 2, 4, 5.0f, 20.0f, 0.45f, 4, 4.0f, 0.0f, 0.5f, false, baseMix);
        SetStatusText("", 0.65f);

        // innerForestConstraints include mInsideOasis, so these small forests stay in the middle
        // area and keep their distance from water and cliffs.
        createForest(innerForestConstraints, "innerForest", innerForestTiles, AreaTilesToFraction(30), AreaTilesToFraction(90), forestType, 1.0f, 0.0f, 0.0f, 2, 4, 5.0f, 20.0f, 0.1f, 4, -1.0f, -1.0f, false);
        SetStatusText("", 0.7f);
        // The divisor is smaller than the 40 used for the inner forests, so an entry of 20000
        // gives 571 here against 500.
        int outerForestTiles = mapSizeArray[settingMapSize] / 35;

        createForest(farForestConstraints, "outerForest", outerForestTiles, AreaTilesToFraction(150), AreaTilesToFraction(310), forestType, 1.0f, 0.0f, 0.0f, 2, 4, 5.0f, 20.0f, 0.1f, 4, -1.0f, -1.0f, false);

        SetStatusText("", 0.75f);

        // Added after the list was built, so it applies to every stone mine placed below.
        primaryStoneMineConstraints.Add(strTaggedIslandsFishConstraint);

        // Both bounds are floored, so on small maps the mine sizes do not fall below 0.085 and
        // 0.11.
        float oasisMinesMin = Math.Max(AreaTilesToFraction(300), 0.085f);
        float oasisMinesMax = Math.Max(AreaTilesToFraction(350), 0.11f);

        // The secondary mines come from the table for each quadrant and sit close to the centre.
        // With xDir 1 and zDir -1 the anchor is (0.58, 0.42).
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryGoldMine),
            (xDir, zDir, index, count) => {
                createGoldMine(primaryGoldMineConstraints, $"Oasis GoldMine Quad: {index}", count, oasisMinesMin, oasisMinesMax, 0.5f + 0.08f * xDir, 0.5f + 0.08f * zDir, mapMineSizes.eMaxMine);
        });
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryStoneMine),
            (xDir, zDir, index, count) => {
                createStoneMine(primaryStoneMineConstraints, $"Oasis StoneMine Quad: {index}", count, oasisMinesMin, oasisMinesMax, 0.5f + 0.08f * xDir, 0.5f + 0.08f * zDir, mapMineSizes.eMaxMine);
        });

        // The primary mines sit farther out. With offset 0.25, xDir 1 gives x 0.75, and the size
        // runs from 0 to 0.24.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
            (xDir, zDir, index, count) => {
                createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
        });
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
            (xDir, zDir, index, count) => {
                createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
        });

        SetStatusText("", 0.8f);

        // The loop starts at index 1 and skips spectators. Each remaining player gets one herd
        // tied to their own area.
        for (int i = 1; i < cNumberPlayers; i++)
        {
            if (!IsPlayerSpectator(i))
            {
                // The area name must match the one CreatePlayerAreas gave. The distance is 40.0
                // from that player's area.
                AreaMaxDistanceConstraint playerMaxDistConstraint = new AreaMaxDistanceConstraint("player max" + i.ToString(), FindArea(string.Concat("Player", i.ToString())), 40.0f);
                strandedResourceConstraints.Add(playerMaxDistConstraint);
                createSkirmishHuntables(strandedResourceConstraints, string.Concat("playerhuntables", i), 1, suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40.0f), -1.0f, -1.0f);
                // Removing the constraint is required. Otherwise the next player's herd would also
                // have to stay within 40 of every earlier player, which could leave no valid spot.
                strandedResourceConstraints.Remove(playerMaxDistConstraint);
            }
        }

        // Huntables for each quadrant are centred 0.175 from the map centre. With xDir 1 the
        // anchor x is 0.675.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
            (xDir, zDir, index, count) => {
                createSkirmishHuntables(huntableConstraints, string.Format($"Huntables Quad: {index}"), count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.15f, 0.5f + 0.175f * xDir, 0.5f + 0.175f * zDir);
        });

        // Predators, dangerous animals, straggler trees, berries and fish are all anchored at the
        // map centre with the table counts. Their lists decide where they may go.
        createPredators(predatorHuntableConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);
        createDangerousOrHerdables(dangerousHuntableConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0f, 0.5f, 0.5f, 0.5f);

        SetStatusText("", 0.9f);
        createStragglerTrees(playerHuntableConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0f, 0.5f, 0.5f, 0.5f);
        // The berry list holds mInsideOasis and mFarPlayerConstraint, so bushes go in the middle
        // area away from players.
        createBerryTrees(berryBushConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 5, 0f, 0.5f, 0.5f, 0.5f);
        // The fish list avoids land and needs shore nearby, so fish can only go in the oasis lake,
        // the one water body this method creates.
        createShoreFish(fishConstraints, "shore fish", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish), 0f, 0.5f, 0.5f, 0.5f);

        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

        Info("Finished generating Oasis Map");
    }
    #endregion

    #region Resource War
    /// <summary>
    /// Scales the four base resource war sizes by team size. A maxTeam outside 1 to 4 keeps the
    /// scalar at 1.0. Each product is cast to int, so a base of 10000 with a scalar of 1.25 gives
    /// 12500.
    /// </summary>
    private void setResourceWarMapSizeArray(int maxTeam)
    {
        float mapSizeScalar = 1.0f;

        switch (maxTeam)
        {
            case 1:
                mapSizeScalar = resourceWarMapSizeScaleTeamOfOne;
                break;
            case 2:
                mapSizeScalar = resourceWarMapSizeScaleTeamOfTwo;
                break;
            case 3:
                mapSizeScalar = resourceWarMapSizeScaleTeamOfThree;
                break;
            case 4:
                mapSizeScalar = resourceWarMapSizeScaleTeamOfFour;
                break;
        }
        // Replaces mapSizeArray with small, medium, large and huge entries, which settingMapSize
        // indexes from 0 to 3.
        mapSizeArray = new int[]{
            (int)(resourceWarMapSizeBaseSmall * mapSizeScalar),
            (int)(resourceWarMapSizeBaseMedium * mapSizeScalar),
            (int)(resourceWarMapSizeBaseLarge * mapSizeScalar),
            (int)(resourceWarMapSizeBaseHuge * mapSizeScalar) };
    }

    /// <summary>
    /// Prepares resource war land: a random terrain, hill elevation at 0.02, land with the base
    /// mix, and the grass and land map types.
    /// </summary>
    private void setResourceWarMapTerrain()
    {
        GetRandomTerrain(true, null);
        SetMapElevationParameters(ElevationType.ELEVATION_HILL, 0.02f, 7, 0.5f, 8.0f);
        InitializeAsLandWithMix(baseMix, 5, 0.0f);
        SetMapType("grass");
        SetMapType("land");
    }

    /// <summary>
    /// Generates the resource war map: cliff bands near the north and south edges, one holding the
    /// gold mines and one the stone mines, with forests, quadrant mines and hunts between them.
    /// Players always use the east-to-west formation, and settingMapType, settingStartingResources
    /// and settingFormation are not read in this method.
    /// </summary>
    private void createResourceWarMapShort(mapLoaderMapTypes settingMapType,
                                       int[,] mapResourcesTable,
                                       int settingStartingResources,
                                       int settingMapResources,
                                       int settingFormation,
                                       int settingMapSize)
    {
        createRandomMapClasses();
        createMapConstraints(
            5.0f,   //cAvoidAllDist
            35.0f,  //cCliffPassWidth
            10.0f,  //cForestAvoidWaterDist
            100.0f,  //cForestVsResourcesDist
            70.0f,  //cForestPlayerGroupingDist
            60.0f,  //cAvoidCliffDist
            10.0f,  //cShortAvoidCliffDist
            30.0f,  //cAvoidHillDist
            25.0f,  //cFarPlayerDist
            60.0f,  //cMediumPlayerDist
            cFishVsFishDist,   //cFishVsFishDist
            0.0f,   //cFishPlayerDist
            60.0f,  //cFishNearShoreDist
            30.0f,  //cAvoidLandDist
            20.0f,  //cAvoidForestDist
            10.0f,  //cHubDist
            10.0f,  //cDeerAvoidPlayerDist
            cPredatorVsPredatorDist,  //cPredatorVsPredatorDist
            cCliffVsCliffDist,    //cDangerousVsDangerousDist
            2.0f,   //cPredatorVsForestDist
            20.0f,  //cDangerousVsForestDist
            settingMapSize
        );

        // Given no area, this constraint is used only by the huntables, keeping them
        // cCliffVsCliffDist from cliff edges.
        Constraint resourceWarCliffEdgeConstraint = new CliffEdgeDistanceConstraint("cliff edge constraint", null, cCliffVsCliffDist);

        // Large forests avoid cliffs, while the small forest list below does not, because those
        // forests are placed inside the cliff bands.
        List<Constraint> resourceWarForestConstraints = new List<Constraint>() {
            mAvoidAll,
            mForestVsForest,
            mForestVsResources,
            mMediumPlayerConstraint,
            mAvoidCliff
        };

        List<Constraint> smallForestConstraints = new List<Constraint>() {
            mAvoidAll,
            mForestVsForest,
            mForestVsResources,
            mMediumPlayerConstraint
        };

        List<Constraint> primaryGoldMineConstraints = new List<Constraint>()
        {
            mAvoidAll,
            mGoldVsGold,
            mMinesAvoidPlayers
        };

        List<Constraint> primaryStoneMineConstraints = new List<Constraint>() {
            mAvoidAll,
            mStoneVsStone,
            mMinesAvoidPlayers
        };

        // This is the only list here without mAvoidAll. Herds rely on these distance checks and on
        // the cliff-edge constraint alone.
        List<Constraint> resourceWarHuntableConstraints = new List<Constraint>() {
            mDeerVsDeer,
            mDeerVsGold,
            mDeerVsStone,
            mDeerVsTree,
            mMediumPlayerConstraint,
            resourceWarCliffEdgeConstraint
        };

        List<Constraint> resourceWarPredatorConstraints = new List<Constraint>() {
            mAvoidAll,
            mPredatorVsPredator,
            mPredatorVsForest,
            mFarPlayerConstraint
        };

        List<Constraint> resourceWarDangerousConstraints = new List<Constraint>() {
            mAvoidAll,
            mDangerousVsDangerous,
            mDangerousVsForest,
            mMediumPlayerConstraint
        };

        List<Constraint> resourceWarStragglerConstraints = new List<Constraint>() {
            mAvoidAll,
            mMediumPlayerConstraint
        };

        List<Constraint> resourceWarBerryBushConstraints = new List<Constraint>() {
            mAvoidAll,
            mAvoidForest,
            mBerryVsBerry,
            mPlayerConstraint
        };

        SetStatusText("", 0.3f);
        // Player areas are created before the starting resource constraints here, and both come
        // before placeStartingResources.
        PlacePlayersInFormation(ePlayerFormations.eKingsVassalsEastToWest, settingMapSize);
        CreatePlayerAreas(mClassPlayer, 100, false, false);
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
        placeStartingResources(settingMapResources);
        createPlayerForests(settingMapResources, null);

        SetStatusText("", 0.4f);
        //Cliffs along top and bottom of map
        createCliffs(null, "north cliff", 1, 0.15f, 0.15f, cliffType, 6, 0.1f, 0.0f, 1.0f, 0, 2, 4, 10.0f, 20.0f, 0.85f, 10, 6.0f, 1.0f, 1.0f, false, baseMix, 0.95f, 0.95f);
        createCliffs(null, "south cliff", 1, 0.15f, 0.15f, cliffType, 6, 0.1f, 0.0f, 1.0f, 0, 2, 4, 10.0f, 20.0f, 0.85f, 10, 6.0f, 1.0f, 1.0f, false, baseMix, 0.05f, 0.05f);

        // The areas are found as "north cliff0" and "south cliff0", so the names must match the
        // cliff names plus the index. Despite the constraint names, which resource goes to which
        // band is decided by northMines.
        Constraint goldAreaConstraint = new AreaConstraint("gold on top", FindArea("north cliff0"));
        Constraint stoneAreaConstraint = new AreaConstraint("stone on bottom", FindArea("south cliff0"));
        // Forests keep cCliffVsCliffDist away from the ramps of each band.
        Constraint topCliffRamps = new CliffRampDistanceConstraint("top ramps", FindArea("north cliff0"), cCliffVsCliffDist);
        Constraint bottomCliffRamps = new CliffRampDistanceConstraint("bottom ramps", FindArea("south cliff0"), cCliffVsCliffDist);

        resourceWarForestConstraints.Add(topCliffRamps);
        resourceWarForestConstraints.Add(bottomCliffRamps);
        smallForestConstraints.Add(topCliffRamps);
        smallForestConstraints.Add(bottomCliffRamps);

        // A larger map index means a smaller divisor. An entry of 30000 at index 2 gives 30000 /
        // 38 = 789.
        int forestArea = mapSizeArray[settingMapSize] / (40 - settingMapSize);

        createForest(resourceWarForestConstraints, "forest", forestArea, AreaTilesToFraction(185), AreaTilesToFraction(275), forestType, 1.0f, 0.5f, 0.0f, 3, 5, 10.0f, 30.0f, 0.3f, 5, -1.0f, -1.0f, false, 0.0f);

        // The bottom small forests use a third of forestArea, 263 for 789, and are confined to the
        // south band.
        smallForestConstraints.Add(stoneAreaConstraint);
        createForest(smallForestConstraints, "small forest bottom", forestArea/3, AreaTilesToFraction(81), AreaTilesToFraction(100), forestType, 1.0f, 0.5f, 0.0f, 3, 5, 10.0f, 30.0f, 0.3f, 5, -1.0f, -1.0f, false, 0.0f, false);
        // The stone constraint must come off first. Otherwise the top call would need each forest
        // inside both bands at once.
        smallForestConstraints.Remove(stoneAreaConstraint);

        smallForestConstraints.Add(goldAreaConstraint);
        createForest(smallForestConstraints, "small forest top", forestArea/3, AreaTilesToFraction(81), AreaTilesToFraction(100), forestType, 1.0f, 0.5f, 0.0f, 3, 5, 10.0f, 30.0f, 0.3f, 5, -1.0f, -1.0f, false, 0.0f, false);

        // Only a result of 0 puts gold on the north band. Any other result takes the else branch.
        int northMines = RandInt(0, 2);

        // Gold is tied to the north band near (0.8, 0.8) and stone to the south band near (0.2,
        // 0.2).
        if (northMines == 0)
        {
            primaryGoldMineConstraints.Add(goldAreaConstraint);
            primaryStoneMineConstraints.Add(stoneAreaConstraint);

            createGoldMine(primaryGoldMineConstraints, "GoldMine", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), 0f, 0.25f, 0.8f, 0.8f, mapMineSizes.eMaxMine);
            createStoneMine(primaryStoneMineConstraints, "StoneMine", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), 0f, 0.25f, 0.2f, 0.2f, mapMineSizes.eMaxMine);

            // The band constraints are removed so the quadrant mines below are not limited to the
            // bands.
            primaryGoldMineConstraints.Remove(goldAreaConstraint);
            primaryStoneMineConstraints.Remove(stoneAreaConstraint);
        } else
        {
            // The sides are swapped: gold goes to the south band near (0.2, 0.2) and stone to the
            // north near (0.8, 0.8).
            primaryGoldMineConstraints.Add(stoneAreaConstraint);
            primaryStoneMineConstraints.Add(goldAreaConstraint);

            createGoldMine(primaryGoldMineConstraints, "GoldMine", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), 0f, 0.25f, 0.2f, 0.2f, mapMineSizes.eMaxMine);
            createStoneMine(primaryStoneMineConstraints, "StoneMine", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), 0f, 0.25f, 0.8f, 0.8f, mapMineSizes.eMaxMine);

            primaryGoldMineConstraints.Remove(stoneAreaConstraint);
            primaryStoneMineConstraints.Remove(goldAreaConstraint);
        }

        // Added only after the band mines are placed, so only the quadrant mines must avoid
        // cliffs.
        primaryGoldMineConstraints.Add(mAvoidCliff);
        primaryStoneMineConstraints.Add(mAvoidCliff);

        // The count here is the number of non-spectator players, not the table value. Quadrant
        // indices 0 and 1 sit at offset 0.125 and later ones at 0.25, so with xDir 1, index 0
        // gives x 0.625 and index 2 gives x 0.75.
        PlaceResourceInQuadrants(cNumberNonSpectatorPlayers,
            (xDir, zDir, index, count) => {
                float offsetScale = (index > 1) ? 0.25f : 0.125f;
                createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0.05f, 0.25f, 0.5f + offsetScale * xDir, 0.5f + offsetScale * zDir, mapMineSizes.eMaxMine);
            });
        PlaceResourceInQuadrants(cNumberNonSpectatorPlayers,
            (xDir, zDir, index, count) => {
                float offsetScale = (index > 1) ? 0.25f : 0.125f;
                createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0.05f, 0.25f, 0.5f + offsetScale * xDir, 0.5f + offsetScale * zDir, mapMineSizes.eMaxMine);
            });

        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
            (xDir, zDir, index, count) => {
                // Herds for each quadrant have size 0.24 and are centred 0.25 from the middle.
                // With zDir -1 the anchor z is 0.25.
                createSkirmishHuntables(resourceWarHuntableConstraints, string.Format($"Huntables Quad: {index}"), count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
        });

        createPredators(resourceWarPredatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);
        createDangerousOrHerdables(resourceWarDangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0f, 0.5f, 0.5f, 0.5f);

        createBerryTrees(resourceWarBerryBushConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 4, 0f, 0.5f, 0.5f, 0.5f);
        createStragglerTrees(resourceWarStragglerConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0f, 0.5f, 0.5f, 0.5f);

        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

        Info("Finished generating Resource War Map");
    }

    #endregion

    #region Sheltered Pass
    /// <summary>
    /// Same scaling as the resource war sizes, from the sheltered pass constants. A maxTeam outside
    /// 1 to 4 keeps the scalar at 1.0, and each product is truncated to int.
    /// </summary>
    private void setShelteredPassMapSizeArray(int maxTeam)
    {
        float mapSizeScalar = 1.0f;

        switch (maxTeam)
        {
            case 1:
                mapSizeScalar = shelteredPassMapSizeScaleTeamOfOne;
                break;
            case 2:
                mapSizeScalar = shelteredPassMapSizeScaleTeamOfTwo;
                break;
            case 3:
                mapSizeScalar = shelteredPassMapSizeScaleTeamOfThree;
                break;
            case 4:
                mapSizeScalar = shelteredPassMapSizeScaleTeamOfFour;
                break;
        }
        mapSizeArray = new int[]{
            (int)(shelteredPassMapSizeBaseSmall * mapSizeScalar),
            (int)(shelteredPassMapSizeBaseMedium * mapSizeScalar),
            (int)(shelteredPassMapSizeBaseLarge * mapSizeScalar),
            (int)(shelteredPassMapSizeBaseHuge * mapSizeScalar) };
    }

    /// <summary>
    /// In PvP modes, team 0 is placed in placement section 0.0 to 0.25 and team 1 in section 0.5 to
    /// 0.75. Both use the same circle and a spacing modifier of 0.7, and only these two teams are
    /// placed by this branch. Other modes use the north-to-south formation. Both paths then create
    /// player areas and starting resource constraints, so callers can place starting resources
    /// afterwards.
    /// </summary>
    private void placeMapPlayersShelteredPass(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        if (gameMode == mapLoaderGameModeTypes.eUnrankedPvP || gameMode == mapLoaderGameModeTypes.eRankedPvP)
        {
            SetTeamSpacingModifier(0.7f);
            // The team and section must be set before each PlacePlayersCircular call, so the
            // second pair is needed to place team 1 in its own section.
            SetPlacementTeam(0);
            SetPlacementSection(0.0f, 0.25f);
            PlacePlayersCircular(0.35f, 0.35f, 0.0f);
            SetPlacementTeam(1);
            SetPlacementSection(0.5f, 0.75f);
            PlacePlayersCircular(0.35f, 0.35f, 0.0f);
        } else {
            PlacePlayersInFormation(ePlayerFormations.eKingsVassalsNorthToSouth, settingMapSize);
        }

        CreatePlayerAreas(mClassPlayer, 100, false, false);
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
    }

    /// <summary>
    /// Matches the resource war terrain setup, except that hill elevation uses 0.01 instead of
    /// 0.02.
    /// </summary>
    private void setShelteredPassMapTerrain()
    {
        GetRandomTerrain(true, null);
        SetMapElevationParameters(ElevationType.ELEVATION_HILL, 0.01f, 7, 0.5f, 8.0f);
        InitializeAsLandWithMix(baseMix, 5, 0.0f);
        SetMapType("grass");
        SetMapType("land");
    }
    #endregion
}
