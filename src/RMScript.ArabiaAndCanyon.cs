/*
 * Builds two random maps and their setup for a RandomMap subclass: an Arabia map laid out around a
 * central canyon with oases and forest clumps, and a canyon map where each team stands on a raised
 * cliff plateau reached by ramps. Size setters for the canyon and big-island variants scale four
 * base sizes by a per-team-size factor into mapSizeArray, which the generators index with
 * settingMapSize to scale oasis, hill and forest counts. Each generator builds constraints first,
 * then terrain and players, then starting resources, forests, mines, animals, trees, fish and
 * nuggets, reporting progress through SetStatusText. Constraint lists are shared objects that gain
 * extra entries partway through, so anything placed after an Add obeys the tighter rules.
 * createCanyonSpawn fills the team1Ramps, team1Trees, team2Ramps and team2Trees fields that
 * createCanyonMap reads afterwards, so both spawns must be built before the team forest lists are
 * made.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {

    // Arabia Map Generation
    private void createArabiaMapShort(mapLoaderMapTypes settingMapType,
									int[,] mapResourcesTable,
									int settingStartingResources,
									int settingMapResources,
									int settingFormation,
									int settingMapSize,
									mapLoaderGameModeTypes gameMode) {

		// Classes
        createRandomMapClasses();

		// Define Constraints
		createMapConstraints(
			/* ForestVsForest			*/	5.0f,
			/* AvoidHill				*/	cAvoidHillDist,
			/* ForestVsResources    	*/	5.0f,
			/* PredatorVsPredator		*/	cPredatorVsPredatorDist,
			/* PlayerGrouping Close 	*/	70.0f,
			/* PlayerGrouping Far 		*/	60.0f,
			/* AvoidWater       		*/	10.0f,
			/* GoldVsGold 				*/	30.0f,
			/* StoneVsStone 			*/	40.0f,
			/* DeerVsDeer 				*/	60.0f,
			/* FishVsFish 				*/	cFishVsFishDist,
			/* ForestAvoidWater			*/  0.0f,
			/* AvoidLand				*/	20.0f,
			/* DangerVsForest			*/	30.0f,
			/* VisibleAvoidForest		*/	100.0f,
			/* DeerVsGold				*/	30.0f,
			/* DeerVsStone				*/	10.0f,
			/* PredatorVsForest			*/	cPredatorVsPredatorDist,
			/* ForestVsCliffs			*/	5.0f,
			/* CliffVsCliffs			*/	cCliffVsCliffDist,
			/* BerryVsForest			*/	75.0f,
			/* settingMapSize			*/  settingMapSize);

		// Create Shared Constraint Lists
        var CliffPlayersConstraintList = new List<Constraint>() {
			mCliffPlayerGroupingConstraint
		};

		// Drives the oasis forests below. It starts with forest spacing and player grouping, and
		// gains the canyon, ramp and edge constraints once the big cliff exists.
		var goldVsPlayersConstraintList = new List<Constraint>() {
			mForestVsForest,
			mForestPlayerGroupingConstraint
		};

		// Starts empty. Each oasis adds mInsideOasis just before its water body is created and
		// removes it right after, so every water body is placed under that single constraint.
		var noTreeConstraintList = new List<Constraint>() {
		};

		// Used for the general forest clumps. arabiaRampConstraint is appended after the cliff is
		// built, so these clumps are also subject to the ramp constraint.
		var clumpedForestConstraintList = new List<Constraint>() {
			mAvoidAll,
			mShortAvoidCliff,
			mForestAvoidWater,
			mForestVsForest,
			mForestVsResources,
			mForestPlayerGroupingConstraint,
			mPlayerConstraint
		};

		// The gold and stone lists for the first mine pass include mShortAvoidCliff. The primary
		// lists below leave it out and instead gain mInsideCanyon for the second pass.
		var goldConstraintList = new List<Constraint>() {
			mShortAvoidCliff,
			mAvoidAll,
			mMinesAvoidPlayers,
			mGoldVsGold,
			mAvoidWater
		};

		var stoneConstraintList = new List<Constraint>() {
			mShortAvoidCliff,
			mAvoidAll,
			mMinesAvoidPlayers,
			mStoneVsStone,
			mAvoidWater
		};

		// Used only for the second gold pass, after mInsideCanyon is appended.
		var primaryGoldConstraintList = new List<Constraint>() {
			mAvoidAll,
			mMinesAvoidPlayers,
			mGoldVsGold,
			mAvoidWater
		};

		var primaryStoneConstraintList = new List<Constraint>() {
			mAvoidAll,
			mMinesAvoidPlayers,
			mStoneVsStone,
			mAvoidWater
		};

		// mInsideCanyon is appended to this list just before the huntables are placed.
		var deerConstraintList = new List<Constraint>() {
			mDeerVsDeer,
			mDeerVsGold,
			mDeerVsStone,
			mDeerVsTree,
			mAvoidWater,
			mDeerPlayerGroupingConstraint
		};

		// Keeps predators away from players through mFarPlayerConstraint. mInsideCanyon is
		// appended before placement.
		var predatorConstraintList = new List<Constraint>() {
			mAvoidAll,
			mAvoidWater,
			mPredatorVsPredator,
			mPredatorVsForest,
			mFarPlayerConstraint
		};

		// Unlike the huntable, predator and straggler lists, this list is never given
		// mInsideCanyon.
		var dangerConstraintList = new List<Constraint>() {
			mAvoidAll,
			mAvoidWater,
			mDangerousVsDangerous,
			mDangerousVsForest,
			mDeerPlayerGroupingConstraint
		};

		// Only the medium player distance separates stragglers from players here. mInsideCanyon is
		// appended before they are placed.
		var stragglerConstraintList = new List<Constraint>() {
			mAvoidAll,
			mAvoidWater,
			mMediumPlayerConstraint
		};

		var berryConstraintList = new List<Constraint>() {
			mShortAvoidCliff,
			mAvoidAll,
			mAvoidWater,
			mBerryVsBerry,
			mBerryVsForest,
			mFarPlayerConstraint
		};

		// Fish use only spacing, shore and land constraints, so none of the canyon constraints
		// apply to them.
		var fishConstraintList = new List<Constraint>() {
			mFishVsFish,
			mFishNearShore,
			mAvoidLand
		};

		// ---- Terrain
        SetStatusText("", 0.30f);

		// Place Players
        placeMapPlayersArabia(gameMode);

        // Starting resources are placed once the players exist, and before the canyon, oases or
        // forests are created.
        placeStartingResources(settingMapResources);

		// Starting Forests
        SetStatusText("", 0.40f);
		InfluenceSegment forestCenter = new InfluenceSegment(0.35f, 0.0f, 0.35f, 1.0f);
		InfluenceSegment forestCenter2 = new InfluenceSegment(0.65f, 0.0f, 0.65f, 1.0f);
	    List<InfluenceSegment> starterForestNorthEast = new List<InfluenceSegment>();
		starterForestNorthEast.Add(forestCenter);
		starterForestNorthEast.Add(forestCenter2);

        // Canyon
        createArabiaBigCliff();
		// These constraints are appended only after createArabiaBigCliff runs. Every oasis forest
		// created in the loop below is therefore held by all three.
		goldVsPlayersConstraintList.Add(mInsideCanyon);
		goldVsPlayersConstraintList.Add(arabiaRampConstraint);
		goldVsPlayersConstraintList.Add(arabiaEdgeConstraint);
		clumpedForestConstraintList.Add(arabiaRampConstraint);

		// Oasis first.
		int oasisForestCount = mapSizeArray[settingMapSize] / 30;
		// The count is mapSizeArray[settingMapSize] / 30 with integer division, and the loop uses
		// <=, so it runs count + 1 times. For example, a size of 240 gives 8, which means 9
		// forests and 9 water bodies. settingMapSize must be 0 to 3, because the array has four
		// entries.
		for(int i = 0; i <= oasisForestCount; i++) {
			// Each pass creates a forest and then a water body. The index suffix keeps every name
			// unique. LocalToPlayer is true and playerFrac is 1.0.
			createForest(goldVsPlayersConstraintList,
				"OasisForest" + i, // name
				/* numclumps 	*/	1,
				/* numtiles 	*/	AreaTilesToFraction(600),
				/* baseTiles 	*/ 	AreaTilesToFraction(600),
				/* type 		*/ 	forestType,
				/* scaleByMapSize*/	0.1f,
				/* ShoreDist 	*/ 	1.0f,
				/* WaterDist 	*/	0.0f,
				/* terrainDist 	*/	1,
				/* TileVariation*/	1,
				/* minDist		*/	5.0f,
				/* maxDist		*/ 	20.0f,
				/* coherence 	*/ 	0.8f,
				/* baseSize		*/	4,
				/* xLoc 		*/	-1.0f,
				/* zLoc 		*/	-1.0f,
				/* LocalToPlayer */ true,
				/* playerFrac 	*/	1.0f,
				/* hasBaseForest*/	true
				);

			// New oasis goes here.
			noTreeConstraintList.Add(mInsideOasis);
			// Each water body has a minimum of 200 tiles and a base of 250, converted to map
			// fractions. It is placed after that pass's forest.
			createWaterType(noTreeConstraintList,
				"Oasis" + i, //name
				1, // numBlobs
				AreaTilesToFraction(200), // minTiles
				AreaTilesToFraction(250), // baseTiles
				waterType, // waterTerrain
				0.0f, // scalebyMapSize
				3, // minDist
				5, // maxDist
				10.0f, //  minDistToShore
				30.0f, // maxDistToShore
				0.3f, // coherence
				25, // waterSmoothDistance
				-1, // xLoc
				-1 // zLoc
				);
			// Removing the constraint returns the list to empty, so the next pass adds exactly one
			// copy again.
			noTreeConstraintList.Remove(mInsideOasis);
		}

		

        SetStatusText("", 0.50f);

		// This value goes into the argument labelled scaleByMapSize, while the coherence argument
		// receives a fixed 0.15.
		var normalForestCoherence = 0.5f;

		// Five clumps per non-spectator player; four players give 20 clumps.
		var normalForestCount = 5 * cNumberNonSpectatorPlayers;

		// Ranked and unranked PvP raise the value from 0.5 to 1.0. Every other mode keeps 0.5.
		if (gameMode == mapLoaderGameModeTypes.eRankedPvP || gameMode == mapLoaderGameModeTypes.eUnrankedPvP) {
			normalForestCoherence = 1.0f;
		}

		createForest(clumpedForestConstraintList,
			"smallForest", // name
			/* numclumps 	*/	normalForestCount,
			/* numtiles 	*/	AreaTilesToFraction(300),
			/* baseTiles 	*/ 	AreaTilesToFraction(300),
			/* type 		*/ 	forestType,
			/* scaleByMapSize*/	normalForestCoherence,
			/* ShoreDist 	*/ 	0.0f,
			/* WaterDist 	*/	0.0f,
			/* terrainDist 	*/	2,
			/* TileVariation*/	4,
			/* minDist		*/	5.0f,
			/* maxDist		*/ 	20.0f,
			/* coherence 	*/ 	0.15f,
			/* baseSize		*/	4,
			/* xLoc 		*/	-1.0f,
			/* zLoc 		*/	-1.0f,
			/* LocalToPlayer */ false,
			/* playerFrac 	*/	0.0f,
			/* hasBaseForest*/	true
			);

        // GOLD
        SetStatusText("", 0.70f);

		// The count comes from the resources table row chosen by settingMapResources. Both
		// first-pass mines are centred at (0.5, 0.5) and use the largest mine size.
		createGoldMine(
			goldConstraintList,
			"GoldMine", // name
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),// numPlayers
			0.0f, // numClumps
			0.5f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			mapMineSizes.eMaxMine
			);
		createStoneMine(
			stoneConstraintList,
			"StoneMine", // name
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),// numPlayers
			0.0f, // numClumps
			0.5f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			mapMineSizes.eMaxMine
			);

        // GOLD/STONE 2
        SetStatusText("", 0.80f);

		// From here on, the second-pass mines are subject to mInsideCanyon.
		primaryGoldConstraintList.Add(mInsideCanyon);
		primaryStoneConstraintList.Add(mInsideCanyon);

		// Second-pass counts come from the secondary gold and stone columns of the same table row.
		createGoldMine(
			primaryGoldConstraintList,
			"GoldMine2", // name
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryGoldMine),// numPlayers
			0.0f, // numClumps
			0.5f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			mapMineSizes.eMaxMine
			);
		createStoneMine(
			primaryStoneConstraintList,
			"StoneMine2", // name
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryStoneMine), // numPlayers
			0.0f, // numClumps
			0.5f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			mapMineSizes.eMaxMine
			);
        SetStatusText("", 0.90f);

		//Huntables
		deerConstraintList.Add(mInsideCanyon);
		// The lambda turns each quadrant direction into a target 0.25 from the centre. For xDir =
		// -1 and zDir = 1 the target is (0.25, 0.75). Each group has between suggestedHuntableNum
		// and suggestedHuntableNum + 2 animals.
		PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
			new QuadrantPlacement((xDir, zDir, index, count) => createSkirmishHuntables(deerConstraintList, $"Huntables Quad: {index}", count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir))
		);

		//Predators
		predatorConstraintList.Add(mInsideCanyon);
		// Predators form one group of suggestedPredatorNum, centred on the map, with the count
		// taken from the table.
		createPredators(predatorConstraintList,
			"predator", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.ePredator), // numPlayers,
			1, // numGroups,
			suggestedPredatorNum, // groupSize,
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // lfe percent
			);

		//Dangerous
		createDangerousOrHerdables(dangerConstraintList,
			"dangerous", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.eDangerousHuntable), // numPlayers
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // lfe percent
			);

		//Stragglers

		stragglerConstraintList.Add(mInsideCanyon);
		// Stragglers use the table count and a centre of (0.5, 0.5), with mInsideCanyon already
		// appended.
		createStragglerTrees(stragglerConstraintList,
			"straggler tree", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.eStragglerTree), // numPlayers
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // percent
			);
		// Berries are split into 5 groups and are kept away from forests and players through
		// berryConstraintList.
		createBerryTrees(berryConstraintList,
			"BerryBush", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.eBerryTree), // numPlayers
			5, // numGroups
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // percent
			);

        // FISH
		createShoreFish(fishConstraintList,
			"shore fish", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.eShoreFish), // numPlayers
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // coastContraction
			);

		// Nuggets are generated in relation to the player, quest-target and cliff classes, after
		// every other object is placed.
		GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

		// Done
		Info("Finished generating Arabia Map");
	}

	/// <summary>
	/// Any maxTeam outside 1 to 4 leaves the scale at 1, so the base sizes are used unchanged.
	/// </summary>
	void setCanyonMapSizeArray(int maxTeam) {
		float mapSizeScale = 1f;
		switch(maxTeam) {
		case 1:
			mapSizeScale = canyonMapSizeScaleTeamOfOne;
			break;
		case 2:
			mapSizeScale = canyonMapSizeScaleTeamOfTwo;
			break;
		case 3:
			mapSizeScale = canyonMapSizeScaleTeamOfThree;
			break;
		case 4:
			mapSizeScale = canyonMapSizeScaleTeamOfFour;
			break;
		}

		// Entries are in the order small, medium, large, huge, matching the settingMapSize index
		// used elsewhere. The (int) cast drops fractions, so a base of 201 with scale 1.25 gives
		// 251.
		mapSizeArray = new int[]{
			(int)(canyonMapSizeBaseSmall * mapSizeScale),
			(int)(canyonMapSizeBaseMedium * mapSizeScale),
			(int)(canyonMapSizeBaseLarge * mapSizeScale),
			(int)(canyonMapSizeBaseHuge * mapSizeScale)
		};
	}

	void setCanyonMapTerrain() {
		GetRandomTerrain(true, null);
		SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 8.0f);
		// The map starts as water. Land is added afterwards by createIslands in createCanyonMap.
		InitializeAsWater(waterType, 5.0f, 4.75f);
        SetMapType("grass");
        SetMapType("land");
	}

    // CanyonMap Generation
    private void createCanyonMap(mapLoaderMapTypes settingMapType,
									int[,] mapResourcesTable,
									int settingStartingResources,
									int settingMapResources,
									int settingFormation,
									int settingMapSize,
									mapLoaderGameModeTypes gameMode) {

		// Classes
        createRandomMapClasses();

		// Define Constraints
		createMapConstraints(
			/* ForestVsForest			*/	5.0f,
			/* AvoidHill				*/	cCliffVsCliffDist,
			/* ForestVsResources    	*/	10.0f,
			/* PredatorVsPredator		*/	100.0f,
			/* PlayerGrouping Close 	*/	30.0f,
			/* PlayerGrouping Far 		*/	60.0f,
			/* AvoidWater       		*/	10.0f,
			/* GoldVsGold 				*/	30.0f,
			/* StoneVsStone 			*/	40.0f,
			/* DeerVsDeer 				*/	60.0f,
			/* FishVsFish 				*/	cFishVsFishDist,
			/* ForestAvoidWater			*/  0.0f,
			/* AvoidLand				*/	60.0f,
			/* DangerVsForest			*/	cAvoidHillDist,
			/* VisibleAvoidForest		*/	60.0f,
			/* DeerVsGold				*/	32.0f,
			/* DeerVsStone				*/	10.0f,
			/* PredatorVsForest			*/	cPredatorVsPredatorDist,
			/* ForestVsCliffs			*/	5.0f,
			/* CliffVsCliffs			*/	2.0f,
			/* BerryVsForest			*/	60.0f,
			/* settingMapSize			*/  settingMapSize);

		// These local constraints are built after createMapConstraints. mPlayerMinesDist keeps
		// primary mines 46 from the player class.
		var mGoldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
		var mAvoidCliffEdge = new CliffEdgeDistanceConstraint("avoid Cliff Edges", null, 10.0f);
		var mPlayerForestCliffDist = new ClassDistanceConstraint("player forest avoid cliff", mClassCliff, 1.0f);
		var mPlayerMinesDist = new ClassDistanceConstraint("Mines v Players", mClassPlayer, 46.0f);

		// Create Shared Constraint Lists
		var cliffConstraintList = new List<Constraint>() {
			mAvoidHills,
			mAvoidWater,
			mAvoidForest,
			mPlayerConstraint,
			mAvoidCliff
		};

		var CliffPlayerForestConstraintList = new List<Constraint>() {
			mAvoidAll,
			mCliffAvoidWater,
			mCliffPlayerGroupingConstraint,
		};

		// Used for the scattered top and bottom forests. team1Ramps and team2Ramps are appended
		// once both spawns exist.
		var goldVsPlayersConstraintList = new List<Constraint>() {
			mForestVsForest,
			mMediumPlayerConstraint,
			mAvoidCliffEdge
		};

		// Primary gold and stone use the local 46 player distance instead of a shared player
		// constraint. Only stone also gets mGoldVsStone.
		var primaryGoldMineConstraints = new List<Constraint>() {
			mAvoidAll,
			mPlayerMinesDist,
			mGoldVsGold,
			mAvoidWater,
			mAvoidForest,
		};

		var primaryStoneMineConstraints = new List<Constraint>() {
			mAvoidAll,
			mPlayerMinesDist,
			mStoneVsStone,
			mAvoidWater,
			mAvoidForest,
			mGoldVsStone
		};

		// Huntables here avoid cliffs through mAvoidCliff, which the Arabia deer list does not
		// use.
		var huntableConstraints = new List<Constraint>() {
			mAvoidCliff,
			mDeerVsDeer,
			mDeerVsGold,
			mDeerVsStone,
			mDeerVsTree,
			mAvoidWater,
			mDeerPlayerGroupingConstraint
		};

		var predatorConstraintList = new List<Constraint>() {
			mAvoidAll,
			mAvoidWater,
			mPredatorVsPredator,
			mFarPlayerConstraint,
		};

		var dangerConstraintList = new List<Constraint>() {
			mAvoidAll,
			mAvoidWater,
			mDangerousVsDangerous,
			mFarPlayerConstraint,
		};

		// Stragglers start with only water and cliff-edge avoidance. The team ramp constraints are
		// appended later.
		var stragglerConstraintList = new List<Constraint>() {
			mAvoidWater,
			mAvoidCliffEdge
		};

		var berryConstraintList = new List<Constraint>() {
			mAvoidAll,
			mAvoidWater,
			mBerryVsBerry,
			mFarPlayerConstraint,
		};

		var fishConstraintList = new List<Constraint>() {
			mFishVsFish,
			mFishNearShore,
			mAvoidLand
		};

		// ---- MAP Begin ----
		SetStatusText("", 0.30f);

		// The shallows are created first. The two team land masses below use the same arguments
		// except for the name, the x value (0.2 or 0.8) and a vertical influence segment at that
		// same x.
		createIslands(
			null,
			"Shallows",
			1,
			1.0f,
			1.0f,
			4.25f,
			baseMix,
			1.0f,
			25,
			3,
			ElevationType.ELEVATION_NONE,
			0.0375f,
			7,
			0.035f,
			6.0f,
			1.0f,
			0.25f,
			0.25f,
			null,
			null,
			buildTerrainSettings.eBuildAllAreas);

		// One influence list is shared by both team land calls. It holds only team 1's segment
		// here.
		List<InfluenceSegment> islandInfluence = new List<InfluenceSegment>();
		islandInfluence.Add(new InfluenceSegment(0.2f, 0.0f, 0.2f, 1.0f));

		createIslands(
			null,
			"Team 1 Land",
			1,
			0.4595f,
			0.4615f,
			5.0f,
			baseMix,
			0.7f,
			25,
			3,
			ElevationType.ELEVATION_NONE,
			0.0375f,
			7,
			0.035f,
			6.0f,
			1.0f,
			0.2f,
			0.5f,
			null,
			islandInfluence,
			buildTerrainSettings.eBuildAllAreas);


		// Clearing the list removes team 1's segment before team 2's is added.
		islandInfluence.Clear();

		islandInfluence.Add(new InfluenceSegment(0.8f, 0.0f, 0.8f, 1.0f));

		createIslands(
			null,
			"Team 2 Land",
			1,
			0.4595f,
			0.4615f,
			5.0f,
			baseMix,
			0.7f,
			25,
			3,
			ElevationType.ELEVATION_NONE,
			0.0375f,
			7,
			0.035f,
			6.0f,
			1.0f,
			0.8f,
			0.5f,
			null,
			islandInfluence,
			buildTerrainSettings.eBuildAllAreas);
		
		// Starting-resource constraints are created before any player is placed.
		createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
		
		// Base distance grows by five tiles for each settingMapSize step. Size 2, for example,
		// adds XTilesToFraction(10) to 0.195.
		placeMapPlayersStaggered(
			0.5f, // spacingModifier
			0.5f, // arc
			0.195f + XTilesToFraction(settingMapSize * 5), // baseDistance
			0.0f, // minSeparation
			0.175f, // randDistance
			0.45f, // sliverFraction
			0.075f, // variation
			false, // simultaneous
			defaultStaggeredOrder,
			defaultStaggeredOrder,
			true);


		// Player areas are created after placement and before the cliffs are built around them.
		CreatePlayerAreas(mClassPlayer, 100, false, false); 

		// Cliffs
		float cliffHeight = (0.075f) - (settingMapSize * 0.006f);
		// For settingMapSize 1 and a two-player team, the value is 0.069 + 2 × 0.01275 = 0.0945.
		// It is passed into createCanyonSpawn's size parameter, and 6.0 is passed as heightVal.
		float cliffHeightVar = (0.0135f) - (settingMapSize * 0.00075f);
		// A single draw is shared by both spawns, so two solo teams get the same odd or even ramp
		// layout.
		int rampOrient = RandomMap.RandInt(1,100);
		createCanyonSpawn(0, // Team
			"team 1 cliff", //Name
			cliffHeight + (GetNumberPlayersOnTeam(0) * cliffHeightVar), // cliff height
			0.9f, //coherence
			6.0f,
			0.0f, // height variance
			cCliffVsCliffDist, // height ramp
			rampOrient
			);
		createCanyonSpawn(1, // Team
			"team 2 cliff", //Name
			cliffHeight + (GetNumberPlayersOnTeam(1) * cliffHeightVar), // cliff height
			0.9f, //coherence
			6.0f,
			0.0f, // height variance
			cCliffVsCliffDist, // height ramp
			rampOrient
			);

		// Starting resources are placed after both cliffs are built.
		placeStartingResources(settingMapResources);

		SetStatusText("", 0.40f);
		// These lists read the fields set by createCanyonSpawn, so they must come after both
		// spawns.
		var trees1ConstraintList = new List<Constraint>() {
			team1Trees,
			mPlayerConstraint,
			mAvoidForest,
			team1Ramps
		};

		var trees2ConstraintList = new List<Constraint>() {
			team2Trees,
			mPlayerConstraint,
			mAvoidForest,
			team2Ramps
		};

		// PvP games with at most two players use a fixed 0.4 tile fraction. Other games scale
		// tiles with map size: at size 3, numtiles is 141 and baseTiles is 310. Clump count is 1 +
		// team players + settingMapSize, so two players at size 1 give 4.
		if (cNumberNonSpectatorPlayers <= 2
			&& (gameMode == mapLoaderGameModeTypes.eRankedPvP || gameMode == mapLoaderGameModeTypes.eUnrankedPvP)) {
			createForest(trees1ConstraintList,
				"team 1 trees", // name
				1 + GetNumberPlayersOnTeam(0) + settingMapSize, // numclumps 
				0.4f, // numtiles 
				0.4f, // baseTiles 
				forestType, // type
				1.0f, // scaleByMapSize
				0.0f, // ShoreDist
				0.0f, // WaterDist
				2, // terrainDist
				4, // TileVariation
				5.0f, // minDist
				10.0f, // maxDist
				0.75f, // cohenence
				5, // baseSize
				-1f, // xLoc
				-1f, // zLoc
				false, // LocalToPlayer
				0f, // playerFrac
				true // hasBaseForest
				);
			createForest(trees2ConstraintList,
				"team 2 trees", // name
				1 + GetNumberPlayersOnTeam(1) + settingMapSize, // numclumps
				0.4f, // numtiles
				0.4f, // baseTiles
				forestType, // type
				1.0f, // scaleByMapSize
				0.0f, // ShoreDist
				0.0f, // WaterDist
				2, // terrainDist
				4, // TileVariation
				5.0f, // minDist
				10.0f, // maxDist
				0.75f, // cohenence
				5, // baseSize
				-1f, // xLoc
				-1f, // zLoc
				false, // LocalToPlayer
				0f, // playerFrac
				true // hasBaseForest
				);
		} else {
			createForest(trees1ConstraintList,
				"team 1 trees", // name
				1 + GetNumberPlayersOnTeam(0) + settingMapSize, // numclumps 
				AreaTilesToFraction(81 + 20 * settingMapSize), // numtiles 
				AreaTilesToFraction(250 + 20 * settingMapSize), // baseTiles 
				forestType, // type
				1.0f, // scaleByMapSize
				0.0f, // ShoreDist
				0.0f, // WaterDist
				2, // terrainDist
				4, // TileVariation
				5.0f, // minDist
				10.0f, // maxDist
				0.75f, // cohenence
				5, // baseSize
				-1f, // xLoc
				-1f, // zLoc
				false, // LocalToPlayer
				0f, // playerFrac
				true // hasBaseForest
				);
			createForest(trees2ConstraintList,
				"team 2 trees", // name
				1 + GetNumberPlayersOnTeam(1) + settingMapSize, // numclumps
				AreaTilesToFraction(81 + 20 * settingMapSize), // numtiles
				AreaTilesToFraction(250 + 20 * settingMapSize), // baseTiles
				forestType, // type
				1.0f, // scaleByMapSize
				0.0f, // ShoreDist
				0.0f, // WaterDist
				2, // terrainDist
				4, // TileVariation
				5.0f, // minDist
				10.0f, // maxDist
				0.75f, // cohenence
				5, // baseSize
				-1f, // xLoc
				-1f, // zLoc
				false, // LocalToPlayer
				0f, // playerFrac
				true // hasBaseForest
				);
		}

		// Integer division by 8, so a size of 240 gives 30 hill fields.
		int hillFieldNum = mapSizeArray[settingMapSize] / 8;
		createHills(
			cliffConstraintList,
			"hills",
			hillFieldNum,
			600, // minArea
			1000, // maxArea
			0.5f, // Coherence
			0.85f, // Location - don't go to higher fraction
			10, // minTiles
			15, // maxTiles
			1, // terrainDist
			2, // tileVariance
			10.0f, // minDist
			20.0f, // maxDist
			3.0f, // terrainSpread
			6.0f,
			10.0f,
			3
			);

		// The ramp constraints are appended after the team forests, so they apply only to the
		// scattered forests and the stragglers.
		goldVsPlayersConstraintList.Add(team1Ramps);
		goldVsPlayersConstraintList.Add(team2Ramps);
		stragglerConstraintList.Add(team1Ramps);
		stragglerConstraintList.Add(team2Ramps);


		// The divisor is 8, 7, 6 or 5 for sizes 0 to 3, so larger settings get denser forests. A
		// size of 240 at setting 2 gives 40, split into 20 top and 20 bottom.
		int forestNum = mapSizeArray[settingMapSize] / (8 - settingMapSize);
		int iCount = 0;
		int nameCount = 0;
		float yLow;
		float yHigh;
		int loopForest = 0;

		// yHigh is drawn from [1 - yLow, 1], so x + z is at least 1 and each forest aims at or
		// above the anti-diagonal. nameCount increases on every pass, so a retry gets a new name.
		for (; iCount < forestNum / 2; iCount++, nameCount++) {
			yLow = RandFloat(0.0f, 1.0f);
			yHigh = RandFloat(1.0f - yLow, 1.0f);
			if (loopForest < 100) {
				if (createSingleForest(goldVsPlayersConstraintList, "Forest top " + nameCount,
						AreaTilesToFraction(81 + 20 * settingMapSize), // numTiles
						AreaTilesToFraction(250 + 20 * settingMapSize), // baseTiles
						forestType, // type
						1.0f, // shoreDist
						1.0f, // waterDist
						0, // terrainDist
						2, // base size
						4, // tileVariation
						5.0f, // min Dist
						10.0f, // max Dist
						0.5f, // coherence
						4, // baseForest
						yLow, // x Loc
						yHigh) == false // z Loc
					) {
					// Offsets the loop's increment so the same slot is tried again. After 100
					// failures in this pass, later failures are not retried and the loop simply
					// runs out.
					iCount--;
					loopForest++;
				}
			}
		}
		SetStatusText("", 0.50f);
		// Gives the bottom pass its own budget of 100 retries.
		loopForest = 0;

		// yHigh is drawn from [0, 1 - yLow], so x + z is at most 1 and each forest lands on or
		// below the anti-diagonal, mirroring the top pass.
		for (iCount = 0, nameCount = 0; iCount < forestNum / 2; iCount++, nameCount++) {
			yLow = RandFloat(0.0f, 1.0f);
			yHigh = RandFloat(0.0f, 1.0f - yLow);
			if (loopForest < 100) {
				if (createSingleForest(goldVsPlayersConstraintList, "Forest bottom " + nameCount,
						AreaTilesToFraction(81 + 20 * settingMapSize), // numTiles
						AreaTilesToFraction(250 + 20 * settingMapSize), // baseTiles
						forestType, // type
						1.0f, // shoreDist
						1.0f, // waterDist
						0, // terrainDist
						2, // base size
						4, // tileVariation
						5.0f, // min Dist
						10.0f, // max Dist
						0.5f, // coherence
						4, // baseForest
						yLow, // x Loc
						yHigh) == false // z Loc
					) {
					iCount--;
					loopForest++;
				}
			}
		}
		SetStatusText("", 0.65f);

		// GOLD
		PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
			new QuadrantPlacement((xDir, zDir, index, count) => createGoldMine(
				primaryGoldMineConstraints,
				$"GoldMine Quad: {index}", // name
				count, // numPlayers
				0.0f, // numClumps
				0.24f, // distFromPlayer
				0.5f + 0.25f * xDir, // xLoc
				0.5f + 0.25f * zDir, // zLoc
				mapMineSizes.eMaxMine)
			)
		);

		// As with gold, each quadrant's stone aims 0.25 from the centre along xDir and zDir, with
		// 0.24 as the distance from players.
		PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
			new QuadrantPlacement((xDir, zDir, index, count) => createStoneMine(
				primaryStoneMineConstraints,
				$"StoneMine Quad: {index}", // name
				count, // numPlayers,
				0.0f, // numClumps
				0.24f, // distFromPlayer
				0.5f + 0.25f * xDir, // xLoc
				0.5f + 0.25f * zDir, // zLoc
				mapMineSizes.eMaxMine)
			)
		);

		SetStatusText("", 0.80f);

		// HUNTABLES
		PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
			new QuadrantPlacement((xDir, zDir, index, count) => createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir))
		);

		//PREDATORS
		createPredators(predatorConstraintList,
			"predator", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.ePredator), // numPlayers,
			1, // numGroups,
			suggestedPredatorNum, // groupSize,
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // lfe percent
			);

		//Dangerous
		createDangerousOrHerdables(dangerConstraintList,
			"dangerous", // name
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), // numPlayers
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // lfe percent
			);

		// Stragglers are placed with both ramp constraints already in their list.
		SetStatusText("", 0.90f); //STRAGGLER

		// STRAGGLERS
		createStragglerTrees(stragglerConstraintList,
			"straggler tree", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.eStragglerTree),// numPlayers
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // percent
			);


		// MORE BERRY
		createBerryTrees(berryConstraintList,
			"BerryBush", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.eBerryTree),// numPlayers
			5, // numGroups
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // zLoc
			0.5f // percent
			);


		// FISH
		createShoreFish(fishConstraintList,
			"shore fish", // name
			GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources, (int)mapResourceTypes.eShoreFish), // numPlayers
			0.0f, // distFromPlayer
			0.5f, // xLoc
			0.5f, // yLoc
			0.5f // coastContraction
			);

		// Nuggets are generated last, in relation to the player, quest-target and cliff classes.
		GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

		// Done
		Info("Finished generating Bandit Canyon Map");
	}

	/// <summary>
	/// Builds one team's cliff plateau and records constraints for its ramps and interior. Team 0
	/// writes the team1 fields, and any other team value writes the team2 fields.
	/// </summary>
	void createCanyonSpawn(int team, string cliffName, float size, float coherence, float heightVal, float heightVariance, float heightRamp, int rampOrient) {
		

		Area cliffGroup = new Area(cliffName);
		cliffGroup.SetWarnFailure(false);
		cliffGroup.SetSize(size, size);
		cliffGroup.SetCliffType(cliffType);
		cliffGroup.AddToClass(mClassCliff);
		cliffGroup.SetCliffEdge(1, 1.0f, 0.0f, 1.0f, 0);
		cliffGroup.SetCliffHeight(heightVal, heightVariance, heightRamp, true);
		cliffGroup.SetMix(baseMix);
		cliffGroup.SetCoherence(coherence);
		cliffGroup.SetSmoothDistance(5);

		// This is the first player on the given team, whichever team that is. It is used only when
		// the team has a single player.
		int team1Player = RandomMap.GetFirstPlayerOnTeam(team);

		int numPlayersOnTeam = RandomMap.GetNumberPlayersOnTeam(team);

		// A solo team's cliff is located at and influenced by its one player's position.
		if (numPlayersOnTeam == 1) {
			cliffGroup.SetLocation(RandomMap.PlayerLocXFraction(team1Player), RandomMap.PlayerLocZFraction(team1Player));
			cliffGroup.AddInfluencePoint(RandomMap.PlayerLocXFraction(team1Player), RandomMap.PlayerLocZFraction(team1Player));
		} else {
			float cliffOffset = 0.0f;
			
			// The offset moves the cliff centre toward the middle: 0.05 for three players, 0.035
			// for four, and 0 for any other count. Three players put team 0 at x 0.30 and team 1
			// at 0.70.
			if(numPlayersOnTeam == 3) {
				cliffOffset = 0.05f;
			} else if(numPlayersOnTeam == 4) {
				cliffOffset = 0.035f;
			}
			cliffGroup.SetLocation(team == 0 ? 0.25f + cliffOffset : 0.75f - cliffOffset, 0.5f);

			// Influence paths between each player
			List<int> teamPlayers = new List<int>();
			// Player numbers run from 1 to cNumberPlayers inclusive.
			for(int i = 1; i <= cNumberPlayers; i++) {
				if(RandomMap.GetPlayerTeam(i) == team) {
					teamPlayers.Add(i);
				}
			}
			// We need the players to go in order from north to south.
			teamPlayers.Sort((a, b) => {
				// Sorts by descending z so the highest z comes first. Ties return 0, and List.Sort
				// does not preserve their order.
				float zA = PlayerLocZFraction(a);
				float zB = PlayerLocZFraction(b);

				if(zA > zB) {
					return -1;
				} else if(zB > zA) {
					return 1;
				}
				return 0;
			});
			
			// N players give N - 1 segments, each linking one player to the next in z order.
			for(int i = 0; i < teamPlayers.Count - 1; i++) {
				cliffGroup.AddInfluenceSegment(RandomMap.PlayerLocXFraction(teamPlayers[i]), RandomMap.PlayerLocZFraction(teamPlayers[i]), RandomMap.PlayerLocXFraction(teamPlayers[i+1]), RandomMap.PlayerLocZFraction(teamPlayers[i+1]));
			}
		}

		if (numPlayersOnTeam > 1) {
			// Width is 0.095 - (3 - n) × 0.015, giving 0.08 for two players, 0.095 for three and
			// 0.11 for four. Team 1's positions are team 0's shifted back by 0.5.
			cliffGroup.AddCliffRamp(team == 0 ? 0.55f : 0.05f, 0.0125f, 0.095f - (3 - numPlayersOnTeam) * 0.015f);
			cliffGroup.AddCliffRamp(team == 0 ? 0.75f : 0.25f, 0.0125f, 0.095f - (3 - numPlayersOnTeam) * 0.015f);
			cliffGroup.AddCliffRamp(team == 0 ? 0.95f : 0.45f, 0.0125f, 0.095f - (3 - numPlayersOnTeam) * 0.015f);
		} else {
			// With a solo team, an odd rampOrient gives three ramps, one of them wider at 0.1885.
			// An even value gives two ramps of 0.125. Team 1 mirrors team 0 by 0.5.
			if (rampOrient % 2 == 1) {
				if (team == 0) {
					cliffGroup.AddCliffRamp(0.25f, 0.0125f, 0.1885f);
					cliffGroup.AddCliffRamp(0.75f, 0.0125f, 0.125f);
					cliffGroup.AddCliffRamp(0.8f, 0.0125f, 0.125f);
				} else {
					cliffGroup.AddCliffRamp(0.75f, 0.0125f, 0.1885f);
					cliffGroup.AddCliffRamp(0.25f, 0.0125f, 0.125f);
					cliffGroup.AddCliffRamp(0.3f, 0.0125f, 0.125f);
				}
			} else {
				cliffGroup.AddCliffRamp(team == 0 ? 0.55f : 0.05f, 0.0125f, 0.125f);
				cliffGroup.AddCliffRamp(team == 0 ? 0.95f : 0.45f, 0.0125f, 0.125f);
			}
		}

		// Blob counts and distances are zeroed before Build.
		cliffGroup.SetMinBlobs(0);
		cliffGroup.SetMaxBlobs(0);
		cliffGroup.SetMinBlobDistance(0);
		cliffGroup.SetMaxBlobDistance(0);
		cliffGroup.Build();

		// The constraints are built from the finished area. Ramp distance is 25.
		if (team == 0) {
			team1Ramps = new CliffRampDistanceConstraint("team 1 ramps", cliffGroup, 25);
			team1Trees = new AreaConstraint("team 1 trees", cliffGroup);
		} else {
			team2Ramps = new CliffRampDistanceConstraint("team 2 ramps", cliffGroup, 25);
			team2Trees = new AreaConstraint("team 2 trees", cliffGroup);
		}
	}

    // BigIslandMap Generation
    private void setBigIslandMapSizeArray(int maxTeam) {
		// As with the canyon sizes, a maxTeam outside 1 to 4 keeps the base sizes at scale 1.
		float mapSizeScale = 1f;
		switch(maxTeam) {
		case 1:
			mapSizeScale = bigIslandMapSizeScaleTeamOfOne;
			break;
		case 2:
			mapSizeScale = bigIslandMapSizeScaleTeamOfTwo;
			break;
		case 3:
			mapSizeScale = bigIslandMapSizeScaleTeamOfThree;
			break;
		case 4:
			mapSizeScale = bigIslandMapSizeScaleTeamOfFour;
			break;
		}

		mapSizeArray = new int[]{
			(int)(bigIslandMapSizeBaseSmall * mapSizeScale),
			(int)(bigIslandMapSizeBaseMedium * mapSizeScale),
			(int)(bigIslandMapSizeBaseLarge * mapSizeScale),
			(int)(bigIslandMapSizeBaseHuge * mapSizeScale)
		};
	}

	private void placeMapPlayersCircularBigIsland(
		float spacingModifier,
		float minFraction,
		float maxFraction,
		float angleVariation) {

		// The spacing modifier is set before circular placement. Player areas are created only
		// once players have positions.
		RandomMap.SetTeamSpacingModifier(spacingModifier);
		RandomMap.PlacePlayersCircular(minFraction, maxFraction, angleVariation);
		CreatePlayerAreas(mClassPlayer, 100, false, false); 
	}

	private void setBigIslandMapTerrain() {
		GetRandomTerrain(true, null);
		SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 8.0f);
		// The map starts as water with different numeric arguments from the canyon's 5.0 and 4.75.
		// It is tagged as water and as useful for AI fishing and transport.
		InitializeAsWater(waterType, 4.0f, 3f);
        SetMapType("water");
        SetMapType("AIFishingUseful");
        SetMapType("AITransportUseful");
	}

}
