/*
 * Holds the setup steps for Wildwoods and Babylonian Basin; each map gets a size table scaled by
 * its largest team, a player placement and a terrain setup, and Wildwoods also gets a full
 * generator. createWildwoodsMapShort places players and starting resources, then builds area
 * layers in order: forest ground under each player, sparse cover woods that avoid those areas, a
 * central wood, small woods beside each player, and huntables near each player. It then splits the
 * map into two half areas, builds them with BuildAllAreas, and places hunt, forests, predators,
 * dangerous animals, mines and berries on each half separately so both teams get matching shares.
 * SetStatusText reports progress at 0.2, 0.7 and 1.0.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	private void setWildwoodsMapSizeArray(int maxTeam)
	{
		float multiplierTeamSize = 1.0f;
		// As in the other size tables, a maxTeam outside 1–4 keeps the 1.0 multiplier.
		switch (maxTeam)
		{
			case 1:
				multiplierTeamSize = wildwoodsMapSizeScaleTeamOfOne;
				break;
			case 2:
				multiplierTeamSize = wildwoodsMapSizeScaleTeamOfTwo;
				break;
			case 3:
				multiplierTeamSize = wildwoodsMapSizeScaleTeamOfThree;
				break;
			case 4:
				multiplierTeamSize = wildwoodsMapSizeScaleTeamOfFour;
				break;
		}


		// Four entries, smallest first; each product is truncated by the int cast, e.g. a base of
		// 161 times 1.3 gives 209, not 209.3.
		mapSizeArray = new int[]
		{
			(int)(wildwoodsMapSizeBaseSmall * multiplierTeamSize), // tiny
			(int)(wildwoodsMapSizeBaseMedium * multiplierTeamSize), // small
			(int)(wildwoodsMapSizeBaseLarge * multiplierTeamSize), // normal
			(int)(wildwoodsMapSizeBaseHuge * multiplierTeamSize) // large
		};
	}

	private void placeMapPlayersWildwoods(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
		// Exactly two active players get 0.05-wide placement sections; any other count uses
		// 0.2-wide ones. In both branches team 1's section is team 0's shifted by 0.5.
		if (cNumberNonSpectatorPlayers == 2)
		{
			// 2 Player 1v1 balance fix.
			SetTeamSpacingModifier(0.8f);
			SetPlacementTeam(0);
			SetPlacementSection(0.30f, 0.35f);
			// Both teams pass the same 0.38 values, so only the section differs between them.
			PlacePlayersCircular(0.38f, 0.38f, 0.0f);

			SetPlacementTeam(1);
			SetPlacementSection(0.80f, 0.85f);
			PlacePlayersCircular(0.38f, 0.38f, 0.0f);
		}
		else
		{
			SetTeamSpacingModifier(0.8f);
			SetPlacementTeam(0);
			SetPlacementSection(0.2f, 0.4f);
			PlacePlayersCircular(0.38f, 0.38f, 0f);

			SetPlacementTeam(1);
			SetPlacementSection(0.7f, 0.9f);
			PlacePlayersCircular(0.38f, 0.38f, 0f);

		}



		// The player areas join mClassPlayer, which the near-player deer constraint in
		// createWildwoodsMapShort keeps herds 30 away from.
		CreatePlayerAreas(mClassPlayer, 100, false, false);

		// Starting resources
		createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);
	}

	private void setWildwoodsMapTerrain()
	{
		// Adds one terrain set to the pool GetRandomTerrain picks from.
		List<string> extraChoiceList = new List<string> { "Greek Rocky" };
		GetRandomTerrain(false, extraChoiceList);

		// Same elevation setup as Babylonian Basin except the last value, 4.0 here against 6.0
		// there.
		SetMapElevationParameters(ElevationType.ElevationWetNoise, 0.01f, 7, 0.5f, 4.0f);
		// baseMix is read only after GetRandomTerrain has run.
		InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
		SetMapType("grass");
		SetMapType("land");
	}

	private void createWildwoodsMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
		createRandomMapClasses();

		// Create all Classes that will be used to keep track of placed areas in this game. These Classes should NOT be absolutes at this time.
		Class classCliff = new Class("split cliff class");
		Class classPlayerArea = new Class("player areas class");
		Class classSplitArea = new Class("split map class");
		Class classTrees = new Class("trees class");
		Class classMines = new Class("hunt areas class");

		// Primary (Absolute) random map constraints based upon player count and settings.
		createMapConstraints(5f, cAvoidHillDist, 10f, 100f, 70f, 60f, 10f, 30f, 30f, 50f, 24f, 10f, 60f, cAvoidHillDist, 75f, 25f, 10f, cPredatorVsPredatorDist, 5f, 2f, 75f, settingMapSize);

		// define constraints
		Constraint classSplitVsGold = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
		Constraint classFishAvoidShore = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6f);
		Constraint classFishAvoidPlayerDeer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30f);
		// Both feed nearPlayerDeer: a near-player herd keeps 30 from mClassPlayer areas and 30
		// from other objects of huntableType.
		Constraint classFarDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30f);
		// The 10 m inset is converted per axis because X and Z fractions are computed separately;
		// the box then spans inset to one minus inset, e.g. an inset of 0.02 gives 0.02 to 0.98.
		float tilesMapEdge10m = XMetersToFraction(10f); // close to the edge of the map ...
		float tilesMapEdge10z = ZMetersToFraction(10f); // close to the edge of the map ...
		Constraint classForestVsEdge = new BoxConstraint("forest v edge", tilesMapEdge10m, tilesMapEdge10z, 1.0f - tilesMapEdge10m, 1.0f - tilesMapEdge10z);
		classForestVsEdge.SetBufferDistance(4.0f); // just a guess.
		float measuredDistance = XMetersToFraction(cCliffVsCliffDist);
		float measuredDistanceZ = ZMetersToFraction(cCliffVsCliffDist);
		// Same box shape with cCliffVsCliffDist as the inset; the huntables, mines and berries
		// below all use it to stay off the edges.
		Constraint classVsEdge = new BoxConstraint("vs edge", measuredDistance, measuredDistanceZ, 1.0f - measuredDistance, 1.0f - measuredDistanceZ);

		List<Constraint> sixteenthCircleLong = new List<Constraint> { mFarPlayerConstraint, mCliffVscliff };
		List<Constraint> sixteenthCircleShort = new List<Constraint> { mCliffVscliff, mFarPlayerConstraint };
		List<Constraint> halfCircleConstraints = new List<Constraint> { mCliffVscliff, mFarPlayerConstraint };

		List<Constraint> coverWoodsAvoidForest = new List<Constraint> { mAvoidAll, mForestAvoidWater, mAvoidCliff, mBigForestVsBigForest, mForestVsResources, mForestPlayerGroupingConstraint, mPlayerConstraint, classForestVsEdge };
		List<Constraint> forestAvoidGold = new List<Constraint> { mAvoidAll, mForestAvoidCliff, mForestAvoidWater, mForestVsForest, mForestVsResources, mPlayerConstraint, mAvoidCliff };
		List<Constraint> mineConstraints = new List<Constraint> { mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mShortAvoidCliff, mAvoidForest };
		List<Constraint> mineStoneConstraints = new List<Constraint> { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mShortAvoidCliff, classSplitVsGold, mAvoidForest };

		List<Constraint> closeDeerConstraints = new List<Constraint> { mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mShortAvoidCliff, mDeerPlayerGroupingConstraint };

		List<Constraint> predatorsConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint, mShortAvoidCliff };
		List<Constraint> dangerousConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint, mShortAvoidCliff };
		List<Constraint> coverWoodsConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };

		List<Constraint> berryConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint, mShortAvoidCliff };
		List<Constraint> playerArea = new List<Constraint> { mAvoidAll, mPlayerConstraint, mAvoidCliff };

		// world-positional constraints
		List<Constraint> nearPlayerDeer = new List<Constraint>() { mAvoidAll, classFarDeer, classFishAvoidPlayerDeer, mAvoidWater, mDeerVsTree, classVsEdge };

		List<Constraint> mapFish = new List<Constraint>();
		mapFish.Add(mFishVsFish);
		mapFish.Add(mFishAvoidEdgeOfMap);
		mapFish.Add(classFishAvoidShore);

		// Progress set to 0.2 before placement begins.
		SetStatusText("", 0.2f);
		// Players are placed before anything that reads player locations, such as
		// PlayerLocXFraction in the loops below.
		placeMapPlayersWildwoods(settingFormation, settingMapSize, gameMode);

		//begin resource areas
		placeStartingResources(settingMapResources);

		mineConstraints.Add(mFarPlayerConstraint);

		// Create the terrain area around each player.
		for (int p = 1; p <= cNumberNonSpectatorPlayers; p++)
		{
			Area playerForestArea = new Area("player areas" + p);
			// Each player gets a 1200-tile patch of forest ground texture with full coherence; it
			// has no forest type, so it paints terrain only.
			playerForestArea.SetSize(AreaTilesToFraction(1200), AreaTilesToFraction(1200));
			playerForestArea.SetLocation(PlayerLocXFraction(p), PlayerLocZFraction(p));
			playerForestArea.SetTerrainType(forestTerrainTexture);
			playerForestArea.SetCoherence(1.0f);
			// classPlayerArea is what the cover woods, hunt, side forests, predators and dangerous
			// animals measure player distance against, so these areas are built before all of
			// them.
			playerForestArea.AddToClass(classPlayerArea);
			playerForestArea.Build();


		}

		Constraint classCoverWoodsVsPlayers = new ClassDistanceConstraint("cover woods avoid players", classPlayerArea, 1f);
		Class classCoverWoods = new Class("cover woods class");
		Constraint classCoverWoodsVsCoverWoods = new ClassDistanceConstraint("cover woods avoid cover woods", classCoverWoods, 1f);

		// cover woods around map to give a more tropical feel generate after resources and near players or overlapping mines may create failue
		for (int i = 0; i < 15 + (cNumberNonSpectatorPlayers * 10); i++)
		{
			Area forestArea = new Area("cover woods" + i);
			forestArea.SetSize(AreaTilesToFraction(1700), AreaTilesToFraction(1700));
			forestArea.SetCoherence(1.0f);
			forestArea.SetForestType(forestType);
			// A density of 0.0175 makes these a thin scatter next to the 0.22–0.32 of the other
			// woods.
			forestArea.SetForestDensity(0.0175f);
			forestArea.SetForestClumpiness(0.5f);
			forestArea.SetForestUnderbrush(0.0f);
			// Keeps each wood 1 away from the player areas and from cover woods already built in
			// earlier passes.
			forestArea.AddConstraint(classCoverWoodsVsPlayers);
			forestArea.AddConstraint(classCoverWoodsVsCoverWoods);
			forestArea.AddToClass(classCoverWoods);
			forestArea.Build();
		}

		// Central woods
		Area centerForestArea = new Area("central woods");
		// Given as a map fraction, not tiles, so the central wood scales with map size.
		centerForestArea.SetSize(0.08f, 0.08f);
		centerForestArea.SetLocation(0.5f, 0.5f);
		centerForestArea.SetCoherence(0.85f);
		centerForestArea.SetForestType(forestType);
		centerForestArea.SetForestDensity(0.22f);
		centerForestArea.SetForestClumpiness(0.8f);
		centerForestArea.SetForestUnderbrush(0.0f);
		// Each of the four segments starts at the centre and ends at a random point within 0.1 of
		// it on both axes, e.g. (0.55, 0.43), with new values drawn every game.
		centerForestArea.AddInfluenceSegment(0.5f, 0.5f, RandFloat(0.4f, 0.6f), RandFloat(0.4f, 0.6f));
		centerForestArea.AddInfluenceSegment(0.5f, 0.5f, RandFloat(0.4f, 0.6f), RandFloat(0.4f, 0.6f));
		centerForestArea.AddInfluenceSegment(0.5f, 0.5f, RandFloat(0.4f, 0.6f), RandFloat(0.4f, 0.6f));
		centerForestArea.AddInfluenceSegment(0.5f, 0.5f, RandFloat(0.4f, 0.6f), RandFloat(0.4f, 0.6f));
		// Being in classTrees makes the team-side forests below keep cMinePlayerDist away from it.
		centerForestArea.AddToClass(classTrees);
		centerForestArea.Build();

		// Created after centerForestArea is built so each player's woods can keep cAvoidHillDist
		// from it.
		Constraint classPlayerAvoidCentralWoods = new AreaDistanceConstraint("player forest avoid central woods", centerForestArea, cAvoidHillDist);

		//Forests near player
		for (int p = 1; p <= cNumberNonSpectatorPlayers; p++)
		{
			Area forestPlayerArea = new Area("player forest area" + p);
			// This 900-tile area gets no terrain or forest; it only anchors the two constraints
			// below.
			forestPlayerArea.SetSize(AreaTilesToFraction(900), AreaTilesToFraction(900));
			forestPlayerArea.SetLocation(PlayerLocXFraction(p), PlayerLocZFraction(p));
			forestPlayerArea.SetCoherence(0.7f);
			forestPlayerArea.Build();

			Constraint classPlayerForestAreaConstraint = new AreaMaxDistanceConstraint("player forest near area" + p, forestPlayerArea, 18f);
			// Together with the max constraint this keeps the woods at least 1 and at most 18 from
			// the 900-tile area, a ring just outside it.
			Constraint classPlayerForestAvoidOthers = new AreaDistanceConstraint("player forest avoid area" + p, forestPlayerArea, 1f);

			Area playerForestWoods = new Area("player forest" + p);
			playerForestWoods.SetSize(AreaTilesToFraction(180), AreaTilesToFraction(200));
			playerForestWoods.SetCoherence(0.75f);
			playerForestWoods.SetForestType(forestType);
			playerForestWoods.SetForestDensity(0.32f);
			playerForestWoods.SetForestClumpiness(0.8f);
			playerForestWoods.SetForestUnderbrush(0.0f);
			playerForestWoods.AddConstraint(classPlayerAvoidCentralWoods);
			playerForestWoods.AddConstraint(classPlayerForestAreaConstraint);
			playerForestWoods.AddConstraint(classPlayerForestAvoidOthers);
			// Joining classTrees makes the team-side forests keep their spacing from these woods
			// as well.
			playerForestWoods.AddToClass(classTrees);
			playerForestWoods.Build();
		}

		//huntables near each player
		for (int p = 1; p < cNumberPlayers; p++)
		{
			// The loop walks player slots from 1 up to below cNumberPlayers and skips spectators
			// here.
			if (!IsPlayerSpectator(p))
			{
				// The herd must lie within 40 of the area named "Player" plus p; the constraint is
				// added to the shared list just for this call and removed right after, so each
				// herd sees only its own player's limit.
				AreaMaxDistanceConstraint maxAreaConstraint = new AreaMaxDistanceConstraint("player max" + p, FindArea("Player" + p), 40f);
				nearPlayerDeer.Add(maxAreaConstraint);
				createSkirmishHuntables(nearPlayerDeer, "playerhuntables" + p, 1, suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40f), -1f, -1f);
				nearPlayerDeer.Remove(maxAreaConstraint);
			}
		}

		// Split the map in two, separating the teams on either side.
		Constraint teamSplitVsCliff1 = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5f);
		// Keeping classSplitArea members 25 apart leaves a strip between the two halves.
		Constraint teamSplitVsEachOther = new ClassDistanceConstraint("split map avoid each other", classSplitArea, 25f);

		// Two half-map areas at the left and right edge centres, each half the map wide; neither
		// is built here, BuildAllAreas below builds both, and every later constraint on them is
		// created after that.
		Area teamSplit1 = new Area("split map team 1");
		teamSplit1.SetSize(0.5f, 0.5f);
		teamSplit1.SetLocation(0.0f, 0.5f);
		teamSplit1.SetCoherence(1.0f);
		teamSplit1.AddConstraint(teamSplitVsCliff1);
		teamSplit1.AddConstraint(teamSplitVsEachOther);
		teamSplit1.AddToClass(classSplitArea);

		Area teamSplit2 = new Area("split map team 2");
		teamSplit2.SetSize(0.5f, 0.5f);
		teamSplit2.SetLocation(1.0f, 0.5f);
		teamSplit2.SetCoherence(1.0f);
		teamSplit2.AddConstraint(teamSplitVsCliff1);
		teamSplit2.AddConstraint(teamSplitVsEachOther);
		teamSplit2.AddToClass(classSplitArea);

		// Build the areas.
		BuildAllAreas();
		// Progress set to 0.7 once all areas are built.
		SetStatusText("", 0.7f);

		// Define Huntable Constraints
		Constraint classHuntableVsTree = new TypeDistanceConstraint("hunt avoid trees", "tree", 10.0f);
		Constraint classHuntAvoidPlayers = new ClassDistanceConstraint("hunt avoid players", classPlayerArea, 20f);
		Constraint classHuntVsHunt = new TypeDistanceConstraint("hunt avoid hunt", huntableType, 55f);

		// Each hunt set keeps 50 off the other team's half: classHunt1 avoids teamSplit2, so the
		// "Huntables 1" herds fall toward team 1's side.
		Constraint classHunt1 = new AreaDistanceConstraint("hunt 1 area", teamSplit2, 50f);
		Constraint classHunt2 = new AreaDistanceConstraint("hunt 2 area", teamSplit1, 50f);

		List<Constraint> hunt1Constraints = new List<Constraint> { classVsEdge, classHuntableVsTree, classHuntAvoidPlayers, classHuntVsHunt, classHunt1 };
		// i and h advance together and h only numbers the names; each side gets players + 2 herds,
		// so 4 players give 6 per side.
		for (int i = 0, h = 0; i < cNumberNonSpectatorPlayers + 2; i++, h++)
			createSkirmishHuntables(hunt1Constraints, "Huntables 1" + h, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);

		List<Constraint> hunt2Constraints = new List<Constraint> { classVsEdge, classHuntableVsTree, classHuntAvoidPlayers, classHuntVsHunt, classHunt2 };
		for (int i = 0, h = 0; i < cNumberNonSpectatorPlayers + 2; i++, h++)
			createSkirmishHuntables(hunt2Constraints, "Huntables 2" + h, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);


		// These forests keep cMinePlayerDist from every classTrees member, including the central
		// and player woods built earlier, 25 from player areas and 8 from huntables, so they come
		// after the hunt placement.
		Constraint tree1TreeConstraint = new ClassDistanceConstraint("trees avoid trees class", classTrees, cMinePlayerDist);
		Constraint tree1VsCliffConstraint = new ClassDistanceConstraint("trees avoid cliff class", classCliff, 24f);
		Constraint tree1VsPlayerConstraint = new ClassDistanceConstraint("tree avoid players", classPlayerArea, 25f);
		Constraint tree1VsHuntable = new TypeDistanceConstraint("trees avoid hunt", huntableType, 8.0f);

		// As with hunt, each side's forest keeps 25 off the other team's half.
		Constraint tree1Constraint = new AreaDistanceConstraint("trees 1 area", teamSplit2, 25f);
		Constraint tree2Constraint = new AreaDistanceConstraint("trees 2 area", teamSplit1, 25f);

		// Each pass builds one forest per side with identical settings except the side constraint;
		// 2 × players + 1 passes, so 4 players give 9 per side, 18 in all.
		for (int i = 0; i < (cNumberNonSpectatorPlayers * 2) + 1; i++) // create the forests on each side
		{
			Area playerForestWoods = new Area("team 1 trees" + i);
			playerForestWoods.SetSize(AreaTilesToFraction(200), AreaTilesToFraction(240));
			playerForestWoods.SetCoherence(0.55f);
			playerForestWoods.SetForestType(forestType);
			playerForestWoods.SetForestDensity(0.22f);
			playerForestWoods.SetForestClumpiness(0.8f);
			playerForestWoods.SetForestUnderbrush(0.0f);
			playerForestWoods.AddConstraint(tree1TreeConstraint);
			playerForestWoods.AddConstraint(tree1VsCliffConstraint);
			playerForestWoods.AddConstraint(tree1VsPlayerConstraint);
			playerForestWoods.AddConstraint(tree1VsHuntable);
			playerForestWoods.AddConstraint(tree1Constraint);
			playerForestWoods.AddToClass(classTrees);
			playerForestWoods.Build();

			Area playerForestWoods2 = new Area("team 2 trees" + i);
			playerForestWoods2.SetSize(AreaTilesToFraction(200), AreaTilesToFraction(240));
			playerForestWoods2.SetCoherence(0.55f);
			playerForestWoods2.SetForestType(forestType);
			playerForestWoods2.SetForestDensity(0.22f);
			playerForestWoods2.SetForestClumpiness(0.8f);
			playerForestWoods2.SetForestUnderbrush(0.0f);
			playerForestWoods2.AddConstraint(tree1TreeConstraint);
			playerForestWoods2.AddConstraint(tree1VsCliffConstraint);
			playerForestWoods2.AddConstraint(tree1VsPlayerConstraint);
			playerForestWoods2.AddConstraint(tree1VsHuntable);
			playerForestWoods2.AddConstraint(tree2Constraint);
			playerForestWoods2.AddToClass(classTrees);
			playerForestWoods2.Build();
		}

		// Spawn predators (lions?) and dangerous (ellephants?) onto the split map.
		Constraint classPredatorVsPlayers = new ClassDistanceConstraint("predators avoid players", classPlayerArea, cMinePlayerDist);
		Constraint classDangerousVsPlayers = new ClassDistanceConstraint("dangerous avoid players", classPlayerArea, cMinePlayerDist);
		// AreaConstraint keeps each animal inside its team's half, while the player distance keeps
		// it cMinePlayerDist from every player area.
		Constraint teamSplitPredatorConstraint1 = new AreaConstraint("predators spawn team 1 side", teamSplit1);
		Constraint teamSplitPredatorConstraint2 = new AreaConstraint("predators spawn team 2 side", teamSplit2);
		Constraint teamSplitDangerousConstraint1 = new AreaConstraint("dangerous spawn team 1 side", teamSplit1);
		Constraint teamSplitDangerousConstraint2 = new AreaConstraint("dangerous spawn team 2 side", teamSplit2);

		List<Constraint> predatorConstraints1 = new List<Constraint> { teamSplitPredatorConstraint1, classPredatorVsPlayers, mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest };

		// suggestedPredatorNum calls per side; h only numbers the names.
		for (int i = 0, h = 0; i < (suggestedPredatorNum); i++, h++)
		{
			createPredators(predatorConstraints1, "Predator 1 " + h, 1, 1, suggestedPredatorNum, 0.0f);
		}

		List<Constraint> predatorConstraints2 = new List<Constraint> { teamSplitPredatorConstraint2, classPredatorVsPlayers, mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest };

		for (int i = 0, h = 0; i < (suggestedPredatorNum); i++, h++)
		{
			createPredators(predatorConstraints2, "Predator 2 " + h, 1, 1, suggestedPredatorNum, 0.0f);
		}

		List<Constraint> dangerousConstraint1 = new List<Constraint> { teamSplitDangerousConstraint1, classDangerousVsPlayers, mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest };
		// Integer division and <= set the count: 4 players with suggestedDangerousTypeNum 2 give
		// (4/2)*2 = 4, so 5 passes; 3 players give (3/2)*2 = 2, so 3 passes.
		for (int i = 0, h = 0; i <= (cNumberNonSpectatorPlayers / 2) * (suggestedDangerousTypeNum); i++, h++)
		{
			createDangerousOrHerdables(dangerousConstraint1, "Dangerous 1 " + h, 1);
		}

		List<Constraint> dangerousConstraint2 = new List<Constraint> { teamSplitDangerousConstraint2, classDangerousVsPlayers, mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest };
		for (int i = 0, h = 0; i <= (cNumberNonSpectatorPlayers / 2) * (suggestedDangerousTypeNum); i++, h++)
		{
			createDangerousOrHerdables(dangerousConstraint2, "Dangerous 2 " + h, 1);
		}

		// create mines

		Constraint mineMineConstraint = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8f);
		Constraint mineTreeConstraint = new TypeDistanceConstraint("mines avoid trees", "tree", 10f);
		Constraint mineFarConstraint1 = new AreaConstraint("far mines team 1", teamSplit1);
		Constraint mineFarConstraint2 = new AreaConstraint("far mines team 2", teamSplit2);

		// Define Constraints for far away mines.
		Constraint mineGoldVsMine = new TypeDistanceConstraint("gold avoid gold", "gold", 60.0f);
		Constraint mineStoneVsMine = new TypeDistanceConstraint("stone avoid stone", "stone", 55.0f);
		Constraint mineStoneVsGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10.0f);

		ObjectDef goldAroundSpawn = new ObjectDef("close spawn gold mines");
		goldAroundSpawn.AddItem("MineGold", 1, 1.0f);
		// One gold mine per player, 58–60 from that player, inside the edge box and 10 from trees.
		goldAroundSpawn.SetMinDistance(58);
		goldAroundSpawn.SetMaxDistance(60);
		goldAroundSpawn.AddConstraint(classVsEdge);
		goldAroundSpawn.AddConstraint(mineTreeConstraint);
		goldAroundSpawn.PlacePerPlayer(false, 1);

		ObjectDef stoneAroundSpawn = new ObjectDef("close spawn stone mines");
		stoneAroundSpawn.AddItem("MineStone", 1, 1.0f);
		stoneAroundSpawn.SetMinDistance(58);
		stoneAroundSpawn.SetMaxDistance(60);
		stoneAroundSpawn.AddConstraint(classVsEdge);
		stoneAroundSpawn.AddConstraint(mineTreeConstraint);
		// Gold is placed first, so this 10 gap from gold sees the mines just placed.
		stoneAroundSpawn.AddConstraint(mineStoneVsGold);
		stoneAroundSpawn.PlacePerPlayer(false, 1);

		// Far Mines
		ObjectDef goldFaraway = new ObjectDef("far spawn gold mines team 1");
		goldFaraway.AddItem("MineGold", 1, 1.0f);
		goldFaraway.SetMinDistance(XFractionToMeters(0.0f));
		goldFaraway.SetMaxDistance(XFractionToMeters(0.5f));
		goldFaraway.AddConstraint(classVsEdge);
		goldFaraway.AddConstraint(mineMineConstraint);
		goldFaraway.AddConstraint(mineTreeConstraint);
		goldFaraway.AddConstraint(mineFarConstraint1);
		goldFaraway.AddConstraint(mineGoldVsMine);
		// Searches from the centre out to half the map width, while AreaConstraint keeps each set
		// on its team's half; players + 2 mines per side, gold mines 60 apart.
		goldFaraway.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers + 2);

		ObjectDef goldFaraway2 = new ObjectDef("far spawn gold mines team 2");
		goldFaraway2.AddItem("MineGold", 1, 1.0f);
		goldFaraway2.SetMinDistance(XFractionToMeters(0.0f));
		goldFaraway2.SetMaxDistance(XFractionToMeters(0.5f));
		goldFaraway2.AddConstraint(classVsEdge);
		goldFaraway2.AddConstraint(mineMineConstraint);
		goldFaraway2.AddConstraint(mineTreeConstraint);
		goldFaraway2.AddConstraint(mineFarConstraint2);
		goldFaraway2.AddConstraint(mineGoldVsMine);
		goldFaraway2.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers + 2);

		// far spawn stone mines
		ObjectDef stoneFaraway = new ObjectDef("far spawn stone mines team 1");
		stoneFaraway.AddItem("MineStone", 1, 1.0f);
		stoneFaraway.SetMinDistance(XFractionToMeters(0.0f));
		stoneFaraway.SetMaxDistance(XFractionToMeters(0.5f));
		stoneFaraway.AddConstraint(classVsEdge);
		stoneFaraway.AddConstraint(mineMineConstraint);
		stoneFaraway.AddConstraint(mineTreeConstraint);
		stoneFaraway.AddConstraint(mineFarConstraint1);
		stoneFaraway.AddConstraint(mineStoneVsMine);
		// Stone mines are 55 apart and 10 from gold, and come after both gold sets so that gap
		// sees all of them.
		stoneFaraway.AddConstraint(mineStoneVsGold);
		stoneFaraway.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers + 2);

		ObjectDef stoneFaraway2 = new ObjectDef("far spawn stone mines team 2");
		stoneFaraway2.AddItem("MineStone", 1, 1.0f);
		stoneFaraway2.SetMinDistance(XFractionToMeters(0.0f));
		stoneFaraway2.SetMaxDistance(XFractionToMeters(0.5f));
		stoneFaraway2.AddConstraint(classVsEdge);
		stoneFaraway2.AddConstraint(mineMineConstraint);
		stoneFaraway2.AddConstraint(mineTreeConstraint);
		stoneFaraway2.AddConstraint(mineFarConstraint2);
		stoneFaraway2.AddConstraint(mineStoneVsMine);
		stoneFaraway2.AddConstraint(mineStoneVsGold);
		stoneFaraway2.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers + 2);

		// Add berries
		// Define some berry constraints
		Constraint berryVsMine = new TypeDistanceConstraint("berries avoid berries", "BerryBush", 40.0f);
		Constraint berryVsHuntable = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12.0f);
		Constraint berryVsTree = new TypeDistanceConstraint("berries avoid trees", "tree", 8.0f);
		Constraint berryVsGold = new TypeDistanceConstraint("berries avoid gold", "gold", 8.0f);
		Constraint berryVsStone = new TypeDistanceConstraint("berries avoid stone", "stone", 8.0f);
		Constraint berryVsMineFar = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 60.0f);
		Constraint berryVs1HalfAreaConstrain = new AreaConstraint("far berries team 1", teamSplit1);
		Constraint berryVs1HalfAreaConstrain2 = new AreaConstraint("far berries team 2", teamSplit2);

		ObjectDef berryAroundSpawn = new ObjectDef("close spawn berry bushes");
		// Berries come after mines and hunt so their 8 and 12 gaps see those objects.
		berryAroundSpawn.AddItem("BerryBush", 5, 3.0f);
		berryAroundSpawn.SetMinDistance(56f);
		berryAroundSpawn.SetMaxDistance(62f);
		berryAroundSpawn.AddConstraint(classVsEdge);
		berryAroundSpawn.AddConstraint(berryVsMine);
		berryAroundSpawn.AddConstraint(berryVsTree);
		berryAroundSpawn.AddConstraint(berryVsGold);
		berryAroundSpawn.AddConstraint(berryVsStone);
		// Two close groups per player, 56–62 from that player.
		berryAroundSpawn.PlacePerPlayer(false, 2);

		ObjectDef berryFaraway = new ObjectDef("far spawn berry bushes team 1");
		berryFaraway.AddItem("BerryBush", 5, 3.0f);
		berryFaraway.SetMinDistance(XFractionToMeters(0));
		berryFaraway.SetMaxDistance(XFractionToMeters(0.5f));
		berryFaraway.AddConstraint(classVsEdge);
		berryFaraway.AddConstraint(berryVsMineFar);
		berryFaraway.AddConstraint(berryVsHuntable);
		berryFaraway.AddConstraint(berryVsTree);
		berryFaraway.AddConstraint(berryVsGold);
		berryFaraway.AddConstraint(berryVsStone);
		berryFaraway.AddConstraint(berryVs1HalfAreaConstrain);
		// players + 1 far groups per side, so 4 players give 5 per side.
		berryFaraway.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers + 1);

		ObjectDef berryFaraway2 = new ObjectDef("far spawn berry bushes team 2");
		berryFaraway2.AddItem("BerryBush", 5, 3.0f);
		berryFaraway2.SetMinDistance(XFractionToMeters(0));
		berryFaraway2.SetMaxDistance(XFractionToMeters(0.5f));
		berryFaraway2.AddConstraint(classVsEdge);
		berryFaraway2.AddConstraint(berryVsMineFar);
		berryFaraway2.AddConstraint(berryVsHuntable);
		berryFaraway2.AddConstraint(berryVsTree);
		berryFaraway2.AddConstraint(berryVsGold);
		berryFaraway2.AddConstraint(berryVsStone);
		berryFaraway2.AddConstraint(berryVs1HalfAreaConstrain2);
		berryFaraway2.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers + 1);

		// Set progress to complete
		SetStatusText("", 1.0f);

		// Finish up
		Info("Finished generating B02 Wildwoods Map");
	}

	private void setBabylonianBasinMapSizeArray(int maxTeam)
	{
		float multiplierTeamSize = 1.0f;
		// Same pattern as the Wildwoods size table: a maxTeam outside 1–4 keeps the 1.0
		// multiplier.
		switch (maxTeam)
		{
			case 1:
				multiplierTeamSize = babylonianBasinMapSizeScaleTeamOfOne;
				break;
			case 2:
				multiplierTeamSize = babylonianBasinMapSizeScaleTeamOfTwo;
				break;
			case 3:
				multiplierTeamSize = babylonianBasinMapSizeScaleTeamOfThree;
				break;
			case 4:
				multiplierTeamSize = babylonianBasinMapSizeScaleTeamOfFour;
				break;
		}


		mapSizeArray = new int[]
		{
			(int)(babylonianBasinMapSizeBaseSmall * multiplierTeamSize), // tiny
			(int)(babylonianBasinMapSizeBaseMedium * multiplierTeamSize), // small
			(int)(babylonianBasinMapSizeBaseLarge * multiplierTeamSize), // normal
			(int)(babylonianBasinMapSizeBaseHuge * multiplierTeamSize) // large
		};
	}

	private void placeMapPlayersBabylonianBasin(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
		SetTeamSpacingModifier(0.8f);

		// spawn 1 and 2 mirror each other: the staggered call flips 0.04 to -0.04 and the line
		// swaps its second and fourth values; any other spawn value places no players before
		// PlaceStartingUnits runs.
		if (spawn == 1)
		{
			// More than four active players use the staggered layout; four or fewer share a single
			// line.
			if (cNumberNonSpectatorPlayers > 4)
			{
				//two staggered lines of 2
				placeMapPlayersStaggered(0.325f, 0.5f, 0.04f, 0.175f, 0.2f, 0.2f, 0.2f, false, defaultStaggeredOrder, defaultStaggeredOrder, true);
			}
			else
			{
				// The line ends are inset 58 m from the map edges: if 58 m is 0.1 of the map, the
				// values are 0.1 and 0.9.
				PlacePlayersLine(0.225f, 0.0f + XMetersToFraction(58f), 0.425f, 1.0f - XMetersToFraction(58f));
			}
		}
		else if (spawn == 2)
		{
			if (cNumberNonSpectatorPlayers > 4)
			{
				//two staggered lines of 2
				placeMapPlayersStaggered(0.325f, 0.5f, -0.04f, 0.175f, 0.2f, 0.2f, 0.2f, false, defaultStaggeredOrder, defaultStaggeredOrder, true);
			}
			else
			{
				PlacePlayersLine(0.225f, 1.0f - XMetersToFraction(58f), 0.425f, 0.0f + XMetersToFraction(58f));
			}
		}


		// Runs after placement so the units use the new positions.
		PlaceStartingUnits();

		createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);


	}

	private void setBabylonianBasinMapTerrain()
	{
		// Adds one terrain set to the pool GetRandomTerrain picks from.
		List<string> extraChoiceList = new List<string> { "Meso Valley" };
		GetRandomTerrain(false, extraChoiceList);

		// Same as Wildwoods except the last value, 6.0 here against 4.0 there.
		SetMapElevationParameters(ElevationType.ElevationWetNoise, 0.01f, 7, 0.5f, 6.0f);
		InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
		SetMapType("grass");
		SetMapType("land");
	}

};
