/*
 * Builds four random-map layouts on the shared RandomMap base: a baseline map that logs itself as
 * Equal Footing, Fertile Valley, Gold Rush, and the size and terrain setup for Highlands. For each
 * map, a set...MapSizeArray method fills mapSizeArray from per-map base sizes scaled by team size.
 * A set...MapTerrain method then initializes the ground, and a create...Map method places players,
 * terrain features and resources. The create methods index mapSizeArray by settingMapSize, so the
 * size array has to be filled before they run. Every placement is filtered through lists of
 * Constraint objects, and Fertile Valley shares its valley through the mValleyArea field that
 * createValley assigns.
 */
using System;
using System.Collections.Generic;


public partial class RMScript : RandomMap {
//==============================================================================
// createBaselineMapShort
//==============================================================================
private void createBaselineMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize) {
	// Baseline layout: classes and shared constraints come first, then a reserved center area,
	// players, starting resources, forests, mines and animals placed per quadrant, and finally
	// nuggets.
	createRandomMapClasses();

   	// The lists below copy whatever references the m-prefixed constraint fields hold when the
   	// lists are built. Any setup of those fields, including this call that takes the map size,
   	// therefore has to stay above them.
   	createMapConstraints(
   		5.0f, cAvoidHillDist,
   		10.0f, 100.0f, 70.0f,
   		60.0f, 10.0f,
   		30.0f, cAvoidHillDist,
   		60.0f, cFishVsFishDist,
   		0.0f, 60.0f, 40.0f,
   		60.0f, 10.0f, 10.0f, cPredatorVsPredatorDist,
   		cCliffVsCliffDist, 2.0f, 60.0f,
   		settingMapSize
   	);
   	
   	
   	// A small built area at the map center (0.5, 0.5). avoidMiddle is built from it with distance
   	// 5 and goes only into the forest list.
   	Area middleClearing = new Area("middle clearing");
   	middleClearing.SetLocation(0.5f, 0.5f);
   	middleClearing.SetSize(0.015f, 0.025f);
   	middleClearing.SetCoherence(0.5f);
   	middleClearing.Build();
   	Constraint avoidMiddle = new AreaDistanceConstraint("avoid middle", middleClearing, 5.0f);
   	
	// Each list groups the constraints that one resource kind is placed under. Only the forest
	// list carries avoidMiddle.
	List<Constraint> _primaryForestConstraints = new List<Constraint>() {mAvoidAll, mForestVsForest, mForestVsResources, mMediumPlayerConstraint, avoidMiddle };
	List<Constraint> primaryGoldMineConstraints = new List<Constraint>() {mAvoidAll, mGoldVsGold, mMinesAvoidPlayers};
	List<Constraint> primaryStoneMineConstraints = new List<Constraint>() {mAvoidAll, mStoneVsStone, mMinesAvoidPlayers};
	List<Constraint> huntableConstraints = new List<Constraint>() {mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mMediumPlayerConstraint};
	List<Constraint> predatorConstraints = new List<Constraint>() {mAvoidAll, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint};
	List<Constraint> _primaryDangerousConstraints = new List<Constraint>() {mAvoidAll, mDangerousVsDangerous, mDangerousVsForest, mMediumPlayerConstraint};
	List<Constraint> _primaryStragglerTreeConstraints = new List<Constraint>() {mAvoidAll, mMediumPlayerConstraint};
	List<Constraint> berryBushConstraints = new List<Constraint>() {mAvoidAll, mAvoidForest, mBerryVsBerry, mPlayerConstraint};

	// Progress is reported with an empty label, and the fraction rises from 0.3 to 0.8 through
	// this method.
	SetStatusText("",0.3f);
	
	// The formation here is fixed to north-to-south frontline rather than taken from the settings.
	placeMapPlayersBaseline(ePlayerFormations.eFrontlineNorthToSouth, settingMapSize);
	
	placeStartingResources(settingMapResources);
	
	createPlayerForests(settingMapResources, null);

	SetStatusText("",0.4f);
	
    // Integer division by 18 - settingMapSize, so a larger setting divides by less. If
    // mapSizeArray[1] were 170, forestBase would be 170 / 17 = 10. Each forest asks for 100 + 25s
    // to 300 + 30s tiles, which is 125 to 330 tiles at s = 1.
    int forestBase = mapSizeArray[settingMapSize] / (18 - settingMapSize);
    createForest(_primaryForestConstraints, "forest", forestBase, AreaTilesToFraction(100 + 25 * settingMapSize), AreaTilesToFraction(300 + 30 * settingMapSize), forestType, 1.0f, 0.0f, 0, 2, 4, 4.0f, 8.0f, 0.5f, 10, -1.0f, -1.0f, false, 0.0f, true);

	SetStatusText("",0.7f);

   	// The per-player count from the resource table goes to PlaceResourceInQuadrants, whose
   	// callback receives a direction pair, an index and a count. The center 0.5 + 0.25 * dir puts
   	// direction (-1, 1) at (0.25, 0.75). The index is used here only to make the area name
   	// distinct.
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
		(float xDir, float zDir, int index, int count) => {
			createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0, 0.2f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), mapMineSizes.eMaxMine);
		}
	);
	
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
		(float xDir, float zDir, int index, int count) => {
			createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0, 0.2f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), mapMineSizes.eMaxMine);
		}
	);

	SetStatusText("",0.8f);
    	
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
		(float xDir, float zDir, int index, int count) => {
			createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.225f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir));
		}
	);

	// Predators, berries and straggler trees are not split by quadrant; each is placed once around
	// the center (0.5, 0.5).
	createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);
		
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable),
		(float xDir, float zDir, int index, int count) => {
			createDangerousOrHerdables(_primaryDangerousConstraints, $"Dangerous Quad: {index}", count, 0f, 0.25f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir));
		}
	);
	
	createBerryTrees(berryBushConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 4, 0, 0.5f, 0.5f, 0.5f);
	createStragglerTrees(_primaryStragglerTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0, 0.5f, 0.5f, 0.5f);
	// Nuggets are generated last, once players, cliffs and resources are in place, and are given
	// the player, quest-target and cliff classes.
	GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
	
	Info("Finished generating Equal Footing Map");
}

//==============================================================================
// setFertileValleyMapSizeArray
//==============================================================================
private void setFertileValleyMapSizeArray(int maxTeam) {
	// Any maxTeam outside 1 to 4 keeps the scale at 1.0, so the unscaled base sizes are used.
	float teamSizeScale = 1.0f;
	switch (maxTeam) {
	case 1:
		teamSizeScale = fertileValleyMapSizeScaleTeamOfOne;
		break;
	case 2:
		teamSizeScale = fertileValleyMapSizeScaleTeamOfTwo;
		break;
	case 3:
		teamSizeScale = fertileValleyMapSizeScaleTeamOfThree;
		break;
	case 4:
		teamSizeScale = fertileValleyMapSizeScaleTeamOfFour;
		break;
	};
	
	// Four entries, indexed by settingMapSize from small to huge. The int cast truncates each
	// product, so a base of 150 scaled by 1.25 gives 187.
	mapSizeArray = new int[] {(int) (fertileValleyMapSizeBaseSmall * teamSizeScale), (int) (fertileValleyMapSizeBaseMedium * teamSizeScale), (int) (fertileValleyMapSizeBaseLarge * teamSizeScale), (int) (fertileValleyMapSizeBaseHuge * teamSizeScale)};
}

//==============================================================================
// setFertileValleyMapTerrain
//==============================================================================
private void setFertileValleyMapTerrain() {
	// These are the same four steps as setGoldRushMapTerrain: random terrain choice, hill
	// elevation, land filled with baseMix, and two map type tags.
	GetRandomTerrain(true);
	SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 8.0f);
	InitializeAsLandWithMix(baseMix, 5, 0);
	SetMapType("grass");
	SetMapType("land");
}
	
//==============================================================================
// createFertileValleyMap
//==============================================================================
private void createFertileValleyMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize) {
	// Fertile Valley: players go in a T formation, and a sunken valley is cut along a diagonal
	// through the center. Forests, stragglers, mines and predators are then kept within it, while
	// huntables, dangerous animals and berries keep out of it.
	createRandomMapClasses();

   	createMapConstraints(
   		5.0f, cCliffVsCliffDist,
   		10.0f, 100.0f, 30.0f,
   		60.0f, 10.0f,
   		30.0f, 40.0f,
   		60.0f, cFishVsFishDist,
   		0.0f, 60.0f, 30.0f,
   		60.0f, 30.0f, 10.0f, cPredatorVsPredatorDist,
   		5, 2.0f, 60.0f,
   		settingMapSize
   	);
   	
	// This center area is larger than the baseline one and fully coherent. Its avoidMiddle
	// constraint goes only into _secondaryCliffConstraints, the list the scattered forests use
	// further down.
	Area middleClearing = new Area("Middle");
	middleClearing.SetLocation(0.5f, 0.5f);
	middleClearing.SetSize(0.085f, 0.085f);
	middleClearing.SetCoherence(1.0f);
	middleClearing.Build();
	Constraint avoidMiddle = new AreaDistanceConstraint("Avoid Middle", middleClearing, 5.0f);
	// Distance 6 from the type "MineGold". It sits only in the stone list, so it spaces stone
	// mines from gold.
	Constraint goldVsStoneConstraint = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
	
   	// The valley forest starts with just mAvoidAll; withinValley is appended once the valley
   	// exists.
   	List<Constraint> _primaryForestConstraints = new List<Constraint>(){mAvoidAll};
   	List<Constraint> _secondaryForestConstraints = new List<Constraint>(){mAvoidHills, mAvoidForest, mPlayerConstraint};
   	List<Constraint> _primaryCliffConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mCliffPlayerGroupingConstraint};
   	List<Constraint> _secondaryCliffConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mForestAvoidWater, mForestVsForest, mPlayerConstraint, avoidMiddle};
	List<Constraint> primaryGoldMineConstraints = new List<Constraint>() {mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidForest};
	List<Constraint> primaryStoneMineConstraints = new List<Constraint>() {mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidForest, goldVsStoneConstraint};
	List<Constraint> huntableConstraints = new List<Constraint>() {mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mDeerPlayerGroupingConstraint};
	List<Constraint> predatorConstraints = new List<Constraint>() {mAvoidAll, mPredatorVsPredator, mFarPlayerConstraint};
	List<Constraint> _primaryDangerousConstraints = new List<Constraint>() {mAvoidAll, mDangerousVsDangerous, mFarPlayerConstraint};
	List<Constraint> _primaryStragglerTreeConstraints = new List<Constraint>() {mAvoidAll, mPlayerConstraint};
	List<Constraint> berryBushConstraints = new List<Constraint>() {mAvoidAll, mBerryVsBerry, mFarPlayerConstraint};
	
	SetStatusText("",0.3f);
	// Starting-resource constraints are set up before players are placed and their starting
	// resources laid out.
	createStartingResourceConstraints(7, cStartingResourcesGoldVsStone);
	PlacePlayersInFormation(ePlayerFormations.eTFormationEastToWest, settingMapSize);
	
	CreatePlayerAreas(mClassPlayer);	
	
	placeStartingResources(settingMapResources);

	SetStatusText("",0.4f);
	
	// Only teams 0 and 1 are counted, and the larger of the two drives the valley and
	// valley-forest sizes. A 3-versus-2 game gives 3.
	int largestTeamSize = Math.Max(GetNumberPlayersOnTeam(0), GetNumberPlayersOnTeam(1));
	
	// Half-length of the valley's guide segment, converted from tiles to a map fraction. With
	// largestTeamSize 2 and settingMapSize 1 it is 8 + 8 + 6 = 22 tiles.
	float valleyCenterXFraction = XTilesToFraction(8 + (4 * largestTeamSize) + (6 * settingMapSize));
	
	// The segment runs from (0.5 - f, 0.5 + f) to (0.5 + f, 0.5 - f), a diagonal through the
	// center where x rises as z falls. The area is 3300 + L * 400 * (s + 1) + 1300 * s tiles, so L
	// = 2 and s = 1 give 3300 + 1600 + 1300 = 6200. The height of -8 and offset 0.125 are passed
	// through to createValley.
	createValley("Valley", cliffType, AreaTilesToFraction(3300 + (largestTeamSize * (400 * (settingMapSize + 1))) + (1300 * settingMapSize)), 0.75f, -8, 0, 5.0f, 0.125f, new InfluenceSegment(0.5f - valleyCenterXFraction, 0.5f + valleyCenterXFraction, 0.5f + valleyCenterXFraction, 0.5f - valleyCenterXFraction));

	// Both constraints read mValleyArea, which createValley has just assigned. Building them
	// earlier would capture the field's previous value instead of this valley.
	Constraint withinValley = new CliffEdgeDistanceConstraint("Inside Valley", mValleyArea, 20);
	Constraint avoidValley = new AreaDistanceConstraint("Avoid Valley", mValleyArea, 10);
	
	// The valley constraints are appended only now because the valley did not exist when the lists
	// were created. Forests, stragglers, mines and predators get withinValley; huntables,
	// dangerous animals and berries get avoidValley.
	_primaryForestConstraints.Add(withinValley);
	_primaryStragglerTreeConstraints.Add(withinValley);
	primaryGoldMineConstraints.Add(withinValley);
	primaryStoneMineConstraints.Add(withinValley);
	huntableConstraints.Add(avoidValley);
	predatorConstraints.Add(withinValley);
	_primaryDangerousConstraints.Add(avoidValley);
	berryBushConstraints.Add(avoidValley);
	
    // One large valley forest. For L = 2 and s = 1 it asks for 1100 + 600 + 500 = 2200 to 1200 +
    // 600 + 550 = 2350 tiles.
    createForest(_primaryForestConstraints, "ValleyForest", 1, AreaTilesToFraction(1100 + (largestTeamSize * (150 * (settingMapSize + 1))) + (500 * settingMapSize)), AreaTilesToFraction(1200 + (300 * largestTeamSize) + (550 * settingMapSize)), forestType, 0.75f, 0.95f, 0, 2, 4, 5.0f, 10.0f, 0.5f, 4, 0.5f, 0.5f, false, 10.0f, false);

	// The divisor is 28 - 2s, running from 28 on small to 22 on huge. Each scattered forest asks
	// for 49 to 64 tiles under the list that carries avoidMiddle.
	int forestBase = mapSizeArray[settingMapSize] / (28 - (2 * settingMapSize));
	createForest(_secondaryCliffConstraints, "Forest", forestBase, AreaTilesToFraction(49), AreaTilesToFraction(64), forestType, 0.25f, 0.76f, 0, 2, 4, 5.0f, 10.0f, 0.75f, 4, -1, -1, false, 10.0f, false);
	
	SetStatusText("",0.5f);

	// Two cliffs, each between 0.0125 and 0.025 of the map, placed under
	// mCliffPlayerGroupingConstraint after all forests exist.
	createCliffs(_primaryCliffConstraints, "Cliff", 2, 0.0125f, 0.025f, cliffType, 3, 0.25f, 0.05f, 1.0f, 0, 2, 4, 5.0f, 20.0f, 0.1f, 4, 4.0f, 0, 0.5f, false, baseMix, -1.0f, -1.0f, false, null, buildTerrainSettings.eBuildIndividual);

	SetStatusText("",0.75f);
	
   	// Mines search within 0.24 of each quadrant center, against 0.2 on the baseline map.
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
		(float xDir, float zDir, int index, int count) => {
			createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), mapMineSizes.eMaxMine);
		}
	);
	
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
		(float xDir, float zDir, int index, int count) => {
			createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), mapMineSizes.eMaxMine);
		}
	);

	SetStatusText("",0.8f);
    	
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
		(float xDir, float zDir, int index, int count) => {
			createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir));
		}
	);

	createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);
	// Dangerous animals are placed once around the center here, whereas the baseline map splits
	// them by quadrant.
	createDangerousOrHerdables(_primaryDangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0f, 0.5f, 0.5f, 0.5f);
		
	SetStatusText("",0.9f);
	
	// The first straggler pass still carries withinValley.
	createStragglerTrees(_primaryStragglerTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0, 0.5f, 0.5f, 0.5f);
	
	// The same list is reshaped for a second pass. Remove finds withinValley because it is the
	// instance added earlier. In its place go cliff-edge constraints on the valley with values 8
	// and 3, plus a height limit of 0, and 14 valley stragglers are then placed within 0.25 of the
	// center.
	_primaryStragglerTreeConstraints.Remove(withinValley);
	_primaryStragglerTreeConstraints.Add(new CliffEdgeMaxDistanceConstraint("stragglers inside valley", mValleyArea, 8));
	_primaryStragglerTreeConstraints.Add(new CliffEdgeDistanceConstraint("stragglers inside valley 2", mValleyArea, 3));
	_primaryStragglerTreeConstraints.Add(new MaxHeightConstraint("stragglers height", 0));
	createStragglerTrees(_primaryStragglerTreeConstraints, "valley straggler tree", 14, 0, 0.25f, 0.5f, 0.5f);
	
	createBerryTrees(berryBushConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 5, 0, 0.5f, 0.5f, 0.5f);
	
	GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
	
	Info("Finished generating Fertile Valley Map");
}

//==============================================================================
// createValley
// A goosed version of createCliff
//==============================================================================
void createValley(string cliffName="Cliff", string valleyType="Ceylon", float size=0.025f, 
		float coherence=0.5f, float heightVal=1, float heightVariance=0, float heightRamp=2.0f, 
		float offset=0.025f, InfluenceSegment segment = null)
{
	// Create the Area.
	mValleyArea=new Area(cliffName);
	// Builds the valley as a cliff-type area and stores it in mValleyArea, replacing any earlier
	// value. Callers read that field right after this returns.
	mValleyArea.SetWarnFailure(false);
	mValleyArea.SetSize(size, size);
	mValleyArea.SetCliffType(valleyType);
	mValleyArea.AddToClass(mClassCliff);
	// The edge and height settings shape the cliff; heightVal is passed through unchanged, and
	// Fertile Valley passes -8.
	mValleyArea.SetCliffEdge(1, 1.0f, 0.0f, 1.0f, 0);
	mValleyArea.SetCliffHeight(heightVal, heightVariance, heightRamp, true );
		// The location is pinned to the map center for the reason stated inline; the guide segment
		// added below then steers the shape.
		mValleyArea.SetLocation(0.5f, 0.5f);	//	must set location otherwise this will default to the third player's starting location
	mValleyArea.SetMix(baseMix);
	
	mValleyArea.SetCoherence(coherence);
	mValleyArea.SetSmoothDistance(5);
	// The segment's fields are read without a null check, so callers must pass a segment even
	// though the parameter defaults to null.
	mValleyArea.AddInfluenceSegment(segment.xFraction1, segment.zFraction1, segment.xFraction2, segment.zFraction2);
	// Two ramps half a unit apart, both shifted by offset. The default 0.025 puts them at 0.275
	// and 0.775, and Fertile Valley's 0.125 puts them at 0.375 and 0.875.
	mValleyArea.AddCliffRamp(0.25f+offset, 0.015f, 0.115f);
	mValleyArea.AddCliffRamp(0.75f+offset, 0.015f, 0.115f);

	// Between 2 and 4 blobs, spaced 10 to 20 apart.
	mValleyArea.SetMinBlobs(2);
	mValleyArea.SetMaxBlobs(4);
	mValleyArea.SetMinBlobDistance(10);
	mValleyArea.SetMaxBlobDistance(20);

	// Build it.
	mValleyArea.Build();
}

//==============================================================================
// setGoldRushMapSizeArray
//==============================================================================
private void setGoldRushMapSizeArray(int maxTeam) {
	// Same scaling as the Fertile Valley version, using the Gold Rush scale and base constants. A
	// maxTeam outside 1 to 4 again leaves 1.0.
	float teamSizeScale = 1.0f;
	switch (maxTeam) {
	case 1:
		teamSizeScale = goldRushMapSizeScaleTeamOfOne;
		break;
	case 2:
		teamSizeScale = goldRushMapSizeScaleTeamOfTwo;
		break;
	case 3:
		teamSizeScale = goldRushMapSizeScaleTeamOfThree;
		break;
	case 4:
		teamSizeScale = goldRushMapSizeScaleTeamOfFour;
		break;
	};
	
	mapSizeArray = new int[] {(int) (goldRushMapSizeBaseSmall * teamSizeScale), (int) (goldRushMapSizeBaseMedium * teamSizeScale), (int) (goldRushMapSizeBaseLarge * teamSizeScale), (int) (goldRushMapSizeBaseHuge * teamSizeScale)};
}

//==============================================================================
// setGoldRushMapTerrain
//==============================================================================
private void setGoldRushMapTerrain() {
	// Identical to setFertileValleyMapTerrain.
	GetRandomTerrain(true);
	SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 8.0f);
	InitializeAsLandWithMix(baseMix, 5, 0);
	SetMapType("grass");
	SetMapType("land");
}
	
//==============================================================================
// createGoldRushMap
//==============================================================================
private void createGoldRushMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize) {
	// Gold Rush: players spawn in a circle, and nested cliffs of shrinking size are stacked at the
	// center with a mine cluster inside. Forests are split across the two sides of the line x + z
	// = 1, small gold goes near the center, and the other resources are spread by quadrant or
	// around the center.
	createRandomMapClasses();

   	createMapConstraints(
   		5.0f, cCliffVsCliffDist,
   		10.0f, 100.0f, 30.0f,
   		60.0f, 10.0f,
   		30.0f, 30.0f,
   		60.0f, cFishVsFishDist,
   		0.0f, 60.0f, 20.0f,
   		60.0f, 30.0f, 10.0f, cPredatorVsPredatorDist,
   		5, 2.0f, 60.0f,
   		settingMapSize
   	);
   	
	Area middleClearing = new Area("Middle");
	middleClearing.SetLocation(0.5f, 0.5f);
	middleClearing.SetSize(0.085f, 0.085f);
	middleClearing.SetCoherence(1.0f);
	middleClearing.Build();
	Constraint avoidMiddle = new AreaDistanceConstraint("Avoid Middle", middleClearing, 5.0f);
	Constraint goldVsStoneConstraint = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
	
   	List<Constraint> _primaryForestConstraints = new List<Constraint>(){mAvoidAll};
   	List<Constraint> _secondaryForestConstraints = new List<Constraint>(){mAvoidHills, mAvoidForest, mPlayerConstraint};
   	List<Constraint> _primaryCliffConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mCliffPlayerGroupingConstraint};
   	List<Constraint> _secondaryCliffConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mForestAvoidWater, mForestVsForest, mPlayerConstraint};
	// Unlike Fertile Valley, gold mines use mFarPlayerConstraint while stone keeps
	// mMinesAvoidPlayers. Most lists here also include mAvoidCliff.
	List<Constraint> primaryGoldMineConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mFarPlayerConstraint, mGoldVsGold, mAvoidForest};
	List<Constraint> primaryStoneMineConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mMinesAvoidPlayers, mStoneVsStone, mAvoidForest, goldVsStoneConstraint};
	List<Constraint> huntableConstraints = new List<Constraint>() {mDeerVsDeer, mAvoidCliff, mDeerVsGold, mDeerVsStone, mDeerVsTree, mDeerPlayerGroupingConstraint};
	List<Constraint> predatorConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mPredatorVsPredator, mFarPlayerConstraint};
	List<Constraint> _primaryDangerousConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mDangerousVsDangerous, mFarPlayerConstraint};
	List<Constraint> _primaryStragglerTreeConstraints = new List<Constraint>() {mAvoidAll, mPlayerConstraint};
	List<Constraint> berryBushConstraints = new List<Constraint>() {mAvoidAll, mAvoidCliff, mBerryVsBerry, mFarPlayerConstraint};
	
	SetStatusText("",0.3f);
	createStartingResourceConstraints(7, cStartingResourcesGoldVsStone);
	PlacePlayersInFormation(ePlayerFormations.eDefaultCircleSpawn, settingMapSize);
	
	CreatePlayerAreas(mClassPlayer);	
	
	placeStartingResources(settingMapResources);
	
	// Unlike Fertile Valley, player forests are created here right after starting resources.
	createPlayerForests(settingMapResources, null);

	SetStatusText("",0.4f);
	
	// Built with a null area and distance 10, and used for every central cliff.
	Constraint nearCliffEdge = new CliffEdgeDistanceConstraint("avoid cliff edges", null, 10.0f);
	
   	List<Constraint> _primaryCliffConstraints1 = new List<Constraint>();
	_primaryCliffConstraints1.Add(nearCliffEdge);
	_primaryCliffConstraints1.Add(mPlayerConstraint);
	// This is the same List instance as _primaryCliffConstraints1, not a copy, so a change made
	// through either name reaches every cliff call below.
	List<Constraint> _primaryCliffConstraints2 = _primaryCliffConstraints1;

	// Logs the tile count for an area fraction of 0.18, the upper size of cliff1.
	RandomMap.Info($"asdfasdfasfd: {AreaFractionToTiles(0.18f)}");

	// Cliffs get smaller with each call, all centered at (0.5, 0.5). Settings 1 and up get cliff1
	// to cliff3, settings 2 and up add cliff4, and small gets only cliff2 and cliff3 at different
	// offsets. Only the first call in each branch passes true after the 0.5, 0.5 center.
	if (settingMapSize > 0) {  // medium large huge
	
		createCliffs(_primaryCliffConstraints1, "cliff1", 1, 0.175f, 0.18f, cliffType, 5, 0.100f, 0.015f, 1.0f, 0, 2, 4, 10.0f, 20.0f, 0.75f, 15, -4f, 0, cCliffVsCliffDist, true, baseMix, 0.5f, 0.5f, true, null, buildTerrainSettings.eBuildIndividual);
		createCliffs(_primaryCliffConstraints2, "cliff2", 1, 0.085f, 0.09f, cliffType, 4, 0.150f, 0.015f, 1.0f, 0, 2, 4, 10.0f, 20.0f, 0.75f, 15, -4f, 0, cCliffVsCliffDist, true, baseMix, 0.5f, 0.5f, false, null, buildTerrainSettings.eBuildIndividual);
		createCliffs(_primaryCliffConstraints2, "cliff3", 1, 0.025f, 0.03f, cliffType, 3, 0.175f, 0.015f, 1.0f, 0, 2, 4, 10.0f, 20.0f, 0.75f, 15, -4f, 0, cCliffVsCliffDist, true, baseMix, 0.5f, 0.5f, false, null, buildTerrainSettings.eBuildIndividual);
	
		if (settingMapSize > 1) { // large huge
			createCliffs(_primaryCliffConstraints2, "cliff4", 1, 0.0085f, 0.009f, cliffType, 2, 0.185f, 0.015f, 1.0f, 0, 2, 4, 10.0f, 20.0f, 0.75f, 15, -4f, 0, cCliffVsCliffDist, true, baseMix, 0.5f, 0.5f, false, null, buildTerrainSettings.eBuildIndividual);
		}
	} else {
		createCliffs(_primaryCliffConstraints1, "cliff2", 1, 0.085f, 0.09f, cliffType, 4, 0.120f, 0.015f, 1.0f, 0, 2, 4, 10.0f, 20.0f, 0.75f, 15, -4f, 0, cCliffVsCliffDist, true, baseMix, 0.5f, 0.5f, true, null, buildTerrainSettings.eBuildIndividual);
		createCliffs(_primaryCliffConstraints1, "cliff3", 1, 0.025f, 0.03f, cliffType, 3, 0.100f, 0.015f, 1.0f, 0, 2, 4, 10.0f, 20.0f, 0.75f, 15, -4f, 0, cCliffVsCliffDist, true, baseMix, 0.5f, 0.5f, false, null, buildTerrainSettings.eBuildIndividual);
	}
	
	// Mine cluster at the center, 200 to 250 tiles, with no constraint list, placed after the
	// cliffs.
	createMineCluster(null, "middle cluster", 1, AreaTilesToFraction(200), AreaTilesToFraction(250), 0.5f, 0.5f, 2, mapMineSizes.eMaxMine);
	
	SetStatusText("",0.5f);
	
    	// The divisor is 20 - settingMapSize, and each of the two loops below runs forestBase / 2
    	// times. If forestBase were 11, each side would aim for 5, losing one forest to
    	// truncation.
    	int forestBase = mapSizeArray[settingMapSize] / (20 - settingMapSize);
	
	int failedAttempts = 0;
	int forestCount1 = 0;
	for (int i = 0; i < forestBase/2; i++) {
		float xCenter = RandFloat(0f,1f); 
		// With a lower bound of 1 - xCenter, the requested range keeps the center on or above the
		// line x + z = 1.
		float yCenter = RandFloat(1.0f - xCenter, 1f); // top right
		
		// A failed forest decrements i so the same slot is retried. Once 100 failures pile up, the
		// && short-circuits, createSingleForest is no longer called, and the remaining iterations
		// only count up.
		if (failedAttempts < 100 &&
			!createSingleForest(_secondaryCliffConstraints, "Forest top " + forestCount1, AreaTilesToFraction(175 + 20*settingMapSize), AreaTilesToFraction(250 + 20*settingMapSize), forestType, 0.95f, 1.0f, 0, 2, 4, 5.0f, 10.0f, 0.5f, 4, xCenter, yCenter)) {
			i--;
			failedAttempts++;
		}
		// The counter rises on every attempt, including failed ones, so each retry gets a new area
		// name.
		forestCount1++;
	}
	
	// Reset so the second side gets its own budget of 100 failures.
	failedAttempts = 0;
	int forestCount2 = 0;
	for (int i = 0; i < forestBase/2; i++) {
		float xCenter = RandFloat(0f,1f); 
		// An upper bound of 1 - xCenter puts the center on or below the line x + z = 1, the
		// opposite side from the first loop.
		float yCenter = RandFloat(0f, 1f - xCenter); // bottom right
		
		if (failedAttempts < 100 &&
			!createSingleForest(_secondaryCliffConstraints, "Forest bottom " + forestCount2, AreaTilesToFraction(175 + 20*settingMapSize), AreaTilesToFraction(250 + 20*settingMapSize), forestType, 0.95f, 1.0f, 0, 2, 4, 5.0f, 10.0f, 0.5f, 4, xCenter, yCenter)) {
			i--;
			failedAttempts++;
		}
		forestCount2++;
	}

	SetStatusText("",0.75f);

	List<Constraint> secondaryGoldMineConstraints = new List<Constraint>();
	// Distance 7 - settingMapResources against the type "gold". A setting of 2 gives 5, and a
	// setting of 7 or more gives 0 or less.
	Constraint smallGoldMineConstraint = new TypeDistanceConstraint("small gold vs gold", "gold", 7 - settingMapResources);
	secondaryGoldMineConstraints.Add(smallGoldMineConstraint);
	secondaryGoldMineConstraints.Add(mInsideCanyon);

    	// Small gold is placed before the primary mines, within 0.1 of centers at 0.5 + 0.1 * dir.
    	// Direction (1, 1) gives (0.6, 0.6), near the central cliffs.
    	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eSecondaryGoldMine),
		(float xDir, float zDir, int index, int count) => {
			createGoldMine(secondaryGoldMineConstraints, $"small gold Quad: {index}", count, 0f, 0.1f, 0.5f + (0.1f * xDir), 0.5f + (0.1f * zDir), mapMineSizes.eLargeMine);
		}
	);
	
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
		(float xDir, float zDir, int index, int count) => {
			createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0f, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), mapMineSizes.eMaxMine);
		}
	);
	
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
		(float xDir, float zDir, int index, int count) => {
			createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0f, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), mapMineSizes.eMaxMine);
		}
	);

	SetStatusText("",0.8f);
    	
   	PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
		(float xDir, float zDir, int index, int count) => {
			createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir));
		}
	);

	createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
	createDangerousOrHerdables(_primaryDangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0f, 0.5f, 0.5f, 0.5f);
		
	SetStatusText("",0.9f);
	
	createStragglerTrees(_primaryStragglerTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0, 0.5f, 0.5f, 0.5f);
	
	createBerryTrees(berryBushConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 5, 0f, 0.5f, 0.5f, 0.5f);
	
	GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
	
	Info("Finished generating Gold Rush Map");
}
	
//==============================================================================
// setHighlandsMapSizeArray
//==============================================================================
private void setHighlandsMapSizeArray(int maxTeam) {
	// Same scaling pattern with the Highlands constants; a maxTeam outside 1 to 4 keeps 1.0.
	float teamSizeScale = 1.0f;
	switch (maxTeam) {
	case 1:
		teamSizeScale = highlandsMapSizeScaleTeamOfOne;
		break;
	case 2:
		teamSizeScale = highlandsMapSizeScaleTeamOfTwo;
		break;
	case 3:
		teamSizeScale = highlandsMapSizeScaleTeamOfThree;
		break;
	case 4:
		teamSizeScale = highlandsMapSizeScaleTeamOfFour;
		break;
	};
	
	mapSizeArray = new int[] {(int) (highlandsMapSizeBaseSmall * teamSizeScale), (int) (highlandsMapSizeBaseMedium * teamSizeScale), (int) (highlandsMapSizeBaseLarge * teamSizeScale), (int) (highlandsMapSizeBaseHuge * teamSizeScale)};
}

//==============================================================================
// setHighlandsMapTerrain
//==============================================================================
private void setHighlandsMapTerrain() {
	GetRandomTerrain(true);
	SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 8.0f);
	// Unlike the other maps, this starts the whole map as water of waterType instead of land.
	InitializeAsWater(waterType, 5, 2);
	SetMapType("land");
	SetMapType("water");
	// Along with land and water, the AI fishing and transport tags are set.
	SetMapType("AIFishingUseful");
	SetMapType("AITransportUseful");
}
}
