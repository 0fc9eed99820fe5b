/*
 * Builds two random-map layouts, a treasure-island map and a wetlands map, and holds the map-size
 * and terrain-default helpers for the wetlands and maze map types. Both create methods run in the
 * same order: random-map classes, shared constraints from createMapConstraints, local constraint
 * lists, terrain, players and player areas, starting resources, hills and forests, then primary
 * resources, animals, trees, fish and nuggets. Most resource counts come from
 * GetResourcePerPlayerFromTable, and many are spread through PlaceResourceInQuadrants, which hands
 * each quadrant's direction, index and count to a delegate. The size-array setters replace the
 * shared mapSizeArray with four entries, and both create methods index it by settingMapSize. Some
 * constraint lists are changed for a single call and then restored, so the order of Add, call and
 * Remove matters.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    //==============================================================================
    // createTreasureIslandMap
    //==============================================================================
    private void createTreasureIslandMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        //==============================================================================
        // Initial Setup
        //==============================================================================
        // setup the classes.
        createRandomMapClasses();
        // setup the constraints
        // start with parameter based constraints,
        // add shared base constaints
        createMapConstraints(5, cAvoidHillDist, 10, 100, 70, 60, 10, 30, 40, 60, 20, 2, 60, 50,
        cMinePlayerDist, 30, 10, cPredatorVsPredatorDist, 5, cCliffVsCliffDist, cMinePlayerDist, settingMapSize);
        // add custom constraints
        Constraint natives = new TypeDistanceConstraint("island gold vs gold", "MineGold", 10.0f);
        // Spaces treasure-island stone 10.0 apart by type, matching the gold rule on the line
        // above, which uses the same distance.
        Constraint cold = new TypeDistanceConstraint("island stone vs stone", "MineStone", 10.0f);

        // Uses the same "Land" terrain and 2.0 distance as avoidLand further down, but with the
        // boolean flag false instead of true. This one goes into the island resource lists;
        // avoidLand goes into the fish lists.
        Constraint avoidTopWater = new TerrainDistanceConstraint("island avoid water", "Land", false, 2.0f);

        // Separates primary stone from gold by 8.0. It is added only to
        // primaryStoneMineConstraints, so gold placed first is what the stone has to avoid.
        Constraint avoidGoldTypeShort = new TypeDistanceConstraint("gold v stone", "MineGold", 8.0f);

        // The edge and ramp rules below join forestConstraints, keeping global forests 2.0 from
        // cliff edges and 8.0 from cliff ramps.
        Constraint forestVsEdges = new CliffEdgeDistanceConstraint("forest v edges", null, 2.0f);
        Constraint forestVsRamps = new CliffRampDistanceConstraint("forest v ramps", null, 8.0f);

        Constraint avoidLand = new TerrainDistanceConstraint("avoid land constraint", "Land", true, 2.0f);

        // Sets a wider 30.0 spacing between Resource_Fish objects than the shared fish rule. It is
        // used in both shoreFishConstraints and team1IslandConstraints.
        Constraint customShorefish = new TypeDistanceConstraint("custom shorefish vs shorefish", "Resource_Fish", 30.0f);
        // These two rules feed only centerIslandHuntableConstraints, which the per-player huntable
        // loop uses. They keep herds 30.0 from the player class and 30.0 from other huntableType
        // objects.
        Constraint mAvoidPlayerDeer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
        Constraint mDeerVsDeerSkirmish = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);


        // create constraint collections per use
        List<Constraint> hillConstraints = new List<Constraint> { mAvoidHills, mAvoidWater, mAvoidForest, mPlayerConstraint, mAvoidCliff };
        List<Constraint> cliffConstraints = new List<Constraint>();   // cliffs don't avoid player
        cliffConstraints.Add(mAvoidAll);
        cliffConstraints.Add(mAvoidCliff);
        cliffConstraints.Add(mCliffPlayerGroupingConstraint);
        // Global forests avoid water, other forests, players, cliff edges and ramps. The central
        // clusters on the next line keep only the water and medium-player rules, so they can sit
        // close to other forests and cliffs.
        List<Constraint> forestConstraints = new List<Constraint> { mForestAvoidWater, mForestVsForest, mPlayerConstraint, forestVsEdges, forestVsRamps };
        List<Constraint> centerForestConstraints = new List<Constraint> { mForestAvoidWater, mMediumPlayerConstraint };

        // --- Gold Mine Configuration ---
        List<Constraint> primaryGoldMineConstraints = new List<Constraint>
        {
            mAvoidAll,
            mMinesAvoidPlayers,
            mGoldVsGold,
            mAvoidWater,
            mAvoidForest
        };

        // --- Stone Mine Configuration ---
        List<Constraint> primaryStoneMineConstraints = new List<Constraint>
        {
            mAvoidAll,
            mMinesAvoidPlayers,
            mStoneVsStone,
            mAvoidWater,
            mAvoidForest,
            avoidGoldTypeShort
        };

        List<Constraint> treasureIslandGoldConstraints = new List<Constraint>();
        treasureIslandGoldConstraints.Add(mAvoidAll);
        treasureIslandGoldConstraints.Add(natives);
        treasureIslandGoldConstraints.Add(avoidTopWater);

        List<Constraint> treasureIslandStoneConstraints = new List<Constraint>();
        treasureIslandStoneConstraints.Add(mAvoidAll);
        treasureIslandStoneConstraints.Add(cold);
        treasureIslandStoneConstraints.Add(avoidTopWater);

        // ##############################################################################
        List<Constraint> huntableConstraints = new List<Constraint> { mDeerVsDeer, mDeerVsGold, mDeerVsStone, mAvoidWater, mDeerPlayerGroupingConstraint, mPlayerConstraint, mDeerVsTree};
        List<Constraint> predatorConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mPredatorVsPredator, mFarPlayerConstraint, mAvoidForest };
        List<Constraint> dangerousConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mDangerousVsDangerous, mFarPlayerConstraint, mAvoidForest };
        List<Constraint> strandedConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };
        // Has no player or forest rule, because it serves only the seven trees scattered on the
        // treasure island.
        List<Constraint> treasureIslandStrandedConstraints = new List<Constraint> { mAvoidAll, avoidTopWater };
        List<Constraint> berryTreeConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mBerryVsBerry, mFarPlayerConstraint };
        // Shore fish must satisfy the 30.0 fish spacing, the shared near-shore rule and the
        // land-avoid rule together.
        List<Constraint> shoreFishConstraints = new List<Constraint>();
        shoreFishConstraints.Add(customShorefish);
        shoreFishConstraints.Add(mFishNearShore);
        shoreFishConstraints.Add(avoidLand);
        List<Constraint> waterFishConstraints = new List<Constraint>();
        waterFishConstraints.Add(mFishVsFish);
        waterFishConstraints.Add(avoidLand);
        List<Constraint> centerIslandHuntableConstraints = new List<Constraint> { mAvoidAll, mDeerVsDeerSkirmish, mAvoidPlayerDeer, mAvoidWater, mDeerVsTree};
        // Starts with the same three rules as shoreFishConstraints. Later it gets one spawner
        // AreaConstraint at a time, so each team's shore-fish batch is confined to its own spawner
        // area.
        List<Constraint> team1IslandConstraints = new List<Constraint>();
        team1IslandConstraints.Add(customShorefish);
        team1IslandConstraints.Add(mFishNearShore);
        team1IslandConstraints.Add(avoidLand);
        //==============================================================================
        // Places terrain
        //==============================================================================
        // create custom Starting Island for Map
        createIslands(null, "Mainland", 1, 0.525f, 0.575f, 4.0f, baseMix, 0.65f, 25, 3, ElevationType.ELEVATION_NONE, 0.010f, 7, 0.5f, 8.0f, 1.0f, 0.50f, 1.0f, null, null, buildTerrainSettings.eBuildAllAreas);
        // Both side landmasses use identical arguments except the first location value, 0.0 for
        // one and 1.0 for the other, at 0.575 on the second. They mirror each other across the
        // map's vertical centre.
        createIslands(null, "ExtraLand1", 1, 0.175f, 0.225f, 4.0f, baseMix, 0.45f, 25, 3, ElevationType.ELEVATION_NONE, 0.010f, 7, 0.5f, 8.0f, 1.0f, 0.0f, 0.575f, null, null, buildTerrainSettings.eBuildAllAreas);
        createIslands(null, "ExtraLand2", 1, 0.175f, 0.225f, 4.0f, baseMix, 0.45f, 25, 3, ElevationType.ELEVATION_NONE, 0.010f, 7, 0.5f, 8.0f, 1.0f, 1.0f, 0.575f, null, null, buildTerrainSettings.eBuildAllAreas);

        // Each spawner is built immediately, with full coherence and a size of 0.075, so it exists
        // as a real area before the AreaConstraint below refers to it.
        Area team1fishSpawner = new Area("team 1 fish spawner");
        team1fishSpawner.SetLocation(0.25f, 0.25f);
        team1fishSpawner.SetSize(0.075f, 0.075f);
        team1fishSpawner.SetCoherence(1.0f);
        team1fishSpawner.Build();

        // The second spawner sits at (0.85, 0.25), matching the location passed to the "team 2
        // shore fish spawn" call.
        Area team2fishSpawner = new Area("team 2 fish spawner");
        team2fishSpawner.SetLocation(0.85f, 0.25f);
        team2fishSpawner.SetSize(0.075f, 0.075f);
        team2fishSpawner.SetCoherence(1.0f);
        team2fishSpawner.Build();

        AreaConstraint areaFish1 = new AreaConstraint("team 1 shore fish", team1fishSpawner);   // keeps fish inside the lake
        AreaConstraint areaFish2 = new AreaConstraint("team 2 shore fish", team2fishSpawner);   // keeps fish inside the lake

        //==============================================================================
        // Place Players
        //==============================================================================
        SetStatusText("", 0.30f);
        // The third value grows with map size by the fraction of settingMapSize * 5 tiles. For
        // example, size index 2 adds the fraction for 10 tiles to the 0.275 base.
        placeMapPlayersStaggered(0.5f, 0.625f,
            0.275f + XTilesToFraction(settingMapSize * 5),
            0.0f, 0.45f, 0.175f, 0.075f,
            true, defaultStaggeredOrder, defaultStaggeredOrder, true); // nicely offset in a variable staircase manner;
        // Player areas must exist here, because the per-player huntable loop looks each one up by
        // the name "Player{n}" with FindArea.
        CreatePlayerAreas(mClassPlayer, 100, false, false);
        //==============================================================================
        // Place Player Resources
        //==============================================================================
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
        placeStartingResources(settingMapResources);
        //==============================================================================
        // Create Cliffs
        //==============================================================================
        SetStatusText("", 0.4f);
        // Builds one "Cliff" area with eBuildIndividual and no constraint list. The
        // cliffConstraints list above is not passed to any of these cliff calls.
        createCliffs(null, "Cliff", 1,
            0.06f, 0.06f, cliffType, 5,
            0.125f, 0.0125f, 0.65f, 0, 2, 4, 5.0f, 10.0f, 0.5f, 10, 4.0f,
            0.0f, 0.75f, false, baseMix, 0.5f, 1.0f, false,
            null, buildTerrainSettings.eBuildIndividual);
        // Create Cliffs around lake
        if (gameMode == mapLoaderGameModeTypes.eSkirmishHall)
        {
            // Only in eSkirmishHall mode is an extra "CliffWater" cliff ring added. Its wider
            // 0.275 and 0.95 values and 8.0 spacing differ from the plain cliff call.
            createCliffs(null, "CliffWater", 1,
            0.075f, 0.075f, cliffType, 3,
            0.275f, 0.0125f, 0.95f, 0, 2, 4, 5.0f, 10.0f, 0.5f, 10, 8.0f,
            0.0f, 0.50f, false, baseMix, 0.5f, 0.45f, false,
            null, buildTerrainSettings.eBuildIndividual);
        }
        // A single small cliff piece (0.010 size, count value 1) built individually, like the
        // other cliffs.
        createCliffs(null, "CliffTop", 1,
            0.010f, 0.010f, cliffType, 1,
            0.85f, 0.0f, 1.0f, 0, 2, 4, 5.0f, 10.0f, 0.35f, 10, 4.0f,
            0.0f, 0.75f, false, baseMix, 0.5f, 1.0f, false,
            null, buildTerrainSettings.eBuildIndividual);
        //==============================================================================
        // Create hills
        //==============================================================================
        createHills(hillConstraints, "hill", 2 * cNumberNonSpectatorPlayers, 400, 600, 0.7f, 0.9f, 5, 10, 2, 4, 5.0f, 20.0f, 2.0f, 3.0f, 8.0f, 2);
        //==============================================================================
        // Create Forests
        //==============================================================================
        int baseForestCount = mapSizeArray[settingMapSize] / (30 - ((settingMapSize * 2)));
        // baseForestCount is mapSizeArray[settingMapSize] / (30 - 2 * settingMapSize) in integer
        // division, so the divisor drops from 30 at size 0 to 24 at size 3. For example, an entry
        // of 560 at size 1 gives 560 / 28 = 20 forests.
        createForest(forestConstraints, "GlobalForest", baseForestCount, AreaTilesToFraction(95), AreaTilesToFraction(150), forestType, 0.85f, 0.025f, 0.000f, 3, 5, 5.0f, 25.0f, 0.125f, 2, -1.0f);

        // central forest clusters
        for (int j = 0; j < 2; j++)
        {
            // Makes two columns of five clusters, ten forests in all. Each has a unique
            // "RearForest j k" name so every area is distinct.
            for (int k = 0; k < 5; k++)
            {
                // The first location is 0.0 for j = 0 and 1.0 for j = 1. The second is 1.00 -
                // 0.145 * k, giving 1.00, 0.855, 0.71, 0.565 and 0.42 for k = 0 to 4.
                createForest(centerForestConstraints, "RearForest " + j + " " + k, 1, 0.0055f, 0.0055f, forestType, 0.90f, 0.000f, 0.000f, 2, 4, 2.0f, 5.0f, 0.2f, 3, (((j == 0) ? (0.00f) : (1.00f))), (1.00f - (0.145f * k)));
            }
        }
        //==============================================================================
        // Create Primary Resources
        //==============================================================================
        SetStatusText("", 0.65f);
        // Place Gold Mines
        RMScript.QuadrantPlacement goldMinePlacementDelegate = (xDir, zDir, index, count) =>
        {
            // Shifts each quadrant's centre by 0.25 * xDir and 0.175 * zDir around (0.5, 0.65),
            // with a 0.175 maximum distance. For directions of ±1 that gives centres at 0.25 or
            // 0.75 and at 0.475 or 0.825.
            createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0.000f, 0.175f, (0.5f + 0.25f * xDir), (0.65f + 0.175f * zDir), mapMineSizes.eMaxMine);
        };
        // The per-player gold count is read from the resource table row for settingMapResources
        // and the primary-gold column, then split by PlaceResourceInQuadrants into delegate calls.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), goldMinePlacementDelegate);

        // Place Stone Mines
        RMScript.QuadrantPlacement stoneMinePlacementDelegate = (xDir, zDir, index, count) =>
        {
            // Uses the same quadrant centres and radius as gold. Its constraint list also carries
            // avoidGoldTypeShort, so stone placed after gold is pushed 8.0 away from it.
            createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0.000f, 0.175f, (0.5f + 0.25f * xDir), (0.65f + 0.175f * zDir), mapMineSizes.eMaxMine);
        };
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), stoneMinePlacementDelegate);

        SetStatusText("", 0.80f);
        // Player index 0 is skipped and spectators are filtered out, so only playing slots get a
        // herd near their area.
        for (int pctr = 1; pctr < cNumberPlayers; ++pctr)
        {
            if (!RandomMap.IsPlayerSpectator(pctr))
            {
               // Limits the herd to within 40.0 of this player's own area, looked up by name from
               // the areas made by CreatePlayerAreas.
               AreaMaxDistanceConstraint player1Constraint = new AreaMaxDistanceConstraint("player max" + pctr.ToString(), FindArea($"Player{pctr}"), 40.0f);
               // The max-distance rule is added just for this call and removed right after.
               // Without the Remove, rules would pile up, and a later player's herd would also
               // have to lie within 40.0 of every earlier player's area.
               centerIslandHuntableConstraints.Add(player1Constraint);
               createSkirmishHuntables(centerIslandHuntableConstraints, $"playerhuntables{pctr}", 1, suggestedHuntableNum, (suggestedHuntableNum + 2), XMetersToFraction(40.0f));
               centerIslandHuntableConstraints.Remove(player1Constraint);
            }
        }

        // Place Huntables
        RMScript.QuadrantPlacement huntablePlacementDelegate = (xDir, zDir, index, count) =>
        {
            // Quadrant herds use the same centres as the mines but a fixed 0.175 radius, on top of
            // the per-player herds placed just above.
            createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, suggestedHuntableNum, (suggestedHuntableNum + 2), 0.175f, (0.5f + 0.25f * xDir), (0.65f + 0.175f * zDir));
        };
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable), huntablePlacementDelegate);

        // Predators and dangerous animals are centred at (0.5, 0.5) with a 0.5 radius, so their
        // placement is shaped by their constraint lists rather than a region. Both lists include
        // mFarPlayerConstraint.
        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
        createDangerousOrHerdables(dangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0.0f, 0.5f, 0.5f, 0.5f);
        //==============================================================================
        // Create Strangler Trees and Bushes
        //==============================================================================
        SetStatusText("", 0.90f);
        // Straggler-tree and berry counts come straight from the resource table, not from quadrant
        // delegates.
        createStragglerTrees(strandedConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);
        createBerryTrees(berryTreeConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 5, 0.0f, 0.5f, 0.5f, 0.5f);
        //=========================================================================================================
        //  Create the treasure island
        //=========================================================================================================
        // try custom island build
        //========================================================
        List<InfluenceSegment> safeTreasureRoom = new List<InfluenceSegment>();
        // One horizontal segment from (0.45, 0.085) to (0.55, 0.085) is passed as the treasure
        // island's influence-segment argument.
        safeTreasureRoom.Add(new InfluenceSegment(0.45f, 0.085f, 0.55f, 0.085f));
        // Takes the smaller of 0.025 and the fraction that 1200 tiles makes up, so the island
        // never exceeds 0.025. For example, if 1200 tiles were 0.03 of the map, the size would be
        // 0.025.
        float islandCenterLandSize = System.Math.Min(0.025f, AreaTilesToFraction(1200));

        // Both size limits are islandCenterLandSize, so the island has a fixed size. Its location
        // values are 0.5 and 0.125.
        createIslands(null, "TreasureIsland", 1, islandCenterLandSize, islandCenterLandSize, 3.75f, baseMix, 0.5f, 25, 3, ElevationType.ELEVATION_NONE, 0.020f, 7, 0.65f, 8.0f, 1.0f, 0.5f, 0.125f, null, safeTreasureRoom, buildTerrainSettings.eBuildAllAreas);
        //========================================================
        createTreasureIslandMineCluster(null, "islandCluster", 1, AreaTilesToFraction(13 * 13), AreaTilesToFraction(13 * 13), 0.5f, 0.1f, 2, mapMineSizes.eMaxMine);
        // Places seven trees between 0.005 and 0.085 from (0.5, 0.065). Only mAvoidAll and the
        // land-side rule apply, with no player distance.
        createStragglerTrees(treasureIslandStrandedConstraints, "island trees", 7, 0.0050f, 0.0850f, 0.5f, 0.065f);
        // Fish batches are swapped in one spawner rule at a time: areaFish1 for the first batch,
        // then removed, then areaFish2 for the second. Each batch of three is confined to its own
        // spawner area.
        team1IslandConstraints.Add(areaFish1);
        createShoreFish(team1IslandConstraints, "team 1 shore fish spawn", 3, 0.010f, 0.1f, 0.25f, 0.25f);
        team1IslandConstraints.Remove(areaFish1);
        team1IslandConstraints.Add(areaFish2);
        createShoreFish(team1IslandConstraints, "team 2 shore fish spawn", 3, 0.010f, 0.1f, 0.85f, 0.25f);
        //=========================================================================================================
        // Create Treasure Island fish
        RMScript.QuadrantPlacement shoreFishPlacementDelegate = (xDir, zDir, index, count) =>
        {
            // Quadrants with a non-negative zDir place nothing, and the ones that do place twice
            // the per-quadrant count. A zDir of -1 puts the centre at 0.25 on that axis with a
            // 0.25 radius.
            if (zDir < 0.0f)
            {
                createShoreFish(shoreFishConstraints, $"shore fish {index}", count * 2, 0.0f, 0.25f, (0.5f + xDir * 0.25f), (0.5f + zDir * 0.25f));
            }
        };
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish), shoreFishPlacementDelegate);

        RMScript.QuadrantPlacement waterFishPlacementDelegate = (xDir, zDir, index, count) =>
        {
            if (zDir < 0.0f)
            {
                // Uses the same half-of-the-quadrants rule and doubled count as shore fish, but
                // with the list that omits the near-shore rule.
                createWaterFish(waterFishConstraints, $"water fish {index}", count * 2, 0.0f, 0.25f, (0.5f + xDir * 0.25f), (0.5f + zDir * 0.25f));
            }
        };
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish), waterFishPlacementDelegate);
        //=========================================================================================================
        // generate the standard nuggets (standard info.. see the method for details)
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
        //=========================================================================================================
        Info("Finished generating Treasure Island Map");
    }    // end of createTreasureIslandMap


    //==============================================================================
    // createTreasureIslandMineCluster
    //==============================================================================
    private void createTreasureIslandMineCluster(List<Constraint> constraints, string areaName,
        int desiredCount, float minDistance, float maxDistance, float xLocFraction,
        float zLocFraction, int clusterObjects, mapMineSizes size)
    {
        // Each pass builds one named area and, only if Build succeeds, fills it with stone then
        // gold. Failures are silent because warnings are turned off, and the loop simply moves on.
        for (int i = 0; i < desiredCount; i++)
        {
            Area area = new Area(areaName + i);
            area.SetWarnFailure(false);
            // The minDistance and maxDistance parameters are used here as the area's size range.
            // The caller passes the fraction for 13 * 13 tiles for both.
            area.SetSize(minDistance, maxDistance);
            area.SetCoherence(1.0f);
            area.AddToClass(mClassMineCluster);
            // A negative value on either axis leaves the area unpositioned, so its location is
            // left to the area build.
            if ((xLocFraction >= 0.0f) && (zLocFraction >= 0.0f))
            {
                area.SetLocation(xLocFraction, zLocFraction);
            }

            // A null list adds no constraints, which is how the treasure-island call uses it.
            if (constraints != null)
            {
                foreach (Constraint areaConstraint in constraints)
                {
                    area.AddConstraint(areaConstraint);
                }
            }

            if (area.Build())
            {
                ObjectDef stoneMineCluster = new ObjectDef(areaName + i + " Stone");
                // Each definition holds one mine type at the given size. PlaceInArea then puts
                // clusterObjects copies in the area, so a value of 2 yields two stone and two gold
                // mines.
                stoneMineCluster.AddItem(stoneMineSizeLookup(size), 1, 0.0f);
                stoneMineCluster.PlaceInArea(0, area, clusterObjects);

                ObjectDef goldMineCluster = new ObjectDef(areaName + i + " Gold");
                goldMineCluster.AddItem(goldMineSizeLookup(size), 1, 0.0f);
                goldMineCluster.PlaceInArea(0, area, clusterObjects);
            }
        }
    }    // end of createTreasureIslandMineCluster


    //==============================================================================
    // Wetlands Map Size methods
    //==============================================================================
    private void setWetlandsMapSizeArray(int maxTeam)
    {
        // Stays 1.0 for any team count outside 1 to 4, leaving the base sizes unscaled.
        float adjustMul = 1.0f;

        switch (maxTeam)
        {   // number of teams
            case 1:
                {
                    adjustMul = wetlandsMapSizeScaleTeamOfOne;
                    break;
                }

            case 2:
                {
                    adjustMul = wetlandsMapSizeScaleTeamOfTwo;
                    break;
                }

            case 3:
                {
                    adjustMul = wetlandsMapSizeScaleTeamOfThree;
                    break;
                }

            case 4:
                {
                    adjustMul = wetlandsMapSizeScaleTeamOfFour;
                    break;
                }
        }

        // Entries are ordered small, medium, large, huge, which are indices 0 to 3 as read through
        // mapSizeArray[settingMapSize]. Each product is truncated by the int cast; for example,
        // 500 * 1.15 = 575.0 gives 575, and 501 * 1.15 gives 576.
        mapSizeArray = new int[]
        {
            (int)(wetlandsMapSizeBaseSmall * adjustMul),
            (int)(wetlandsMapSizeBaseMedium * adjustMul),
            (int)(wetlandsMapSizeBaseLarge * adjustMul),
            (int)(wetlandsMapSizeBaseHuge * adjustMul)
        };
    }    // end of setWetlandsMapSizeArray


    //=========================================================================================================
    // Set Terrain defaults each time for Wetlands Map
    //=========================================================================================================
    private void setWetlandsMapTerrain()
    {   // setup defaults for Wetlands Map
        GetRandomTerrain(true);
        RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 8.0f);
        // The whole map starts as water, so land on the wetlands map exists only where islands are
        // built later.
        RandomMap.InitializeAsWater(waterType, 4.0f, 3.0f);
        RandomMap.SetMapType("grass");
        RandomMap.SetMapType("land");
    }    // end of setWetlandsMapTerrain


    //=========================================================================================================
    // createWetlandsMap
    //=========================================================================================================
    private void createWetlandsMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        //==============================================================================
        // Initial Setup
        //==============================================================================
        // setup the classes.
        createRandomMapClasses();
        // setup the constraints
        // start with parameter based constraints, add shared base constaints
        createMapConstraints(5, cCliffVsCliffDist, 10, 100, 30, 60, 10, 30, 30, 60, cFishVsFishDist, 0, 60, 10,
            60, 30, 10, cPredatorVsPredatorDist, 5, 2, 60, settingMapSize);
        // add custom constraints
        Constraint avoidGoldTypeShort = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
        // add constraints based groupings
        List<Constraint> hillConstraints = new List<Constraint> { mAvoidAll };
        // Wetlands hills keep away from other hills, forests and players. Unlike the
        // treasure-island hill list, they have no water or cliff rule.
        List<Constraint> wetlandsHillConstraints = new List<Constraint> { mAvoidHills, mAvoidForest, mPlayerConstraint };
        List<Constraint> cliffConstraints = new List<Constraint>();   // cliffs don't avoid player
        cliffConstraints.Add(mAvoidAll);
        cliffConstraints.Add(mAvoidCliff);
        cliffConstraints.Add(mCliffPlayerGroupingConstraint);
        // Carries only forest spacing and player distance. The forest loops rely on their random
        // locations and retries, with no water or edge rules.
        List<Constraint> wetlandsForestConstraints = new List<Constraint> { mForestVsForest, mPlayerConstraint};
        // --- Gold Mine Configuration ---
        List<Constraint> primaryGoldMineConstraints = new List<Constraint>
        {
            mAvoidAll,
            mAvoidWater,
            mAvoidCliff,
            mFarPlayerConstraint,
            mGoldVsGold,
            mAvoidForest
        };

        // --- Stone Mine Configuration ---
        List<Constraint> primaryStoneMineConstraints = new List<Constraint>
        {
            mAvoidAll,
            mAvoidWater,
            mAvoidCliff,
            mMinesAvoidPlayers,
            mStoneVsStone,
            mAvoidForest,
            avoidGoldTypeShort
        };
        List<Constraint> huntableConstraints = new List<Constraint> { mDeerVsTree, mDeerVsDeer, mAvoidWater, mMediumPlayerConstraint };
        List<Constraint> predatorConstraints = new List<Constraint> { mAvoidAll, mAvoidCliff, mAvoidWater, mPredatorVsPredator, mFarPlayerConstraint };
        List<Constraint> dangerousConstraints = new List<Constraint> { mAvoidAll, mAvoidCliff, mAvoidWater, mDangerousVsDangerous, mFarPlayerConstraint };
        List<Constraint> strandedConstraints = new List<Constraint> { mAvoidAll, mPlayerConstraint };
        List<Constraint> berryTreeConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mAvoidCliff, mBerryVsBerry, mFarPlayerConstraint };
        List<Constraint> shoreFishConstraints = new List<Constraint> { mFishVsFish, mFishNearShore, mAvoidLand };
        List<Constraint> waterFishConstraints = new List<Constraint> { mFishVsFish, mAvoidLand };
        // Despite the name, this list is used only for the optional extra gold mines placed behind
        // the players.
        List<Constraint> wetlandsIslandHuntableConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mAvoidCliff, mPlayerConstraint, mAvoidForest };
        //==============================================================================
        // Places terrain
        //==============================================================================
        SetStatusText("", 0.30f);
        // setup several large island perimeter islands.. these can be added via 'mAvoidAll' now for island placement.
        createIslands(null, "Islands", 1, 1.0f, 1.0f, 2.50f, baseMix, 1.00f, 25, 3, ElevationType.ELEVATION_NONE, 0.0375f, 7, 0.035f, 6.0f,
            1.0f, 0.50f, 0.50f, null, null, buildTerrainSettings.eBuildAllAreas);
        //==============================================================================
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
        // Players must be placed before the island loop below, because each island is located at
        // the player's position.
        PlacePlayersInFormation(ePlayerFormations.eDefaultCircleSpawn, settingMapSize);
        CreatePlayerAreas(mClassPlayer, 100, false, false);
        // Place Player Islands
        for (int pctr = 1; pctr < cNumberPlayers; ++pctr)
        {
            if (!RandomMap.IsPlayerSpectator(pctr))
            {
                // Island size is the fraction for 2200 + 200 * settingMapSize tiles, so 2200 at
                // size 0 and 2800 at size 3. eDontBuild defers building until BuildAllAreas.
                createIslands(null, "center island" + pctr, 1, AreaTilesToFraction(2200 + settingMapSize * 200), AreaTilesToFraction(2200 + settingMapSize * 200), 3.85f, baseMix, 0.60f, 20, 3, ElevationType.ELEVATION_NONE, 0.01f, 7, 0.5f, 8.0f,
                    1.0f,
                    PlayerLocXFraction(pctr), PlayerLocZFraction(pctr),
                    null, null, buildTerrainSettings.eDontBuild);
            }
        }

        // Builds the deferred player islands, and any other unbuilt areas, before starting
        // resources and player forests are placed.
        BuildAllAreas();
        placeStartingResources(settingMapResources);
        createPlayerForests(settingMapResources);
        //==============================================================================
        // Create Hills
        //==============================================================================
        int baseHillCount = mapSizeArray[settingMapSize] / (18 - (settingMapSize * 2));
        // baseHillCount divides the size entry by 18 - 2 * settingMapSize, so by 18, 16, 14 or 12.
        // Hill sizes grow from 800 to 1200 at size 0 up to 1100 to 1800 at size 3.
        createHills(wetlandsHillConstraints, "hill", baseHillCount, (800 + settingMapSize * 100), (1200 + settingMapSize * 200), 0.7f, 0.9f, 5, 10, 2, 4, 5.0f, 20.0f, 2.65f, 3.0f, 8.0f, 2);

        // =================================================
        SetStatusText("", 0.40f);
        // Place forests
        int baseLeftRightForestTotal = (mapSizeArray[settingMapSize] / (11 - settingMapSize)); // first quadrant, Top or Bottom
        // Counts failed forest builds. After 100 failures, no more create calls are made for this
        // half.
        int failedTryCount = 0;
        int rescueCount = 0;
        int forestIndex = 0;
        float xSpread;
        float ySpread;

        // Aims for baseLeftRightForestTotal / 2 successful forests. A failure decrements
        // forestIndex, so it advances only on success until the 100-failure limit is hit. After
        // that, each pass just increments, and the loop ends. A total of 20 means 10 forests here.
        while (forestIndex < (baseLeftRightForestTotal / 2))
        {
            xSpread = RandFloat(0.0f, 1.0f);
            // ySpread is drawn from [1 - xSpread, 1], so x + y is at least 1, the triangle above
            // the anti-diagonal. For example, x = 0.3 gives y between 0.7 and 1.0.
            ySpread = RandFloat(1.0f - xSpread, 1.0f);

            if (failedTryCount < 100)
            {
                if (!createSingleForest(wetlandsForestConstraints, $"Forest top {rescueCount}",
                    AreaTilesToFraction(175 + 20 * settingMapSize), AreaTilesToFraction(250 + 20 * settingMapSize), forestType,
                    0.9500f, 1.000f, 0.000f, 2, 4, 5.0f, 10.0f, 0.5f, 4, xSpread, ySpread))
                {
                    ++failedTryCount;
                    --forestIndex; // decrement index because the create failed
                }
            }

            // rescueCount rises on every pass, including failed ones, so each attempt gets a
            // unique "Forest top" area name.
            ++forestIndex;
            ++rescueCount;
        }

        SetStatusText("", 0.50f);
        //=========================================================================================================
        failedTryCount = 0;
        // Resetting the index and the failure counter gives the bottom half its own target and its
        // own 100-failure limit. rescueCount2 keeps its names separate from the top loop.
        forestIndex = 0;
        int rescueCount2 = 0;

        while (forestIndex < (baseLeftRightForestTotal / 2))
        {
            xSpread = RandFloat(0.0f, 1.0f);
            // ySpread is drawn from [0, 1 - xSpread], so x + y is at most 1, the triangle below
            // the anti-diagonal, mirroring the top loop.
            ySpread = RandFloat(0.0f, 1.0f - xSpread);

            if (failedTryCount < 100)
            {
                if (!createSingleForest(wetlandsForestConstraints, $"Forest bottom {rescueCount2}",
                    AreaTilesToFraction(175 + 20 * settingMapSize), AreaTilesToFraction(250 + 20 * settingMapSize), forestType,
                    0.9500f, 1.000f, 0.000f, 2, 4, 5.0f, 10.0f, 0.5f, 4, xSpread, ySpread))
                {
                    ++failedTryCount;
                    --forestIndex; // decrement index because the create failed
                }
            }

            ++forestIndex;
            ++rescueCount2;
        }

        // The extra behind-player gold applies only with at most two non-spectator players, in
        // ranked or unranked PvP, and when the random roll is odd.
        if (cNumberNonSpectatorPlayers <= 2)
        {
            //=========================================================================================================
            // place extra mid players gold pile
            if (gameMode == mapLoaderGameModeTypes.eRankedPvP || gameMode == mapLoaderGameModeTypes.eUnrankedPvP)
            {
                if ((RandomMap.RandInt(1, 100) % 2) == 1)
                {
                    int manipulate = 1;

                    // The sign pushes the mine toward the player's own side edge. A player at x
                    // 0.3 gets gold at 0.3 minus the fraction for 30 meters, while a player at x
                    // 0.7 gets it at 0.7 plus that fraction. The second coordinate stays the
                    // player's own.
                    if (PlayerLocXFraction(GetFirstPlayerOnTeam(0)) < 0.5)
                    {
                        manipulate = -1;
                    }

                    createGoldMine(wetlandsIslandHuntableConstraints, "player 1 behind gold", 1, 0.1f, 0.1f, (PlayerLocXFraction(GetFirstPlayerOnTeam(0)) + XMetersToFraction(30.0f) * manipulate), PlayerLocZFraction(GetFirstPlayerOnTeam(0)), mapMineSizes.eMaxMine);

                    // The sign is reset before the team-1 player is checked, so that mine's offset
                    // depends only on that player's side.
                    manipulate = 1;

                    if (PlayerLocXFraction(GetFirstPlayerOnTeam(1)) < 0.5)
                    {
                        manipulate = -1;
                    }

                    createGoldMine(wetlandsIslandHuntableConstraints, "player 2 behind gold", 1, 0.1f, 0.1f, (PlayerLocXFraction(GetFirstPlayerOnTeam(1)) + XMetersToFraction(30.0f) * manipulate), PlayerLocZFraction(GetFirstPlayerOnTeam(1)), mapMineSizes.eMaxMine);
                }
            }
        }
        //=========================================================================================================
        SetStatusText("", 0.75f);
        // Place Gold Mines
        RMScript.QuadrantPlacement goldMinePlacementDelegate = (xDir, zDir, index, count) =>
        {
            // Wetlands mines are centred at 0.5 ± 0.25 on both axes for ±1 directions, with a 0.24
            // radius, spreading them over the whole map rather than a shifted band.
            createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0.000f, 0.24f, (0.5f + 0.25f * xDir), (0.5f + 0.25f * zDir), mapMineSizes.eMaxMine);
        };
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), goldMinePlacementDelegate);
        // Place Stone Mines
        RMScript.QuadrantPlacement stoneMinePlacementDelegate = (xDir, zDir, index, count) =>
        {
             createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0.000f, 0.24f, (0.5f + 0.25f * xDir), (0.5f + 0.25f * zDir), mapMineSizes.eMaxMine);
        };
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), stoneMinePlacementDelegate);
        SetStatusText("", 0.80f);
        // Place Huntables
        RMScript.QuadrantPlacement huntablePlacementDelegate = (xDir, zDir, index, count) =>
        {
            createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, suggestedHuntableNum, (suggestedHuntableNum + 2), 0.24f, (0.5f + 0.25f * xDir), (0.5f + 0.25f * zDir));
        };
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable), huntablePlacementDelegate);
        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
        createDangerousOrHerdables(dangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0.0f, 0.5f, 0.5f, 0.5f);
        //==============================================================================
        // Create Strangler Trees and Bushes
        //==============================================================================
        SetStatusText("", 0.90f);
        // The straggler-tree count is tied to the forest total rather than the resource table. A
        // total of 20 gives 40 trees.
        createStragglerTrees(strandedConstraints, "straggler tree", baseLeftRightForestTotal * 2, 0.0f, 0.5f, 0.5f, 0.5f);
        RMScript.QuadrantPlacement berryTreePlacementDelegate = (xDir, zDir, index, count) =>
        {
            createBerryTrees(berryTreeConstraints, $"Berry Quad: {index}", count, 5, 0.0f, 0.5f, (0.5f + 0.25f * xDir), (0.5f + 0.25f * zDir));
        };
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), berryTreePlacementDelegate);
        // Both fish kinds spread over the whole map, from 0.1 to 0.5 from the centre. Their
        // constraint lists keep them off land.
        createShoreFish(shoreFishConstraints, "shore fish", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish), 0.1f, 0.5f, 0.5f, 0.5f);
        createWaterFish(waterFishConstraints, "water fish", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish), 0.1f, 0.5f, 0.5f, 0.5f);
        //=========================================================================================================
        // generate the standard nuggets (standard info.. see the method for details)
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
        //=========================================================================================================
        Info("Finished generating Wetlands Map");
    }    // end of createWetlandsMap


    //=========================================================================================================
    // Maze Map Size methods
    //=========================================================================================================
    private void setMazeMapSizeArray(int maxTeam)
    {
        // Same shape as the wetlands setter, using the maze constants. The multiplier stays 1.0
        // for team counts outside 1 to 4.
        float adjustMul = 1.0f;

        switch (maxTeam)
        {   // number of teams
            case 1:
                {
                    adjustMul = mazeMapSizeScaleTeamOfOne;
                    break;
                }

            case 2:
                {
                    adjustMul = mazeMapSizeScaleTeamOfTwo;
                    break;
                }

            case 3:
                {
                    adjustMul = mazeMapSizeScaleTeamOfThree;
                    break;
                }

            case 4:
                {
                    adjustMul = mazeMapSizeScaleTeamOfFour;
                    break;
                }
        }

        mapSizeArray = new int[]
        {
            (int)(mazeMapSizeBaseSmall * adjustMul),
            (int)(mazeMapSizeBaseMedium * adjustMul),
            (int)(mazeMapSizeBaseLarge * adjustMul),
            (int)(mazeMapSizeBaseHuge * adjustMul)
        };
    }    // end of setMazeMapSizeArray


    //=========================================================================================================
    // place Players on Map Maze Type Maps
    //=========================================================================================================
    private void placeMapPlayersMaze(int settingFormation, int settingMapSize)
    {
        // Players go into the fixed east-to-west frontline formation for the given map size.
        // Player areas and starting-resource constraints follow, ready for a later
        // placeStartingResources call.
        PlacePlayersInFormation(ePlayerFormations.eFrontlineEastToWest, settingMapSize);

        CreatePlayerAreas(mClassPlayer, 100, false, false);
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
    }    // end of placeMapPlayersMaze


    //=========================================================================================================
    // Set Terrain defaults each time
    // Maze Type Map
    //=========================================================================================================
    private void setMazeMapTerrain()
    {   // setup defaults for Maze Map
        GetRandomTerrain(true);
        RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.02f, 7, 0.5f, 8.0f);
        // Unlike the wetlands terrain, the maze map starts as land filled with baseMix, so no
        // islands are needed to make ground.
        RandomMap.InitializeAsLandWithMix(baseMix, 5.0f, 0.00f);
        RandomMap.SetMapType("grass");
        RandomMap.SetMapType("land");
    }    // end of setMazeMapTerrain
}    // end of RMScript class
