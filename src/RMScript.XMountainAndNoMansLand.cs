/*
 * Generates three related random maps on one partial class: the two-team Mountain Crossing map,
 * the free-for-all No Man's Land cliff map, and the size table and base terrain used by the Oasis
 * map. Both generators follow the same order: shared classes and constraints, local constraint
 * lists, player placement and starting resources, terrain features, then mines, huntables,
 * predators, berries, fish and nuggets. Progress fractions are reported between stages. The size
 * setters fill mapSizeArray, which the generators index by settingMapSize to scale forest, hill
 * and pillar counts, so the matching table must be in place before a generator runs.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// settingMapSize both indexes mapSizeArray and scales forest tile areas. mapResourcesTable
    /// with settingMapResources supplies every per-player resource count. gameMode only decides
    /// whether a duel gets the extra gold mines behind each base.
    /// </summary>
    private void createXMountainMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        // Mountain Crossing is a map type for Skirmish and Treaty that pits 2 teams against each other for control of a
        // mountain pass that offers the only viable route between each base.
        createRandomMapClasses();
        // Same argument list as the No Man's Land call except the ninth value (30 here, 25 there)
        // and the twentieth (2 here, 5 there).
        createMapConstraints(5.0f, cCliffVsCliffDist, 10.0f, 100.0f, 30.0f, 60.0f, 10.0f, 30.0f, 30.0f, 60.0f,
                                cFishVsFishDist, 0.0f, 60.0f, 30.0f, 60.0f, 30.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 60.0f, settingMapSize);

        // Create a central area for primary trade routes and our gold and stone mines.
        Area centerMetalsArea = new Area("Middle");
        // The Middle area is a small, fully coherent patch at the exact map centre. It is built
        // right away so the constraints below can measure distance to it.
        centerMetalsArea.SetLocation(0.5f, 0.5f);
        centerMetalsArea.SetSize(0.0265f, 0.0265f);
        centerMetalsArea.SetCoherence(1.0f);
        centerMetalsArea.Build();
        // Keeps mines, oasis, forests and berries at least 5 away from the centre patch, so the
        // middle stays open.
        Constraint avoidCenterMetalsArea = new AreaDistanceConstraint("Avoid Middle", centerMetalsArea, 5.0f);
        // This measures distance to MineGold objects. Inside the stone list it therefore keeps
        // each stone mine at least 6 from any gold mine.
        Constraint middleMetalAvoidsUs = new TypeDistanceConstraint("gold v stone", "MineGold", 6);
        Constraint resourcesAvoidEdges = new CliffEdgeDistanceConstraint("trees v edges", null, 5.0f);
        Constraint avoidPlayers = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
        // A type distance on huntableType, so each per-player herd spawns at least 30 from any
        // herd already placed.
        Constraint nearPlayerDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);
        Constraint oasisAvoidForest = new ClassDistanceConstraint("Oasis foresvForest", mClassForest, 20.0f);

        // The following are constraint set lists that are referenced for the creation of different aspects of the map.
        List<Constraint> avoidCliff = null;
        List<Constraint> terrainAvoidance = new List<Constraint>();
        terrainAvoidance.Add(mAvoidHills);
        terrainAvoidance.Add(mAvoidWater);
        terrainAvoidance.Add(mAvoidForest);
        terrainAvoidance.Add(mPlayerConstraint);

        // Used only by the oasis cliffs. It is lighter than spreadOutFeatures and has no forest or
        // centre-area terms.
        List<Constraint> minimalCliffAvoidance = new List<Constraint>
            {mAvoidAll, mCliffAvoidWater, mCliffPlayerGroupingConstraint};

        // Shared by the oasis, the two team forests and the scattered forests. Every one of them
        // therefore also stays off the centre patch.
        List<Constraint> spreadOutFeatures = new List<Constraint>
            {mAvoidAll, mAvoidCliff, mForestAvoidWater, mForestVsForest, mMediumPlayerConstraint, avoidCenterMetalsArea};

        // Used for the mountain forests around the cliff corner. They only need to avoid
        // everything, the centre and cliff edges.
        List<Constraint> mineralFeatureConstraints = new List<Constraint>
            {mAvoidAll, avoidCenterMetalsArea, resourcesAvoidEdges};

        List<Constraint> primaryGoldMineConstraints = new List<Constraint>
        {
            mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mAvoidForest,
            avoidCenterMetalsArea
        };

        List<Constraint> primaryStoneMineConstraints = new List<Constraint>
        {
            mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mAvoidForest,
            avoidCenterMetalsArea, middleMetalAvoidsUs
        };

        List<Constraint> huntableConstraints = new List<Constraint>
        {
            mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater,
            mDeerPlayerGroupingConstraint
        };

        List<Constraint> predatorConstraints = new List<Constraint>
            {mAvoidAll, mAvoidWater, mPredatorVsPredator, mFarPlayerConstraint};

        List<Constraint> dangerousConstraints = new List<Constraint>
            {mAvoidAll, mAvoidWater, mDangerousVsDangerous, mFarPlayerConstraint};

        List<Constraint> stragglerTreeConstraints = new List<Constraint>
            {mAvoidAll, mAvoidWater, mMediumPlayerConstraint};

        List<Constraint> berryTreeConstraints = new List<Constraint>
        {
            mAvoidAll, mAvoidWater, mBerryVsBerry, mFarPlayerConstraint,
            avoidCenterMetalsArea
        };

        List<Constraint> shoreFishConstraints = new List<Constraint>
            {mFishVsFish, mFishNearShore, mAvoidLand};

        List<Constraint> waterFishConstraints = new List<Constraint>
            {mFishVsFish, mAvoidLand};

        // Base list for the per-player herds. The loop below appends one player's max-distance
        // constraint, places that herd, then removes the constraint.
        List<Constraint> huntableCurrentPlayerConstraints = new List<Constraint>
        {
            mAvoidAll, nearPlayerDeer, avoidPlayers, mAvoidWater, mDeerVsTree
        };

        // This list and the next one start identical. They are kept separate so the left water's
        // distance constraint only shapes the left forest, and the right water's only shapes the
        // right forest.
        List<Constraint> currentTeamWaterForest = new List<Constraint>
        {
            mAvoidAll, oasisAvoidForest, mForestVsResources, mMediumPlayerConstraint, mForestAvoidWater
        };

        List<Constraint> currentEnemyWaterForest = new List<Constraint>
        {
            mAvoidAll, oasisAvoidForest, mForestVsResources, mMediumPlayerConstraint, mForestAvoidWater
        };
        
        // Progress rises through 0.3, 0.4, 0.5, 0.75, 0.8 and 0.9 as the stages complete.
        SetStatusText("", 0.3f);

        // Initial player base and starting conditions.
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
        placeMapPlayersStaggered(0.5f, 0.5f, 0.175f, -0.175f, 0.175f, 0.35f, 0.1125f, false,
                defaultStaggeredOrder, defaultStaggeredOrder, true);
        CreatePlayerAreas(mClassPlayer, 100, false, false);
        placeStartingResources(settingMapResources);

        SetStatusText("", 0.4f);

        // Generate cliffs to protect our bases.
        float cliffsX = Math.Sign(RandFloat(-5.0f, 10.0f));
        // One list is reused for all six base cliffs. It is cleared before each new segment, so
        // each createCliffs call receives exactly one segment.
        List<InfluenceSegment> cliffInfluence = new List<InfluenceSegment>();
        // Vertical segment at x 0.475 running from z 0.1 to 0.375. The two 0.5f, 0.25f values near
        // the end of the call lie just beside it.
        cliffInfluence.Add(new InfluenceSegment(0.475f, 0.1f, 0.475f, 0.375f));
        // cliffsX is Math.Sign of a draw over -5 to 10, so it is -1, 0 or 1. The range extends
        // twice as far above zero, so cliffsX * 8 is usually 8, otherwise -8, and 0 only for an
        // exact zero draw. The same factor feeds all six calls.
        createCliffs(null, "cliff team 2 south", 1, 0.0125f, 0.0175f, cliffType, 1, 1.0f, 0.0f, 1.0f, 0, 0, 0,
            3.0f, 6.0f, 0.8f, 5, cliffsX * 8.0f, 0.0f, 5.0f,
            true, baseMix, 0.5f, 0.25f, false, cliffInfluence);
        cliffInfluence.Clear();
        // Mirror of the previous cliff across the diagonal: a horizontal segment at z 0.475 from x
        // 0.1 to 0.375. It uses 0.75 where the first call used 0.8.
        cliffInfluence.Add(new InfluenceSegment(0.1f, 0.475f, 0.375f, 0.475f));
        createCliffs(null, "cliff team 1 south", 1, 0.0125f, 0.0175f, cliffType, 1, 1.0f, 0.0f, 1.0f, 0, 0, 0,
            3.0f, 6.0f, 0.75f, 5, cliffsX * 8.0f, 0.0f, 5.0f,
            true, baseMix, 0.25f, 0.5f, false, cliffInfluence);
        cliffInfluence.Clear();
        // The four north cliffs are thinner than the south pair (0.0075 instead of 0.0125 to
        // 0.0175) and pass 0 where the south pair passes 5. This one runs at x 0.525 from the top
        // edge down to z 0.925.
        cliffInfluence.Add(new InfluenceSegment(0.525f, 1.0f, 0.525f, 0.925f));
        createCliffs(null, "cliff team 1 north 1", 1, 0.0075f, 0.0075f, cliffType, 1, 1.0f, 0.0f, 1.0f, 0, 0, 0,
            3.0f, 6.0f, 0.75f, 5, cliffsX * 8.0f, 0.0f, 0.0f,
            true, baseMix, 0.5f, 0.87f, false, cliffInfluence);
        cliffInfluence.Clear();
        // Second north segment on the same x line, from z 0.75 to 0.625, leaving a gap between it
        // and the edge segment.
        cliffInfluence.Add(new InfluenceSegment(0.525f, 0.75f, 0.525f, 0.625f));
        createCliffs(null, "cliff team 1 north 2", 1, 0.0075f, 0.0075f, cliffType, 1, 1.0f, 0.0f, 1.0f, 0, 0, 0,
            3.0f, 6.0f, 0.75f, 5, cliffsX * 8.0f, 0.0f, 0.0f,
            true, baseMix, 0.5f, 0.7f, false, cliffInfluence);
        cliffInfluence.Clear();
        // Diagonal mirror of the two team 1 north cliffs, placed on the z 0.525 line.
        cliffInfluence.Add(new InfluenceSegment(1.0f, 0.525f, 0.925f, 0.525f));
        createCliffs(null, "cliff team 2 north 1", 1, 0.0075f, 0.0075f, cliffType, 1, 1.0f, 0.0f, 1.0f, 0, 0, 0,
            3.0f, 6.0f, 0.75f, 5, cliffsX * 8.0f, 0.0f, 0.0f,
            true, baseMix, 0.87f, 0.5f, false, cliffInfluence);
        cliffInfluence.Clear();
        cliffInfluence.Add(new InfluenceSegment(0.75f, 0.525f, 0.625f, 0.525f));
        // Identical to its team 1 mirror apart from the 2.0f that the other five calls pass as
        // 0.0f.
        createCliffs(null, "cliff team 2 north 2", 1, 0.0075f, 0.0075f, cliffType, 1, 1.0f, 0.0f, 1.0f, 0, 0, 0,
            3.0f, 6.0f, 0.75f, 5, cliffsX * 8.0f, 2.0f, 0.0f,
            true, baseMix, 0.7f, 0.5f, false, cliffInfluence);

        // Left Water Logic.
        createWaterType(avoidCliff, "Left Water", 1, 0.045f, 0.045f,
            waterType, -2.0f, 3, 5, 10.0f, 30.0f, 0.4f, 25, 0.05f, 0.95f);

        // The water area is looked up by its name plus index 0, which matches the single area
        // requested above. Its centre values are 0.05, 0.95, while the right water uses 0.95,
        // 0.05.
        Area leftWater = FindArea("Left Water" + 0);
        // If no water area is found, the left forest is still created, just without being pulled
        // toward water.
        if (leftWater != null)
        {
            // Keeps every part of the left forest within 30 of the left water area.
            AreaMaxDistanceConstraint leftWaterDistance =
                new AreaMaxDistanceConstraint("LeftWater", leftWater, 30.0f);
            currentTeamWaterForest.Add(leftWaterDistance);
        }
        // Forest size grows with map size. For settingMapSize 2 each of the 5 forests asks for 300
        // to 410 tiles, converted to area fractions.
        createForest(currentTeamWaterForest, "Left forest", 5,
            AreaTilesToFraction(250 + 25 * settingMapSize), AreaTilesToFraction(350 + 30 * settingMapSize),
            forestType, 1.0f, 0.0f, 0.0f, 2, 4, 4.0f, 8.0f, 0.25f,
            10, -1.0f, -1.0f, false, 0.0f, true);

        // Right Water Logic
        createWaterType(avoidCliff, "Right Water", 1, 0.045f, 0.045f,
            waterType, -2.0f, 3, 5, 10.0f, 30.0f, 0.4f, 25, 0.95f, 0.05f);

        // Same lookup as the left side, for the opposite corner.
        Area rightWater = FindArea("Right Water" + 0);
        if (rightWater != null)
        {
            AreaMaxDistanceConstraint rightWaterDistance =
                new AreaMaxDistanceConstraint("RightWater", rightWater, 30.0f);

            currentEnemyWaterForest.Add(rightWaterDistance);
        }
        // Uses the same counts and sizes as the left forest, so the two teams get matching wood
        // near their water.
        createForest(currentEnemyWaterForest, "Right forest", 5,
            AreaTilesToFraction(250 + 25 * settingMapSize), AreaTilesToFraction(350 + 30 * settingMapSize),
            forestType, 1.0f, 0.0f, 0.0f, 2, 4, 4.0f, 8.0f, 0.25f,
            10, -1.0f, -1.0f, false, 0.0f, true);

        // The extra behind-base gold only applies with at most two non-spectator players, and only
        // in ranked or unranked PvP.
        if (cNumberNonSpectatorPlayers <= 2)
        {
            if (gameMode == mapLoaderGameModeTypes.eRankedPvP ||
                gameMode == mapLoaderGameModeTypes.eUnrankedPvP)
            {
                // An odd draw decides the coin flip. With an even draw, no extra mines are made.
                if (RandInt(1, 100) % 2 == 1)
                {
                    // Team 0's first player gets a mine 30 meters higher in Z than their start
                    // location. Team 1's first player gets one 30 meters lower, so each mine sits
                    // on the opposite side from the other player.
                    createGoldMine(primaryGoldMineConstraints, "player 1 behind gold", 1,
                        0.1f, 0.1f, PlayerLocXFraction(GetFirstPlayerOnTeam(0)),
                        PlayerLocZFraction(GetFirstPlayerOnTeam(0)) + ZMetersToFraction(30),
                        mapMineSizes.eMaxMine);
                    createGoldMine(primaryGoldMineConstraints, "player 2 behind gold", 1,
                        0.1f, 0.1f, PlayerLocXFraction(GetFirstPlayerOnTeam(1)),
                        PlayerLocZFraction(GetFirstPlayerOnTeam(1)) - ZMetersToFraction(30),
                        mapMineSizes.eMaxMine);
                }
            }
        }

        SetStatusText("", 0.5f);

        // Oasis Generation.
        if (RandInt(0, 1) == 0)
        {
            // In this branch the oasis lands near (0.85, 0.85), jittered by up to 0.05 on each
            // axis.
            createOasis(spreadOutFeatures, "OasisTop", 0.0275f, 0.0225f, forestType, waterType,
                0.85f + RandFloat(-0.05f, 0.05f), 0.85f + RandFloat(-0.05f, 0.05f));
            // The cliffs go to the opposite corner (0.125, 0.125), so oasis and mountain never
            // share a corner.
            createCliffs(minimalCliffAvoidance, "Cliff", 2, 0.025f, 0.05f, cliffType, 3, 0.25f, 0.05f, 1.0f, 0, 2,
                4, 5.0f, 20.0f, 0.61f, 4, 4.0f, 0.0f, 0.5f, true, baseMix, 0.125f, 0.125f);

            float fractX1;
            float fractZ1;
            // Six mountain forests are scattered around the cliff corner. Each centre is 0.2 plus
            // a draw from -0.2 to 0.2, so it falls between 0.0 and 0.4 on each axis.
            for (int i = 0; i < 6; i++)
            {
                fractX1 = RandFloat(-0.2f, 0.2f);
                fractZ1 = RandFloat(-0.2f, 0.2f);
                createForest(mineralFeatureConstraints, "ForestMountain" + i, 1, AreaTilesToFraction(80),
                    AreaTilesToFraction(100), forestType, 0.8f, 1.0f, 0.0f, 4, 4, 5.0f, 10.0f, 0.75f, 4,
                    0.2f + fractX1, 0.2f + fractZ1, false, 10.0f);
            }
        }
        else
        {
            // Mirrored branch: the oasis goes near (0.2, 0.2) and the cliffs to (0.875, 0.875).
            createOasis(spreadOutFeatures, "OasisBottom", 0.0275f, 0.0225f, forestType, waterType,
                0.2f + RandFloat(-0.05f, 0.05f), 0.2f + RandFloat(-0.05f, 0.05f));
            createCliffs(minimalCliffAvoidance, "Cliff", 2, 0.025f, 0.05f, cliffType, 3, 0.25f, 0.05f, 1.0f, 0, 2,
                4, 5.0f, 20.0f, 0.61f, 4, 4.0f, 0.0f, 0.5f, true, baseMix, 0.875f, 0.875f);

            float fractX2;
            float fractZ2;
            // The ForestMountain names repeat those of the other branch, but only one branch runs
            // per map.
            for (int i = 0; i < 6; i++)
            {
                fractX2 = RandFloat(-0.2f, 0.2f);
                fractZ2 = RandFloat(-0.2f, 0.2f);
                // Centres fall between 0.6 and 1.0 on each axis, around the cliff corner at 0.875.
                createForest(mineralFeatureConstraints, "ForestMountain" + i, 1, AreaTilesToFraction(80),
                    AreaTilesToFraction(100), forestType, 0.8f, 1.0f, 0.0f, 4, 4, 5.0f, 10.0f, 0.75f, 4,
                    0.8f + fractX2, 0.8f + fractZ2, false, 10.0f);
            }
        }

        // Team Base Logic
        // Forest 1
        createForest(spreadOutFeatures, "Forestteam1", 1, AreaTilesToFraction(125), AreaTilesToFraction(125),
            forestType, 0.8f, 1.0f, 0.0f, 4, 4, 5.0f, 10.0f, 0.75f, 4, 0.375f, 0.625f, false, 10.0f);

        // Forest 2
        createForest(spreadOutFeatures, "Forestteam2", 1, AreaTilesToFraction(125), AreaTilesToFraction(125),
            forestType, 0.8f, 1.0f, 0.0f, 4, 4, 5.0f, 10.0f, 0.75f, 4, 0.625f, 0.375f, false, 10.0f);

        // Central Forest Logic
        int forestCount = mapSizeArray[settingMapSize] / (35 - settingMapSize);
        // forestCount comes from integer division. A table entry of 700 with settingMapSize 1
        // gives 700 / 34 = 20 forests. The team forests just above sit at the fixed points (0.375,
        // 0.625) and (0.625, 0.375).
        createForest(spreadOutFeatures, "Forest", forestCount, AreaTilesToFraction(80 + 20 * settingMapSize),
            AreaTilesToFraction(100 + 35 * settingMapSize), forestType, 0.8f, 1.0f, 0.0f, 4, 4, 5.0f, 10.0f,
            0.75f, 4, -1.0f, -1.0f, false, 10.0f);

        SetStatusText("", 0.75f);

        // Map Resource Logic
        // Gold Mines
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable,
            settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
            delegate (float xDir, float zDir, int index, int count)
            {
                // The delegate is called per quadrant with a direction and a count. The centre is
                // 0.5 plus a quarter-map offset, so xDir -1 with zDir 1 gives (0.25, 0.75). Mines
                // may spread up to 0.24 from there.
                createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index),
                    count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
            }
        );

        // Stone Mines
        PlaceResourceInQuadrants(
            GetResourcePerPlayerFromTable(mapResourcesTable,
                settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
            delegate (float xDir, float zDir, int index, int count)
            {
                // Stone uses the same quadrant centres as gold. middleMetalAvoidsUs in its list
                // keeps it 6 away from the gold just placed, so gold has to come first.
                createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index),
                    count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
            }
        );

        SetStatusText("", 0.8f);

        // Huntables
        // These are spawned per player base.
        for (int i = 1; i < cNumberPlayers; i++)
        {
            // Index 0 is skipped by the loop start, and spectators get no herd.
            if (!IsPlayerSpectator(i))
            {
                // Limits this herd to within 40 of that player's area, which is found by the name
                // Player plus the index.
                AreaMaxDistanceConstraint maxPlayerDistance =
                    new AreaMaxDistanceConstraint("player max" + i, FindArea("Player" + i),
                        40.0f);
                huntableCurrentPlayerConstraints.Add(maxPlayerDistance);
                // Each herd asks for suggestedHuntableNum to suggestedHuntableNum + 2 animals,
                // with a 40 meter spread converted to a fraction.
                createSkirmishHuntables(huntableCurrentPlayerConstraints, "playerhuntables" + i, 1,
                    suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40.0f));
                // Removing the constraint is required. Otherwise each later herd would also have
                // to stay within 40 of every earlier player, which could not be satisfied.
                huntableCurrentPlayerConstraints.Remove(maxPlayerDistance);
            }
        }

        // These are the shared huntables, placed by quadrant in addition to the per-player herds
        // above.
        PlaceResourceInQuadrants(
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
            delegate (float xDir, float zDir, int index, int count)
            {
                createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count,
                    suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
            }
        );

        // Predators
        createPredators(predatorConstraints, "predator",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator),
            1, suggestedPredatorNum);
        // The counts come from the same table, using the dangerous-huntable column.
        createDangerousOrHerdables(dangerousConstraints, "dangerous",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable));

        SetStatusText("", 0.9f);

        // Berry Trees
        createStragglerTrees(stragglerTreeConstraints, "straggler tree",
            GetResourcePerPlayerFromTable(mapResourcesTable,
                settingMapResources, (int)mapResourceTypes.eStragglerTree));

        // Berry trees are spread per quadrant with a 0.25 radius. The constant 5 is passed ahead
        // of the radius arguments.
        PlaceResourceInQuadrants(
            GetResourcePerPlayerFromTable(mapResourcesTable,
                settingMapResources, (int) mapResourceTypes.eBerryTree),
            delegate (float xDir, float zDir, int index, int count)
            {
                createBerryTrees(berryTreeConstraints, string.Format("Berry Quad: {0}", index),
                    count, 5, 0.0f, 0.25f, 0.5f + 0.25f * xDir,
                    0.5f + 0.25f * zDir);
            }
        );

        // Fish
        PlaceResourceInQuadrants(
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
                (int)mapResourceTypes.eShoreFish),
            delegate (float xDir, float zDir, int index, int count)
            {
                // Shore fish and open-water fish both use quadrant centres. Where a quadrant has
                // no qualifying water, their constraints decide what can still be placed.
                createShoreFish(shoreFishConstraints, "shore fish " + index, count,
                    0.0f, 0.25f, 0.5f + xDir * 0.25f, 0.5f + zDir * 0.25f);
            }
        );

        PlaceResourceInQuadrants(
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
                (int)mapResourceTypes.eFish),
            delegate (float xDir, float zDir, int index, int count)
            {
                createWaterFish(waterFishConstraints, "water fish " + index, count,
                    0.0f, 0.25f, 0.5f + xDir * 0.25f, 0.5f + zDir * 0.25f);
            }
        );

        // Nuggets run last, after every other object is on the map.
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

        Info("Finished generating Mountain Crossing Map");
    }
    
    /// <summary>
    /// Chooses a scale from the largest team size, then rebuilds mapSizeArray. Any maxTeam outside
    /// 1 to 4 keeps a scale of 1.0.
    /// </summary>
    private void setNoMansLandMapSizeArray(int maxTeam)
    {
        float sizeScale = 1.0f;
        switch (maxTeam)
        {
            case 1:
                sizeScale = noMansLandMapSizeScaleTeamOfOne;
                break;

            case 2:
                sizeScale = noMansLandMapSizeScaleTeamOfTwo;
                break;

            case 3:
                sizeScale = noMansLandMapSizeScaleTeamOfThree;
                break;

            case 4:
                sizeScale = noMansLandMapSizeScaleTeamOfFour;
                break;
        }

        // Four entries, indexed by settingMapSize from small to huge. The cast truncates, so a
        // base of 150 with scale 1.25 gives 187, not 187.5.
        mapSizeArray = new int[] {
            (int)(noMansLandMapSizeBaseSmall * sizeScale),
            (int)(noMansLandMapSizeBaseMedium * sizeScale),
            (int)(noMansLandMapSizeBaseLarge * sizeScale),
            (int)(noMansLandMapSizeBaseHuge * sizeScale)
        };
    }

    /// <summary>
    /// Sets up the base land for No Man's Land: random terrain, rugged elevation, a land mix, then
    /// the grass and land map types in that order.
    /// </summary>
    private void setNoMansLandMapTerrain()
    {
        GetRandomTerrain(true);
        SetMapElevationParameters(ElevationType.ELEVATION_TYPE_RUGGED, 0.01f, 7, 0.5f, 8.0f);
        // The only difference from the Oasis terrain setup is the third value, 4.75 here against
        // 0.0 there.
        InitializeAsLandWithMix(baseMix, 5.0f, 4.75f);
        SetMapType("grass");
        SetMapType("land");
    }

    /// <summary>
    /// A free-for-all cliff map with no water bodies. mapSizeArray drives the hill, pillar and
    /// forest counts, and the map size widens pits and forest areas.
    /// </summary>
    private void createNoMansLandMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources,
        int settingMapResources, int settingFormation, int settingMapSize)
    {
        // No Man's Land is Skirmish's flagship Cliff map.
        createRandomMapClasses();
        createMapConstraints(5.0f, cCliffVsCliffDist, 10.0f, 100.0f, 30.0f, 60.0f, 10.0f, 30.0f, 25.0f, 60.0f,
                                cFishVsFishDist, 0.0f, 60.0f, 30.0f, 60.0f, 30.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 5.0f, 60.0f, settingMapSize);
        
        // As in Mountain Crossing, this keeps stone mines 6 from gold mines.
        Constraint middleMetalAvoidsUs = new TypeDistanceConstraint("gold v stone", "MineGold", 6);
        Constraint avoidCliffEdges = new CliffEdgeDistanceConstraint("avoid Cliff Edges", null, 3.0f);
        Constraint avoidPlayers = new ClassDistanceConstraint("small avoid players", mClassPlayer, 10.0f);
        // Keeps the large forests 25 away from cliff ramps, so the ways in and out of the pit stay
        // open.
        Constraint avoidSpecialCliffRamp = new CliffRampDistanceConstraint("avoid ramps", null, 25.0f);
        // Applies only to the middle predators, spacing them 20 from other predators. This is
        // looser than the full predator list.
        Constraint avoidShortPredator = new TypeDistanceConstraint("short predator", predatorType, 20.0f);

        List<Constraint> terrainAvoidance = new List<Constraint>();
        terrainAvoidance.Add(mAvoidHills);
        terrainAvoidance.Add(mAvoidWater);
        terrainAvoidance.Add(mAvoidForest);
        terrainAvoidance.Add(mPlayerConstraint);

        // Used by the pit and pillars. It keeps cliffs away from players, water and each other at
        // the short distance.
        List<Constraint> shortCliffAvoidance = new List<Constraint>
        {
            mAvoidAll, mCliffAvoidWater, mPlayerConstraint, mShortAvoidCliff
        };

        // Used for the large top and bottom forests. It drops mAvoidAll, so only the listed terms
        // limit them.
        List<Constraint> shortSkirmishForestSpreadOut = new List<Constraint>
            {mForestVsForest, mMediumPlayerConstraint, mShortAvoidCliff, avoidSpecialCliffRamp};

        // The small forests only need room from other forests, 10 from players and short cliff
        // distance.
        List<Constraint> smallSkirmishForestSpreadOut = new List<Constraint>
            {mForestVsForest, avoidPlayers, mShortAvoidCliff};

        List<Constraint> primaryGoldMineConstraints = new List<Constraint>
        {
            mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mAvoidForest,
            mAvoidCliff
        };

        List<Constraint> primaryStoneMineConstraints = new List<Constraint>
        {
            mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mAvoidForest,
            middleMetalAvoidsUs, mAvoidCliff
        };

        List<Constraint> huntableConstraints = new List<Constraint>
        {
            mDeerVsDeer, mDeerVsGold, mDeerVsStone, mAvoidWater,
            mDeerVsTree, mDeerPlayerGroupingConstraint, mAvoidCliff
        };

        List<Constraint> predatorConstraints = new List<Constraint>
            {mAvoidAll, mPredatorVsPredator, mFarPlayerConstraint};

        // Middle predators only need to avoid everything and other predators at 20, so they are
        // allowed nearer the centre.
        List<Constraint> shortPredatorConstraints = new List<Constraint>
            {mAvoidAll, avoidShortPredator};

        List<Constraint> dangerousConstraints = new List<Constraint>
            {mAvoidAll, mDangerousVsDangerous, mFarPlayerConstraint};

        // Straggler trees only have to keep 3 away from cliff edges.
        List<Constraint> shortStragglerTreeConstraints = new List<Constraint>
        {
            avoidCliffEdges
        };

        List<Constraint> berryTreeConstraints = new List<Constraint>
        {
            mAvoidAll, mBerryVsBerry, mFarPlayerConstraint, mAvoidCliff
        };

        List<Constraint> shoreFishConstraints = new List<Constraint>
        {
            mFishVsFish, mFishNearShore, mAvoidLand
        };

        SetStatusText("", 0.3f);

        // Initial player base and starting conditions.
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
        // Players are placed in the square free-for-all formation for the chosen size, instead of
        // being staggered by team.
        PlacePlayersInFormation(ePlayerFormations.eSquareFFA, settingMapSize);
        CreatePlayerAreas(mClassPlayer, 100, false, false);
        placeStartingResources(settingMapResources);
        
        // Simple player forests.
        createPlayerForests(settingMapResources);

        SetStatusText("", 0.4f);

        // Pits and Hill Logic
        createCliffs(shortCliffAvoidance, "pit", 1, AreaTilesToFraction(2800 + 200 * settingMapSize),
            AreaTilesToFraction(3000 + 400 * settingMapSize), cliffType, 5, 0.085f, 0.0125f, 1.0f, 1, 2,
            4, 10.0f, cCliffVsCliffDist, 0.75f, 20, -4.0f, 0.0f, 20.0f, true, baseMix, 0.5f, 0.5f);
        // hillCount divides by a shrinking number. settingMapSize 0 divides by 18 and 3 divides by
        // 12, so larger maps get proportionally more hills. The pit just above is centred at (0.5,
        // 0.5).
        int hillCount = mapSizeArray[settingMapSize] / (18 - settingMapSize * 2);
        createHills(terrainAvoidance, "hill", hillCount, 800 + settingMapSize * 100, 1200 + settingMapSize * 200,
            0.7f, 0.9f, 5, 10, 2, 4, 5.0f, 20.0f, 2.65f, 3.0f, 8.0f, 2);

        // Pillar logic
        int pillarCount = mapSizeArray[settingMapSize] / (70 - settingMapSize * 5);

        // Three pillar sets of pillarCount each, which differ only in the 12, 8 or 4 passed in the
        // same slot. pillarCount divides by 70 down to 55 as size grows. For example, 700 / 65 =
        // 10 per set at settingMapSize 1.
        createCliffs(shortCliffAvoidance, "pillars12", pillarCount, AreaTilesToFraction(100),
            AreaTilesToFraction(121), cliffType, 1, 1.0f, 0.0f, 1.0f, 1, 1,
            2, 2.0f, 4.0f, 0.75f, 20, 12.0f, 0.0f, 20.0f, true, baseMix, -1.0f, -1.0f);
        createCliffs(shortCliffAvoidance, "pillars8", pillarCount, AreaTilesToFraction(100),
            AreaTilesToFraction(121), cliffType, 1, 1.0f, 0.0f, 1.0f, 1, 1,
            2, 2.0f, 4.0f, 0.75f, 20, 8.0f, 0.0f, 20.0f, true, baseMix, -1.0f, -1.0f);
        createCliffs(shortCliffAvoidance, "pillars4", pillarCount, AreaTilesToFraction(100),
            AreaTilesToFraction(121), cliffType, 1, 1.0f, 0.0f, 1.0f, 1, 1,
            2, 2.0f, 4.0f, 0.75f, 20, 4.0f, 0.0f, 20.0f, true, baseMix, -1.0f, -1.0f);

        // Forest logic
        int forestCount = mapSizeArray[settingMapSize] / (25 - settingMapSize);
        float fractX;
        float fractZ;
        int counter = 0;
        int limit;
        limit = 0;
        // Each loop places forestCount / 2 forests with integer division, so an odd count of 21
        // yields 10 per half.
        for (int i = 0; i < forestCount / 2; i++)
        {
            fractX = RandFloat(0.0f, 1.0f);
            // fractZ is drawn from 1 - fractX up to 1, so fractX + fractZ is at least 1 and every
            // forest centre lies in the triangle above the anti-diagonal. For fractX 0.3, fractZ
            // falls between 0.7 and 1.0.
            fractZ = RandFloat(1.0f - fractX, 1.0f);

            // A failed placement repeats the same index through i-- and counts one retry. Once
            // counter reaches 100, the && short-circuits and createSingleForest is no longer
            // called, so the remaining iterations place nothing.
            if (counter < 100 && !createSingleForest(shortSkirmishForestSpreadOut, "Forest top " + limit,
                    AreaTilesToFraction(200 + 20 * settingMapSize),
                    AreaTilesToFraction(350 + 20 * settingMapSize),
                    forestType, 0.75f, 1.0f, 0.0f, 2, 4, 5.0f, 10.0f, 0.5f,
                    4, fractX, fractZ))
            {
                i--;
                counter++;
            }

            // limit grows on every attempt, including failed ones, so a retry never reuses an area
            // name.
            limit++;
        }

        SetStatusText("", 0.5f);

        // The bottom half gets its own 100-retry budget.
        counter = 0;
        int limit3 = 0;

        for (int i = 0; i < forestCount / 2; i++)
        {
            fractX = RandFloat(0.0f, 1.0f);
            // fractZ is drawn from 0 to 1 - fractX, so the sum is at most 1 and these forests fill
            // the lower triangle opposite the top half.
            fractZ = RandFloat(0.0f, 1.0f - fractX);

            if (counter < 100 && !createSingleForest(shortSkirmishForestSpreadOut, "Forest bottom " + limit3,
                    AreaTilesToFraction(200 + 20 * settingMapSize),
                    AreaTilesToFraction(350 + 20 * settingMapSize),
                    forestType, 0.75f, 1.0f, 0.0f, 2, 4, 5.0f, 10.0f, 0.5f,
                    4, fractX, fractZ))
            {
                i--;
                counter++;
            }

            limit3++;
        }

        SetStatusText("", 0.65f);

        // Two small forests per non-spectator player, placed anywhere through the -1 location
        // values, which the other calls use for unplaced features.
        createForest(smallSkirmishForestSpreadOut, "small forests", cNumberNonSpectatorPlayers * 2,
            AreaTilesToFraction(120), AreaTilesToFraction(150),
            forestType, 0.85f, 0.5f, 0.0f, 1, 2, 2.0f, 5.0f, 0.75f, 10, -1.0f, -1.0f, false, 0.0f, true);

        // Place Map resources.
        // Mine logic
        // Gold mines.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable,
            settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
            delegate (float xDir, float zDir, int index, int count)
            {
                // Same quadrant layout as Mountain Crossing, but the mines avoid cliffs instead of
                // a centre area.
                createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index),
                    count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
            }
        );

        // Stone mines.

        PlaceResourceInQuadrants(
            GetResourcePerPlayerFromTable(mapResourcesTable,
                settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
            delegate (float xDir, float zDir, int index, int count)
            {
                // Placed after gold, so the gold-distance term in the stone list has mines to
                // measure against.
                createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index),
                    count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
            }
        );

        SetStatusText("", 0.8f);

        // Huntables
        PlaceResourceInQuadrants(
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int) mapResourceTypes.eHuntable),
            delegate (float xDir, float zDir, int index, int count)
            {
                // The only huntables on this map. There is no per-player herd loop.
                createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count,
                    suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
            }
        );

        // Predators.
        createPredators(predatorConstraints, "predator",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
                (int) mapResourceTypes.ePredator), 1,
            suggestedPredatorNum);

        // Slightly more relaxed predator placement in the middle.
        createPredators(shortPredatorConstraints, "middle predator", 6 + settingMapSize, 2, 3, 0.0f,
            AreaTilesToFraction(3000 + 300*settingMapSize) * 2);
        // Uses the dangerous-huntable column, spaced from each other and far from players.
        createDangerousOrHerdables(dangerousConstraints, "dangerous",
            GetResourcePerPlayerFromTable(mapResourcesTable,
                settingMapResources, (int) mapResourceTypes.eDangerousHuntable));

        SetStatusText("", 0.9f);

        // Berries
        createStragglerTrees(shortStragglerTreeConstraints, "straggler tree",
            GetResourcePerPlayerFromTable(mapResourcesTable,
                settingMapResources, (int) mapResourceTypes.eStragglerTree));

        // Reads the raw table cell instead of GetResourcePerPlayerFromTable, and clusters these
        // trees within 0.125 of the map centre.
        createStragglerTrees(shortStragglerTreeConstraints, "middle straggler tree",
            mapResourcesTable[settingMapResources, (int) mapResourceTypes.eStragglerTree], 0.0f,
            0.125f, 0.5f, 0.5f);

        // The only berry placement, with no quadrant split. The constant 5 is passed after the
        // count.
        createBerryTrees(berryTreeConstraints, "BerryBush",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
                (int) mapResourceTypes.eBerryTree),
            5);

        // Nuggets come last, after every other object is on the map, as in Mountain Crossing.
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

        Info("Finished generating No Man's Land Map");
    }
    
    /// <summary>
    /// Same pattern as the No Man's Land setter, but with the Oasis scale and base constants. A
    /// maxTeam outside 1 to 4 keeps scale 1.0.
    /// </summary>
    private void setOasisMapSizeArray(int maxTeam)
    {
        float sizeScale = 1.0f;

        switch (maxTeam)
        {
            case 1:
                sizeScale = oasisMapSizeScaleTeamOfOne;
                break;
            
            case 2:
                sizeScale = oasisMapSizeScaleTeamOfTwo;
                break;
            
            case 3:
                sizeScale = oasisMapSizeScaleTeamOfThree;
                break;
            
            case 4:
                sizeScale = oasisMapSizeScaleTeamOfFour;
                break;
        }
        
        // Indexed by settingMapSize. The cast truncates each scaled base toward zero.
        mapSizeArray = new int[] {
            (int)(oasisMapSizeBaseSmall * sizeScale),
            (int)(oasisMapSizeBaseMedium * sizeScale),
            (int)(oasisMapSizeBaseLarge * sizeScale),
            (int)(oasisMapSizeBaseHuge * sizeScale)
        };
    }

    /// <summary>
    /// Identical to the No Man's Land terrain setup except for the 0.0 passed as the last land-mix
    /// value.
    /// </summary>
    private void setOasisMapTerrain()
    {
        GetRandomTerrain(true);
        SetMapElevationParameters(ElevationType.ELEVATION_TYPE_RUGGED, 0.01f, 7, 0.5f, 8.0f);
        InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
        SetMapType("grass");
        SetMapType("land");
    }
}
