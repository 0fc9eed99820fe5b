/*
 * Generates the Big Island and Black Forest maps, and sets the map-size arrays and terrain for
 * Black Forest and Coastal. Each create method follows the same order: it builds the shared map
 * classes and constraints, stacks them into one constraint list per object type, places players
 * and their starting resources, builds land or forests, then spreads mines, animals, trees and
 * fish, and adds nuggets last. Areas marked "don't build" are queued and built together by
 * BuildAllAreas. Per-player constraint lists are changed in place: an entry is added before each
 * player's placement and removed right after it.
 */
using System;
using System.Collections.Generic;


public partial class RMScript : RandomMap
{
    /// <summary>
    /// Big Island builds a central island, places players around it, then links each player to the
    /// centre with a narrow land strip. Fish, hills, forests and resources are placed after that.
    /// </summary>
    void createBigIslandMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingMapSize)
	{   
        //Main Areas.
        createRandomMapClasses();
        createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 100.0f, 70.0f, 60.0f, 10.0f, 30.0f, 40.0f, 60.0f, 25.0f, 0.0f, 30.0f, 50.0f, 55.0f, 25.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 55.0f, settingMapSize);


        // These two locals are used only here. goldVsStone keeps stone 6 away from gold mines.
        // avoidLand, with a 2.0 buffer, is used only in NearShoreFishConstraints; the general
        // shore fish list uses mAvoidLand instead.
        TypeDistanceConstraint goldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6);
		TerrainDistanceConstraint avoidLand = new TerrainDistanceConstraint("avoid land constraint", "Land", true, 2.0f);

        // Shore fish keep 30 apart. The deer constraints keep the player-area huntables 30 from
        // players and 30 from each other.
        TypeDistanceConstraint shoreFishConstraint = new TypeDistanceConstraint("custom shorefish vs shorefish", "Resource_Fish", 30);
        ClassDistanceConstraint huntablePlayerDist = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);  
		TypeDistanceConstraint huntableToHuntable = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);

        //Stack up constraints for each element to be placed
        List<Constraint> hillConstraints = new List<Constraint>() { mAvoidHills, mAvoidWater, mPlayerConstraint };

        List<Constraint> bigForestConstraints = new List<Constraint>() { mAvoidAll, mBigForestAvoidWater, mBigForestVsBigForest, mForestVsResources, mForestPlayerGroupingConstraint };
		List<Constraint> forestConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mForestVsForest, mForestVsResources, mPlayerConstraint };

		List<Constraint> primaryGoldMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater };
        List<Constraint> primaryStoneMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, goldVsStone};

        List<Constraint> huntableConstraints = new List<Constraint>() { mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mDeerPlayerGroupingConstraint};
        List<Constraint> predatorHuntConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint };
        List<Constraint> dangerousHuntConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mDeerPlayerGroupingConstraint};

        List<Constraint> strayTreeConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };
        List<Constraint> berryTreeConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint };

        List<Constraint> shoreFishConstraints = new List<Constraint>() { shoreFishConstraint, mFishNearShore, mAvoidLand};
        List<Constraint> waterFishConstraints = new List<Constraint>() { mFishVsFish, mAvoidLand};
        // Each player's spawner constraint is added to this list and then removed again, so every
        // player's shore fish see only their own spawner area.
        List<Constraint> NearShoreFishConstraints = new List<Constraint>() { shoreFishConstraint, mFishNearShore, avoidLand};
        List<Constraint> huntableRangeConstraints = new List<Constraint>() { mAvoidAll, huntableToHuntable, huntablePlayerDist, mAvoidWater, mDeerVsTree};
		
		SetStatusText("", 0.3f);

        // y1 and y2 are each drawn from 0.475 to 0.525 and passed to createIslands with the
        // influence points.
        float y1 = RandFloat(.475f, .525f);
		float y2 = RandFloat(.475f, .525f);
        // Each of the five influence points falls in the 0.275 to 0.725 range on both axes, which
        // keeps the island's shaping points within the middle 45% of the map.
        InfluencePoint pl1Influence = new InfluencePoint(RandFloat(.275f,.725f), RandFloat(0.275f, 0.725f));
        InfluencePoint pl2Influence = new InfluencePoint(RandFloat(0.275f, 0.725f), RandFloat(0.275f, 0.725f));
        InfluencePoint pl3Influence = new InfluencePoint(RandFloat(0.275f, 0.725f), RandFloat(0.275f, 0.725f));
        InfluencePoint pl4Influence = new InfluencePoint(RandFloat(0.275f, 0.725f), RandFloat(0.275f, 0.725f));
        InfluencePoint pl5Influence = new InfluencePoint(RandFloat(0.275f, 0.725f), RandFloat(0.275f, 0.725f));
        List<InfluencePoint> centerIslandInfluencePoints = new List<InfluencePoint>() { pl1Influence , pl2Influence , pl3Influence , pl4Influence , pl5Influence };

        // This island is built right away with eBuildAllAreas, so it already exists when the
        // players are placed around it.
        createIslands(null, "center island", 1, 0.35f, 0.365f, 4.0f, baseMix, 0.7f, 20, 3, ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 8.0f, 1.0f, y1, y2, centerIslandInfluencePoints, null, buildTerrainSettings.eBuildAllAreas);

        placeMapPlayersCircularBigIsland(0.650f, 0.300f,0.300f, 0.000f);
       

        

        SetStatusText("", 0.4f);

        InfluencePoint center1On1IslandPoint = new InfluencePoint(0.500f, 0.500f);
        List<InfluencePoint> oneOnOneIslandPointCenter1 = new List<InfluencePoint>() { center1On1IslandPoint };




        // Indexes start at 1, so player 0 is never placed; spectators are also skipped in every
        // per-player loop here.
        for (int i = 1; i < cNumberPlayers; i++)
        {
            if (IsPlayerSpectator(i) == false)
            {
                // This segment runs from the player's location to the map centre (0.5, 0.5), and
                // gives the land strip that joins each player to the central island.
                InfluenceSegment center1On1IslandSegmentXZ = new InfluenceSegment(PlayerLocXFraction(i), PlayerLocZFraction(i), .5f, .5f);
                List<InfluenceSegment> influenceSegmentsPlayerToCenter = new List<InfluenceSegment>() { center1On1IslandSegmentXZ };
                // eDontBuild only queues these player islands; BuildAllAreas below builds them
                // together.
                createIslands(null, "center island" + i, 1, 0.1f, 0.1f, 2.0f, baseMix, 0.6f, 20, 3, ElevationType.ELEVATION_MOUNTAINS, 0.01f, 7, 0.5f, 8.0f, 1.0f, PlayerLocXFraction(i), PlayerLocZFraction(i), oneOnOneIslandPointCenter1, influenceSegmentsPlayerToCenter, buildTerrainSettings.eDontBuild);
            }
        }
        BuildAllAreas(); //These areas had to be built here for fancy math to be successful.

        for (int i = 1; i < cNumberPlayers; i++)
        {

            if (IsPlayerSpectator(i) == false)
            {
                // The 0.15 by 0.15 area around each player, with coherence 1.0, is built at once
                // so the AreaConstraint can limit the 3 shore fish to that player's coast.
                Area playerFishSpawner = new Area("player " + i + " fish spawner");
                playerFishSpawner.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
                playerFishSpawner.SetSize(0.15f, 0.15f);
                playerFishSpawner.SetCoherence(1.0f);
                playerFishSpawner.Build();

                Constraint playerFishSpawnerContraint = new AreaConstraint("team " + i + " shore fish", playerFishSpawner);

                NearShoreFishConstraints.Add(playerFishSpawnerContraint);
                createShoreFish(NearShoreFishConstraints, "team " + i + " shore fish spawn", 3, 0.1f, 0.2f, PlayerLocXFraction(i), PlayerLocZFraction(i));
                // Removing the constraint puts the list back to its base set before the next
                // player, so one player's area never carries over to another.
                NearShoreFishConstraints.Remove(playerFishSpawnerContraint);
             }
        }
        //Place initial player resources
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
		placeStartingResources(settingMapResources);
		createHills(hillConstraints, "hill", 15, 200, 500, 0.7f, 0.9f, 5, 10, 2, 4, 5, 20, 1, 2, 6, 2);
        // Big forests number 2 plus one per active player, so 4 players give 6, each 250 to 400
        // tiles. Small forests number 4 per player, so 4 players give 16.
        createForest(bigForestConstraints, "bigForest", 2 + cNumberNonSpectatorPlayers, AreaTilesToFraction(250), AreaTilesToFraction(400), forestType, 1.0f, 0.0f, 0.0f, 2, 2, 5, 20, 0.45f);
        createForest(forestConstraints, "smallForest", 4 * cNumberNonSpectatorPlayers, AreaTilesToFraction(150), AreaTilesToFraction(300), forestType, 1.0f, 0.0f, 0.0f, 2, 4, 5, 20, 0.15f);
        SetStatusText("", 0.7f);




        // For every call the callback gets, mines are centred 0.2 from the map middle. For
        // example, xDir = -1 and zDir = 1 give a centre of (0.3, 0.7).
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),    //Table, Index, Quaderants
         (float xDir, float zDir, int index, int count) =>
         {
             createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count, 0.0f, 0.2f, 0.500f + 0.2f * xDir, 0.500f + 0.2f * zDir, mapMineSizes.eMaxMine);
         });

        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), //Table, Index, Quaderants
         (float xDir, float zDir, int index, int count) =>
         {
             createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0.0f, 0.2f, 0.500f + 0.2f * xDir, 0.500f + 0.2f * zDir, mapMineSizes.eMaxMine);
         });

        SetStatusText("", 0.8f);
                                    
        // Each player gets one huntable group held within 40 of their "Player" area; that
        // max-distance constraint is removed again after each player.
        for (int i = 1; i < cNumberPlayers; i++)
        {

            if (IsPlayerSpectator(i) == false)
            {
                AreaMaxDistanceConstraint playerCloseDeerConstraint = new AreaMaxDistanceConstraint("player max" + i, FindArea("Player" + i), 40.0f);
                      huntableRangeConstraints.Add(playerCloseDeerConstraint);
                      createSkirmishHuntables(huntableRangeConstraints, "playerhuntables" + i, 1, suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40.0f), -1, -1);
                huntableRangeConstraints.Remove(playerCloseDeerConstraint);
            }
        }



        // The remaining huntables, predators, dangerous animals, straggler trees and berries take
        // their per-player counts from the resource table, and all use 0.5 centre values.
        createSkirmishHuntables(huntableConstraints, "huntables", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable), suggestedHuntableNum, suggestedHuntableNum + 2, 0.500f, 0.500f, 0.500f);
        createPredators(predatorHuntConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0.0f, 0.500f, 0.500f, 0.5000f);
        createDangerousOrHerdables(dangerousHuntConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0.0f, 0.500f, 0.500f, 0.500f);
        createStragglerTrees(strayTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.500f, 0.500f, 0.500f);
        createBerryTrees(berryTreeConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 4, 0.0f, 0.5f, 0.5f, 0.500f);

        // Fish quadrants sit 0.25 from the centre, farther out than the 0.2 used for mines, so
        // they land nearer the water around the island.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish),  //Table, Index, Quaderants
         (float xDir, float zDir, int index, int count) =>
         {
             createShoreFish(shoreFishConstraints, "shore fish " + index, count, 0.0f, 0.25f, 0.500f + xDir * 0.25f, 0.500f + zDir * 0.25f);

         });


        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish), //Table, Index, Quaderants
         (float xDir, float zDir, int index, int count) =>
         {
             createWaterFish(waterFishConstraints, "water fish " + index, count, 0.0f, 0.25f, 0.500f + xDir * 0.25f, 0.500f + zDir * 0.25f);

         });

        // Nuggets come last, after every other object is on the map.
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

		Info("Finished generating Big Island Map");
	}

    /// <summary>
    /// No default case exists, so team sizes other than 1 to 4 keep the multiplier at 1.
    /// </summary>
    private void setBlackForestMapSizeArray(int maxTeam)
    {
        float mapMultiplier = 1f;
        switch (maxTeam)
        {
            case 1:
                mapMultiplier = blackForestMapSizeScaleTeamOfOne;
                break;
            case 2:
                mapMultiplier = blackForestMapSizeScaleTeamOfTwo;
                break;
            case 3:
                mapMultiplier = blackForestMapSizeScaleTeamOfThree;
                break;
            case 4:
                mapMultiplier = blackForestMapSizeScaleTeamOfFour;
                break;
        }

        // The casts truncate; a base of 300 with a multiplier of 1.25 gives 375.
        mapSizeArray = new int[] {
            (int)(blackForestMapSizeBaseSmall * mapMultiplier), 
            (int)(blackForestMapSizeBaseMedium * mapMultiplier), 
            (int)(blackForestMapSizeBaseLarge * mapMultiplier),
            (int)(blackForestMapSizeBaseHuge * mapMultiplier)
        };
    }

    private void setBlackForestMapTerrain()
    {
        // Terrain is picked only from these five named sets, because false and a list are passed
        // instead of true and null.
        List<string> terrainTypes = new List<string> { "Greek Coast", "Persian Rock", "Greek Isles", "Greek Rocky", "Greek Inland" };
        GetRandomTerrain(false, terrainTypes);
        // ELEVATION_NONE leaves the land flat, unlike the ridge and hill types used for Baseline
        // and Big Island.
        SetMapElevationParameters(ElevationType.ELEVATION_NONE, 0.01f, 7, 0.5f, 8.0f);
        InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
        SetMapType("grass");
        SetMapType("land");
    }

	/// <summary>
	/// Black Forest places players in a default circle, then scatters large forests by random
	/// sampling, keeping them apart from each other and from players. Mines, huntables and trees
	/// are placed afterwards.
	/// </summary>
	void createBlackForestMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize)
	{
		createRandomMapClasses();
        createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 30.0f, 70.0f, 60.0f, 10.0f, 30.0f, 50.0f, cMinePlayerDist, cFishVsFishDist, 0.0f, 30.0f, 50.0f, 65.0f, 30.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 75.0f, settingMapSize);

        
        // The buffer on the shared big-forest constraint is narrowed to 2.0 for this map.
        mBigForestVsBigForest.SetBufferDistance(2.0f);


        ClassDistanceConstraint huntablePlayerDist = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 20.0f);
        TypeDistanceConstraint huntableToHuntable = new TypeDistanceConstraint("near player deer v deer", huntableType, 25.0f);

        //Stack up constraints for each element to be placed
        List<Constraint> bigForestConstraints = new List<Constraint>(){mBigForestVsBigForest, mForestPlayerGroupingConstraint};
        List<Constraint> primaryGoldMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater };
        List<Constraint> primaryStoneMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater};
        List<Constraint> huntableConstraints = new List<Constraint>() { mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mDeerPlayerGroupingConstraint };
        List<Constraint> predatorHuntConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint };
        List<Constraint> dangerousHuntConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint };
        List<Constraint> strayTreeConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };
        List<Constraint> berryTreeConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint };
        List<Constraint> huntableRangeConstraints = new List<Constraint>() { mAvoidAll, huntableToHuntable, huntablePlayerDist, mAvoidWater, mDeerVsTree };


		SetStatusText("", 0.3f);
		
        //Starting resources
        PlacePlayersInFormation(ePlayerFormations.eDefaultCircleSpawn, settingMapSize);

        CreatePlayerAreas(mClassPlayer, 100, false, false);

		createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
		placeStartingResources(settingMapResources);

		SetStatusText("", 0.4f);
		
		int playersOnLargerTeam;

		// A return of -1 means team 1 has no players, so only team 0 is counted; otherwise the
		// larger team counts. For example, a 3 v 2 game gives 3.
		if (GetFirstPlayerOnTeam(1) == -1)
		  playersOnLargerTeam = GetNumberPlayersOnTeam(0);
		else
		  playersOnLargerTeam = Math.Max(GetNumberPlayersOnTeam(0), GetNumberPlayersOnTeam(1));

        //Handle Scaling down forest numbers for smaller maps

        int forestNumber = 0;
        int forestSize = 0;
        int forestStragglerTrees = 0;

        // Forest count grows with the larger team. On a medium map with 3 players it is 10 + 9 =
        // 19 forests of 1500 tiles and 15 straggler trees. An unmatched size leaves all three at
        // 0, so no forests and no stragglers are placed.
        switch (settingMapSize)
        {
            case (int)mapSize.eSmallMap:
                forestNumber = 8 + playersOnLargerTeam * 2;
                forestSize = 1200;
                forestStragglerTrees = 10;
                break;

            case (int)mapSize.eMediumMap:
                forestNumber = 10 + playersOnLargerTeam * 3;
                forestSize = 1500;
                forestStragglerTrees = 15;
                break;

            case (int)mapSize.eLargeMap:
                forestNumber = 14 + playersOnLargerTeam * 3;
                forestSize = 1600;
                forestStragglerTrees = 20;
                break;

            case (int)mapSize.eHugeMap:
                forestNumber = 18 + playersOnLargerTeam * 3;
                forestSize = 1800;
                forestStragglerTrees = 25;
                break;
        }

        // forestPoints holds only the forest centres that were accepted, and each new candidate is
        // checked against them; playerPoints holds the non-spectator player locations.
        List<Vector<float>> forestPoints = new List<Vector<float>>() { };
        List<Vector<float>> playerPoints = new List<Vector<float>>() { };

        for (int i = 1; i < cNumberPlayers; i++)
        {

            if (IsPlayerSpectator(i) == false)
            {
                playerPoints.Add(new Vector<float>() { X = PlayerLocXFraction(i), Z = PlayerLocZFraction(i) });
            }
        }

        // Forest centres must be more than 90 metres from each other and more than 70 metres from
        // every player, both converted to map fractions.
        float avoidForestDist = XMetersToFraction(90.0f);
        float avoidPlayerDist = XMetersToFraction(70.0f);

        for (int i = 0; i < forestNumber; i++)
        {
            Vector<float> newLoc;
            int tries = 0;

            bool validLoc = false;
            // Rejection sampling: a random point anywhere on the map is tried up to 100 failed
            // times. If all fail, this forest is skipped, so fewer than forestNumber forests can
            // exist.
            do
            {
                newLoc = new Vector<float>() { X = RandFloat(0, 1f), Z = RandFloat(0, 1f) };


                //the distance checks
                if ((forestPoints.TrueForAll(p => VectorDistance(p, newLoc) > avoidForestDist))
                     && (playerPoints.TrueForAll(p => VectorDistance(p, newLoc) > avoidPlayerDist)))
                {
                    validLoc = true;
                }
                else
                {
                    tries++;
                }
            }
            while (tries < 100 && !validLoc);

            // Only accepted points are recorded, so a skipped forest never blocks later ones.
            if (validLoc)
            {
                forestPoints.Add(newLoc);

                var forest = new Area("forest" + i);
                forest.SetLocation(newLoc.X, newLoc.Z);
                forest.SetWarnFailure(false);
                // The two size values are 95% and 100% of forestSize in tiles; 1500 tiles gives
                // 1425 and 1500 as fractions.
                forest.SetSize(AreaTilesToFraction(forestSize) * 0.95f, AreaTilesToFraction(forestSize));
                forest.SetForestType(forestType);
                forest.SetForestDensity(0.4f);
                forest.SetForestClumpiness(0.0f);
                forest.SetCoherence(.15f);
                forest.SetSmoothDistance(15);
                forest.AddToClass(mClassForest);
                // Constraints are attached here, but the area is not built until BuildAllAreas
                // runs.
                bigForestConstraints.ForEach(c => forest.AddConstraint(c));
            }
        }


        // All forest areas are built at once, before any mine, animal or tree is placed.
        BuildAllAreas();



        SetStatusText("", 0.7f);

        //Gold
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),    //Table, Index, Quaderants
         (float xDir, float zDir, int index, int count) =>
         {
             // Black Forest quadrant centres sit 0.25 from the middle, with 0.24 passed as well.
             // For example, xDir = 1 and zDir = 1 give (0.75, 0.75).
             createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
         });

        //Stone
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), //Table, Index, Quaderants
         (float xDir, float zDir, int index, int count) =>
         {
             createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir,  mapMineSizes.eMaxMine);
         });

        SetStatusText("", 0.8f);

        //Huntable - Around player
        for (int i = 1; i < cNumberPlayers; i++)
        {

            if (IsPlayerSpectator(i) == false)
            {
                // Huntables near each player are held within 30 here, compared with 40 on Big
                // Island.
                AreaMaxDistanceConstraint playerCloseDeerConstraint = new AreaMaxDistanceConstraint("player max" + i, FindArea("Player" + i), 30.0f);
                huntableRangeConstraints.Add(playerCloseDeerConstraint);
                createSkirmishHuntables(huntableRangeConstraints, "playerhuntables" + i, 1, suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40.0f), -1, -1);
                huntableRangeConstraints.Remove(playerCloseDeerConstraint);
            }
        }

        //Huntables
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable), //Table, Index, Quaderants
         (float xDir, float zDir, int index, int count) =>
         {
             // Huntables are spread by quadrant here rather than around a single centre point.
             createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
         });

        //Predators
        createPredators(predatorHuntConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0.0f, 0.500f, 0.500f, 0.500f);
        createDangerousOrHerdables(dangerousHuntConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0.0f, 0.500f, 0.500f, 0.500f);

        SetStatusText("", 0.9f);

        //Trees
        createStragglerTrees(strayTreeConstraints, "straggler tree", forestStragglerTrees, 0.0f, 0.500f, 0.500f, 0.500f);
        createBerryTrees(berryTreeConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 4, 0.0f, 0.5f, 0.5f, 0.500f);

        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

		Info("Finished generating Black Forest Map");
	}

    /// <summary>
    /// As with Black Forest, team sizes other than 1 to 4 keep the multiplier at 1.
    /// </summary>
    private void setCoastalMapSizeArray(int maxTeam)
    {
        float mapMultiplier = 1f;
        switch (maxTeam)
        {
            case 1:
                mapMultiplier = coastalMapSizeScaleTeamOfOne;
                break;
            case 2:
                mapMultiplier = coastalMapSizeScaleTeamOfTwo;
                break;
            case 3:
                mapMultiplier = coastalMapSizeScaleTeamOfThree;
                break;
            case 4:
                mapMultiplier = coastalMapSizeScaleTeamOfFour;
                break;
        }

        // Entries are small, medium, large, huge, each truncated to an int.
        mapSizeArray = new int[] {
            (int)(coastalMapSizeBaseSmall * mapMultiplier), 
            (int)(coastalMapSizeBaseMedium * mapMultiplier), 
            (int)(coastalMapSizeBaseLarge * mapMultiplier),
            (int)(coastalMapSizeBaseHuge * mapMultiplier)
        };
    }

    private void setCoastalMapTerrain()
    {
        GetRandomTerrain(true, null);
        SetMapElevationParameters(ElevationType.ELEVATION_NONE, 0.01f, 7, 0.5f, 8.0f);
        // The map starts as land; the water map types set below are what mark it as coastal.
        InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
        SetMapType("grass");
            SetMapType("land");
            SetMapType("water");
            SetMapType("AIFishingUseful");
            SetMapType("AITransportUseful");       
    }
}
