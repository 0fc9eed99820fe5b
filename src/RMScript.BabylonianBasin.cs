/*
 * Builds the short variant of the Babylonian Basin random map in one long method that runs top to
 * bottom, where each later stage is spaced against areas, classes and objects built by earlier
 * ones. It places the players, a small forest beside each start and a 750-tile area around each
 * player, then two half-map team areas along the bottom and top edges. Next it carves a river with
 * three shallows, a pond on the left edge, the mainland, an island and a cliff mountain in a
 * corner, mirrored top to bottom by the spawn field (1 or 2). Huntables, forests, predators,
 * dangerous animals, mines and berries are then placed once per team side, using the team areas,
 * the player-area class and the water and mountain areas as spacing references. Most counts are a
 * resource-table value divided by the non-spectator player count, plus one per player.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	/// <summary>
	/// mapResourcesTable and settingMapResources feed every GetResourcePerPlayerFromTable lookup
	/// below. settingFormation, settingMapSize and gameMode go to player placement, and
	/// settingMapSize also goes to createMapConstraints.
	/// </summary>
	private void createBabylonianBasinMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
		createRandomMapClasses();

		// playerAreasClass and treesClass gain members through AddToClass further down, and
		// ClassDistanceConstraints built on them later keep other placements away. splitMapClass
		// holds the two team halves so that they keep their distance from each other.
		Class splitCliffClass = new Class("split cliff class");
		Class playerAreasClass = new Class("player areas class");
		Class splitMapClass = new Class("split map class");
		Class treesClass = new Class("trees class");
		Class huntAreasClass = new Class("hunt areas class");
		Class pondsClass = new Class("ponds class");
		Class cliffsClass = new Class("cliffs class");

		createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 100.0f, 70.0f, 65.0f, 10.0f, 30.0f, 30.0f, 50.0f, 24.0f, 10.0f, 60.0f, cAvoidHillDist, 75.0f, 25.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 75.0f, settingMapSize);

		Constraint mineConstraint = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
		Constraint fishVsShoreConstraint = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f);
		// Both of these go into tboaHuntables below: near-player huntables stay 30 from the player
		// class and 30 from other huntables.
		Constraint deerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30);
		Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30);

		// forest constraint - forests must stay this distance away from the edge of the map
		float forestBoxBorder = RandomMap.XMetersToFraction(10.0f);
		float forestBoxBorderZ = RandomMap.ZMetersToFraction(10.0f);
		Constraint forest_Constraint = new BoxConstraint("forest v edge", 0.0f + forestBoxBorder, 0.0f + forestBoxBorderZ, 1.0f - forestBoxBorder, 1.0f - forestBoxBorderZ);
		forest_Constraint.SetBufferDistance(4.0f);

		// vs edge constraint - stay away from the edge of the map
		float vsEdgeBoxBorder = XMetersToFraction(cCliffVsCliffDist);
		float vsEdgeBoxBorderZ = ZMetersToFraction(cCliffVsCliffDist);
		// Every mine and berry definition and every huntable constraint list below includes this
		// box. For example, if cCliffVsCliffDist came to 0.04 of the map, placements would be
		// limited to 0.04–0.96 on both axes.
		Constraint vsEdgeConstraint = new BoxConstraint("vs edge", 0.0f + vsEdgeBoxBorder, 0.0f + vsEdgeBoxBorderZ, 1.0f - vsEdgeBoxBorder, 1.0f - vsEdgeBoxBorderZ);

		List<Constraint> farPlayerCliffs = new List<Constraint>(){mFarPlayerConstraint, mCliffVscliff};
        List<Constraint> badCliffArea = new List<Constraint>(){mCliffVscliff, mFarPlayerConstraint};
		List<Constraint> farCliffPlayerConstraints = new List<Constraint>(){mCliffVscliff, mFarPlayerConstraint};
        List<Constraint> treeConstraints = new List<Constraint>(){mAvoidAll, mForestAvoidWater, mAvoidCliff,
                mBigForestVsBigForest, mForestVsResources, mForestPlayerGroupingConstraint, mPlayerConstraint, forest_Constraint};
		List<Constraint> defaultTreeConstraints = new List<Constraint>(){mAvoidAll, mForestAvoidCliff, mForestAvoidWater, mForestVsForest, mForestVsResources, mPlayerConstraint, mAvoidCliff};
		List<Constraint> shortMPdefaultTreeConstraints = new List<Constraint>(){mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mShortAvoidCliff, mAvoidForest};
		List<Constraint> shortdefaultTreeConstraints = new List<Constraint>(){mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mShortAvoidCliff, mineConstraint, mAvoidForest};
		List<Constraint> herdConstraints = new List<Constraint>(){mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mShortAvoidCliff, mDeerPlayerGroupingConstraint};
        List<Constraint> predatorConstraints = new List<Constraint>(){mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint, mShortAvoidCliff};
        List<Constraint> dangerousConstraints = new List<Constraint>(){mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint, mShortAvoidCliff};
        List<Constraint> berryConstraints = new List<Constraint>(){mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint, mShortAvoidCliff};
		List<Constraint> uberLandMass = new List<Constraint>(){mAvoidAll, mPlayerConstraint, mAvoidCliff};
		
		Class tinyTreesClass = new Class("tiny trees class");
		Constraint nonTinyHuntables = new ClassDistanceConstraint("huntable ring avoid trees class", tinyTreesClass, 6.0f);
		// Holds the rules for the first, near-player huntables. The per-player maximum distance is
		// added and removed inside the huntable loop, because this one list is shared by every
		// player's call. nonTinyHuntables only has something to measure against because the tiny
		// forests are built before that loop.
		List<Constraint> tboaHuntables = new List<Constraint>(){mAvoidAll, nearPlayerDeerVsDeer, deerAvoidPlayer, mAvoidWater, mDeerVsTree, vsEdgeConstraint, nonTinyHuntables};
		List<Constraint> fishConstraints = new List<Constraint>(){mFishVsFish, mFishAvoidEdgeOfMap, fishVsShoreConstraint};


		// Progress Indicator
		RandomMap.SetStatusText("", 0.2f);
		// Must run before the forest loop, which reads PlayerLocXFraction and PlayerLocZFraction
		// for each start.
		placeMapPlayersBabylonianBasin(settingFormation, settingMapSize, gameMode);

		// Add the 'main' opening forests
		for (int playerID = 1; playerID <= cNumberNonSpectatorPlayers; ++playerID)
		{
			// Picks one of four offsets of cAvoidHillDist from the start: 1 is +X, 2 is −Z, 3 is
			// −X, and any other value, 4 included, is +Z.
			int randForestPosition = RandomMap.RandInt(1, 4);
			Area tinyPlayerForest = new Area("tiny player forest" + playerID);
			// Passing the same 30-tile fraction as both size arguments gives every tiny forest the
			// same target size.
			tinyPlayerForest.SetSize(RandomMap.AreaTilesToFraction(30), RandomMap.AreaTilesToFraction(30));
			if (randForestPosition == 1) {
				tinyPlayerForest.SetLocation(RandomMap.PlayerLocXFraction(playerID) + RandomMap.XMetersToFraction(cAvoidHillDist), RandomMap.PlayerLocZFraction(playerID));
            } else if (randForestPosition == 2) {
              tinyPlayerForest.SetLocation(RandomMap.PlayerLocXFraction(playerID), RandomMap.PlayerLocZFraction(playerID) - RandomMap.ZMetersToFraction(cAvoidHillDist));
            } else if (randForestPosition == 3) {
              tinyPlayerForest.SetLocation(RandomMap.PlayerLocXFraction(playerID) - RandomMap.XMetersToFraction(cAvoidHillDist), RandomMap.PlayerLocZFraction(playerID));
            } else {
              tinyPlayerForest.SetLocation(RandomMap.PlayerLocXFraction(playerID), RandomMap.PlayerLocZFraction(playerID) + RandomMap.ZMetersToFraction(cAvoidHillDist));
            }
			tinyPlayerForest.SetCoherence(0.75f);
			tinyPlayerForest.SetForestType(forestType);
			tinyPlayerForest.SetForestDensity(1.0f);
			tinyPlayerForest.SetForestClumpiness(0.0f);
	        tinyPlayerForest.SetForestUnderbrush( 0.0f );
			// tinyTreesClass later keeps the big forests 22 away (treesTinyClass) and the
			// team-side huntables 6 away (nonTinyHuntables), so these must be built first.
			tinyPlayerForest.AddToClass(tinyTreesClass);
			tinyPlayerForest.Build();
		}

		placeStartingResources(settingMapResources);

		shortMPdefaultTreeConstraints.Add(mFarPlayerConstraint);

		for (int playerID = 1; playerID <= cNumberNonSpectatorPlayers; ++playerID)
		{
			Area playerArea = new Area("player areas" + playerID);
			// Each start gets a fixed 750-tile zone in playerAreasClass. The pond, the team
			// huntables, the big forests, the predators, the dangerous animals and the close mines
			// all keep their distance from this class, so it must be built before any of them.
			playerArea.SetSize(RandomMap.AreaTilesToFraction(750), RandomMap.AreaTilesToFraction(750));
			playerArea.SetLocation(RandomMap.PlayerLocXFraction(playerID), RandomMap.PlayerLocZFraction(playerID));
			playerArea.SetCoherence(1.0f);
			playerArea.AddToClass(playerAreasClass);
			playerArea.Build();
		}
		Constraint splitMapConstraint = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5.0f);
		// Makes the two team halves keep at least 25 apart, which leaves a neutral band between
		// them.
		Constraint splitMapClassConstraint = new ClassDistanceConstraint("split map avoid each other", splitMapClass, 25.0f);

		// split map into two sides
		Area team1 = new Area("split map team 1");
		// Team 1 is centred on the middle of the z = 0 edge and team 2 on the middle of the z = 1
		// edge. Each is half the map in size, so together they split the map into a lower and an
		// upper side.
		team1.SetSize(0.5f, 0.5f);
		team1.SetLocation(0.5f, 0.0f);
		team1.SetCoherence(1.0f);
		team1.AddConstraint(splitMapConstraint);
		team1.AddConstraint(splitMapClassConstraint);
		team1.AddToClass(splitMapClass);

		Area team2 = new Area("split map team 2");
		team2.SetSize(0.5f, 0.5f);
		team2.SetLocation(0.5f, 1.0f);
		team2.SetCoherence(1.0f);
		team2.AddConstraint(splitMapConstraint);
		team2.AddConstraint(splitMapClassConstraint);
		team2.AddToClass(splitMapClass);

		// team1 and team2 are never built one by one, so this call is what builds them. It must
		// come before the AreaConstraints and AreaDistanceConstraints on them are used for
		// huntables, forests, predators, mines and berries.
		RandomMap.BuildAllAreas();
		
		// Progress Indicator
		RandomMap.SetStatusText("", 0.4f);

		// river built from influence segments
		Area mainBulge = new Area("river");
		// The river area is referred to later by the mainland, island, huntable, forest, mine and
		// berry constraints, so it is built before all of them.
		mainBulge.SetSize(0.15f, 0.15f);
		mainBulge.SetCoherence(0.85f);
		mainBulge.SetWaterType(waterType);
		mainBulge.SetBaseHeight(4.0f);

		// The spawn 2 path is the spawn 1 path mirrored across z = 0.5 (z becomes 1 − z). For
		// example, (0.68, 0.2) becomes (0.68, 0.8). If spawn is neither 1 nor 2, no location or
		// segment is set before Build.
		if (spawn == 1) {
			mainBulge.SetLocation(0.5f, 0.0f);
	        // Twelve joined segments run from the middle of the z = 0 edge, bend inward to x =
	        // 0.65 at z = 0.5, and end on the x = 1 edge at z = 0.9.
	        mainBulge.AddInfluenceSegment( 0.5f, 0.0f, 0.57f, 0.05f );
	        mainBulge.AddInfluenceSegment( 0.57f, 0.05f, 0.62f, 0.1f );
	        mainBulge.AddInfluenceSegment( 0.62f, 0.1f, 0.68f, 0.2f );
	        mainBulge.AddInfluenceSegment( 0.68f, 0.2f, 0.7f, 0.3f );
	        mainBulge.AddInfluenceSegment( 0.7f, 0.3f, 0.68f, 0.35f );
	        mainBulge.AddInfluenceSegment( 0.68f, 0.35f, 0.67f, 0.4f );
	        mainBulge.AddInfluenceSegment( 0.67f, 0.4f, 0.65f, 0.5f );
	        mainBulge.AddInfluenceSegment( 0.65f, 0.5f, 0.67f, 0.6f );
	        mainBulge.AddInfluenceSegment( 0.67f, 0.6f, 0.72f, 0.7f );
	        mainBulge.AddInfluenceSegment( 0.72f, 0.7f, 0.74f, 0.75f );
	        mainBulge.AddInfluenceSegment( 0.74f, 0.75f, 0.78f, 0.8f );
	        mainBulge.AddInfluenceSegment( 0.78f, 0.8f, 1.0f, 0.9f );
		} else if (spawn == 2) {
			mainBulge.SetLocation(0.5f, 1.0f);
	        mainBulge.AddInfluenceSegment( 0.5f, 1.0f, 0.57f, 0.95f );
	        mainBulge.AddInfluenceSegment( 0.57f, 0.95f, 0.62f, 0.9f );
	        mainBulge.AddInfluenceSegment( 0.62f, 0.9f, 0.68f, 0.8f );
	        mainBulge.AddInfluenceSegment( 0.68f, 0.8f, 0.7f, 0.7f );
	        mainBulge.AddInfluenceSegment( 0.7f, 0.7f, 0.68f, 0.65f );
	        mainBulge.AddInfluenceSegment( 0.68f, 0.65f, 0.67f, 0.6f );
	        mainBulge.AddInfluenceSegment( 0.67f, 0.6f, 0.65f, 0.5f );
	        mainBulge.AddInfluenceSegment( 0.65f, 0.5f, 0.67f, 0.4f );
	        mainBulge.AddInfluenceSegment( 0.67f, 0.4f, 0.72f, 0.3f );
	        mainBulge.AddInfluenceSegment( 0.72f, 0.3f, 0.74f, 0.25f );
	        mainBulge.AddInfluenceSegment( 0.74f, 0.25f, 0.78f, 0.2f );
	        mainBulge.AddInfluenceSegment( 0.78f, 0.2f, 1.0f, 0.1f );
		}
		mainBulge.Build();

		// The three shallows share the same flat relative-elevation settings. They differ only in
		// where each sits along the river, which is set in the spawn branch below.
		Area shallow1 = new Area("shallow 1");
		shallow1.SetSize(0.035f, 0.035f);
		shallow1.SetCoherence(1.0f);
		shallow1.SetBaseHeight(2.65f);
		shallow1.SetElevationType(ElevationType.ELEVATION_FLAT);
		shallow1.SetElevationEdgeFalloffDist(10);
		shallow1.SetElevationRelative(true);
		shallow1.SetHeightBlend(3);

		Area shallow2 = new Area("shallow 2");
		shallow2.SetSize(0.035f, 0.035f);
		shallow2.SetCoherence(1.0f);
		shallow2.SetBaseHeight(2.65f);
		shallow2.SetElevationType(ElevationType.ELEVATION_FLAT);
		shallow2.SetElevationEdgeFalloffDist(10);
		shallow2.SetElevationRelative(true);
		shallow2.SetHeightBlend(3);

		Area shallow3 = new Area("shallow 3");
		shallow3.SetSize(0.035f, 0.035f);
		shallow3.SetCoherence(1.0f);
		shallow3.SetBaseHeight(2.65f);
		shallow3.SetElevationType(ElevationType.ELEVATION_FLAT);
		shallow3.SetElevationEdgeFalloffDist(10);
		shallow3.SetElevationRelative(true);
		shallow3.SetHeightBlend(3);

		if (spawn == 1) {
			// Each shallow starts on a river vertex and follows part of the river's own segment,
			// so it overlays the river's path rather than dry land.
			shallow1.SetLocation(0.57f, 0.05f);
			shallow1.AddInfluenceSegment( 0.57f, 0.05f, 0.62f, 0.1f );
			
			shallow2.SetLocation(0.67f, 0.4f);
			shallow2.AddInfluenceSegment( 0.67f, 0.4f, 0.65f, 0.5f );
			
			shallow3.SetLocation(0.78f, 0.8f);
			// This stretch lies on the river's last segment, from (0.78, 0.8) to (1.0, 0.9): at x
			// = 0.89 that segment's z is 0.8 + 0.11 × (0.1 / 0.22) = 0.85.
			shallow3.AddInfluenceSegment( 0.78f, 0.8f, 0.89f, 0.85f );
		} else if (spawn == 2) {
			shallow1.SetLocation(0.57f, 0.95f);
			shallow1.AddInfluenceSegment( 0.57f, 0.95f, 0.62f, 0.9f );

	        shallow2.SetLocation(0.67f, 0.6f);
	        shallow2.AddInfluenceSegment( 0.67f, 0.6f, 0.65f, 0.5f );
	        
	        shallow3.SetLocation(0.78f, 0.2f);
	        shallow3.AddInfluenceSegment( 0.78f, 0.2f, 0.89f, 0.15f );
		}

		shallow1.Build();
		shallow2.Build();
		shallow3.Build();
		
		// Progress Indicator
		RandomMap.SetStatusText("", 0.6f);

		// The 10 is measured from playerAreasClass, which is why the player areas are built before
		// the pond.
		Constraint pondsVsPlayers = new ClassDistanceConstraint("water avoid players", playerAreasClass, 10);
		Area mainPond = new Area("pond");
		mainPond.SetSize(0.075f, 0.075f);
		mainPond.SetCoherence(0.85f);
		mainPond.SetWaterType(waterType);
		mainPond.SetBaseHeight(4.0f);
		mainPond.AddConstraint(pondsVsPlayers);

		Area shallowPond = new Area("shallow pond");
		shallowPond.SetSize(0.035f, 0.035f);
		shallowPond.SetCoherence(1.0f);
		shallowPond.SetBaseHeight(2.65f);
		shallowPond.SetElevationType(ElevationType.ELEVATION_FLAT);
		shallowPond.SetElevationEdgeFalloffDist(10);
		shallowPond.SetElevationRelative(true);
		shallowPond.SetHeightBlend(3);

		if (spawn == 1) {
			// outer
			mainPond.SetLocation(0.0f, 0.4f);
			// The spawn 1 outline climbs from (0, 0.4) in small steps, then runs long to (0.09,
			// 0.9) and on to the z = 1 edge at x = 0.18. Spawn 2 mirrors it with z becoming 1 − z.
			mainPond.AddInfluenceSegment( 0.0f, 0.4f, 0.01f, 0.41f );
			mainPond.AddInfluenceSegment( 0.01f, 0.41f, 0.02f, 0.42f );
			mainPond.AddInfluenceSegment( 0.02f, 0.42f, 0.03f, 0.43f );
			mainPond.AddInfluenceSegment( 0.03f, 0.43f, 0.09f, 0.9f );
			mainPond.AddInfluenceSegment( 0.09f, 0.9f, 0.14f, 0.94f );
			mainPond.AddInfluenceSegment( 0.14f, 0.94f, 0.18f, 1.0f );

			// These two segments run along the x = 0 and z = 1 edges and close the outline, so the
			// pond fills the whole corner pocket.
			mainPond.AddInfluenceSegment( 0.0f, 0.4f, 0.0f, 1.0f );
			mainPond.AddInfluenceSegment( 0.0f, 1.0f, 0.18f, 1.0f );

			// inner
			shallowPond.SetLocation(0.0f, 0.65f);
        	// The shallow pond follows the x = 0 edge over z 0.65–0.75, which is inside the pond's
        	// edge span of 0.4–1.0. Its spawn 2 span of 0.35–0.25 is the mirror.
        	shallowPond.AddInfluenceSegment( 0.0f, 0.65f, 0.0f, 0.75f);

		} else if (spawn == 2) {
			// outer
			mainPond.SetLocation(0.0f, 0.6f);
			mainPond.AddInfluenceSegment( 0.0f, 0.6f, 0.01f, 0.59f );
			mainPond.AddInfluenceSegment( 0.01f, 0.59f, 0.02f, 0.58f );
			mainPond.AddInfluenceSegment( 0.02f, 0.58f, 0.03f, 0.57f );
			mainPond.AddInfluenceSegment( 0.03f, 0.57f, 0.09f, 0.1f );
			mainPond.AddInfluenceSegment( 0.09f, 0.1f, 0.14f, 0.06f );
			mainPond.AddInfluenceSegment( 0.14f, 0.06f, 0.18f, 0.0f );

			mainPond.AddInfluenceSegment( 0.0f, 0.6f, 0.0f, 0.0f );
			mainPond.AddInfluenceSegment( 0.0f, 0.0f, 0.18f, 0.0f );

			// inner
			shallowPond.SetLocation(0.0f, 0.35f);
        	shallowPond.AddInfluenceSegment( 0.0f, 0.35f, 0.0f, 0.25f);
		}
		mainPond.Build();
		shallowPond.Build();
		

		// Keeps the mainland 1.0 from the river. Grown from the map centre at full size, the
		// mainland covers the land on the centre's side of the river.
		Constraint landAvoidWater = new AreaDistanceConstraint("mainland avoid river", mainBulge, 1.0f);
		Area mainLand = new Area("main land");
		mainLand.SetSize(1, 1);
		mainLand.SetLocation(0.5f, 0.5f);
		mainLand.AddConstraint(landAvoidWater);
		mainLand.Build();
		
		// The island is seeded at the middle of the x = 1 edge and must stay 5 from the mainland
		// and 1 from the river. So it must be built after the mainland, and it can only take land
		// the mainland left, beyond the river.
		Constraint islandAvoids = new AreaDistanceConstraint("island avoid mainland", mainLand, 5);
		Area island = new Area("island");
		island.SetSize(1.0f, 1.0f);
		island.SetLocation(1.0f, 0.5f);
		island.AddConstraint(landAvoidWater);
		island.AddConstraint(islandAvoids);
		island.Build();

		// A small cliff area with a sparse forest (density 0.13) placed over it. The mountain area
		// is later used to keep trees 22 away, animals 10 away, island mines 6 away and far
		// berries cCliffVsCliffDist away.
		Area mountain = new Area("mountain");
		mountain.SetSize(0.025f, 0.025f);
		mountain.SetCoherence(0.9f);
		mountain.SetCliffType(cliffType);
		mountain.SetCliffEdge(1, 1.0f, 0.0f, 1.0f, 0);
		mountain.SetCliffHeight(5.0f, 0.0f, cCliffVsCliffDist, false);
		mountain.SetElevationRelative(true);
		mountain.SetForestType(forestType);
		mountain.SetForestDensity(0.13f);
		mountain.SetForestClumpiness(0.08f);
		mountain.SetForestUnderbrush(0.0f);
		if (spawn == 1) {
			// For spawn 1 the mountain fills the x = 1, z = 0 corner: 0.2 up the x = 1 edge, 0.075
			// along the z = 0 edge, plus a diagonal between them. Spawn 2 mirrors it to the z = 1
			// corner.
			mountain.SetLocation(1.0f, 0.0f);
			mountain.AddInfluenceSegment(1.0f, 0.0f, 1.0f, 0.2f);
			mountain.AddInfluenceSegment(1.0f, 0.0f, 0.925f, 0.0f);
			mountain.AddInfluenceSegment(0.925f, 0.0f, 1.0f, 0.125f);
		} else if (spawn == 2) {
			mountain.SetLocation(1.0f, 1.0f);
			mountain.AddInfluenceSegment(1.0f, 1.0f, 1.0f, 0.8f);
			mountain.AddInfluenceSegment(1.0f, 1.0f, 0.925f, 1.0f);
			mountain.AddInfluenceSegment(0.925f, 1.0f, 1.0f, 0.875f);
		}
		mountain.Build();
		
		// Progress Indicator
		RandomMap.SetStatusText("", 0.8f);
		// create herds and food
		for (int i = 1; i < cNumberPlayers; ++i) {
			if (!RandomMap.IsPlayerSpectator(i)) {
	            // Adds a 40 maximum distance from the area named "Player" + i, makes the call,
	            // then removes it again. Without the Remove, the next player's call would also
	            // carry this player's limit, and no spot could satisfy both.
	            AreaMaxDistanceConstraint maxPlayerConstraint = new AreaMaxDistanceConstraint("player max" + i.ToString(), RandomMap.FindArea("Player" + i), 40.0f);
	            tboaHuntables.Add(maxPlayerConstraint);
		        createSkirmishHuntables(tboaHuntables, "playerhuntables" + i, 1, suggestedHuntableNum, (suggestedHuntableNum + 2), XMetersToFraction(40.0f));
	            tboaHuntables.Remove(maxPlayerConstraint);
			}
		}

		// The table value is divided by the non-spectator player count with integer division. For
		// example, 7 with 4 players gives 1, and 3 with 4 players gives 0.
		int settingHuntablePerPlayerHard = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable);
		settingHuntablePerPlayerHard /= (cNumberNonSpectatorPlayers);

		Constraint riverHuntablesConstraint = new AreaDistanceConstraint("hunt avoid river", mainBulge, 20);
		Constraint pondHuntablesConstraint = new AreaDistanceConstraint("hunt avoid pond", mainPond, cCliffVsCliffDist);
		Constraint islandHuntablesConstraint = new AreaDistanceConstraint("hunt avoid island", island, 20);
		Constraint treesHuntablesConstraint = new TypeDistanceConstraint("hunt avoid trees", "tree", 10);
		Constraint playersHuntablesConstraint = new ClassDistanceConstraint("hunt avoid players", playerAreasClass, 25);
		Constraint huntableFenceConstraint = new TypeDistanceConstraint("hunt avoid hunt", huntableType, 55);
		// The names are crossed: team 1 huntables keep 25 from team2's area, and team 2 huntables
		// keep 25 from team1's area. This pushes each set onto its own side.
		Constraint huntablesTeam1Constraint = new AreaDistanceConstraint("hunt 1 area", team2, 25);
		Constraint huntablesTeam2Constraint = new AreaDistanceConstraint("hunt 2 area", team1, 25);

		List<Constraint> huntableConstraintsTeam1 = new List<Constraint>(){vsEdgeConstraint, riverHuntablesConstraint, pondHuntablesConstraint, treesHuntablesConstraint, playersHuntablesConstraint, huntableFenceConstraint, huntablesTeam1Constraint};
		int i_1 = 0;
		int loopGeneratedForNames1 = 0;
		// Runs per-player value plus player count times for each side. For example, a table value
		// of 8 with 4 players gives 8 / 4 = 2, so 2 + 4 = 6 groups on each side.
		while (i_1 < (settingHuntablePerPlayerHard + cNumberNonSpectatorPlayers)) {
			createSkirmishHuntables(huntableConstraintsTeam1, "Huntables 1"+loopGeneratedForNames1, 1, suggestedHuntableNum, (suggestedHuntableNum + 2), 0.5f);
			i_1++;
			loopGeneratedForNames1++;
		}

		List<Constraint> huntableConstraintsTeam2 = new List<Constraint>(){vsEdgeConstraint, riverHuntablesConstraint, pondHuntablesConstraint, treesHuntablesConstraint, playersHuntablesConstraint, huntableFenceConstraint, huntablesTeam2Constraint};
		int i_2 = 0;
		int loopGeneratedForNames2 = 0;
		while (i_2 < (settingHuntablePerPlayerHard + cNumberNonSpectatorPlayers)) {
			createSkirmishHuntables(huntableConstraintsTeam2, "Huntables 2"+loopGeneratedForNames2, 1, suggestedHuntableNum, (suggestedHuntableNum + 2), 0.5f);
			i_2++;
			loopGeneratedForNames2++;
		}

		// TREES VS TREES CLASS
		Constraint treesClassCoverfullhup = new ClassDistanceConstraint("trees avoid trees class", treesClass, 38);
		// TREES VS TINY TREES
		Constraint treesTinyClass = new ClassDistanceConstraint("trees avoid tiny trees class", tinyTreesClass, 22);
		// TREES AWAY FROM THE MOUNTAIN
		Constraint cliffvred = new AreaDistanceConstraint("trees avoid cliff", mountain, 22);
		// TREES AWAY WATER
		Constraint riverVtree = new AreaDistanceConstraint("trees avoid river", mainBulge, cStartingResourcesGoldVsStone);
		// These water distances reuse cStartingResourcesGoldVsStone. The same value is used for
		// the mine distances to the river and the pond below.
		Constraint pondVtree = new AreaDistanceConstraint("trees avoid pond", mainPond, cStartingResourcesGoldVsStone);
		// TREES AWAY PLAYERS
		Constraint playerareaVtree = new ClassDistanceConstraint("tree avoid players", playerAreasClass, 2);
		
		// TREES AWAY FROM HUNTABLES
		Constraint huntableVtree = new TypeDistanceConstraint("trees avoid hunt", huntableType, 12);
		// As with the huntables, team 1 forests keep cCliffVsCliffDist from team2's area, and team
		// 2 forests keep it from team1's area.
		Constraint trees1VS2 = new AreaDistanceConstraint("trees 1 area", team2, cCliffVsCliffDist);
		Constraint trees2VS1 = new AreaDistanceConstraint("trees 2 area", team1, cCliffVsCliffDist);

		// Each pass builds one forest per side, so there are 2 × players + 4 forests on each side.
		// For example, 4 players gives 12 passes and 24 forests. Any that cannot fit their
		// constraints are still attempted.
		for (int j = 0; j < ((cNumberNonSpectatorPlayers*2)+4); ++j) {
			Area startingForest = new Area("team 1 trees" + j);
			// Team 1 forests aim for 180–220 tiles, and team 2 forests for 200–240.
			startingForest.SetSize(RandomMap.AreaTilesToFraction(180), RandomMap.AreaTilesToFraction(220));
			startingForest.SetCoherence(0.55f);
			startingForest.SetForestType(forestType);
			startingForest.SetForestDensity(1.0f);
			startingForest.SetForestClumpiness(0.0f);
			startingForest.SetForestUnderbrush(0.0f);
			startingForest.AddConstraint(treesClassCoverfullhup);
			startingForest.AddConstraint(treesTinyClass);
			startingForest.AddConstraint(cliffvred);
			startingForest.AddConstraint(riverVtree);
			startingForest.AddConstraint(pondVtree);
			startingForest.AddConstraint(playerareaVtree);
			startingForest.AddConstraint(huntableVtree);
			startingForest.AddConstraint(trees1VS2);
			startingForest.AddToClass(treesClass);
			startingForest.Build();

			Area startingForestPilihan = new Area("team 2 trees" + j);
			startingForestPilihan.SetSize(RandomMap.AreaTilesToFraction(200), RandomMap.AreaTilesToFraction(240));
			startingForestPilihan.SetCoherence(0.55f);
			startingForestPilihan.SetForestType(forestType);
			startingForestPilihan.SetForestDensity(1.0f);
			startingForestPilihan.SetForestClumpiness(0.0f);
			startingForestPilihan.SetForestUnderbrush(0.0f);
			startingForestPilihan.AddConstraint(treesClassCoverfullhup);
			startingForestPilihan.AddConstraint(treesTinyClass);
			startingForestPilihan.AddConstraint(cliffvred);
			startingForestPilihan.AddConstraint(riverVtree);
			startingForestPilihan.AddConstraint(pondVtree);
			startingForestPilihan.AddConstraint(playerareaVtree);
			startingForestPilihan.AddConstraint(huntableVtree);
			startingForestPilihan.AddConstraint(trees2VS1);
			startingForestPilihan.AddToClass(treesClass);
			startingForestPilihan.Build();
		}

		// Predator and dangerous counts follow the same rule as the huntables: table value divided
		// by players, with one extra per player added in the loops below.
		int settingPredatorsPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator);
		settingPredatorsPerPlayer /= (cNumberNonSpectatorPlayers);
		int settingDangerousPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable);
		settingDangerousPerPlayer /= (cNumberNonSpectatorPlayers);

		Constraint predatorsPlayerConstraint = new ClassDistanceConstraint("predators avoid players", playerAreasClass, cMinePlayerDist);
		Constraint dangerousPlayerConstraint = new ClassDistanceConstraint("dangerous avoid players", playerAreasClass, cMinePlayerDist);
		Constraint animalsMountainConstraint = new AreaDistanceConstraint("animals avoid mountain", mountain, 10);

		// Unlike the AreaDistanceConstraints used for huntables and forests, these keep placements
		// inside a team area rather than away from the other one.
		Constraint predatorsSide1Constraint = new AreaConstraint("predators spawn team 1 side", team1);
		Constraint predatorsSide2Constraint = new AreaConstraint("predators spawn team 2 side", team2);
		Constraint dangerousSide1Constraint = new AreaConstraint("dangerous spawn team 1 side", team1);
		Constraint dangerousSide2Constraint = new AreaConstraint("dangerous spawn team 2 side", team2);

		List<Constraint> predatorConstraintsSide1 = new List<Constraint>(){predatorsSide1Constraint, predatorsPlayerConstraint, animalsMountainConstraint, mAvoidAll, mPredatorVsPredator, mPredatorVsForest};
		int i_3 = 0;
		int loopGeneratedForNames = 0;
		// For example, 4 predators in the table with 4 players gives 4 / 4 = 1, so 1 + 4 = 5 calls
		// on each side.
		while (i_3 < (settingPredatorsPerPlayer + cNumberNonSpectatorPlayers)) {
			createPredators(predatorConstraintsSide1, "Predator 1 "+loopGeneratedForNames, 1, 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
			i_3++;
			loopGeneratedForNames++;
		}

		List<Constraint> predatorConstraintsSide2 = new List<Constraint>(){predatorsSide2Constraint, predatorsPlayerConstraint, animalsMountainConstraint, mAvoidAll, mPredatorVsPredator, mPredatorVsForest};
		int i_4 = 0;
		int loopGeneratedForNamesPredator2 = 0;
		while (i_4 < (settingPredatorsPerPlayer + cNumberNonSpectatorPlayers)) {
			createPredators(predatorConstraintsSide2, "Predator 2 "+loopGeneratedForNamesPredator2, 1, 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
			i_4++;
			loopGeneratedForNamesPredator2++;
		}

		List<Constraint> dangerousConstraintsSide1 = new List<Constraint>(){dangerousSide1Constraint, dangerousPlayerConstraint, animalsMountainConstraint, mAvoidAll, mDangerousVsDangerous, mDangerousVsForest};
		int i_5 = 0;
		int loopGeneratedForNames3 = 0;
		// Same count rule as the predators, using the dangerous-huntable table entry.
		while (i_5 < (settingDangerousPerPlayer + cNumberNonSpectatorPlayers)) {
			createDangerousOrHerdables(dangerousConstraintsSide1, "Dangerous 1 "+loopGeneratedForNames3, 1, 0.0f, 0.5f, 0.5f, 0.5f);
			i_5++;
			loopGeneratedForNames3++;
		}

		List<Constraint> dangerousConstraintsSide2 = new List<Constraint>(){dangerousSide2Constraint, dangerousPlayerConstraint, animalsMountainConstraint, mAvoidAll, mDangerousVsDangerous, mDangerousVsForest};
		int i_6 = 0;
		int loopGeneratedForNames4 = 0;
		while (i_6 < (settingDangerousPerPlayer + cNumberNonSpectatorPlayers)) {
			createDangerousOrHerdables(dangerousConstraintsSide2, "Dangerous 2 "+loopGeneratedForNames4, 1, 0.0f, 0.5f, 0.5f, 0.5f);
			i_6++;
			loopGeneratedForNames4++;
		}

		//MINE SIDE CONSTRAINTS
		int settingMinesPerPlayerHard = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine);
		// Gold counts come from the primary gold entry and stone counts from the primary stone
		// entry, each divided by players. Unlike the animals, no per-player amount is added.
		settingMinesPerPlayerHard /= (cNumberNonSpectatorPlayers);
		int settingMinesPerPlayerEasy = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine);
		settingMinesPerPlayerEasy /= (cNumberNonSpectatorPlayers);
	
		Constraint onlyGoldRule = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8);
		Constraint onlyBushRule = new TypeDistanceConstraint("mines avoid trees", "tree", 10);
		Constraint mineTeam1Constraint = new AreaConstraint("far mines team 1", team1);
		Constraint mineTeam2Constraint = new AreaConstraint("far mines team 2", team2);
		Constraint playerawayConstraint = new ClassDistanceConstraint("close mines avoid players", playerAreasClass, 12);
		Constraint goldVsGold = new TypeDistanceConstraint("gold avoid gold", "gold", 75);
		Constraint stoneVsStone = new TypeDistanceConstraint("stone avoid stone", "stone", 65);
		// Although it is named "stone avoid gold", this measures distance to "gold". It is added
		// to every stone definition, so stone keeps 10 from any gold placed before it.
		Constraint goldVsStone = new TypeDistanceConstraint("stone avoid gold", "gold", 10);
		// Island spacing (60 gold, 55 stone) is looser than the mainland's 75 and 65. This lets 2
		// × players mines of each kind fit on the island.
		Constraint goldVsGoldIsland = new TypeDistanceConstraint("gold avoid gold on island", "gold", 60);
		Constraint stoneVsStoneIsland = new TypeDistanceConstraint("stone avoid stone on island", "stone", 55);
		// Keeps mainland far mines 10 off the island. The island mines use mineisland instead to
		// stay inside it.
		Constraint mineWaterConstraint = new AreaDistanceConstraint("mines avoid island", island, 10);
		Constraint mineRiverConstraint = new AreaDistanceConstraint("mines avoid river", mainBulge, cStartingResourcesGoldVsStone);
		Constraint minePondConstraint = new AreaDistanceConstraint("mines avoid pond", mainPond, cStartingResourcesGoldVsStone);
		Constraint mineisland = new AreaConstraint("mines stay on island", island);
		Constraint mineAvoidMountain = new AreaDistanceConstraint("mines avoid mountain", mountain, 6);

		//CLOSE MINES
		ObjectDef closeSpawnGold = new ObjectDef("close spawn gold mines");
        closeSpawnGold.AddItem("MineGold", 1, 1.0f);
        // One gold per player, 56–62 from each start and at least 12 from playerAreasClass.
        closeSpawnGold.SetMinDistance(56.0f);
        closeSpawnGold.SetMaxDistance(62.0f);
        closeSpawnGold.AddConstraint(vsEdgeConstraint);
        closeSpawnGold.AddConstraint(onlyBushRule);
        closeSpawnGold.AddConstraint(playerawayConstraint);
        closeSpawnGold.PlacePerPlayer(false, 1);
		// Built after the close gold so that goldVsStone has those golds to measure against.
		ObjectDef closeSpawnStone = new ObjectDef("close spawn stone mines");
        closeSpawnStone.AddItem("MineStone", 1, 1.0f);
        closeSpawnStone.SetMinDistance(56.0f);
        closeSpawnStone.SetMaxDistance(62.0f);
        closeSpawnStone.AddConstraint(vsEdgeConstraint);
        closeSpawnStone.AddConstraint(onlyBushRule);
        closeSpawnStone.AddConstraint(playerawayConstraint);
        closeSpawnStone.AddConstraint(goldVsStone);
        closeSpawnStone.PlacePerPlayer(false, 1);
		
		// FAR MINES
		// TEAM 1 GOLD MINES
		ObjectDef farspawnGoldsuka = new ObjectDef("far spawn gold mines team 1");
        farspawnGoldsuka.AddItem("MineGold", 1, 1.0f);
        // The distance band runs from 0 to half the map width measured from the centre point given
        // to PlaceAtLoc below. The team AreaConstraint then keeps each mine on its own side.
        farspawnGoldsuka.SetMinDistance(XFractionToMeters(0.0f));
        farspawnGoldsuka.SetMaxDistance(XFractionToMeters(0.5f));
        farspawnGoldsuka.AddConstraint(vsEdgeConstraint);
        farspawnGoldsuka.AddConstraint(onlyGoldRule);
        farspawnGoldsuka.AddConstraint(onlyBushRule);
        farspawnGoldsuka.AddConstraint(mineTeam1Constraint);
        farspawnGoldsuka.AddConstraint(mineWaterConstraint);
        farspawnGoldsuka.AddConstraint(mineRiverConstraint);
        farspawnGoldsuka.AddConstraint(minePondConstraint);
        // goldVsGold also counts the close golds already placed, so far gold keeps 75 from them
        // too.
        farspawnGoldsuka.AddConstraint(goldVsGold);
        // Places settingMinesPerPlayerHard golds around (0.5, 0.5). That count is the table value
        // already divided by players, not multiplied back up.
        farspawnGoldsuka.PlaceAtLoc(0, 0.5f, 0.5f, settingMinesPerPlayerHard);
		// TEAM 2 GOLD MINES
		ObjectDef farspawnGold = new ObjectDef("far spawn gold mines team 2");
        farspawnGold.AddItem("MineGold", 1, 1.0f);
        farspawnGold.SetMinDistance(XFractionToMeters(0.0f));
        farspawnGold.SetMaxDistance(XFractionToMeters(0.5f));
        farspawnGold.AddConstraint(vsEdgeConstraint);
        farspawnGold.AddConstraint(onlyGoldRule);
        farspawnGold.AddConstraint(onlyBushRule);
        farspawnGold.AddConstraint(mineTeam2Constraint);
        farspawnGold.AddConstraint(mineWaterConstraint);
        farspawnGold.AddConstraint(mineRiverConstraint);
        farspawnGold.AddConstraint(minePondConstraint);
        farspawnGold.AddConstraint(goldVsGold);
        farspawnGold.PlaceAtLoc(0, 0.5f, 0.5f, settingMinesPerPlayerHard);

		// TEAM 1 STONE MINES
		ObjectDef farspawnStone = new ObjectDef("far spawn stone mines team 1");
        farspawnStone.AddItem("MineStone", 1, 1.0f);
        farspawnStone.SetMinDistance(XFractionToMeters(0.0f));
        farspawnStone.SetMaxDistance(XFractionToMeters(0.5f));
        farspawnStone.AddConstraint(vsEdgeConstraint);
        farspawnStone.AddConstraint(onlyGoldRule);
        farspawnStone.AddConstraint(onlyBushRule);
        farspawnStone.AddConstraint(mineTeam1Constraint);
        farspawnStone.AddConstraint(mineWaterConstraint);
        farspawnStone.AddConstraint(mineRiverConstraint);
        farspawnStone.AddConstraint(minePondConstraint);
        farspawnStone.AddConstraint(stoneVsStone);
        // Team 1 stone follows team 1 and team 2 gold, so goldVsStone keeps it 10 from any of
        // them.
        farspawnStone.AddConstraint(goldVsStone);
        farspawnStone.PlaceAtLoc(0, 0.5f, 0.5f, settingMinesPerPlayerEasy);
		// TEAM 2 STONE MINES
		ObjectDef farspawnStone2 = new ObjectDef("far spawn stone mines team 2");
        farspawnStone2.AddItem("MineStone", 1, 1.0f);
        farspawnStone2.SetMinDistance(XFractionToMeters(0.0f));
        farspawnStone2.SetMaxDistance(XFractionToMeters(0.5f));
        farspawnStone2.AddConstraint(vsEdgeConstraint);
        farspawnStone2.AddConstraint(onlyGoldRule);
        farspawnStone2.AddConstraint(onlyBushRule);
        farspawnStone2.AddConstraint(mineTeam2Constraint);
        farspawnStone2.AddConstraint(mineWaterConstraint);
        farspawnStone2.AddConstraint(mineRiverConstraint);
        farspawnStone2.AddConstraint(minePondConstraint);
        farspawnStone2.AddConstraint(stoneVsStone);
        farspawnStone2.AddConstraint(goldVsStone);
        farspawnStone2.PlaceAtLoc(0, 0.5f, 0.5f, settingMinesPerPlayerEasy);
		// ISLAND MINES
		ObjectDef farspawnGoldisland = new ObjectDef("island gold");
        farspawnGoldisland.AddItem("MineGold", 1, 1.0f);
        farspawnGoldisland.SetMinDistance(XFractionToMeters(0.0f));
        farspawnGoldisland.SetMaxDistance(XFractionToMeters(0.5f));
        farspawnGoldisland.AddConstraint(vsEdgeConstraint);
        farspawnGoldisland.AddConstraint(onlyGoldRule);
        farspawnGoldisland.AddConstraint(onlyBushRule);
        farspawnGoldisland.AddConstraint(mineRiverConstraint);
        farspawnGoldisland.AddConstraint(mineAvoidMountain);
        farspawnGoldisland.AddConstraint(mineisland);
        farspawnGoldisland.AddConstraint(goldVsGoldIsland);
        // The island count depends only on players. For example, 4 players gives 8 gold and then 8
        // stone, each held on the island by mineisland.
        farspawnGoldisland.PlaceAtLoc(0, 0.5f, 0.5f, 2*cNumberNonSpectatorPlayers);
		ObjectDef farspawnStoneisland = new ObjectDef("island stone");
        farspawnStoneisland.AddItem("MineStone", 1, 1.0f);
        farspawnStoneisland.SetMinDistance(XFractionToMeters(0.0f));
        farspawnStoneisland.SetMaxDistance(XFractionToMeters(0.5f));
        farspawnStoneisland.AddConstraint(vsEdgeConstraint);
        farspawnStoneisland.AddConstraint(onlyGoldRule);
        farspawnStoneisland.AddConstraint(onlyBushRule);
        farspawnStoneisland.AddConstraint(mineRiverConstraint);
        farspawnStoneisland.AddConstraint(mineAvoidMountain);
        farspawnStoneisland.AddConstraint(mineisland);
        farspawnStoneisland.AddConstraint(stoneVsStoneIsland);
        farspawnStoneisland.AddConstraint(goldVsStone);
        farspawnStoneisland.PlaceAtLoc(0, 0.5f, 0.5f, 2*cNumberNonSpectatorPlayers);

        // BERRY HARD SIDE CONSTRAINTS
		int settingBerryPerPlayerHard = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree);
		settingBerryPerPlayerHard /= (cNumberNonSpectatorPlayers);

		// Close berries use onlyBushRule2 (cMinePlayerDist between bushes). Far berries use the
		// looser farBushCloseAvoidance (cPredatorVsPredatorDist) and also avoid huntables and the
		// mountain.
		Constraint onlyBushRule2 = new TypeDistanceConstraint("berries avoid berries", "BerryBush", cMinePlayerDist);
		Constraint onlyHuntableRule = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12);
		Constraint onlyTreeRule = new TypeDistanceConstraint("berries avoid trees", "tree", 8);
		Constraint onlyGoldRule2 = new TypeDistanceConstraint("berries avoid gold", "gold", 8);
		Constraint onlyStoneRule = new TypeDistanceConstraint("berries avoid stone", "stone", 8);
		Constraint berrydistanceriver = new AreaDistanceConstraint("berries avoid river", mainBulge, cCliffVsCliffDist);
		Constraint berrydistanceponds = new AreaDistanceConstraint("berries avoid pond", mainPond, cCliffVsCliffDist);
		Constraint berrydistancemountain = new AreaDistanceConstraint("berries avoid mountain", mountain, cCliffVsCliffDist);
		Constraint farBushCloseAvoidance = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", cPredatorVsPredatorDist);
		Constraint bushTeam1Constraint = new AreaConstraint("far berries team 1", team1);
		Constraint bushTeam2Constraint = new AreaConstraint("far berries team 2", team2);

		ObjectDef closeSpawnBerry = new ObjectDef("close spawn berry bushes");
        // Each placement is a group of 5 bushes. The 3.0 is the third argument to AddItem, which
        // the other definitions here set to 1.0.
        closeSpawnBerry.AddItem("BerryBush", 5, 3.0f);
        closeSpawnBerry.SetMinDistance(56.0f);
        closeSpawnBerry.SetMaxDistance(62.0f);
        closeSpawnBerry.AddConstraint(vsEdgeConstraint);
        closeSpawnBerry.AddConstraint(onlyBushRule2);
        closeSpawnBerry.AddConstraint(onlyTreeRule);
        closeSpawnBerry.AddConstraint(onlyGoldRule2);
        closeSpawnBerry.AddConstraint(onlyStoneRule);
        closeSpawnBerry.AddConstraint(berrydistanceriver);
        closeSpawnBerry.AddConstraint(berrydistanceponds);
        // Two berry groups per player, in the same 56–62 band as the close mines. Placed after the
        // mines so the gold and stone distances apply.
        closeSpawnBerry.PlacePerPlayer(false, 2);

		ObjectDef closeSpawnBerry2 = new ObjectDef("far spawn berry bushes team 1");
        closeSpawnBerry2.AddItem("BerryBush", 5, 3.0f);
        closeSpawnBerry2.SetMinDistance(XFractionToMeters(0.0f));
        closeSpawnBerry2.SetMaxDistance(XFractionToMeters(0.5f));
        closeSpawnBerry2.AddConstraint(vsEdgeConstraint);
        closeSpawnBerry2.AddConstraint(farBushCloseAvoidance);
        closeSpawnBerry2.AddConstraint(onlyHuntableRule);
        closeSpawnBerry2.AddConstraint(onlyTreeRule);
        closeSpawnBerry2.AddConstraint(onlyGoldRule2);
        closeSpawnBerry2.AddConstraint(onlyStoneRule);
        closeSpawnBerry2.AddConstraint(berrydistanceriver);
        closeSpawnBerry2.AddConstraint(berrydistanceponds);
        closeSpawnBerry2.AddConstraint(berrydistancemountain);
        closeSpawnBerry2.AddConstraint(bushTeam1Constraint);
        // For example, a berry table value of 12 with 4 players gives 12 / 4 = 3, so 3 + 4 = 7
        // groups on each side.
        closeSpawnBerry2.PlaceAtLoc(0, 0.5f, 0.5f, settingBerryPerPlayerHard+cNumberNonSpectatorPlayers);

		ObjectDef closeSpawnBerry3 = new ObjectDef("far spawn berry bushes team 2");
        closeSpawnBerry3.AddItem("BerryBush", 5, 3.0f);
        closeSpawnBerry3.SetMinDistance(XFractionToMeters(0.0f));
        closeSpawnBerry3.SetMaxDistance(XFractionToMeters(0.5f));
        closeSpawnBerry3.AddConstraint(vsEdgeConstraint);
        closeSpawnBerry3.AddConstraint(farBushCloseAvoidance);
        closeSpawnBerry3.AddConstraint(onlyHuntableRule);
        closeSpawnBerry3.AddConstraint(onlyTreeRule);
        closeSpawnBerry3.AddConstraint(onlyGoldRule2);
        closeSpawnBerry3.AddConstraint(onlyStoneRule);
        closeSpawnBerry3.AddConstraint(berrydistanceriver);
        closeSpawnBerry3.AddConstraint(berrydistanceponds);
        closeSpawnBerry3.AddConstraint(berrydistancemountain);
        closeSpawnBerry3.AddConstraint(bushTeam2Constraint);
        closeSpawnBerry3.PlaceAtLoc(0, 0.5f, 0.5f, settingBerryPerPlayerHard+cNumberNonSpectatorPlayers);

		// straggler trees
		List<Constraint> StragglerTreeListMap3 = new List<Constraint>(){mAvoidAll, mAvoidWater, mMediumPlayerConstraint};
		// This count is the raw table value, not divided by the player count as the other
		// resources are.
		createStragglerTrees(StragglerTreeListMap3, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);
		
		// Progress Indicator
		RandomMap.SetStatusText("", 1.0f);
		RandomMap.Info("Finished generating B02 BabylonianBasin Map");
	}
}
