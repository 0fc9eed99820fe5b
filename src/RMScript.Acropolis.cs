/*
 * Builds the Acropolis layout. Two land masses are made with gaps at x 0.2 and 0.8, players are
 * placed east and west, and createAcropolisSpawn raises one cliff plateau per team with ramps. It
 * also stores each team's ramp-distance and inside-plateau constraints in fields that the forest
 * steps read afterwards, so both spawns must be built before the team forests and the classic
 * forest list use them. Mines, huntables, predators, straggler trees, berries, fish and nuggets
 * follow. setBanditHideoutMapSizeArray scales four base map sizes by the largest team, and
 * setBanditHideoutMapTerrain picks a terrain and starts the map as land.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap { // Do not remove this line

	void createAcropolisMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode) {
		/*
		* First declare the random classes.  These enable constraints that would be difficult to
		* write otherwise, such as keeping objects away from everything tagged as a player or a cliff.
		*/
		createRandomMapClasses ();

		/*
		* Now the constraints that serve as the building blocks for the rest of the mapscript.
		*/
		createMapConstraints(
			5f,
			cCliffVsCliffDist,
			10f,
			100f,
			30f,
			60f,
			10f,
			30f,
			40f,
			60f,
			cFishVsFishDist,
			0f,
			60f,
			cAvoidHillDist,
			60f,
			32f,
			10f,
			cPredatorVsPredatorDist,
			5f,
			2f,
			60f,
			settingMapSize
		);

		// Despite its name, this constraint keeps distance from the MineGold type; it is used only
		// for stone mines, holding them 6 away from gold.
		Constraint mGoldVsPlayer = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
		Constraint mAvoidCliffs = new CliffEdgeDistanceConstraint("avoid Cliff Edges", null, 10.0f);

		// Used for both gold and stone mines, keeping them 10 away from anything in the player
		// class.
		Constraint mStonesVsPlayer = new ClassDistanceConstraint("Mines v Players", mClassPlayer, 10.0f);
		Constraint mDeerVsPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
		Constraint mHuntablesVsPlayer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);

		// Keeps ocean fish at least 6 away from Land terrain.
		Constraint mAvoidFish = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f);

		List<Constraint> forestConstraints_NoStragglers = new List<Constraint>() {mAvoidHills, mAvoidWater, mAvoidForest, mPlayerConstraint, mAvoidCliff};
		List<Constraint> forestConstraints_Classic = new List<Constraint>() { mForestVsForest, mMediumPlayerConstraint, mAvoidCliffs };
		List<Constraint> primaryGoldMineConstraints = new List<Constraint>() {mAvoidAll, mStonesVsPlayer, mGoldVsGold, mAvoidWater, mAvoidForest}; //fairly standard
		List<Constraint> primaryStoneMineConstraints = new List<Constraint>() {mAvoidAll, mStonesVsPlayer, mStoneVsStone, mAvoidWater, mAvoidForest, mGoldVsPlayer};
		List<Constraint> huntableConstraints = new List<Constraint>() {mAvoidCliff, mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mDeerPlayerGroupingConstraint};
		List<Constraint> predatorConstraints = new List<Constraint>() {mAvoidAll, mAvoidWater, mPredatorVsPredator, mFarPlayerConstraint};
		List<Constraint> dangerousConstraints = new List<Constraint>() {mAvoidAll, mAvoidWater, mDangerousVsDangerous, mFarPlayerConstraint};
		List<Constraint> stuckTreeConstraints = new List<Constraint>() {mAvoidWater, mAvoidCliffs};
		List<Constraint> berryTreeConstraints = new List<Constraint>() {mAvoidAll, mAvoidWater, mBerryVsBerry, mFarPlayerConstraint};

		List<Constraint> pondFishConstraints = new List<Constraint>() {mFishVsFish, mFishNearShore, mAvoidLand};
		List<Constraint> oceanFishConstraints = new List<Constraint>() {mFishVsFish, mAvoidFish};

		List<Constraint> nuggetConstraints = new List<Constraint>() {mPlayerConstraint};
		// The base list for the per-player huntables; the loop further down adds and removes a
		// per-player limit on it.
		List<Constraint> objectConstraints = new List<Constraint>() {  mAvoidAll, mHuntablesVsPlayer, mDeerVsPlayer, mAvoidWater, mDeerVsTree };

		/*
		* Now the actual generation of the map starts here
		*/
		SetStatusText("", 0.30f);

		//
		// Build main land
		//

		//Force a gap between the land masses to prevent terrain blending errors
		List<InfluenceSegment> islandInfluence = new List<InfluenceSegment>();
		// A vertical influence segment running the full height of the map at x 0.2; the second
		// land mass uses x 0.8.
		islandInfluence.Add(new InfluenceSegment(0.2f, 0.0f, 0.2f, 1.0f));
		createIslands (null, "Team 1 Land", 1, 0.4595f, 0.4615f, 5f, this.baseMix, 0.7f, 25, 3, ElevationType.FLAT, 0.03750f, 7, 0.035f, 6.0f, 1.0f, 0.20f, 0.20f, null, islandInfluence);

		//Force a gap between the land masses to prevent terrain blending errors
		islandInfluence.Clear();
		islandInfluence.Add(new InfluenceSegment(0.8f, 0.0f, 0.8f, 1.0f));
		createIslands (null, "Team 2 Land", 1, 0.4595f, 0.4615f, 5f, this.baseMix, 0.7f, 25, 3, ElevationType.FLAT, 0.03750f, 7, 0.035f, 6.0f, 1.0f, 0.80f, 0.20f, null, islandInfluence);

		/****************************
		* Section: Start Locations.
		*****************************/
		createStartingResourceConstraints(resourcePercentStart: 7f, resourcePercentVariance: cStartingResourcesGoldVsStone);

		this.placeMapPlayersEastWestTFormation(settingMapSize);

		// Example: at map size 0 the base is 0.12 and each player adds 0.0135, so a two-player
		// team gets 0.147; at size 3 these become 0.102 and 0.01125.
		float cliffBaseSize = 0.12f - settingMapSize * 0.006f;
		float cliffSizePerPlayer = 0.0135f - settingMapSize * 0.00075f;
		// Ranked or unranked PvP with at most two non-spectators always uses 2, an even value;
		// other games draw from RandInt(1, 100), and only the value's parity is used for solo
		// teams.
		int rampOrient = (cNumberNonSpectatorPlayers <= 2 && (gameMode == mapLoaderGameModeTypes.eRankedPvP || gameMode == mapLoaderGameModeTypes.eUnrankedPvP)) ? 2 : RandInt(1, 100);

		this.createAcropolisSpawn(0, "team 1 cliff", cliffBaseSize + GetNumberPlayersOnTeam(0) * cliffSizePerPlayer, 0.95f, 6.0f, 0f, cCliffVsCliffDist, rampOrient);
		this.createAcropolisSpawn(1, "team 2 cliff", cliffBaseSize + GetNumberPlayersOnTeam(1) * cliffSizePerPlayer, 0.95f, 6.0f, 0f, cCliffVsCliffDist, rampOrient);

		PlaceStartingUnits();
		placeStartingResources(settingMapResources);

		/*
		* And...Gaia resources.
		*/

		SetStatusText("", 0.40f);

		/*********
		* Water
		*********/

		float oasisSize = System.Math.Max (AreaTilesToFraction(1000), 0.03f);
		// The oasis is 1000 tiles or 3% of the map, whichever is larger, and is kept only away
		// from players.
		createWaterType(nuggetConstraints, "Oasis", 1, oasisSize, oasisSize, waterType, 4f, 3, 5, 10f, 30f, 0.85f, 25, 0.5f, 0.5f);

		// team1Trees_Acropolis and team1Ramps_Acropolis are set by createAcropolisSpawn, so these
		// lists must be built after the spawns.
		List<Constraint> allyForest1Constraints = new List<Constraint>() {team1Trees_Acropolis, mPlayerConstraint, mAvoidForest, team1Ramps_Acropolis};
		List<Constraint> allyForest2Constraints = new List<Constraint>() {team2Trees_Acropolis, mPlayerConstraint, mAvoidForest, team2Ramps_Acropolis};

		// Example: map size 1 with two players on the team gives 4 forests of 101 to 270 tiles,
		// each kept inside that team's plateau and away from its ramps.
		createForest(allyForest1Constraints, "team 1 trees", 1 + GetNumberPlayersOnTeam(0) + settingMapSize, AreaTilesToFraction((81 + 20 * settingMapSize)), AreaTilesToFraction((250 + 20 * settingMapSize)), forestType, 1.0f, 0f, 0f, 2, 4, 5f, 10f, 0.75f, 5, -1f, -1f, false, 0f, true);
		createForest(allyForest2Constraints, "team 2 trees", 1 + GetNumberPlayersOnTeam(1) + settingMapSize, AreaTilesToFraction((81 + 20 * settingMapSize)), AreaTilesToFraction((250 + 20 * settingMapSize)), forestType, 1.0f, 0f, 0f, 2, 4, 5f, 10f, 0.75f, 5, -1f, -1f, false, 0f, true);

		int forestCount = mapSizeArray[settingMapSize] / 8;

		forestConstraints_Classic.Add(team1Ramps_Acropolis);
		forestConstraints_Classic.Add(team2Ramps_Acropolis);

		int retryNumber = 0;
		float minZ;
		float maxZ;
		int forestTopCount = 0;
		int forestBottomCount = 0;

		//Major straggler trees should not end up on cliffs for map aesthetics
		stuckTreeConstraints.Add(team1Ramps_Acropolis);
		stuckTreeConstraints.Add(team2Ramps_Acropolis);

		// The divisor shrinks as the map grows, 8 at size 0 down to 5 at size 3; half the result
		// goes to the top loop and half to the bottom loop, and integer division drops an odd
		// remainder.
		int majorStragglerNumber = mapSizeArray[settingMapSize] / (8-settingMapSize);

		for (int i = 0; i < majorStragglerNumber / 2; i++) {
			// Top forests draw maxZ from 1 − minZ up to 1, and bottom forests draw it from 0 up to
			// 1 − minZ.
			minZ = RandomMap.RandFloat (0f, 1f);
			maxZ = RandomMap.RandFloat (1f - minZ, 1f);
			// A failed forest repeats the iteration by stepping i back; after 100 failures in a
			// loop, failures count as done, which stops endless retries.
			if (retryNumber < 100 && !createSingleForest (forestConstraints_Classic, "Forest top " + forestTopCount, AreaTilesToFraction (81 + 20 * settingMapSize), AreaTilesToFraction (250 + 20 * settingMapSize), forestType, 1.0f, 1.0f, 0, 2, 4, 5f, 10f, 0.50f, 4, minZ, maxZ)) {
				i--;
				retryNumber++;
			}
			// The name counter rises on every attempt, failed ones included, so each forest name
			// is unique.
			forestTopCount++;
		}

		SetStatusText("", 0.50f);

		// The retry budget is reset so the bottom forests get their own 100 retries.
		retryNumber = 0;
		for (var i = 0; i < majorStragglerNumber / 2; i++)
		{
			minZ = RandomMap.RandFloat(0f, 1f);
			maxZ = RandomMap.RandFloat(0f, 1f - minZ);
			if (retryNumber < 100 && !createSingleForest (forestConstraints_Classic, "Forest bottom " + forestBottomCount, AreaTilesToFraction((81 + 20 * settingMapSize)), AreaTilesToFraction((250 + 20 * settingMapSize)), forestType, 1.0f, 1.0f, 0, 2, 4, 5f, 10f, 0.50f, 4, minZ, maxZ)) {
				i--;
				retryNumber++;
			}
			forestBottomCount++;
		}

		// Two tiny, fully coherent areas are built at the corners (0.05, 0.95) and (1.0, 0.0).
		Area avoidTeam1Corner = new Area ("avoid team 1 corner");
		avoidTeam1Corner.SetLocation (0.05f, 0.95f);
		avoidTeam1Corner.SetSize (0.01f, 0.01f);
		avoidTeam1Corner.SetCoherence (1.0f);
		avoidTeam1Corner.Build ();

		Area avoidTeam2Corner = new Area ("avoid team 2 corner");
		avoidTeam2Corner.SetLocation (1.00f, 0.0f);
		avoidTeam2Corner.SetSize (0.01f, 0.01f);
		avoidTeam2Corner.SetCoherence (1.0f);
		avoidTeam2Corner.Build ();

		 new AreaDistanceConstraint("avoid team 1", avoidTeam1Corner, 2.0f);
		 new AreaDistanceConstraint("avoid team 2", avoidTeam2Corner, 2.0f);

		SetStatusText("", 0.65f);

		// A maximum-size gold mine is placed near each corner, at (0.03, 0.97) and (0.97, 0.03).
		createGoldMine(null, "player 1 behind gold", 1, 0.01f, 0.01f, 0.03f, 0.97f, mapMineSizes.eMaxMine);
		createGoldMine(null, "player 2 behind gold", 1, 0f, 0f, 0.97f, 0.03f, mapMineSizes.eMaxMine);

		// Player numbers start at 1; spectators get no huntables.
		for (int i = 1; i < cNumberPlayers; i++) {
			if (RandomMap.IsPlayerSpectator (i))
				continue;
		    // The 40-meter limit to this player's area is added only for this player's two herds.
		    // It must be removed afterwards, or later players' herds would also have to sit within
		    // 40 of every earlier player.
		    var maxAreaDistance = new AreaMaxDistanceConstraint ("player max" + i.ToString(), RandomMap.FindArea("Player" + i), 40f);
			objectConstraints.Add(maxAreaDistance);
			createSkirmishHuntables (objectConstraints, "playerhuntables" + i, 1,  suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40f), -1f, -1f);
			createSkirmishHuntables (objectConstraints, "playerhuntables2" + i, 1, suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40f), -1f, -1f);
			objectConstraints.Remove (maxAreaDistance);
		}

		//Gold mine placement
		PlaceResourceInQuadrants (GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), (xDir, zDir, index, count) => {
			// The quadrant centre is 0.5 + 0.25 × direction on each axis, so a direction of −1
			// gives 0.25 and 1 gives 0.75.
			createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count, 
				0f, 0.24f,
				0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
		});

		//Stone mine placement
		PlaceResourceInQuadrants (GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), (xDir, zDir, index, count) => {
			createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 
				0f, 0.24f,
				0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
		});

		SetStatusText("", 0.80f);

		//Standard Huntables
		PlaceResourceInQuadrants (GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable), (xDir, zDir, index, count) => {
			createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count, 
				suggestedHuntableNum, suggestedHuntableNum + 2,
				0.24f,
				0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
		});

		//Predators
		createPredators(predatorConstraints, "predator", 
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, 
			suggestedPredatorNum,
			0.0f, 0.50f,
			0.50f, 0.50f
		);

		//Dangerous / other like sheep and elephants
		createDangerousOrHerdables(dangerousConstraints, "dangerous",
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable),
			0.0f, 0.50f,
			0.50f, 0.50f
		);

		SetStatusText("", 0.90f);

		//Straggler trees, berry trees, fish
		createStragglerTrees(stuckTreeConstraints, "straggler tree", 
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree),
			0.0f, 0.50f,
			0.50f, 0.50f
		);
		createBerryTrees(berryTreeConstraints, "BerryBush",
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree),
			5, //clumpinessFactor
			0.0f, 0.50f,
			0.50f, 0.50f
		);
		createShoreFish(pondFishConstraints, "shore fish", 
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish),
			0.0f, 0.50f,
			0.50f, 0.50f
		);
		createWaterFish(oceanFishConstraints, "water fish ", 
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish),
			0.0f, 0.50f,
			0.50f, 0.50f
		);

		/*
		* Treasures
		*/

		GenerateNuggets ("Standard",
			mClassPlayer,
			mQuestTargetClass,
			mClassCliff);

		Info ("Finished generating Bandit Acropolis Map");
	}

	/// <summary>
	/// Builds one team's cliff plateau and then stores that team's ramp-distance (25) and
	/// inside-area constraints in fields. A solo team's cliff centres on its player, and its two
	/// ramp positions come from the parity of rampOrient. A larger team is placed at a fixed point,
	/// spread along segments joining its players, and given four ramps.
	/// </summary>
	private void createAcropolisSpawn(int team, string cliffName, float size, float coherence, float heightVal, float heightVariance, float heightRamp, int rampOrient) {
		Area cliffArea = new Area(cliffName);
			cliffArea.SetWarnFailure(false);
			cliffArea.SetSize(size, size);
			cliffArea.SetCliffType(cliffType);
			cliffArea.AddToClass(mClassCliff);
			cliffArea.SetCliffEdge(1, 1.0f, 0.0f, 1.0f, 0);
			cliffArea.SetCliffHeight(heightVal, heightVariance, heightRamp, true);
			cliffArea.SetMix (baseMix);
			cliffArea.SetCoherence (coherence);
			cliffArea.SetSmoothDistance (5);
			var firstPlayer = GetFirstPlayerOnTeam (team);
			var numberOnTeam = GetNumberPlayersOnTeam (team);
			// For a team of one, the cliff centres on that player and is pulled toward the same
			// point.
			if (numberOnTeam == 1) {
				cliffArea.SetLocation (PlayerLocXFraction (firstPlayer), PlayerLocZFraction (firstPlayer));
				cliffArea.AddInfluencePoint(PlayerLocXFraction(firstPlayer), PlayerLocZFraction(firstPlayer));
			} else {
				//Line players up so we know their exact order (for cliff influence)
				var xLoc = 0.0f;
				// The offset moves the centre inward for larger teams: 0 for two players, 0.05 for
				// three and 0.035 for four, giving for example x 0.2 for a three-player team 0 or
				// x 0.7 for team 1.
				if (numberOnTeam == 3) {
					xLoc = 0.05f;
				} else if (numberOnTeam == 4) {
					xLoc = 0.035f;
				}
				cliffArea.SetLocation (team == 0 ? (0.15f + xLoc) : (0.75f - xLoc), team == 0 ? 0.85f : 0.15f);
				var orderedList = new List<int> ();
				// The loop runs to cNumberPlayers inclusive and collects every player whose team
				// matches.
				for (int i = 1; i <= cNumberPlayers; i++) {
					if (RandomMap.GetPlayerTeam(i) == team) {
						orderedList.Add (i);
					}
				}
				// Sorts by descending z, so the segments join players in order from top to bottom;
				// ties compare as equal and may land in either order.
				orderedList.Sort (new Comparison<int>((int a, int b) => { 
					var aZ = RandomMap.PlayerLocZFraction(a);
					var bZ = RandomMap.PlayerLocZFraction(b);
					if (aZ > bZ) {
						return -1;
					} else if (bZ > aZ) {
						return 1;
					} else {
						return 0;
					}
				}));
				// n players give n − 1 segments, each joining neighbours in the sorted order.
				for (int i = 0; i < orderedList.Count - 1; i++) {
					cliffArea.AddInfluenceSegment(PlayerLocXFraction(orderedList[i]), PlayerLocZFraction(orderedList[i]), PlayerLocXFraction(orderedList[i+1]), PlayerLocZFraction(orderedList[i+1]));
				}
			}
			if (numberOnTeam > 1) {
				// The last argument grows with team size: 0.08 for two players, 0.095 for three
				// and 0.11 for four.
				cliffArea.AddCliffRamp(team == 0 ? 0.5f : 0.08f, 0.0125f, 0.095f - (3 - numberOnTeam)*0.015f);
				cliffArea.AddCliffRamp(team == 0 ? 0.85f : 0.35f, 0.0085f, 0.095f - (3 - numberOnTeam)*0.015f);
				cliffArea.AddCliffRamp(team == 0 ? 0.2f : 0.7f, 0.0085f, 0.095f - (3 - numberOnTeam)*0.015f);
				cliffArea.AddCliffRamp(team == 0 ? 0.325f : 0.925f, 0.0125f, 0.095f - (3 - numberOnTeam)*0.015f);
			} else if (rampOrient % 2 == 1) {
				if (team == 0) {
					cliffArea.AddCliffRamp(0.500f, 0.0125f, 0.125f);
					cliffArea.AddCliffRamp(0.270f, 0.0125f, 0.125f);
				} else {
					cliffArea.AddCliffRamp(0.038f, 0.0125f, 0.125f);
					cliffArea.AddCliffRamp(0.835f, 0.0125f, 0.125f);
				}
			} else {
				cliffArea.AddCliffRamp(team == 0 ? 0.270f : 0.038f, 0.0125f, 0.125f);
				cliffArea.AddCliffRamp(team == 0 ? 0.500f : 0.835f, 0.0125f, 0.125f);
			}
			// Zero blobs at zero distance leave the shape to size, coherence and influence alone.
			cliffArea.SetMinBlobs(0);
			cliffArea.SetMaxBlobs(0);
			cliffArea.SetMinBlobDistance(0.0f);
			cliffArea.SetMaxBlobDistance(0.0f);
			cliffArea.Build();
			// These fields are set only here, so reading them before this team's spawn is built
			// finds them unset.
			if (team == 0) {
				team1Ramps_Acropolis = new CliffRampDistanceConstraint ("team 1 ramps", cliffArea, 25.0f);
				team1Trees_Acropolis = new AreaConstraint ("team 1 trees", cliffArea);
			} else {
				team2Ramps_Acropolis = new CliffRampDistanceConstraint ("team 2 ramps", cliffArea, 25.0f);
				team2Trees_Acropolis = new AreaConstraint ("team 2 trees", cliffArea);
			}
	}

	/// <summary>
	/// Picks a scale for the largest team of 1 to 4 players, with any other value keeping 1.0, and
	/// multiplies each of the four base sizes by it. Each product is truncated toward zero by the
	/// int cast.
	/// </summary>
	private void setBanditHideoutMapSizeArray(int maxTeam) {
		float sizeScale = 1.0f;
		switch (maxTeam)
		{
		case 1:
			sizeScale = banditHideoutMapSizeScaleTeamOfOne;
			break;
		case 2:
			sizeScale = banditHideoutMapSizeScaleTeamOfTwo;
			break;
		case 3:
			sizeScale = banditHideoutMapSizeScaleTeamOfThree;
			break;
		case 4:
			sizeScale = banditHideoutMapSizeScaleTeamOfFour;
			break;
		}
			mapSizeArray = new int[4] {(int)(banditHideoutMapSizeBaseSmall * sizeScale), (int)(banditHideoutMapSizeBaseMedium * sizeScale), (int)(banditHideoutMapSizeBaseLarge * sizeScale), (int)(banditHideoutMapSizeBaseHuge * sizeScale)};
	}

	/*
	*	Configure the terrain type of the scenario
	*/
	void setBanditHideoutMapTerrain()
	{
		// GetRandomTerrain is called with this list of preferred scenario names.
		List<string> preferredScenarios = new List<string> { "Greek Coast", "Persian Rock", "Minoan Crete", "Greek Isles", "Greek Rocky", "Greek Inland", "Egyptian Rock", "Meso Valley", "Persian Valley"};
		GetRandomTerrain (false, preferredScenarios);
		RandomMap.SetMapElevationParameters (ElevationType.NONE, 0.01f, 5, 0.5f, 5.0f);
		// The map starts as land with baseMix and no elevation type.
		RandomMap.InitializeAsLandWithMix(baseMix, 5.0f);
		// Two map types are set, each with its own call.
		RandomMap.SetMapType("grass");
		RandomMap.SetMapType ("land");
	}
}
