/*
 * Contains builders for a tiny map and for Connected Rivers. createTinyMapShort floods the map
 * with water, places players and repaints everything as land. It then gives each player a town
 * centre and three villagers and adds triggers that reveal the map and grant every resource.
 * createConnectedRiversMapShort indexes mapSizeArray, so setConnectedRiversMapSizeArray or another
 * size setter must have filled it first. That method places players, cuts two cliff bands with
 * ramps, and fills the triangles on either side of the x + z = 1 diagonal with forests and
 * huntables through capped retry loops. Several constraint lists are changed as it runs, so the
 * order of placements decides which rules each resource sees.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap {
	private void createTinyMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode) {
		/*Define object classes*/
		createRandomMapClasses();
		new Class("split cliff class");
		new Class("player areas class");
		new Class("split map class");
		new Class("trees class");
		new Class("hunt areas class");
		new Class("ponds class");
		new Class("cliffs class");

		/*Define Constraints*/
		createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 100.0f, 70.0f, 50.0f, 10.0f, 30.0f, 30.0f, 50.0f, 24.0f, 10.0f, 60.0f, cAvoidHillDist, 75.0f, 25.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 75.0f, settingMapSize);
		Constraint goldVsStone=new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
		Constraint fishAvoidShore=new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f);
		Constraint deerAvoidPlayer=new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
		Constraint nearPlayerDeerVsDeer=new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);
		// The 10 m margin is converted separately for each axis, so the box keeps the same width
		// in metres even on a map that is not square.
		float forestEdgeX=RMScript.XMetersToFraction(10.0f);
		float forestEdgeZ=RMScript.ZMetersToFraction(10.0f);
		Constraint forestEdgeConstraint=new BoxConstraint("forest v edge", forestEdgeX, forestEdgeZ, 1.0f - forestEdgeX, 1.0f - forestEdgeZ);
		// The buffer of 4 is set only on the forest box; edgeConstraint below has none.
		forestEdgeConstraint.SetBufferDistance(4.0f);
		float edgeX=RMScript.XMetersToFraction(10.0f);
		float edgeZ=RMScript.ZMetersToFraction(10.0f);
		Constraint edgeConstraint=new BoxConstraint("vs edge", edgeX, edgeZ, 1.0f - edgeX, 1.0f - edgeZ);

		//Constraint groupings
		List<Constraint> westCliffConstraints=new List<Constraint>(){mFarPlayerConstraint, mCliffVscliff};
		List<Constraint> eastCliffConstraints=new List<Constraint>(){mCliffVscliff, mFarPlayerConstraint};
		List<Constraint> topCliffConstraints=new List<Constraint>(){mCliffVscliff, mFarPlayerConstraint};
		List<Constraint> bigForestConstraints=new List<Constraint>(){mAvoidAll, mForestAvoidWater, mAvoidCliff, mBigForestVsBigForest, mForestVsResources, mForestPlayerGroupingConstraint, mPlayerConstraint, forestEdgeConstraint};
		List<Constraint> fenceConstraints=new List<Constraint>(){mAvoidAll, mForestAvoidCliff, mForestAvoidWater, mForestVsForest, mForestVsResources, mPlayerConstraint, mAvoidCliff};
		List<Constraint> primaryGoldMineConstraints=new List<Constraint>(){mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mShortAvoidCliff, mAvoidForest};
		List<Constraint> primaryStoneMineConstraints=new List<Constraint>(){mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mShortAvoidCliff, goldVsStone, mAvoidForest};
		List<Constraint> deerHuntableConstraints=new List<Constraint>(){mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mShortAvoidCliff, mDeerPlayerGroupingConstraint};
		List<Constraint> predatorHuntableConstraints=new List<Constraint>(){mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint, mShortAvoidCliff};
		List<Constraint> dangerousHuntableConstraints=new List<Constraint>(){mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint, mShortAvoidCliff};
		List<Constraint> berryBushConstraints=new List<Constraint>(){mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint, mShortAvoidCliff};
		List<Constraint> playerWoodConstraints=new List<Constraint>(){mAvoidAll, mPlayerConstraint, mAvoidCliff};
		List<Constraint> nearPlayerDeerConstraints=new List<Constraint>(){mAvoidAll, nearPlayerDeerVsDeer, deerAvoidPlayer, mAvoidWater, mDeerVsTree, edgeConstraint};
		List<Constraint> fishConstraints=new List<Constraint>(){mFishVsFish, mFishAvoidEdgeOfMap, fishAvoidShore};

		/*Generate the map*/
		RMScript.SetStatusText("", 0.3f);
		
		/*Unbuildable's land*/
		Area unbuildablePaint=new Area("unbuildable paint");                                                                                  //Set the area name
		// Everything is first given waterType. The land repaint after player placement uses this
		// same location, size and coherence, so it covers the same footprint again.
		unbuildablePaint.SetSize(1.0f, 1.0f);                                                                                                   //Set the size of the area
		unbuildablePaint.SetLocation(0.5f, 0.0f);                                                                                                 //0, 0 is bottom left
		unbuildablePaint.SetCoherence(1.0f);                                                                                                    //Set coherence to max
		unbuildablePaint.SetWaterType(waterType);
		unbuildablePaint.Build();
		
		//Place players
		placeMapPlayersTiny(settingFormation, settingMapSize, gameMode);
		
		//Repaint land
		Area repaintLand=new Area("repaint land");                                                                                  //Set the area name
		// This covers the flooded footprint, setting it to base height 1 with baseMix.
		repaintLand.SetSize(1.0f, 1.0f);                                                                                                   //Set the size of the area
		repaintLand.SetLocation(0.5f, 0.0f);                                                                                                 //0, 0 is bottom left
		repaintLand.SetCoherence(1.0f);                                                                                                 //Set coherence to max
		repaintLand.SetBaseHeight(1.0f);                                                                        
		repaintLand.SetMix(baseMix);
		repaintLand.Build();                                                                                    
		
		// Place the town centers
		for (int i = 1; i <= cNumberNonSpectatorPlayers; i++)
		{
			// Setting both minimum and maximum distance to 0 places the town centre exactly on the
			// player location.
			ObjectDef townCenterDef = new ObjectDef("starting town center " + i);
			townCenterDef.AddItem(UtilsCH_GetTownCenter(i), 1, 1.0f);
			townCenterDef.SetMinDistance(0.0f);
			townCenterDef.SetMaxDistance(0.0f);
			townCenterDef.PlaceAtLoc(i, RMScript.PlayerLocXFraction(i), RMScript.PlayerLocZFraction(i), 1);
		}
		
		for (int i = 1; i <= cNumberNonSpectatorPlayers; i++)
		{
			ObjectDef villagersDef = new ObjectDef("starting x villagers " + i);
			// Three villagers spread over 3.0, placed at exactly 1.0 from the point given below.
			villagersDef.AddItem(UtilsCH_GetVillager(i), 3, 3.0f);
			villagersDef.SetMinDistance(1.0f);
			villagersDef.SetMaxDistance(1.0f);
			
			// Choose a villager direction depending on where the town center gets placed
			if (RMScript.GetPlayerTeam(i) == 0)
			{
				villagersDef.PlaceAtLoc(i, RMScript.PlayerLocXFraction(i) + RMScript.XMetersToFraction(10.0f), RMScript.PlayerLocZFraction(i), 1);
			}
			else
			{
				villagersDef.PlaceAtLoc(i, RMScript.PlayerLocXFraction(i) - RMScript.XMetersToFraction(10.0f), RMScript.PlayerLocZFraction(i), 1);
			}
		}
		
		// SwitchToTrigger makes the new trigger current, so the condition and effect that follow
		// attach to it.
		RMScript.SwitchToTrigger(CreateTrigger("test reveal map", true, true, false, 4, false, false));
		TriggerCondition_Always();
		TriggerEffect_RevealMap();
		
		for (int iRes = 1; iRes <= cNumberNonSpectatorPlayers; iRes = iRes + 1)
			{
				// Each player gets a separately named trigger, and the four grants that follow
				// attach to it.
				RMScript.SwitchToTrigger(CreateTrigger("grant resources " + iRes, true, true, false, 4, false, false));
				TriggerEffect_GrantResources(iRes, "food", 100000);
				TriggerEffect_GrantResources(iRes, "wood", 100000);
				TriggerEffect_GrantResources(iRes, "gold", 100000);
				TriggerEffect_GrantResources(iRes, "stone", 100000);
			}
			RMScript.SetStatusText("", 1f);

		RMScript.Info("Finished generating B02 Tiny Map");
	}

	/// <summary>
	/// Uses the same scheme as the grasslands sizes: a factor taken from the largest team size (1
	/// if outside 1–4), multiplied by each base size and truncated to an int.
	/// </summary>
	private void setConnectedRiversMapSizeArray(int maxTeam) {
		//Work out map sizes - sizes need to be worked out for each team size seperately.
		float sizeFactor=1;
		switch(maxTeam)
		{
			//Team of 1
			case 1:
				sizeFactor=connectedRiversMapSizeScaleTeamOfOne;
				break;
			//Team of 2
			case 2:
				sizeFactor=connectedRiversMapSizeScaleTeamOfTwo;
				break;
			//Team of 3
			case 3:
				sizeFactor=connectedRiversMapSizeScaleTeamOfThree;
				break;
			//Team of 4
			case 4:
				sizeFactor=connectedRiversMapSizeScaleTeamOfFour;
				break;
		}
		mapSizeArray=new int[]{(int)(connectedRiversMapSizeBaseSmall*sizeFactor),
			(int)(connectedRiversMapSizeBaseMedium*sizeFactor),
			(int)(connectedRiversMapSizeBaseLarge*sizeFactor),
			(int)(connectedRiversMapSizeBaseHuge*sizeFactor)};
	}
	
	private void placeMapPlayersConnectedRivers(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode) {
		// Only the two PvP modes use the split arcs; every other mode falls through to the
		// formation placement.
		if(gameMode == mapLoaderGameModeTypes.eUnrankedPvP || gameMode == mapLoaderGameModeTypes.eRankedPvP) {
			//Teams on North / South sides
			/* Player placement for Connected Rivers*/
			RMScript.SetTeamSpacingModifier(0.70f);
			//Main Teams
			RMScript.SetPlacementTeam(0);
			// The two teams' sections both start and end exactly 0.5 apart, so the teams sit on
			// opposite arcs of a 0.35-radius circle.
			RMScript.SetPlacementSection(0.075f, 0.25f);
			RMScript.PlacePlayersCircular(0.35f, 0.35f, 0.0f);
			RMScript.SetPlacementTeam(1);
			RMScript.SetPlacementSection(0.575f, 0.750f);
			RMScript.PlacePlayersCircular(0.35f, 0.35f, 0.0f);
		} else {
			PlacePlayersInFormation(ePlayerFormations.eKingsVassalsNorthToSouth, settingMapSize);
		}
		
		//Common code for all these formations
		PlaceStartingUnits();
		// Same starting-resource spacing as the grasslands placement, applied after the starting
		// units.
		createStartingResourceConstraints(7.0f, 14.0f); 
	}
	
	private void setConnectedRiversMapTerrain() {
		//Set general terrain
		GetRandomTerrain(true, null);
		
		//Set map elevation parameters
		RMScript.SetMapElevationParameters(ElevationType.ELEVATION_BUMPS, 0.01f, 7, 0.5f, 8.0f);
		
		//Intialise the map to grass
		RMScript.InitializeAsLandWithMix(baseMix, 5, 0);
		// Both calls run, so the map is tagged as grass and as land.
		RMScript.SetMapType("grass");
		RMScript.SetMapType("land");
	}
	
	private void createConnectedRiversMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode) {
		/*Define object classes*/
		createRandomMapClasses();

		/*Define Constraints*/
		createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 100.0f, 70.0f, 60.0f, 10.0f, 30.0f, 30.0f, 50.0f, cFishVsFishDist, 0.0f, 60.0f, cAvoidHillDist, 75.0f, 25.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 75.0f, settingMapSize);
		// This constraint is only in the stone list, keeping stone 6 away from objects of type
		// MineGold.
		Constraint goldVsStone=new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
		// Keeps forests 12 from huntable objects, and only the fence and player-wood lists use it.
		Constraint forestAvoidDeer=new TypeDistanceConstraint("forest avoid deers", "huntable", 12.0f);

		//Team corners
		Area team1Corner=new Area("avoid team 1 corner");
		// Small areas in the (1, 1) and (0, 0) corners. The 20-distance constraints built from
		// them go only into the gold and stone lists, keeping quadrant mines out of those corners.
		team1Corner.SetLocation(1.0f, 1.0f);
		team1Corner.SetSize(0.05f, 0.05f);
		team1Corner.SetCoherence(1.0f);
		team1Corner.Build();
		Area team2Corner=new Area("avoid team 2 corner");
		team2Corner.SetLocation(0.0f, 0.0f);
		team2Corner.SetSize(0.05f, 0.05f);
		team2Corner.SetCoherence(1.0f);
		team2Corner.Build();
		new Area("Avoid player 1");
		Constraint avoidTeam1=new AreaDistanceConstraint("avoid team 1", team1Corner, 20.0f);
		Constraint avoidTeam2=new AreaDistanceConstraint("avoid team 2", team2Corner, 20.0f);

		//Huntable Constraints
		Constraint deerAvoidPlayer=new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
		Constraint nearPlayerDeerVsDeer=new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);

		//Forest Constraints
		float forestEdgeX=RMScript.XMetersToFraction(10.0f);
		float forestEdgeZ=RMScript.ZMetersToFraction(10.0f);
		// A box inset 10 m from each edge. It is shared by the big-forest and fence lists, with a
		// buffer of 4.
		Constraint forestEdgeConstraint=new BoxConstraint("forest v edge", forestEdgeX, forestEdgeZ, 1.0f - forestEdgeX, 1.0f - forestEdgeZ);
		forestEdgeConstraint.SetBufferDistance(4.0f);

		//Constraint groupings
		List<Constraint> westCliffConstraints=new List<Constraint>(){mFarPlayerConstraint, mCliffVscliff};
		List<Constraint> eastCliffConstraints=new List<Constraint>(){mCliffVscliff, mFarPlayerConstraint};
		List<Constraint> topCliffConstraints=new List<Constraint>(){mCliffVscliff, mFarPlayerConstraint};
		List<Constraint> bigForestConstraints=new List<Constraint>(){mAvoidAll, mForestAvoidWater, mAvoidCliff, mBigForestVsBigForest, mForestVsResources, mForestPlayerGroupingConstraint, mPlayerConstraint, forestEdgeConstraint};
		List<Constraint> fenceConstraints=new List<Constraint>(){mAvoidAll, mForestAvoidCliff, mForestAvoidWater, mForestVsForest, mForestVsResources, mPlayerConstraint, forestEdgeConstraint, mAvoidCliff, forestAvoidDeer};
		List<Constraint> primaryGoldMineConstraints=new List<Constraint>(){mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mShortAvoidCliff, avoidTeam1, avoidTeam2, mAvoidForest};
		List<Constraint> primaryStoneMineConstraints=new List<Constraint>(){mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mShortAvoidCliff, goldVsStone, avoidTeam1, avoidTeam2, mAvoidForest};
		List<Constraint> deerHuntableConstraints=new List<Constraint>(){mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mShortAvoidCliff, mDeerPlayerGroupingConstraint};
		List<Constraint> predatorHuntableConstraints=new List<Constraint>(){mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint, mShortAvoidCliff};
		List<Constraint> dangerousHuntableConstraints=new List<Constraint>(){mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint, mShortAvoidCliff};
		List<Constraint> stragglerTreeConstraints=new List<Constraint>(){mAvoidAll, mAvoidWater, mMediumPlayerConstraint};
		List<Constraint> berryBushConstraints=new List<Constraint>(){mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint, mShortAvoidCliff};
		List<Constraint> playerWoodConstraints=new List<Constraint>(){mAvoidAll, mPlayerConstraint, mAvoidCliff, forestAvoidDeer};
		List<Constraint> nearPlayerDeerConstraints=new List<Constraint>(){mAvoidAll, nearPlayerDeerVsDeer, deerAvoidPlayer, mAvoidWater, mDeerVsTree};

		/*Generate the map*/
		RMScript.SetStatusText("", 0.3f);

		//Place the players
		placeMapPlayersConnectedRivers(settingFormation, settingMapSize, gameMode);

		//Generate Players Forests and resources.
		createPlayerForests(settingMapResources, null);

		// In two-player PvP each side gets one extra gold 30 m along z from its team's first
		// player: toward +z for team 0 and toward −z for team 1.
		if(cNumberNonSpectatorPlayers<=2) {
			if(gameMode == mapLoaderGameModeTypes.eRankedPvP || gameMode == mapLoaderGameModeTypes.eUnrankedPvP) {
				//X7 Connected Rivers 1v1 - additional Golds
				createGoldMine(primaryGoldMineConstraints, "player 1 behind gold", 1, 0.1f, 0.1f, RMScript.PlayerLocXFraction(RMScript.GetFirstPlayerOnTeam(0)), RMScript.PlayerLocZFraction(RMScript.GetFirstPlayerOnTeam(0))+RMScript.ZMetersToFraction(30.0f),RMScript.mapMineSizes.eMaxMine);
				createGoldMine(primaryGoldMineConstraints, "player 2 behind gold", 1, 0.1f, 0.1f, RMScript.PlayerLocXFraction(RMScript.GetFirstPlayerOnTeam(1)), RMScript.PlayerLocZFraction(RMScript.GetFirstPlayerOnTeam(1))-RMScript.ZMetersToFraction(30.0f),RMScript.mapMineSizes.eMaxMine);
			}
		}
		// Because this is added after the extra golds, only later gold placements, the quadrant
		// mines, must keep far from players.
		primaryGoldMineConstraints.Add(mFarPlayerConstraint);

		placeStartingResources(settingMapResources);

		if(cNumberNonSpectatorPlayers<=2) {
			if(gameMode == mapLoaderGameModeTypes.eRankedPvP || gameMode == mapLoaderGameModeTypes.eUnrankedPvP) {
				//Keep mines between the two players
				Constraint avoidZEdges=new BoxConstraint("avoid z edges", 0.001f, RMScript.PlayerLocZFraction(RMScript.GetFirstPlayerOnTeam(0)), 0.99f, RMScript.PlayerLocZFraction(RMScript.GetFirstPlayerOnTeam(1)));
				primaryGoldMineConstraints.Add(avoidZEdges);
				primaryStoneMineConstraints.Add(avoidZEdges);
			}
		}
		RMScript.SetStatusText("", 0.4f);

		//Central Cliff
		RMScript.InfluenceSegment westSeg = new RMScript.InfluenceSegment(0.38f, 0.62f, 0, 1);
		RMScript.InfluenceSegment eastSeg = new RMScript.InfluenceSegment(0.62f, 0.38f, 1, 0);

		// The west cliff is centred at (0.25, 0.75) with ramps at 0.25 and 0.75. The east cliff
		// mirrors it at (0.75, 0.25) with ramps at 0.30 and 0.70.
		createConnectedRiversCliffWithRamps(westCliffConstraints, "west cliff", westSeg, 0.25f, 0.75f, 0.25f, 0.75f);
		createConnectedRiversCliffWithRamps(eastCliffConstraints, "east cliff", eastSeg, 0.75f, 0.25f, 0.30f, 0.70f);
		// Two tiny cliffs at (0.575, 0.575) and (0.425, 0.425), symmetric about the map centre.
		createCliffs(topCliffConstraints, "top cliff", 1, 0.0075f, 0.0075f, cliffType, 1, 1.0f, 0.1f, 1.0f, 1, 0, 0, 0.0f, 0.0f, 0.4f, 10, -8.0f, 0.8f, 0.8f, false, baseMix, 0.575f, 0.575f, false, null, buildTerrainSettings.eBuildIndividual);
		createCliffs(topCliffConstraints, "bottom cliff", 1, 0.0075f, 0.0075f, cliffType, 1, 1.0f, 0.1f, 1.0f, 1, 0, 0, 0.0f, 0.0f, 0.4f, 10, -8.0f, 0.8f, 0.8f, false, baseMix, 0.425f, 0.425f, false, null, buildTerrainSettings.eBuildIndividual);
		RMScript.SetStatusText("", 0.6f);

		//Generate Huntables
		for(int i=1; i<cNumberPlayers; i++) {
			if(!IsPlayerSpectator(i)) {
				//Generate player specific huntables
				Constraint playerZoneConstraint=new AreaMaxDistanceConstraint("player max"+i,RMScript.FindArea("Player"+i), 40.0f);
				nearPlayerDeerConstraints.Add(playerZoneConstraint);
				createSkirmishHuntables(nearPlayerDeerConstraints, "playerhuntables"+i, 1, suggestedHuntableNum, suggestedHuntableNum+2, RMScript.XMetersToFraction(40.0f), -1.0f, -1.0f);
				createSkirmishHuntables(nearPlayerDeerConstraints, "playerhuntables2"+i, 1, suggestedHuntableNum, suggestedHuntableNum+2, RMScript.XMetersToFraction(40.0f), -1.0f, -1.0f);
				// Removing the limit stops later players' herds from also having to sit within 40
				// of every earlier player.
				nearPlayerDeerConstraints.Remove(playerZoneConstraint);
			}
		}

		// Integer division, e.g. a size entry of 340 with setting 1 gives 20, so each diagonal
		// half tries for 10 forests.
		int maxForestSize=mapSizeArray[settingMapSize]/(18-settingMapSize);
		int	forestPlacementFails=0;
		float startingAngle=1;

		if(cNumberNonSpectatorPlayers<=2) {
			if(gameMode == mapLoaderGameModeTypes.eUnrankedPvP || gameMode == mapLoaderGameModeTypes.eRankedPvP) {
				//Generate Central Forests
				int	forestRand=RMScript.RandInt(1,100);
				// An odd roll, about half of the 1–100 range, places two forests near (0.49,
				// 0.755) and (0.49, 0.275). Otherwise small areas at (0.49, 0.75) and (0.49,
				// 0.275) are added to fenceConstraints so the scattered forests keep 10 away from
				// those spots.
				if((forestRand%2)==1) {
					//Player1 forest
					createForest(playerWoodConstraints, "player 1 Forest", 1, 0.005f, 0.005f, forestType, 1.0f, 0.0f, 0.0f, 2, 4, 5.0f, 10.0f, 0.15f, 4, 0.490f, 0.750f+0.005f, false, 0.0f, true);
					//Player2 forest
					createForest(playerWoodConstraints, "player 2 Forest", 1, 0.005f, 0.005f, forestType, 1.0f, 0.0f, 0.0f, 2, 4, 5.0f, 10.0f, 0.15f, 4, 0.490f, 0.250f+0.025f, false, 0.0f, true);
				} else {
					Area noBlockersForestArea=new Area("no p1 blocker forests");
					noBlockersForestArea.SetLocation(0.49f, 0.75f);
					noBlockersForestArea.SetSize(0.0075f,0.0075f);
					noBlockersForestArea.SetCoherence(1.0f);
					noBlockersForestArea.Build();
					Constraint noBlockersForestConstraint=new AreaDistanceConstraint("p1 no blocker constraint", noBlockersForestArea, 10.0f);
					fenceConstraints.Add(noBlockersForestConstraint);
					Area noBlockers2ForestArea=new Area("no p2 blocker forests");
					noBlockers2ForestArea.SetLocation(0.49f, 0.275f);
					noBlockers2ForestArea.SetSize(0.0075f,0.0075f);
					noBlockers2ForestArea.SetCoherence(1.0f);
					noBlockers2ForestArea.Build();
					Constraint noBlockers2ForestConstraint=new AreaDistanceConstraint("p2 no blocker constraint", noBlockers2ForestArea, 10.0f);
					fenceConstraints.Add(noBlockers2ForestConstraint);
				}
			}
		}

		int	CurrentForestCount=0;
		// On a failed placement i is stepped back so the same slot is tried again. After 100
		// failures the && short-circuits, createSingleForest is no longer called, and the
		// remaining slots pass without forests.
		for(int i=0; i<maxForestSize/2; i++) {
			float forestXLoc=RMScript.RandFloat(0,1);
			// Drawing z between 1 − x and 1 keeps every attempt on or above the x + z = 1
			// diagonal, e.g. x = 0.3 gives z in 0.7–1.
			float forestZLoc=RMScript.RandFloat(1.0f-forestXLoc, 1);
			if(forestPlacementFails<100 && !createSingleForest(fenceConstraints, "Forest top "+CurrentForestCount,RMScript.AreaTilesToFraction(125+(20*settingMapSize)), RMScript.AreaTilesToFraction(250+(20*settingMapSize)),forestType, startingAngle,0,0,2,4,5.0f,20.0f,0.15f,4,forestXLoc,forestZLoc)) {
				i-=1;
				forestPlacementFails++;
			}
			// The counter also advances on failures, so every attempt gets a fresh area name.
			CurrentForestCount++;
		}
		// Resetting the counters gives the bottom half its own budget of 100 failures.
		forestPlacementFails=0;
		CurrentForestCount=0;
		for(int i=0; i<maxForestSize/2; i++) {
			float forestXLoc=RMScript.RandFloat(0,1);
			// Here z runs from 0 to 1 − x, the triangle below the diagonal.
			float forestZLoc=RMScript.RandFloat(0, 1.0f-forestXLoc);
			if(forestPlacementFails<100 && !createSingleForest(fenceConstraints, "Forest bottom "+CurrentForestCount,RMScript.AreaTilesToFraction(125+(20*settingMapSize)), RMScript.AreaTilesToFraction(250+(20*settingMapSize)),forestType, startingAngle,0,0,2,4,5.0f,20.0f,0.15f,4,forestXLoc,forestZLoc)) {
				i-=1;
				forestPlacementFails++;
			}
			CurrentForestCount++;
		}
		RMScript.SetStatusText("", 0.7f);
		
		//Generate Quadrant placed mines
		PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), delegate(float xDir, float zDir, int index, int count)
		{
			// Quadrant gold uses the list now holding the far-player rule and, in two-player PvP,
			// the z band.
			createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
		});
		PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), delegate(float xDir, float zDir, int index, int count)
		{
			createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
		});
		RMScript.SetStatusText("", 0.8f);

		//Huntables
		CurrentForestCount=0;
		forestPlacementFails=0;
		// Each half tries tilesForDeerPerTeam / 2 − players herds, e.g. 12 with 2 players gives 4
		// top and 4 bottom. If half the value is at most the player count, neither loop runs.
		int	tilesForDeerPerTeam=GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable);
		for(int i=0; i<(tilesForDeerPerTeam/2-cNumberNonSpectatorPlayers); i++) {
			float forestXLoc=RMScript.RandFloat(0,1);
			float forestZLoc=RMScript.RandFloat(1.0f-forestXLoc, 1);
			// A return value of 0 counts as a failed placement and triggers the same step-back
			// retry, capped at 100 failures per half.
			if(forestPlacementFails<100 && createSkirmishHuntables(deerHuntableConstraints, "Huntables top "+CurrentForestCount,1,suggestedHuntableNum,suggestedHuntableNum+2,0,forestXLoc,forestZLoc)==0)
			{
				i-=1;
				forestPlacementFails++;
			}
			CurrentForestCount++;
		}
		forestPlacementFails=0;
		CurrentForestCount=0;
		for(int i=0; i<(tilesForDeerPerTeam/2-cNumberNonSpectatorPlayers); i++) {
			float forestXLoc=RMScript.RandFloat(0,1);
			float forestZLoc=RMScript.RandFloat(0, 1.0f-forestXLoc);
			if(forestPlacementFails<100 && createSkirmishHuntables(deerHuntableConstraints, "Huntables bottom "+CurrentForestCount,1,suggestedHuntableNum,suggestedHuntableNum+2,0,forestXLoc,forestZLoc)==0)
			{
				i-=1;
				forestPlacementFails++;
			}
			CurrentForestCount++;
		}
		
		//Predators
		int	tilesForPredatorsPerTeam=GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator);
		// Predators, stragglers and berries below all take 0.0 and 0.5 with a 0.5, 0.5 location.
		createPredators(predatorHuntableConstraints, "predator", tilesForPredatorsPerTeam,1,suggestedPredatorNum,0.0f, 0.5f,0.5f,0.5f);
		
		//Quadrant stuff
		//Generate Quadrant Placed Dangerous Huntables
		PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), delegate(float xDir, float zDir, int index, int count)
		{
			// Same quadrant centres as the mines, with the same 0.24 range.
			createDangerousOrHerdables(dangerousHuntableConstraints, string.Format("Dangerous Huntables Quad: {0}", index), count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
		});

		//Stragglers
		int	tilesForTreesPerTeam=GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree);
		createStragglerTrees(stragglerTreeConstraints, "straggler tree", tilesForTreesPerTeam,0.0f,0.5f,0.5f,0.5f);
		
		//Berries
		int	tilesForBerriesPerTeam=GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree);
		createBerryTrees(berryBushConstraints, "BerryBush", tilesForBerriesPerTeam, 4,0.0f, 0.5f,0.5f,0.5f);

		/*Nuggets*/
		GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

		RMScript.Info("Finished generating B02 ConnectedRivers Map");
	}
	
	/// <summary>
	/// Builds one cliff area of size 0.055 with height −4, added to mClassCliff and blended with
	/// baseMix. It is shaped along the given segment, bound by the caller's constraints and opened
	/// by two ramps. It is built before returning, so later changes to the caller's list cannot
	/// affect it.
	/// </summary>
	private void createConnectedRiversCliffWithRamps(List<Constraint> constraints, string name, RMScript.InfluenceSegment segment, float xLoc, float zLoc, float ramp1, float ramp2) {
		Area cliff=new Area(name);
		cliff.SetWarnFailure(false);
		cliff.SetSize(0.055f, 0.055f);
		cliff.SetCliffType(cliffType);
		cliff.AddToClass(mClassCliff);
		cliff.SetCliffEdge(1, 1.0f, 0.0f, 1.0f,0);
		cliff.SetCliffHeight(-4.0f, 0.0f, 1.0f, false);
		cliff.SetLocation(xLoc, zLoc);
		cliff.SetMix(baseMix);
		cliff.SetCoherence(0.65f);
		cliff.SetSmoothDistance(5);
		// The segment's stored end points drive the cliff's shape, so the cliff follows the line
		// from the first point to the second.
		cliff.AddInfluenceSegment(segment.xFraction1, segment.zFraction1, segment.xFraction2, segment.zFraction2);
		foreach(Constraint item in constraints) {
			// Apply the constraints
			cliff.AddConstraint(item);
		}
		// Both ramps use the same 0.015 and 0.06 settings, and only their positions differ per
		// cliff.
		cliff.AddCliffRamp(ramp1, 0.015f, 0.06f);
		cliff.AddCliffRamp(ramp2, 0.015f, 0.06f);
		// Setting both minimum and maximum blobs to 0 leaves the influence segment to shape the
		// cliff.
		cliff.SetMinBlobs(0);
		cliff.SetMaxBlobs(0);

		cliff.Build();
	}
}
