/*
 * Builds the Teutoburg Forest layout, and sets up grasslands map sizes, player placement and
 * terrain, all on shared RMScript state. createTeutoburgForestMapShort first makes a small central
 * clearing, then places players on a north-to-south front line with their starting resources. It
 * then traces a looping figure of tree blobs around the map centre and adds a hunting patch for
 * each player. After that come general forests, quadrant-placed mines and animals, predators,
 * berries, stragglers and nuggets. setGrasslandsMapSizeArray fills mapSizeArray, which the forest
 * count and setGrasslandsMapTerrain both index, so that array must be filled before either runs.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	void createTeutoburgForestMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
		createRandomMapClasses();

		Class classTrees = new Class("trees class");
		
		// The m-prefixed constraint fields are read into the lists right after this call, so any
		// values it assigns must already be in place when those lists are built.
		createMapConstraints(5f, 35.0f /*cAvoidHillDist*/, 10.0f, 100.0f, 70.0f, 60.0f, 10.0f, 30.0f, 35.0f /*cAvoidHillDist*/, 60f, 16.0f /*cFishVsFishDist*/, 0f, 60.0f, 40f, 60f, 
		10f, 10f, 80.0f /*cPredatorVsPredatorDist*/, 15.0f /*cCliffVsCliffDist*/, 2f, 60f, settingMapSize);
		
		// Create clearing in center of map
		Area clearing = new Area("middle clearing");
		// The clearing is centred on the map and covers 3% of it per axis, and coherence 0.5 gives
		// it an irregular outline.
		clearing.SetLocation(0.5f, 0.5f);
		clearing.SetSize(0.03f, 0.03f);
		clearing.SetCoherence(0.5f);
		clearing.Build();
		// Only forestConstraints uses this constraint, so the general forests keep 5 units from
		// the clearing while mines and animals may still land there.
		Constraint avoidMiddle = new AreaDistanceConstraint("avoid middle", clearing, 5);
		
		// huntableConstraints is the only list here without mAvoidAll; the others all include it.
		List<Constraint> forestConstraints = new List<Constraint>{mAvoidAll, mForestVsForest, mForestVsResources, mMediumPlayerConstraint, avoidMiddle};
		List<Constraint> primaryGoldMineConstraints = new List<Constraint>{mAvoidAll, mGoldVsGold, mMinesAvoidPlayers};
		List<Constraint> primaryStoneMineConstraints = new List<Constraint>{mAvoidAll, mStoneVsStone, mMinesAvoidPlayers};
		List<Constraint> huntableConstraints = new List<Constraint>{mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mMediumPlayerConstraint};
		List<Constraint> predatorConstraints = new List<Constraint>{mAvoidAll, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint}; 
		List<Constraint> dangerousHuntableConstraions = new List<Constraint>{mAvoidAll, mDangerousVsDangerous, mDangerousVsForest, mMediumPlayerConstraint};
		List<Constraint> stragglerTreeConstraints = new List<Constraint>{mAvoidAll, mMediumPlayerConstraint};
		List<Constraint>berryConstraints = new List<Constraint>{mAvoidAll, mAvoidForest, mBerryVsBerry, mPlayerConstraint};
	
		// Progress updates on the loading screen, with 0.3 shown as 30%.
		RandomMap.SetStatusText("", 0.3f);	// 30%
		
		// The formation is fixed to the front line here, and the settingFormation argument is not
		// consulted.
		placeMapPlayersTeutoburgForest(ePlayerFormations.eFrontlineNorthToSouth, settingMapSize);

		placeStartingResources(settingMapResources);
		
		//-- Make Looped Circle Of Forest In Middle Of Map
		
		float radious = 0.5f;
		// The figure is a Lissajous curve about the centre: x = 0.5 + 0.5·sin(2θ) and z = 0.5 +
		// 0.5·sin(3θ + 90°), which equals 0.5 + 0.5·cos(3θ). For θ = 0 the blob sits at (0.5,
		// 1.0), for θ = 45° at (1.0, about 0.146), and for θ = 180° at (0.5, 0.0).
		int argLoop = 2;
		int argCyclic = 3;
		double argConstant = RandomMap.DegreesToRadians( 90.0f );
		
		int loopA;
		// One blob is built per whole degree. The loops cover 0–87, 93–180, 180–267 and 272–360.
		// At θ = 90° and 270° both sines are zero, which puts the point at (0.5, 0.5), so the
		// skipped degrees are the two passes through the centre clearing and no blob is built
		// there.
		for (  loopA = 0; loopA <= 87; loopA += 1 ) {
			float angle = RandomMap.DegreesToRadians( loopA );
			float yzz = ((float) System.Math.Sin( argLoop * angle )) * radious;
			float zzz = ((float) System.Math.Sin( angle * argCyclic + argConstant )) * radious;
			
			Area tunnelArea = new Area("test area" + loopA);
			// Each blob is only 0.001 of the map per axis. Density 1 with no clumpiness or
			// underbrush makes it a solid spot of trees.
			tunnelArea.SetSize(0.001f,0.001f);
			tunnelArea.SetLocation( 0.5f + yzz, 0.5f + zzz );
			tunnelArea.SetCoherence( 1.0f );
			tunnelArea.SetForestType( forestType );
			tunnelArea.AddToClass(classTrees);
			tunnelArea.SetForestDensity( 1.0f );
			tunnelArea.SetForestClumpiness( 0.0f );
			tunnelArea.SetForestUnderbrush( 0.0f );
			tunnelArea.Build();
		}
		
		for (  loopA = 93; loopA <= 180; loopA += 1 ) {
			float angle2 = RandomMap.DegreesToRadians( loopA );
			float yzzx = ((float) System.Math.Sin( argLoop * angle2 )) * radious;
			float zzzy = ((float) System.Math.Sin( angle2 * argCyclic + argConstant )) * radious;
			
			Area tunnelArea2 = new Area("test area2" + loopA);
			tunnelArea2.SetSize(0.001f,0.001f);
			tunnelArea2.SetLocation( 0.5f + yzzx, 0.5f + zzzy );
			tunnelArea2.SetCoherence( 1.0f );
			tunnelArea2.SetForestType( forestType );
			tunnelArea2.AddToClass(classTrees);
			tunnelArea2.SetForestDensity( 1.0f );
			tunnelArea2.SetForestClumpiness( 0.0f );
			tunnelArea2.SetForestUnderbrush( 0.0f );
			tunnelArea2.Build();
		}
		
		// This loop starts at 180°, where the previous loop also ends, so two blobs are built at
		// (0.5, 0.0), under different names.
		for (  loopA = 180; loopA <= 267; loopA += 1 ) {
			float angle3 = RandomMap.DegreesToRadians( loopA );
			float yzzxy = ((float) System.Math.Sin( argLoop * angle3 )) * radious;
			float zzzyx = ((float) System.Math.Sin( angle3 * argCyclic + argConstant )) * radious;
			
			Area tunnelArea3 = new Area("test area3" + loopA);
			tunnelArea3.SetSize(0.001f,0.001f);
			tunnelArea3.SetLocation( 0.5f + yzzxy, 0.5f + zzzyx );
			tunnelArea3.SetCoherence( 1.0f );
			tunnelArea3.SetForestType( forestType );
			tunnelArea3.AddToClass(classTrees);
			tunnelArea3.SetForestDensity( 1.0f );
			tunnelArea3.SetForestClumpiness( 0.0f );
			tunnelArea3.SetForestUnderbrush( 0.0f );
			tunnelArea3.Build();
		}
		
		for (  loopA = 272; loopA <= 360; loopA += 1 ) {
			float angle4 = RandomMap.DegreesToRadians( loopA );
			float yzzxys = ((float) System.Math.Sin( argLoop * angle4 )) * radious;
			float zzzyxs = ((float) System.Math.Sin( angle4 * argCyclic + argConstant )) * radious;
			
			// The name shares the second loop's prefix, but angles 272–360 never overlap 93–180,
			// so the area names stay distinct.
			Area tunnelArea4 = new Area("test area2" + loopA);
			tunnelArea4.SetSize(0.001f,0.001f);
			tunnelArea4.SetLocation( 0.5f + yzzxys, 0.5f + zzzyxs );
			tunnelArea4.SetCoherence( 1.0f );
			tunnelArea4.SetForestType( forestType );
			tunnelArea4.AddToClass(classTrees);
			tunnelArea4.SetForestDensity( 1.0f );
			tunnelArea4.SetForestClumpiness( 0.0f );
			tunnelArea4.SetForestUnderbrush( 0.0f );
			tunnelArea4.Build();
		}
		
		// Player forests are placed after the figure, so any placement rules they have can see the
		// figure's trees.
		createPlayerForests(settingMapResources); // Member Function

		RandomMap.SetStatusText("", 0.4f);	// 40%
		
		//--> Make Player Hunt <--//
		for (int i=1; i <= base.cNumberNonSpectatorPlayers; i++)
		{
			// For each player, a 1400-tile anchor area on the start location exists only to bound
			// the constraint below. A 5-tile probe is then placed under that constraint and the
			// deer spacing rules, and the probe's final position becomes the centre of the real
			// hunting ground.
			int defaultArea = 1400;
			Area huntAlocationArea = new Area("player hunt area " + i);
			huntAlocationArea.SetSize(RandomMap.AreaTilesToFraction( defaultArea ), RandomMap.AreaTilesToFraction( defaultArea ));
			huntAlocationArea.SetLocation(RandomMap.PlayerLocXFraction(i), RandomMap.PlayerLocZFraction(i));
			huntAlocationArea.SetCoherence( 1.0f );
			huntAlocationArea.Build();
			
			// This limits the probe's placement relative to the anchor area to 1.0, and it is the
			// only player-specific rule on the probe.
			Constraint trees = new EdgeMaxDistanceConstraint("player hunt near player " + i, huntAlocationArea, 1.0f);
			
			Area huntLocation = new Area("player hunt location " + i);
			huntLocation.SetSize(RandomMap.AreaTilesToFraction( 5 ), RandomMap.AreaTilesToFraction( 5 ));
			huntLocation.SetTerrainType(selectedData.ForestTerrainTexture);
			huntLocation.SetCoherence( 1.0f );
			huntLocation.AddConstraint(trees);
			huntLocation.AddConstraint(mDeerVsTree);
			huntLocation.AddConstraint(mDeerVsGold);
			huntLocation.AddConstraint(mDeerVsDeer);
			huntLocation.Build();
			float huntLoc_x = 0f;
			float huntLoc_z = 0f;
			// The position is read only after Build, because the constraints decide where the
			// probe ends up.
			huntLocation.GetLocation(ref huntLoc_x, ref huntLoc_z);
			
			Area huntTerrain = new Area("player hunt terrain " + i);
			// The real hunting ground is a 60 by 80 tile patch painted with the forest texture
			// around the probe's position, and coherence 0.6 gives it a ragged edge.
			huntTerrain.SetSize(RandomMap.AreaTilesToFraction(60), RandomMap.AreaTilesToFraction(80));
			huntTerrain.SetLocation(huntLoc_x, huntLoc_z);
			huntTerrain.SetTerrainType(selectedData.ForestTerrainTexture);
			huntTerrain.SetCoherence(0.6f);
			huntTerrain.Build();
			
			ObjectDef defHunt = new ObjectDef("player hunt " + i);
			// One huntable per item, made as a herd and placed 6 times inside the painted patch.
			defHunt.AddItem(huntableType, 1, 1.0f);
			defHunt.SetCreateHerd( true );
			defHunt.PlaceInArea(0, huntTerrain, 6);
			
			ObjectDef defHuntTrees = new ObjectDef("player hunt trees " + i);
			// A herd of 2 to 4 straggler trees spread over 7.0 is placed once in the same patch as
			// the animals.
			defHuntTrees.AddItem(selectedData.StragglerTreeType, RandomMap.RandInt(2, 4), 7.0f);
			defHuntTrees.SetCreateHerd( true );
			defHuntTrees.PlaceInArea(0, huntTerrain, 1);
			
		}

		RandomMap.SetStatusText("", 0.75f);	// 75%
		
		// Integer division, e.g. a size entry of 340 with settingMapSize 1 gives 340 / 17 = 20
		// forests. Larger settings shrink the divisor, so bigger maps get relatively more forests.
		int forestCount = mapSizeArray[ settingMapSize ] / (18 - settingMapSize);
		
		// Forest sizes grow with the map setting, e.g. setting 2 gives 110 to 140 tiles per
		// forest.
		createForest(forestConstraints, "forest", forestCount,
                                    RandomMap.AreaTilesToFraction(60 + 25 * settingMapSize), 
                                    RandomMap.AreaTilesToFraction(80 + 30 * settingMapSize), 
                                    forestType,//string type, 															
                                    1.0f, //float density
                                    0.0f,
                                    0.0f,
                                    2,
                                    4,
                                    4.0f,
                                    8.0f,
                                    0.5f,
                                    10,
                                    -1.0f,
                                    -1.0f,
                                    false,
                                    0.0f,
                                    true
                                    );

        RandomMap.SetStatusText("", 0.7f);  // 70%
        // --- Gold ---
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), 
		(xDir, zDir, index, count) => {
			// Each quadrant callback places a mine centred a quarter of the map from the centre in
			// the given direction, e.g. xDir = 1 and zDir = -1 give (0.75, 0.25), with 0.0 and 0.2
			// passed as the range.
			createGoldMine(primaryGoldMineConstraints, "GoldMine Quad: " + index, 
				count,
				0.0f,
				0.2f,
				.5f + .25f * xDir,
				.5f + .25f * zDir,
				mapMineSizes.eMaxMine);
        });
        // --- Stone ---
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), 
		(xDir, zDir, index, count) => {
			// Stone uses the same quadrant centres as gold, and neither mine list has a dedicated
			// gold-versus-stone rule.
			createStoneMine(primaryStoneMineConstraints, "StoneMine Quad: " + index, 
				count,
				0.0f,
				0.2f,
				.5f + .25f * xDir,
				.5f + .25f * zDir,
				mapMineSizes.eMaxMine);
        });
        
        RandomMap.SetStatusText("", 0.8f);  // 80%
		// -- Huntables --
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable), 
		(xDir, zDir, index, count) => {
			// The herd count ranges from suggestedHuntableNum to two more, around the same
			// quadrant centres as the mines.
			createSkirmishHuntables(huntableConstraints, "Huntables Quad: " + index, 
				count,
				suggestedHuntableNum,
				//static int minHerds, int maxHerds,
				suggestedHuntableNum + 2,
				//Global Herd Size
				.225f,
				.5f + .25f * xDir,
				.5f + .25f * zDir);
        });

        
		// -- Predators --
        createPredators(predatorConstraints, "predator", 
			GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator),
			1, //static int minHerds,
			suggestedPredatorNum, //static int maxHerds
			.0f,
			.5f,
			(float)RandomMap.cPercentMax * .0001f,
			(float)RandomMap.cPercentMax * .0001f);
        
		// -- Dangerous / Herdables Either / Or --
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 
		(xDir, zDir, index, count) => {
			// Dangerous animals or herdables go around the quadrant centres with a wider 0.25
			// range than the mines.
			createDangerousOrHerdables(dangerousHuntableConstraions, "Dangerous Quad: " + index, 
				count,
				.0f,
				.25f,
				.5f + .25f * xDir,
				.5f + .25f * zDir);
        });
		

		
		// -- Berry Bushes --
        createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 
			4, //static int minBerryBushesPerPlayer
			.0f,
			.5f,
			(float)RandomMap.cPercentMax * .0001f,
			(float)RandomMap.cPercentMax * .0001f);
			
		// -- Straggler Trees --
        createStragglerTrees(stragglerTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree),
			.0f,
			.5f,
			(float)RandomMap.cPercentMax * .0001f,
			(float)RandomMap.cPercentMax * .0001f);
		
		// The player, quest-target and cliff classes are passed so nugget placement can take those
		// areas into account.
		GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
		
		RandomMap.Info("Finished generating Teutoburg Forest Map");
	}
		
	/// <summary>
	/// Scales the four base sizes by a factor chosen from the largest team size, and any maxTeam
	/// outside 1–4 leaves the factor at 1. Each product is truncated by the int cast, e.g. 251 ×
	/// 1.3 = 326.3 becomes 326. The entries are indexed 0 to 3 (small to huge), matching
	/// settingMapSize.
	/// </summary>
	void setGrasslandsMapSizeArray(int maxTeam){
		float mapSizeBase = 1;
		
		switch(maxTeam)
		{
			case 1:
				mapSizeBase = grasslandsMapSizeScaleTeamOfOne;
				break;
			case 2:
				mapSizeBase = grasslandsMapSizeScaleTeamOfTwo;
				break;
			case 3:
				mapSizeBase = grasslandsMapSizeScaleTeamOfThree;
				break;
			case 4:
				mapSizeBase = grasslandsMapSizeScaleTeamOfFour;
				break;
		}		
		
		mapSizeArray = new int[] {
			(int)(grasslandsMapSizeBaseSmall * mapSizeBase), 
			(int)(grasslandsMapSizeBaseMedium * mapSizeBase), 
			(int)(grasslandsMapSizeBaseLarge * mapSizeBase), 
			(int)(grasslandsMapSizeBaseHuge * mapSizeBase)
		};
	}
	
	void placeMapPlayersGrasslands(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
			RandomMap.SetTeamSpacingModifier(0.925f);
			
			// Players go on the arc of the circle from 0.375 to 0.875, at a radius of 0.38 on both
			// axes.
			RandomMap.SetPlacementSection(0.375f, 0.875f);
			RandomMap.SetTeamSpacingModifier(0.85f);
			RandomMap.PlacePlayersCircular(.38f, .38f, 0.0f);
			
			PlaceStartingUnits();
			
			// Starting-resource spacing, built after the starting units have been placed.
			createStartingResourceConstraints(7.0f, 14.0f /*cStartingResourcesGoldVsStone*/);
	}
	
	void setGrasslandsMapTerrain(){
		
		// The medium entry is always used here, whatever map size was chosen.
		RandomMap.SetMapSize(mapSizeArray[ 1 ], mapSizeArray[ 1 ]);
		
		// A terrain set is picked at random from these five names.
		List<string> terrainChoice = new List<string>{"Persian Rock", "Persian Valley", "Greek Isles", "Greek Inland", "Meso Valley"}; //The Default Setup
		GetRandomTerrain(false, terrainChoice);
		
		// Hill elevation with 7 octaves, 0.5 persistence and a height variation of 8.
		RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_HILLS, .01f,
													7, //number of octaves
													.5f, //variation persistence
													8.0f //height variation
													);
		RandomMap.InitializeAsLandWithMix( baseMix, 5, 0);
		
		// Both calls run, so the map is tagged as grass and as land.
		RandomMap.SetMapType("grass");
		RandomMap.SetMapType("land");
		return;
	}
}
