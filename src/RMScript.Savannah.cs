/*
 * Sets up two map layouts for the random-map script: a savannah map split into two opposing
 * halves, and an inland map that only sets sizes, places players and lays terrain. Each layout has
 * a size routine that scales four base sizes by a factor chosen from the largest team size and
 * stores them in the shared mapSizeArray. The savannah builder runs its steps in a fixed order. It
 * places players and starting resources, builds player areas and the two halves, then adds ponds,
 * forests, hunts, animals, mines, straggler trees and berries. Each later step measures distance
 * to areas, classes or objects that earlier steps built, so reordering the steps changes or breaks
 * the placement rules.
 */
using System.Collections.Generic;
using static System.Runtime.CompilerServices.RuntimeHelpers;

public partial class RMScript : RandomMap
{
	// ---------------->Built In Functions<-------------------

	private void setSavannahMapSizeArray(int maxTeam) {
		// Stays 1.0 when maxTeam is outside 1 to 4, so the base sizes are used unscaled.
		float fixedScale = 1.0f;

		switch(maxTeam) {
        case 1:
        	fixedScale = savannahMapSizeScaleTeamOfOne;
        	break;
        case 2:
        	fixedScale = savannahMapSizeScaleTeamOfTwo;
        	break;
        case 3:
        	fixedScale = savannahMapSizeScaleTeamOfThree;
        	break;
        case 4:
        	fixedScale = savannahMapSizeScaleTeamOfFour;
        	break;
      }

      // Holds the small, medium, large and huge sizes in that order; the int cast truncates, so a
      // base of 150 scaled by 1.3 gives 195, and a base of 151 gives 196 rather than 196.3.
      mapSizeArray = new int[]{(int)(savannahMapSizeBaseSmall * fixedScale), 
      (int)(savannahMapSizeBaseMedium * fixedScale), (int)(savannahMapSizeBaseLarge * fixedScale), 
      (int)(savannahMapSizeBaseHuge * fixedScale)};
	}

	/// <summary>
	/// Only teams 0 and 1 get a placement section, on opposite sides of the circle, before the
	/// starting units and starting-resource constraints are created from those spots.
	/// </summary>
	private void placeMapPlayersSavannah(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
		//		Places starting player areas
		if (cNumberNonSpectatorPlayers == 2)
		{
			// With exactly two players each team gets a narrow slice of the circle, so the two
			// start spots sit almost directly across from each other.
			SetTeamSpacingModifier(0.8f);
			SetPlacementTeam(0);    // top right
			SetPlacementSection(0.9f, 0.95f);
			PlacePlayersCircular(0.38f, 0.38f, 0.0f);
			SetPlacementTeam(1);	// bottom left
			SetPlacementSection(0.4f, 0.45f);
			PlacePlayersCircular(0.38f, 0.38f, 0.0f);
		}
		else
		{
			SetTeamSpacingModifier(0.8f);
			SetPlacementTeam(0);
			// With more players the first team's slice runs from 0.9 past the wrap to 0.1, and the
			// second team's from 0.4 to 0.6, so both slices are 0.2 wide and centred half a circle
			// apart.
			SetPlacementSection(0.9f, 0.1f);	//top right corner
			PlacePlayersCircular(0.38f, 0.38f, 0.0f);
			SetPlacementTeam(1);
			SetPlacementSection(0.4f, 0.6f);	//bottom left
			PlacePlayersCircular(0.38f, 0.38f, 0.0f);
		}
		
		// Runs after both teams are placed, because starting units are put at the player locations
		// that PlacePlayersCircular has just set.
		PlaceStartingUnits();
		
		createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
	}

	private void setSavannahMapTerrain() {
		// The single terrain name is handed to GetRandomTerrain as its list argument.
		List<string> free = new List<string>() { "Egyptian Sand" };
		GetRandomTerrain(false, free);

		// Improve elevation for playable area
		SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 6.0f);
		
		// START ACTUAL MAP SCRIPT DESIGN ---->
		
		InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);

		// Map Types
		SetMapType("grass");
		// Both map types are set in turn, grass first and then land.
		SetMapType("land");
	}

	/// <summary>
	/// Builds the full savannah layout; every placement step relies on the constraints, classes,
	/// areas and objects made by the steps before it.
	/// </summary>
	private void createSavannahMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode) {
		
		// Shared map classes are created first; the local classes below exist only inside this
		// method.
		createRandomMapClasses();
		Class classSplitCliffClass = new Class("split cliff class");
		Class classPlayersAreaClass = new Class("player areas class");
		Class classSplitAreaClass = new Class("split map class");
		Class classTreesClass = new Class("trees class");
		new Class("hunt areas class");
		
		// Buffer applied to the forest edge box built below.
		float forestPlayerEdgeBuffer = 4.0f;
	
		// Fills the shared constraint fields (mAvoidAll, mFarPlayerConstraint and the rest) that
		// the lists below read, so it must run before them.
		createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 100.0f, 70.0f, 60.0f, 10.0f, 30.0f, 30.0f, 50.0f, 24.0f, 10.0f, 
		60.0f, cAvoidHillDist, 75.0f, 25.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 75.0f, settingMapSize);
		
		TypeDistanceConstraint mMineGoldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
		TerrainDistanceConstraint mFishAvoidShore = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f);
		ClassDistanceConstraint mDeerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 
		24.0f);
		TypeDistanceConstraint mNearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);

		// The 10 m inset is converted once per axis because the box takes fractions; on a map 200
		// m wide, 10 m becomes 0.05, so the box spans 0.05 to 0.95.
		float forestPlayerEdgCon = XMetersToFraction(10.0f);
		float forestPlayerEdgConZ = ZMetersToFraction(10.0f);

		BoxConstraint mForestPlayerEdgConsCon = new BoxConstraint("forest v edge", 0.0f+forestPlayerEdgCon, 
		0.0f+forestPlayerEdgConZ, 1.0f-forestPlayerEdgCon, 1.0f-forestPlayerEdgConZ); 
		mForestPlayerEdgConsCon.SetBufferDistance(forestPlayerEdgeBuffer);

		// Inset by cCliffVsCliffDist on each axis; despite its name, this box later keeps hunts,
		// mines and berries off the map edge.
		float cliffEdgeBufferX = XMetersToFraction(cCliffVsCliffDist);
		float cliffEdgeBufferZ= ZMetersToFraction(cCliffVsCliffDist);
		
		BoxConstraint mCliffEgdeCon = new BoxConstraint("vs edge", 0.0f+cliffEdgeBufferX,0.0f+cliffEdgeBufferZ, 1.0f-cliffEdgeBufferX, 1.0f-cliffEdgeBufferZ);
 
		
		List<Constraint> mLegalForestVsCliffVecs = new List<Constraint>() {};
		mLegalForestVsCliffVecs.Add(mFarPlayerConstraint);
		mLegalForestVsCliffVecs.Add(mCliffVscliff);
		
		List<Constraint> mLegalCliffVsForestVecs = new List<Constraint>() {};
		mLegalCliffVsForestVecs.Add(mCliffVscliff);
		mLegalCliffVsForestVecs.Add(mFarPlayerConstraint);
		
		List<Constraint> mLegalCliffVsCliffVecs = new List<Constraint>() {};
		mLegalCliffVsCliffVecs.Add(mCliffVscliff);
		mLegalCliffVsCliffVecs.Add(mFarPlayerConstraint);
		
		List<Constraint> mLegalPlayerForestConstraintVecs = new List<Constraint>();
		mLegalPlayerForestConstraintVecs.Add(mAvoidAll);
		mLegalPlayerForestConstraintVecs.Add(mForestAvoidWater);
		mLegalPlayerForestConstraintVecs.Add(mAvoidCliff);
		mLegalPlayerForestConstraintVecs.Add(mBigForestVsBigForest);
		mLegalPlayerForestConstraintVecs.Add(mForestVsResources);
		mLegalPlayerForestConstraintVecs.Add(mForestPlayerGroupingConstraint);
		mLegalPlayerForestConstraintVecs.Add(mPlayerConstraint);
		mLegalPlayerForestConstraintVecs.Add(mForestPlayerEdgConsCon);
		
		List<Constraint> mLegalForestConstraintVecs = new List<Constraint>();	
		mLegalForestConstraintVecs.Add(mAvoidAll);
		mLegalForestConstraintVecs.Add(mForestAvoidCliff);
		mLegalForestConstraintVecs.Add(mForestAvoidWater);
		mLegalForestConstraintVecs.Add(mForestVsForest);
		mLegalForestConstraintVecs.Add(mForestVsResources);
		mLegalForestConstraintVecs.Add(mPlayerConstraint);
		mLegalForestConstraintVecs.Add(mAvoidCliff);
		
		List<Constraint> mLegalGoldConstraintVecs = new List<Constraint>();
		mLegalGoldConstraintVecs.Add(mAvoidAll);
		mLegalGoldConstraintVecs.Add(mMinesAvoidPlayers);
		mLegalGoldConstraintVecs.Add(mGoldVsGold);
		mLegalGoldConstraintVecs.Add(mAvoidWater);
		mLegalGoldConstraintVecs.Add(mShortAvoidCliff);
		mLegalGoldConstraintVecs.Add(mAvoidForest);
		
		List<Constraint> mLegalStoneConstraintVecs = new List<Constraint>();
		mLegalStoneConstraintVecs.Add(mAvoidAll);
		mLegalStoneConstraintVecs.Add(mMinesAvoidPlayers);
		mLegalStoneConstraintVecs.Add(mStoneVsStone);
		mLegalStoneConstraintVecs.Add(mAvoidWater);
		mLegalStoneConstraintVecs.Add(mShortAvoidCliff);
		mLegalStoneConstraintVecs.Add(mMineGoldVsStone);
		mLegalStoneConstraintVecs.Add(mAvoidForest);
		
		List<Constraint> mLegalDeerConstraintVecs = new List<Constraint>();
		mLegalDeerConstraintVecs.Add(mDeerVsDeer);
		mLegalDeerConstraintVecs.Add(mDeerVsGold);
		mLegalDeerConstraintVecs.Add(mDeerVsStone);
		mLegalDeerConstraintVecs.Add(mDeerVsTree);
		mLegalDeerConstraintVecs.Add(mAvoidWater);
		mLegalDeerConstraintVecs.Add(mShortAvoidCliff);
		mLegalDeerConstraintVecs.Add(mDeerPlayerGroupingConstraint);
	 		
		List<Constraint> mLegalPredatorVecs = new List<Constraint>();
		mLegalPredatorVecs.Add(mAvoidAll);
		mLegalPredatorVecs.Add(mAvoidWater);
		mLegalPredatorVecs.Add(mPredatorVsPredator);
		mLegalPredatorVecs.Add(mPredatorVsForest);
		mLegalPredatorVecs.Add(mFarPlayerConstraint);
		mLegalPredatorVecs.Add(mShortAvoidCliff);
		
		List<Constraint> mLegalDangerousVecs = new List<Constraint>();
		mLegalDangerousVecs.Add(mAvoidAll);
		mLegalDangerousVecs.Add(mAvoidWater);
		mLegalDangerousVecs.Add(mDangerousVsDangerous);
		mLegalDangerousVecs.Add(mDangerousVsForest);
		mLegalDangerousVecs.Add(mFarPlayerConstraint);
		mLegalDangerousVecs.Add(mShortAvoidCliff);
		
		List<Constraint> mLegalHerdableVecs = new List<Constraint>(){mAvoidAll, mAvoidWater,
		mMediumPlayerConstraint};
		
		List<Constraint> mLegalBerriesVecs = new List<Constraint>();
		mLegalBerriesVecs.Add(mAvoidAll);
		mLegalBerriesVecs.Add(mAvoidWater);
		mLegalBerriesVecs.Add(mBerryVsBerry);
		mLegalBerriesVecs.Add(mBerryVsForest);
		mLegalBerriesVecs.Add(mFarPlayerConstraint);
		mLegalBerriesVecs.Add(mShortAvoidCliff);
		
		List<Constraint> mLegalJunkVecs = new List<Constraint>();
		mLegalJunkVecs.Add(mAvoidAll);
		mLegalJunkVecs.Add(mPlayerConstraint);
		mLegalJunkVecs.Add(mAvoidCliff);

		// The per-player hunts add and then remove a per-player constraint on this list.
		List<Constraint> mLegalHuntableVecs = new List<Constraint>(){mAvoidAll, mNearPlayerDeerVsDeer, 
		mDeerAvoidPlayer, mAvoidWater, mDeerVsTree, mCliffEgdeCon};
		
		List<Constraint> mLegalFishVecs = new List<Constraint>();
		mLegalFishVecs.Add(mFishVsFish);
		mLegalFishVecs.Add(mFishAvoidEdgeOfMap);
		mLegalFishVecs.Add(mFishAvoidShore);

		// Reports progress at 0.2 of map generation.
		SetStatusText("@C21Placing Players", 0.2f);

		// Player placement must come before anything below that reads PlayerLocXFraction or
		// PlayerLocZFraction.
		placeMapPlayersSavannah(settingFormation, settingMapSize, gameMode);
		
		// Starting resources are placed right after players and before any of the map-wide
		// features.
		placeStartingResources(settingMapResources);
		mLegalGoldConstraintVecs.Add(mFarPlayerConstraint);
		
		// Sub areas
		for (int i = 1; i <= cNumberNonSpectatorPlayers; i++)
		{
			// Each 1200-tile area is built at once and joined to classPlayersAreaClass; ponds,
			// hunts, trees, animals, mines and berries all measure distance to this class.
			Area areaPlayer = new Area("player areas" + i.ToString());
			
			areaPlayer.SetSize(AreaTilesToFraction(1200), AreaTilesToFraction(1200));
			areaPlayer.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
			areaPlayer.SetCoherence(1.0f);
			areaPlayer.AddToClass(classPlayersAreaClass);
			areaPlayer.Build();

		}

		// Both halves share these two constraints; the class constraint keeps each half 25 m from
		// the other half's tiles.
		TerrainDistanceConstraint mSplitMapAvoidCliff = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5.0f);
		ClassDistanceConstraint mSplitMapAvoidEachOther = new ClassDistanceConstraint("split map avoid each other", classSplitAreaClass, 25.0f);

		// Half-size area anchored at the corner (0, 1); it and its partner at (1, 0) are the two
		// sides that hunts, trees, animals, mines and berries are split between.
		Area areaOneHalf = new Area("split map team 1");
		areaOneHalf.SetSize(0.5f, 0.5f);
		areaOneHalf.SetLocation(0.0f,1.0f);
		areaOneHalf.SetCoherence(1.0f);
		areaOneHalf.AddConstraint(mSplitMapAvoidCliff);
		areaOneHalf.AddConstraint(mSplitMapAvoidEachOther);
		areaOneHalf.AddToClass(classSplitAreaClass);
		
		Area areaOtherHalf = new Area("split map team 2");
		areaOtherHalf.SetSize(0.5f, 0.5f);
		areaOtherHalf.SetLocation(1.0f,0.0f);
		areaOtherHalf.SetCoherence(1.0f);
		areaOtherHalf.AddConstraint(mSplitMapAvoidCliff);
		areaOtherHalf.AddConstraint(mSplitMapAvoidEachOther);
		areaOtherHalf.AddToClass(classSplitAreaClass);

		// The two halves are only defined above and are built here together, so each half can take
		// the other into account.
		BuildAllAreas();
		
		ClassDistanceConstraint mWaterAvoidPlayer = new ClassDistanceConstraint("water avoid players", 
		classPlayersAreaClass, 55.0f);
		TerrainDistanceConstraint mWaterAvoidEachOther = 
		new TerrainDistanceConstraint("water avoid ponds", "water", true, 36.0f);
		
		// Ponds stay 55 m from player areas and 36 m from other water.
		List<Constraint> mIllegalWaterProximity = new List<Constraint>(){mWaterAvoidPlayer, mWaterAvoidEachOther};
		// The pond count is the number of players plus whatever RandInt(2, 3) returns, so four
		// players give six or seven ponds, each between 215 and 355 tiles.
		createWaterType(mIllegalWaterProximity, "pond", cNumberNonSpectatorPlayers + RandInt(2, 3), 
		AreaTilesToFraction(215), AreaTilesToFraction(355), waterType, 5.0f, 1, 1, 0.0f, 0.0f, 0.8f, 5, 
		-1.0f, -1.0f);

		// Despite its name, this constraint keeps player forests 32 m from water.
		TerrainDistanceConstraint mPlayerForestAvoidEachOther = 
		new TerrainDistanceConstraint("player forest avoid water", "water", true, 32.0f);
		ClassDistanceConstraint mPlayerForestAvoidTree = 
		new ClassDistanceConstraint("player forest avoid trees class", classTreesClass, 38.0f);

		// player areas
		for (int j = 1; j <= cNumberNonSpectatorPlayers; j++)
		{
			// A second 850-tile area around each player is built only to measure against; it joins
			// no class.
			Area areaPlayer = new Area("player forest area" + j.ToString());
			
			areaPlayer.SetSize(AreaTilesToFraction(850), AreaTilesToFraction(850));
			areaPlayer.SetLocation(PlayerLocXFraction(j), PlayerLocZFraction(j));
			areaPlayer.SetCoherence(0.8f);
			areaPlayer.Build();
			
			// Paired with the minimum-distance constraint below, this holds each player's forests
			// between 1 m and 18 m of the 850-tile area, in a band just outside it.
			AreaMaxDistanceConstraint mPlayerForestNearArea = new AreaMaxDistanceConstraint("player forest near area" + 
			j.ToString(), areaPlayer, 18.0f);
			
			AreaDistanceConstraint mPlayerForestAvoidSplitArea = 
			new AreaDistanceConstraint("player forest avoid area" + j.ToString(), areaPlayer, 1.0f);

			//forests at each player
			for (int i = 1; i <= 2; i++)
			{
				// Two forests per player, each 95 to 100 tiles; each is built at once and joins
				// classTreesClass, so the second keeps 38 m from the first.
				Area area = new Area("player forest" + j.ToString() + i);
				
				area.SetSize(AreaTilesToFraction(95), AreaTilesToFraction(100));
				area.SetCoherence(0.75f);

				area.SetForestType(forestType);
				area.SetForestDensity(1.0f);
				area.SetForestClumpiness(0.0f);
				area.SetForestUnderbrush(0.0f);
				
				area.AddConstraint(mPlayerForestAvoidEachOther);
				area.AddConstraint(mPlayerForestAvoidTree);
				area.AddConstraint(mPlayerForestNearArea);
				area.AddConstraint(mPlayerForestAvoidSplitArea);
				area.AddToClass(classTreesClass);
				
				area.Build();
				
			}
		}

		// Walks player IDs 1 to cNumberPlayers - 1 and skips spectators when making herds near
		// each player.
		for (int playerID = 1; playerID < base.cNumberPlayers; playerID++) {
			if (!IsPlayerSpectator(playerID)) {
				// Holds the herd within 40 m of that player's area, found by name.
				AreaMaxDistanceConstraint mAvoidPlayer = new AreaMaxDistanceConstraint("player max" + 
				playerID.ToString(), FindArea("Player" + playerID.ToString()), 40.0f);
				mLegalHuntableVecs.Add(mAvoidPlayer);

				createSkirmishHuntables(mLegalHuntableVecs, "playerhuntables" + playerID.ToString(), 1, suggestedHuntableNum + 1, suggestedHuntableNum + 1, 
				XMetersToFraction(40.0f), -1.0f, -1.0f);
				
				// Removing the temporary constraint keeps the next player's herd from also being
				// held within 40 m of this player.
				mLegalHuntableVecs.Remove(mAvoidPlayer);
			}
		}
		
		// Each hunt set keeps 15 m from water, 10 m from trees, 20 m from player areas and 65 m
		// from other huntables.
		TerrainDistanceConstraint mHuntAvoidEachOther = new TerrainDistanceConstraint("hunt avoid ponds", "water", true, 15.0f);
		TypeDistanceConstraint mHuntAvoidTree = new TypeDistanceConstraint("hunt avoid trees", "tree", 10.0f);
		ClassDistanceConstraint mHuntAvoidPlayer = new ClassDistanceConstraint("hunt avoid players", classPlayersAreaClass, 20.0f);
		TypeDistanceConstraint mHuntAvoidEachOtherType = new TypeDistanceConstraint("hunt avoid hunt", huntableType, 65.0f);
		// The two hunt lists differ only in this pair: list 1 stays 30 m from areaOtherHalf and
		// list 2 stays 30 m from areaOneHalf, so each set fills its own half.
		AreaDistanceConstraint mHuntAvoidClif = new AreaDistanceConstraint("hunt 1 area", areaOtherHalf, 30.0f);
		AreaDistanceConstraint mHuntAvoidHazard = new AreaDistanceConstraint("hunt 2 area", areaOneHalf, 30.0f);
		
		List<Constraint> huntConstraintVecs1 = new List<Constraint>(){mCliffEgdeCon, mHuntAvoidEachOther, mHuntAvoidTree, 
		mHuntAvoidPlayer, mHuntAvoidEachOtherType, mHuntAvoidClif};
		List<Constraint> huntConstraintVecs2 = new List<Constraint>(){mCliffEgdeCon, mHuntAvoidEachOther, mHuntAvoidTree, 
		mHuntAvoidPlayer, mHuntAvoidEachOtherType, mHuntAvoidHazard};

		// m and n always hold the same value; n only numbers the herd names. With two players each
		// side gets six herds, each of suggestedHuntableNum to suggestedHuntableNum + 2 animals.
		for (int m = 0, n = 0; m < cNumberNonSpectatorPlayers + 4; m++, n++) {
			createSkirmishHuntables(huntConstraintVecs1, "Huntables 1" + n.ToString(), 1, suggestedHuntableNum, 
			suggestedHuntableNum + 2, 0.5f, -1.0f, -1.0f);
		}
		
		for (int m = 0, n = 0; m < cNumberNonSpectatorPlayers + 4; m++, n++) {
			createSkirmishHuntables(huntConstraintVecs2, "Huntables 2" + n.ToString(), 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1.0f, -1.0f);
		}

		// Tree rules include the player forests already in classTreesClass, and the 8 m hunt rule
		// works because hunts were placed first.
		ClassDistanceConstraint mTreesAvoidTreeClass = new ClassDistanceConstraint("trees avoid trees class", classTreesClass, 38.0f);
		ClassDistanceConstraint mTreesAvoidCliff = new ClassDistanceConstraint("trees avoid cliff class", classSplitCliffClass, 24.0f);
		ClassDistanceConstraint mTreesAvoidPlayer = 
		new ClassDistanceConstraint("tree avoid players", classPlayersAreaClass, 34.0f);
		TerrainDistanceConstraint mTreesAvoidWater = new TerrainDistanceConstraint("trees avoid ponds", "water", true, 22.0f);
		TypeDistanceConstraint mTreesAvoidHunt = new TypeDistanceConstraint("trees avoid hunt", huntableType, 8.0f);
		AreaDistanceConstraint mTreesAvoidHazard = new AreaDistanceConstraint("trees 1 area", areaOtherHalf, 25.0f);
		AreaDistanceConstraint mTreesAvoidCliff2 = new AreaDistanceConstraint("trees 2 area", areaOneHalf, 25.0f);
		
		// trees
		for (int i = 0; i < cNumberNonSpectatorPlayers * 4 + 6; i++) {
			// The first forest stays 25 m from areaOtherHalf.
			Area team1Trees = new Area("team 1 trees" + i.ToString());
			
			team1Trees.SetSize(AreaTilesToFraction(85), AreaTilesToFraction(90));
			team1Trees.SetCoherence(0.55f);

			team1Trees.SetForestType(forestType);
			team1Trees.SetForestDensity(1.0f);
			team1Trees.SetForestClumpiness(0.0f);
			team1Trees.SetForestUnderbrush(0.0f);
			
			team1Trees.AddConstraint(mTreesAvoidTreeClass);
			team1Trees.AddConstraint(mTreesAvoidCliff);
			team1Trees.AddConstraint(mTreesAvoidPlayer);
			team1Trees.AddConstraint(mTreesAvoidWater);
			team1Trees.AddConstraint(mTreesAvoidHunt);
			team1Trees.AddConstraint(mTreesAvoidHazard);
			
			team1Trees.AddToClass(classTreesClass);

			team1Trees.Build();
			
			// The second forest has a longer shape, 65 by 110 tiles, and stays 25 m from
			// areaOneHalf.
			Area team2Trees = new Area("team 2 trees" + i.ToString());
			
			team2Trees.SetSize(AreaTilesToFraction(65), AreaTilesToFraction(110));
			team2Trees.SetCoherence(0.55f);

			team2Trees.SetForestType(forestType);
			team2Trees.SetForestDensity(1.0f);
			team2Trees.SetForestClumpiness(0.0f);
			team2Trees.SetForestUnderbrush(0.0f);
	
			team2Trees.AddConstraint(mTreesAvoidTreeClass);
			team2Trees.AddConstraint(mTreesAvoidCliff);
			team2Trees.AddConstraint(mTreesAvoidPlayer);
			team2Trees.AddConstraint(mTreesAvoidWater);
			team2Trees.AddConstraint(mTreesAvoidHunt);
			team2Trees.AddConstraint(mTreesAvoidCliff2);

			team2Trees.AddToClass(classTreesClass);

			team2Trees.Build();
		}	

		TerrainDistanceConstraint mPredatorAvoidWater = new TerrainDistanceConstraint("predators avoid water", "water", true, 12.0f);
		ClassDistanceConstraint mPredatorAvoidPlayer = 
		new ClassDistanceConstraint("predators avoid players", classPlayersAreaClass, cMinePlayerDist);

		TerrainDistanceConstraint mDangerousAvoidWater = new TerrainDistanceConstraint("dangerous avoid water", "water", true, 12.0f);
		ClassDistanceConstraint mDangerousAvoidPlayer = 
		new ClassDistanceConstraint("dangerous avoid players", classPlayersAreaClass, cMinePlayerDist);

		// AreaConstraint ties each list to one half; the side-one lists use areaOneHalf and the
		// side-two lists use areaOtherHalf.
		AreaConstraint mPredatorSpawnSideOne = new AreaConstraint("predators spawn team 1 side", areaOneHalf);
		AreaConstraint mPredatorSpawnSideTwo = new AreaConstraint("predators spawn team 2 side", areaOtherHalf);
		
		AreaConstraint mDangerousSpawnSideOne = new AreaConstraint("dangerous spawn team 1 side", areaOneHalf);
		AreaConstraint mDangerousSpawnSideTwo = new AreaConstraint("dangerous spawn team 2 side", areaOtherHalf);

		// Predators and dangerous animals keep 12 m from water and cMinePlayerDist from player
		// areas, in addition to the shared constraint fields.
		List<Constraint> mPredator1Constraints = new List<Constraint>(){mPredatorSpawnSideOne, mPredatorAvoidWater, mPredatorAvoidPlayer, 
		mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest};
		
		List<Constraint> mPredator2Constraints = new List<Constraint>(){mPredatorSpawnSideTwo, mPredatorAvoidWater, mPredatorAvoidPlayer, 
		mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest};
		
		List<Constraint> mDangerous1Constraints = new List<Constraint>(){mDangerousSpawnSideOne, mDangerousAvoidWater, mDangerousAvoidPlayer, 
		mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest};
		
		List<Constraint> mDangerous2Constraints = new List<Constraint>(){mDangerousSpawnSideTwo, mDangerousAvoidWater, mDangerousAvoidPlayer, 
		mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest};

		// Runs suggestedPredatorNum times for each half; p only numbers the names.
		for (int s = 0, p = 0; s < suggestedPredatorNum; s++, p++) {
			createPredators(mPredator1Constraints, "Predator 1 " + p.ToString(), 1, 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
		}
		
		for (int s = 0, p = 0; s < suggestedPredatorNum; s++, p++) {
			createPredators(mPredator2Constraints, "Predator 2 " + p.ToString(), 1, 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
		}
		
		// Integer division and the <= give one extra pass: with three players and
		// suggestedDangerousTypeNum of 2, 3 / 2 * 2 is 2, so s runs 0 to 2 for three calls per
		// half, and one player still gets one call.
		for (int s = 0, p = 0; s <= cNumberNonSpectatorPlayers / 2 * suggestedDangerousTypeNum; s++, p++) {
			createDangerousOrHerdables(mDangerous1Constraints, "Dangerous 1 " + p.ToString(), 1, 0.0f, 0.5f, 0.5f, 0.5f);
		}
		
		for (int s = 0, p = 0; s <= cNumberNonSpectatorPlayers / 2 * suggestedDangerousTypeNum; s++, p++) {
			createDangerousOrHerdables(mDangerous2Constraints, "Dangerous 2 " + p.ToString(), 1, 0.0f, 0.5f, 0.5f, 0.5f);
		}
		
		TerrainDistanceConstraint mMinesAvoidWater = new TerrainDistanceConstraint("mines avoid water", "water", true, 15.0f);
		TypeDistanceConstraint mMinesAvoidHunt = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8.0f);
		TypeDistanceConstraint mMinesAvoidTrees = new TypeDistanceConstraint("mines avoid trees", "tree", 10.0f);
		ClassDistanceConstraint mMinesPlayerAreas = new ClassDistanceConstraint("mines avoid player areas", classPlayersAreaClass, 50.0f);
		
		// Side-one mines stay cMinePlayerDist from areaOtherHalf, and side-two mines from
		// areaOneHalf.
		AreaDistanceConstraint mFarMineSideOne = new AreaDistanceConstraint("far mines team 1", areaOtherHalf, cMinePlayerDist);
		AreaDistanceConstraint mFarMineSideTwo = new AreaDistanceConstraint("far mines team 2", areaOneHalf, cMinePlayerDist);
				
		// Far gold mines keep 65 m apart, far stone mines keep 55 m apart, and stone keeps 10 m
		// from gold.
		TypeDistanceConstraint mFarGoldVsGold = new TypeDistanceConstraint("gold avoid gold", "gold", 65.0f);
		TypeDistanceConstraint mFarStoneVsStone = new TypeDistanceConstraint("stone avoid stone", "stone", 55.0f);
		TypeDistanceConstraint mStoneAvoidGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10.0f);
		
		// One gold mine per player, 58 to 60 m out, kept off the edge, water and trees.
		ObjectDef mMineGoldClose = new ObjectDef("close spawn gold mines");
		
		mMineGoldClose.AddItem("MineGold", 1, 1.0f);
		mMineGoldClose.SetMinDistance(58.0f);
		mMineGoldClose.SetMaxDistance(60.0f);
		mMineGoldClose.AddConstraint(mCliffEgdeCon);
		mMineGoldClose.AddConstraint(mMinesAvoidWater);
		mMineGoldClose.AddConstraint(mMinesAvoidTrees);
		mMineGoldClose.PlacePerPlayer(false, 1);
		
		// The gold call comes first, so these stone mines can keep 10 m from it.
		ObjectDef mMineStoneClose = new ObjectDef("close spawn stone mines");
		
		mMineStoneClose.AddItem("MineStone", 1, 1.0f);
		mMineStoneClose.SetMinDistance(58.0f);
		mMineStoneClose.SetMaxDistance(60.0f);
		mMineStoneClose.AddConstraint(mCliffEgdeCon);
		mMineStoneClose.AddConstraint(mMinesAvoidWater);
		mMineStoneClose.AddConstraint(mMinesAvoidTrees);
		mMineStoneClose.AddConstraint(mStoneAvoidGold);
		mMineStoneClose.PlacePerPlayer(false, 1);
		
		// mine set up
		for (int i = 1; i <= 2; i++)
		{
			ObjectDef goldminesfar = new ObjectDef("far spawn gold mines team " + i.ToString());
			
			goldminesfar.AddItem("MineGold", 1, 1.0f);
			goldminesfar.SetMinDistance(XFractionToMeters(0.0f));
			goldminesfar.SetMaxDistance(XFractionToMeters(0.5f));
			goldminesfar.AddConstraint(mCliffEgdeCon);
			goldminesfar.AddConstraint(mMinesAvoidWater);
			goldminesfar.AddConstraint(mMinesAvoidHunt);
			goldminesfar.AddConstraint(mMinesAvoidTrees);
			goldminesfar.AddConstraint(mMinesPlayerAreas);
			
			if (i == 1)
			{
				goldminesfar.AddConstraint(mFarMineSideOne);
			}

			if (i == 2)
			{
				goldminesfar.AddConstraint(mFarMineSideTwo);
			}

			goldminesfar.AddConstraint(mFarGoldVsGold);
			// Placed around the map centre, within half the map width in metres, N + 2 per side,
			// so four players give six per half and twelve in total.
			goldminesfar.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers + 2);
		}

		// Same pattern for stone, run after the far gold so the 10 m gold rule sees those mines.
		for (int i = 1; i <= 2; i++)
		{
			ObjectDef stonemines = new ObjectDef("far spawn stone mines team " + i.ToString());
			
			stonemines.AddItem("MineStone", 1, 1.0f);
			stonemines.SetMinDistance(XFractionToMeters(0.0f));
			stonemines.SetMaxDistance(XFractionToMeters(0.5f));
			stonemines.AddConstraint(mCliffEgdeCon);
			stonemines.AddConstraint(mMinesAvoidWater);
			stonemines.AddConstraint(mMinesAvoidHunt);
			stonemines.AddConstraint(mMinesAvoidTrees);
			stonemines.AddConstraint(mMinesPlayerAreas);
			
			if (i == 1)
			{
				stonemines.AddConstraint(mFarMineSideOne);
			}

			if (i == 2)
			{
				stonemines.AddConstraint(mFarMineSideTwo);
			}

			stonemines.AddConstraint(mFarStoneVsStone);
			stonemines.AddConstraint(mStoneAvoidGold);
			stonemines.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers + 2);
		}
		
		// Straggler trees use the herdable list and take their per-player count from the resource
		// table for the chosen map-resource setting.
		createStragglerTrees(mLegalHerdableVecs, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 
		0.0f, 0.5f, 0.5f, 0.5f);
		
		TypeDistanceConstraint mBerriesVsBerries = new TypeDistanceConstraint("berries avoid berries", "BerryBush", 40.0f);
		TypeDistanceConstraint mBerriesAvoidHunt = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12.0f);
		TypeDistanceConstraint mBerriesAvoidTrees = new TypeDistanceConstraint("berries avoid trees", "tree", 8.0f);
		TerrainDistanceConstraint mBerriesAvoidWater = new TerrainDistanceConstraint("berries avoid water", "water", true, 20.0f);
		TypeDistanceConstraint mBerriesAvoidGold = new TypeDistanceConstraint("berries avoid gold", "gold", 8.0f);
		TypeDistanceConstraint mBerriesAvoidStone = new TypeDistanceConstraint("berries avoid stone", "stone", 8.0f);
		
		// berries far
		TypeDistanceConstraint mFarBerriesVsBerries = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 70.0f);
		ClassDistanceConstraint mFarBerriesPlayerAreaClass = 
		new ClassDistanceConstraint("far berries avoid player areas", classPlayersAreaClass, 55.0f);
		AreaDistanceConstraint mFarBerriesSideOne = new AreaDistanceConstraint("far berries team 1", areaOtherHalf, 40.0f);
		AreaDistanceConstraint mFarBerriesSideTwo = new AreaDistanceConstraint("far berries team 2", areaOneHalf, 40.0f);
		
		// close two
		ObjectDef mCloserSpawnBerries = new ObjectDef("close spawn berry bushes");
		// Five bushes per group, placed per player at 56 to 62 m; unlike the far groups, these
		// carry no hunt rule.
		mCloserSpawnBerries.AddItem("BerryBush", 5, 3.0f);
		mCloserSpawnBerries.SetMinDistance(56.0f);
		mCloserSpawnBerries.SetMaxDistance(62.0f);
		mCloserSpawnBerries.AddConstraint(mCliffEgdeCon);
		mCloserSpawnBerries.AddConstraint(mBerriesVsBerries);
		mCloserSpawnBerries.AddConstraint(mBerriesAvoidTrees);
		mCloserSpawnBerries.AddConstraint(mBerriesAvoidWater);
		mCloserSpawnBerries.AddConstraint(mBerriesAvoidGold);
		mCloserSpawnBerries.AddConstraint(mBerriesAvoidStone);
		mCloserSpawnBerries.PlacePerPlayer(false, 1);
		
		// far berries
		for (int i = 1; i <= 2; i++)
		{
			// Far berries stay 70 m from other bushes, 55 m from player areas and 40 m from the
			// opposite half, with one group per player in each half.
			ObjectDef berriesfar = new ObjectDef("far spawn berry bushes team " + i.ToString());
			
			berriesfar.AddItem("BerryBush", 5, 3.0f);
			berriesfar.SetMinDistance(XFractionToMeters(0.0f));
			berriesfar.SetMaxDistance(XFractionToMeters(0.5f));
			berriesfar.AddConstraint(mCliffEgdeCon);
			berriesfar.AddConstraint(mFarBerriesVsBerries);
			berriesfar.AddConstraint(mBerriesAvoidHunt);
			berriesfar.AddConstraint(mBerriesAvoidTrees);
			berriesfar.AddConstraint(mBerriesAvoidWater);
			berriesfar.AddConstraint(mBerriesAvoidGold);
			berriesfar.AddConstraint(mBerriesAvoidStone);
			berriesfar.AddConstraint(mFarBerriesPlayerAreaClass);

			if (i == 1)
			{
				berriesfar.AddConstraint(mFarBerriesSideOne);
				berriesfar.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers);
			}

			if (i == 2)
			{
				berriesfar.AddConstraint(mFarBerriesSideTwo);
				berriesfar.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers);
			}
		}
		
		// End
		SetStatusText("@C21Finished map generation", 1.0f);
		// Logged once the last placement step above has run.
		Info("Finished generating B02 Savannah Map");
		
	}

	/// <summary>
	/// Same scaling as the savannah size array, using the inland base sizes and factors.
	/// </summary>
	private void setNewInlandMapSizeArray(int maxTeam) {

		// Stays 1.0 when maxTeam is outside 1 to 4.
		float fixedScale = 1.0f;

		switch(maxTeam) {
        case 1:
        	fixedScale = newInlandMapSizeScaleTeamOfOne;
        	break;
        case 2:
        	fixedScale = newInlandMapSizeScaleTeamOfTwo;
        	break;
        case 3:
        	fixedScale = newInlandMapSizeScaleTeamOfThree;
        	break;
        case 4:
        	fixedScale = newInlandMapSizeScaleTeamOfFour;
        	break;
      }

      mapSizeArray = new int[]{(int)(newInlandMapSizeBaseSmall * fixedScale), 
      (int)(newInlandMapSizeBaseMedium * fixedScale), (int)(newInlandMapSizeBaseLarge * fixedScale), 
      (int)(newInlandMapSizeBaseHuge * fixedScale)};
	}

	
	/// <summary>
	/// Unlike the savannah placement, no team or section is set, so all players share one circle at
	/// the same radius.
	/// </summary>
	private void placeMapPlayersNewInland(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
		SetTeamSpacingModifier(0.8f);
		PlacePlayersCircular(0.38f, 0.38f, 0.0f);

		PlaceStartingUnits();
		
		createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
	}

	private void setNewInlandMapTerrain() {
		// These five terrain names are passed to GetRandomTerrain as its list argument.
		List<string> free = new List<string>() { "Persian Rock", "Minoan Crete", "Celtic Valley", 
		"Celtic Shore", "Egyptian Rock" };
		GetRandomTerrain(false, free);

		// Improve elevation for playable area
		SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 6.0f);
		
		// START ACTUAL MAP SCRIPT DESIGN ---->
		
		InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);

		// Map Types
		SetMapType("grass");
		SetMapType("land");
	}

}
