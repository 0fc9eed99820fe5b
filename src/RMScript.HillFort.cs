/*
 * Builds a two-team hill fort map in a fixed order. It creates player areas, then a raised ridge
 * along the x+z=1 diagonal, then four fort groupings on that diagonal and triggers that set
 * building and infantry stats. Forests are placed in the two triangles on either side of the
 * ridge, followed by stone, predators, dangerous huntables, straggler trees, gold, bait herds,
 * berries and nuggets. Constraint lists are built early, and the ridge's clearance constraint is
 * appended once the ridge exists. Three further helpers scale mapSizeArray by team size, pick
 * terrain and elevation, and place two teams on lines.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	/// <summary>
	/// settingMapSize indexes mapSizeArray and also scales forest size, so it must be a valid index
	/// into that array.
	/// </summary>
	private void createHillFortMapShort(RMScript.mapLoaderMapTypes settingMapType, int[       , ] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode)
	{
		{
			// Called before any constraint, area or object in this method is created.
			createRandomMapClasses();

			// Local Class
			Class splitClass = new Class("split map class");
			// Groups the per-player 1200-tile areas, which bait herds later keep 20 m away from.
			Class playerAreasClass = new Class("player areas class");

			createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 100.0f, 70.0f, 60.0f, 10.0f, 30.0f, 30.0f, 50.0f, cFishVsFishDist, 0.0f, 60.0f, cAvoidHillDist, 75.0f, 25.0f, 10.0f, cPredatorVsPredatorDist, 5, 2.0f, 75.0f, settingMapSize);

			Constraint goldVsstone = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
			Constraint forestAvoidDeers = new TypeDistanceConstraint("forest avoid deers", "huntable", 12.0f);

			// Must run before the loop below, because PlayerLocXFraction and PlayerLocZFraction
			// read the resulting placement.
			placeMapPlayersHillFort(settingFormation, settingMapSize, gameMode);
			// Player ids run from 1 to cNumberNonSpectatorPlayers inclusive.
			for (int p = 1; p <= cNumberNonSpectatorPlayers; p++)
			{
				Area pArea = new Area("player areas" + p);
				pArea.SetSize(RandomMap.AreaTilesToFraction(1200), RandomMap.AreaTilesToFraction(1200));
				pArea.SetLocation(RandomMap.PlayerLocXFraction(p), RandomMap.PlayerLocZFraction(p));
				pArea.SetCoherence(1.0f);
				pArea.AddToClass(playerAreasClass);
				pArea.Build();

			}
			// Two small corner areas at (1,1) and (0,0); stayOutOfIsland1 and stayOutOfIsland2
			// keep forests and stone 2 m clear of them.
			Area cornerArea1 = new Area("avoid team 1 corner");
			cornerArea1.SetLocation(1.0f, 1.0f);
			cornerArea1.SetSize(0.04f, 0.04f);
			cornerArea1.SetCoherence(1.0f);
			cornerArea1.Build();

			Area cornerArea2 = new Area("avoid team 2 corner");
			cornerArea2.SetLocation(0.0f, 0.0f);
			cornerArea2.SetSize(0.04f, 0.04f);
			cornerArea2.SetCoherence(1.0f);
			cornerArea2.Build();

			AreaDistanceConstraint stayOutOfIsland1 = new AreaDistanceConstraint("avoid team 1", cornerArea1, 2.0f);
			AreaDistanceConstraint stayOutOfIsland2 = new AreaDistanceConstraint("avoid team 2", cornerArea2, 2.0f);

			ClassDistanceConstraint avoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
			Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);

			// The 10 m margin is converted separately per axis because the x and z fractions of a
			// meter can differ.
			float cmBuffer = RandomMap.XMetersToFraction(10.0f);		// fraction
			float cmBuffer2 = RandomMap.ZMetersToFraction(10.0f);      // fraction
			Constraint avoidEdge;
			avoidEdge = new BoxConstraint("avoid edge", 0.0f + cmBuffer, 0.0f + cmBuffer2, 1.0f - cmBuffer, 1.0f - cmBuffer2);
			Constraint forestVsEdge;
			// Same box as avoidEdge, but with a 4 m buffer for forests.
			forestVsEdge = new BoxConstraint("forest v edge", 0.0f + cmBuffer, 0.0f + cmBuffer2, 1.0f - cmBuffer, 1.0f - cmBuffer2);
			forestVsEdge.SetBufferDistance(4.0f);

			// These lists exist before the ridge, so duneVsObjects is appended to some of them
			// further down.
			List<Constraint> mediumForestConstraints = new List<Constraint>() { mAvoidAll, mForestAvoidWater, mForestVsForest, mForestVsResources, mPlayerConstraint, forestVsEdge, mAvoidCliff, forestAvoidDeers, stayOutOfIsland1, stayOutOfIsland2 };
			List<Constraint> socialStartingGoldConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidForest };
			List<Constraint> primaryStoneMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mShortAvoidCliff, goldVsstone, stayOutOfIsland1, stayOutOfIsland2, mAvoidForest };
			List<Constraint> predatorConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint, mShortAvoidCliff };
			List<Constraint> dangerousHuntableConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint, mShortAvoidCliff };
			List<Constraint> startingstragglerTreesConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };
			List<Constraint> startingHuntableConstraints = new List<Constraint>() { mAvoidAll, nearPlayerDeerVsDeer, avoidPlayer, mAvoidWater, mDeerVsTree };

			RandomMap.SetStatusText("", 0.3f);

			///
			/// Placement of Players, and all their distance needs should go here

			///
			/// Initial forests
			createPlayerForests(settingMapResources);
			Constraint avoidSplitCliffs = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5.0f);
			Constraint avoidSplitEachother = new ClassDistanceConstraint("split map avoid each other", splitClass, 25.0f);

			// The Dune, put these here so we can establish the height of the land
			Area dune = new Area("Dune");
			dune.SetWarnFailure(false);
			dune.SetBaseHeight(8.0f);
			dune.SetElevationEdgeFalloffDist(10);
			dune.SetSize(0.2f, 0.2f);
			dune.SetElevationType(ElevationType.ELEVATION_FLAT);
			dune.SetCoherence(0.65f);
			dune.SetSmoothDistance(5);
			dune.SetElevationRelative(true);
			dune.SetHeightBlend(3);
			dune.AddToClass(splitClass);
			dune.SetLocation(0.5f, 0.5f);
			dune.AddInfluenceSegment(0.75f, 0.25f, 1.0f, 0.0f); // top right
			dune.AddInfluenceSegment(0.25f, 0.75f, 0.75f, 0.25f); // center bottom
			dune.AddInfluenceSegment(0.0f, 1.0f, 0.25f, 0.75f); // bottom left
			dune.Build();

			// 10 m clearance from the ridge, later added to forest, stone, huntable, bait and
			// berry placement.
			AreaDistanceConstraint duneVsObjects = new AreaDistanceConstraint("avoid Dune", dune, 10.0f);

			///
			/// SocialStartingGold Constraints
			AreaMaxDistanceConstraint nearDune = new AreaMaxDistanceConstraint("5.0f close to the Dune", dune, 5.0f);
			AreaConstraint onDune = new AreaConstraint("gold on the Dune", dune);

			///
			/// Starting Resources
			placeStartingResources(settingMapResources);

			// Four groupings at i=1..4 give (0.2,0.8), (0.4,0.6), (0.6,0.4) and (0.8,0.2), all on
			// the ridge diagonal, each with first argument 0 like the trigger effects below.
			for (int i = 1; i < 5; i++)
			{
				Grouping fortTactics = new Grouping("Fort Army and Gold", "Shared_Skirmish\\" + FortGrouping);
				fortTactics.AddToClass(playerGroupingClass);
				fortTactics.SetRotateUnitOrientations(true);
				fortTactics.PlaceAtLoc(0, i*0.2f, 1-(i*0.2f), 1);
			}

			///
			/// Fort Buff system
			/// 

			RandomMap.CreateTrigger("overrideBuilding");
			// Makes the trigger run as soon as the game starts instead of waiting for a condition.
			RandomMap.SetTriggerRunImmediately(true);
			// "Assign" sets absolute values on Building: 8000 hitpoints, 60 pierce attack and
			// range 25.
			TriggerEffect_ModifyProtounit(0, Building, ModifyProtoUnitFields.Hitpoints, 8000.0f, "Assign");
			TriggerEffect_ModifyProtounit(0, Building, ModifyProtoUnitFields.RangedAttackPierce, 60.0f, "Assign");
			TriggerEffect_ModifyProtounit(0, Building, ModifyProtoUnitFields.Range, 25.0f, "Assign");

			// Separate Trigger so buildings aren't buffed too
			RandomMap.CreateTrigger("overrideUnits");
			RandomMap.SetTriggerRunImmediately(true);
            // Spearmen get a 2x hand bonus against cavalry and 1x against infantry, while Axemen
            // below get the reverse weighting of 1.5x and 1x. Both get 500 hitpoints, 25 hack and
            // LOS 10.
            TriggerEffect_ModifyProtounit(0, Spearmen, ModifyProtoUnitFields.Hitpoints, 500.0f, "Assign");			
			TriggerEffect_ModifyProtounit(0, Spearmen, ModifyProtoUnitFields.LOS, 10.0f, "Assign");
			TriggerEffect_ModifyProtounit(0, Spearmen, ModifyProtoUnitFields.HandBonusVsAbstractInfantry, 1f, "Assign");
			TriggerEffect_ModifyProtounit(0, Spearmen, ModifyProtoUnitFields.HandBonusVsAbstractCavalry, 2f, "Assign");
			TriggerEffect_ModifyProtounit(0, Spearmen, ModifyProtoUnitFields.HandAttackHack, 25.0f, "Assign");

			TriggerEffect_ModifyProtounit(0, Axemen, ModifyProtoUnitFields.Hitpoints, 500.0f, "Assign");			
			TriggerEffect_ModifyProtounit(0, Axemen, ModifyProtoUnitFields.HandBonusVsAbstractInfantry, 1.5f, "Assign");
			TriggerEffect_ModifyProtounit(0, Axemen, ModifyProtoUnitFields.HandBonusVsAbstractCavalry, 1f, "Assign");			
			TriggerEffect_ModifyProtounit(0, Axemen, ModifyProtoUnitFields.HandAttackHack, 25.0f, "Assign");
			TriggerEffect_ModifyProtounit(0, Axemen, ModifyProtoUnitFields.LOS, 10.0f, "Assign");

			RandomMap.SetStatusText("", 0.4f);

			/// 
			/// Huntable creation has been shifted to below the dune
			/// this is because the Dune is a blockable, and so we don't want
			/// huntables popping on top of it.
			/// 
			
			AreaMaxDistanceConstraint playerArea;
			// Skips spectators; each remaining player i gets herds limited to within 40 m of the
			// area named "Player"+i.
			for (int i = 1; i < cNumberPlayers; i++)
			{
				if (!RandomMap.IsPlayerSpectator(i))
				{
					// Added before and removed after this player's two herd calls, so it restricts
					// only this player's herds.
					playerArea = new AreaMaxDistanceConstraint("player max" + i, RandomMap.FindArea("Player" + i), 40.0f);
					startingHuntableConstraints.Add(playerArea);
					startingHuntableConstraints.Add(duneVsObjects);
					// Two separately named calls, each with the same size range of
					// suggestedHuntableNum to suggestedHuntableNum+2 and the same 40 m radius.
					createSkirmishHuntables(startingHuntableConstraints, "playerhuntables" + i, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40.0f));
					createSkirmishHuntables(startingHuntableConstraints, "playerhuntables2" + i, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40.0f));
					startingHuntableConstraints.Remove(playerArea);
				}
			}

			// This bit of math serves to build half the forests we want, as it's divided down the middle
			int forestCount = mapSizeArray[settingMapSize] / (18 - settingMapSize);
			float x;
			float z;
			int tries = 0;
			// Passed unchanged to every createSingleForest call below.
			float areaFraction = 1.0f;

			// Modify main constraints with the Dune
			mediumForestConstraints.Add(duneVsObjects);		// Huntables will still be blocked by the Dune, but not the Resources

			// This for loop places the top right forests
			for (int i = 0, forestNum = 0; i < (forestCount / 2); i++, forestNum++)
			{
				x = RandomMap.RandFloat(0.0f, 1.0f);
				z = RandomMap.RandFloat(1.0f - x, 1.0f);
				// Don't try more than 100
				if ((tries < 100) && !createSingleForest(mediumForestConstraints, "Forest top " + forestNum, RandomMap.AreaTilesToFraction(180 + (20 * settingMapSize)), RandomMap.AreaTilesToFraction(210 + (20 * settingMapSize)), forestType, (float)areaFraction, 0.0f, 0.0f, 2, 4, 5.0f, 20.0f, 0.15f, 4, x, z))
				{
					// So if we get a failed attempt, we reduce the i and place it again
					i--;
					//And count it as a try
					tries++;
				}
			}

			// Another iteration for the other half
			tries = 0;
			for (int j = 0, forestNum = 0; j < (forestCount / 2); j++, forestNum++)
			{
				x = RandomMap.RandFloat(0.0f, 1.0f);
				// z drawn in [0, 1-x] keeps x+z <= 1, the bottom-left side of the ridge.
				z = RandomMap.RandFloat(0.0f, 1.0f - x);
				// Don't try more than 100
				if ((tries < 100) && !createSingleForest(mediumForestConstraints, "Forest bottom " + forestNum, RandomMap.AreaTilesToFraction(180 + (20 * settingMapSize)), RandomMap.AreaTilesToFraction(210 + (20 * settingMapSize)), forestType, (float)areaFraction, 0.0f, 0.0f, 2, 4, 5.0f, 20.0f, 0.15f, 4, x, z))
				{
					// So if we get a failed attempt, we reduce the i and place it again
					j--;
					//And count it as a try
					tries++;
				}
			}

			RandomMap.SetStatusText("", 0.7f);

			///
			/// Social Nuggets are more or less replaced by this piece of code
			primaryStoneMineConstraints.Add(duneVsObjects);

			// Each quadrant's mines center at (.5+.25*xDir, .5+.25*zDir) with a radius fraction
			// from 0 to 0.24. For example, xDir 1 and zDir -1 give a center of (0.75, 0.25).
			PlaceResourceInQuadrants(
				GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), 
				(float xDir, float zDir, int index, int count) =>
				{
					createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0.0f,0.24f, .5f + .25f * xDir, .5f + .25f*zDir, mapMineSizes.eMaxMine);
				});

			RandomMap.SetStatusText("", 0.8f);

			// Predators are special-- they must spawn in very high numbers.
			createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, this.suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);

			//dangerous huntables
			PlaceResourceInQuadrants(
				GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable),
				(float xDir, float zDir, int index, int count) =>
				{
					createDangerousOrHerdables(dangerousHuntableConstraints, string.Format("Dangerous Huntables Quad: {0}", index), count, 0.0f, 0.24f, .5f + .25f * xDir, .5f + .25f * zDir);
			});

			createStragglerTrees(startingstragglerTreesConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);

			RandomMap.SetStatusText("", 0.6f);

			///
			/// Social Gold
			createGoldMine(socialStartingGoldConstraints, "player 1 side gold", 2, 0.0f, 0.15f, RandomMap.PlayerLocXFraction(RandomMap.GetFirstPlayerOnTeam(0)), RandomMap.PlayerLocZFraction(RandomMap.GetFirstPlayerOnTeam(0)) - RandomMap.ZMetersToFraction(30.0f), mapMineSizes.eMaxMine);
			// One mine per team near its own corner, offset 20 m inward from 0.05 or 0.95 on both
			// axes.
			createGoldMine(socialStartingGoldConstraints, "player 1 behind gold", 1, 0.0f, 0.1f, 0.05f + RandomMap.XMetersToFraction(20.0f), 0.05f + RandomMap.ZMetersToFraction(20.0f), mapMineSizes.eMaxMine);
			createGoldMine(socialStartingGoldConstraints, "player 2 behind gold", 1, 0.0f, 0.1f, 0.95f - RandomMap.XMetersToFraction(20.0f), 0.95f - RandomMap.ZMetersToFraction(20.0f), mapMineSizes.eMaxMine);
			createGoldMine(socialStartingGoldConstraints, "player 2 side gold", 2, 0.0f, 0.15f, RandomMap.PlayerLocXFraction(RandomMap.GetFirstPlayerOnTeam(1)), RandomMap.PlayerLocZFraction(RandomMap.GetFirstPlayerOnTeam(1)) + RandomMap.ZMetersToFraction(30.0f), mapMineSizes.eMaxMine);

			// Place far player constraint into social gold constraint
			socialStartingGoldConstraints.Add(mFarPlayerConstraint);

			//some magic numbers here.
			Area teamSplit1 = new Area("split map team 1");
			teamSplit1.SetSize(0.5f, 0.5f);
			teamSplit1.SetLocation(0.0f, 0.0f);
			teamSplit1.SetCoherence(1);
			teamSplit1.AddConstraint(avoidSplitCliffs);
			teamSplit1.AddConstraint(avoidSplitEachother);
			teamSplit1.AddToClass(splitClass);

			Area teamSplit2 = new Area("split map team 2");
			teamSplit2.SetSize(0.5f, 0.5f);
			teamSplit2.SetLocation(1.0f, 1.0f);
			teamSplit2.SetCoherence(1);
			teamSplit2.AddConstraint(avoidSplitCliffs);
			teamSplit2.AddConstraint(avoidSplitEachother);
			teamSplit2.AddToClass(splitClass);

			// Builds the two split areas so the bait and berry constraints below can measure
			// distances from them.
			RandomMap.BuildAllAreas();

			// Integer division of the table's total by the player count. For example, 13 huntables
			// with 4 players gives 3.
			int baitDeerCount = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable) / cNumberNonSpectatorPlayers;

			///
			/// Bait Deer Constraints
			Constraint avoidTreeGaf = new TypeDistanceConstraint("hunt avoid trees", "tree", 10.0f);
			Constraint avoidPlayerGaf = new ClassDistanceConstraint("hunt avoid players", playerAreasClass, 20.0f);
			Constraint baitDeerAvoidHunt = new TypeDistanceConstraint("hunt avoid hunt", huntableType, cMinePlayerDist);
			// Herd group 1 stays 25 m from team 2's split area, and group 2 stays 25 m from team
			// 1's area.
			AreaDistanceConstraint nearSplitArea1 = new AreaDistanceConstraint("hunt 1 area", teamSplit2, 25f);
			AreaDistanceConstraint nearSplitArea2 = new AreaDistanceConstraint("hunt 2 area", teamSplit1, 25f);

			List<Constraint> nearSplit1Constraints = new List<Constraint>() { avoidEdge, avoidTreeGaf, avoidPlayerGaf, baitDeerAvoidHunt, nearSplitArea1, duneVsObjects };

			int baitDeerCountRaw1 = 0;
			int baitDeerHerd1 = 0;
			// Runs baitDeerCount + players - 2 times. For example, 3 + 4 - 2 = 5 herds per side,
			// while with 2 players it runs exactly baitDeerCount times.
			while (baitDeerCountRaw1 < (baitDeerCount + cNumberNonSpectatorPlayers - 2))
			{
				// Each herd gets a unique name from baitDeerHerd1 and a search radius fraction of
				// 0.5.
				createSkirmishHuntables(nearSplit1Constraints, "Huntables 1" + baitDeerHerd1, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, 0.5f);
				baitDeerCountRaw1++;
				baitDeerHerd1++;
			}

			List<Constraint> nearSplit2Constraints = new List<Constraint>() { avoidEdge, avoidTreeGaf, avoidPlayerGaf, baitDeerAvoidHunt, nearSplitArea2, duneVsObjects };

			int baitDeerCountRaw2 = 0;
			int baitDeerHerd2 = 0;
			while (baitDeerCountRaw2 < (baitDeerCount + cNumberNonSpectatorPlayers - 2))
			{
				createSkirmishHuntables(nearSplit2Constraints, "Huntables 2" + baitDeerHerd2, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, 0.5f);
				baitDeerCountRaw2++;
				baitDeerHerd2++;
			}

			// This one should make it so there's a berry bush in the area between both bases
			AreaDistanceConstraint berryMiddle1 = new AreaDistanceConstraint("far berries team 1", teamSplit2, 40.0f);
			AreaDistanceConstraint berryMiddle2 = new AreaDistanceConstraint("far berries team 2", teamSplit1, 40.0f);

			ObjectDef closeBerryGroup = new ObjectDef("close spawn berry bushes");
			// Six bushes 56–62 m from each player, placed once per player.
			closeBerryGroup.AddItem("BerryBush", 6, 3.0f);
			closeBerryGroup.SetMinDistance(56.0f);
			closeBerryGroup.SetMaxDistance(62.0f);
			closeBerryGroup.AddConstraint(duneVsObjects);
			closeBerryGroup.AddConstraint(mPlayerConstraint);
			closeBerryGroup.AddConstraint(mBerryVsForest);
			closeBerryGroup.PlacePerPlayer(false, 1);

			ObjectDef farBerryGroup = new ObjectDef("far spawn berry bushes team 1");
			// Eight bushes searched from the map center out to half the map width in meters; the 2
			// passed to PlaceAtLoc is the same for both far groups.
			farBerryGroup.AddItem("BerryBush", 8, 3.0f);
			farBerryGroup.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
			farBerryGroup.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
			farBerryGroup.AddConstraint(duneVsObjects);
			farBerryGroup.AddConstraint(mPlayerConstraint);
			farBerryGroup.AddConstraint(mBerryVsForest);
			farBerryGroup.AddConstraint(berryMiddle1);
			farBerryGroup.PlaceAtLoc(0, 0.5f, 0.5f, 2);

			ObjectDef farBerryGroup2 = new ObjectDef("far spawn berry bushes team 2");
			farBerryGroup2.AddItem("BerryBush", 8, 3.0f);
			farBerryGroup2.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
			farBerryGroup2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
			farBerryGroup2.AddConstraint(duneVsObjects);
			farBerryGroup2.AddConstraint(mPlayerConstraint);
			farBerryGroup2.AddConstraint(mBerryVsForest);
			farBerryGroup2.AddConstraint(berryMiddle2);
			farBerryGroup2.PlaceAtLoc(0, 0.5f, 0.5f, 2);

			// Runs last, after every other object has been placed.
			GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

			RandomMap.Info("Finished generating B02 HillFort Map");
		}
	}

	/// <summary>
	/// Scales the four base sizes by the modifier for the largest team. A maxTeam outside 1..4
	/// keeps teamMod at 1. For example, a base of 300 with a modifier of 1.2 gives (int)360.0 =
	/// 360, and the cast truncates any fraction.
	/// </summary>
	private void setOverpassMapSizeArray(int maxTeam)
	{
		float teamMod = 1f;

		switch (maxTeam)
		{
			case 1:

				teamMod = overpassMapSizeScaleTeamOfOne;
				break;

			case 2:

				teamMod = overpassMapSizeScaleTeamOfTwo;
				break;

			case 3:

				teamMod = overpassMapSizeScaleTeamOfThree;
				break;

			case 4:

				teamMod = overpassMapSizeScaleTeamOfFour;
				break;
		}

		// Entries are ordered small, medium, large, huge and are indexed by settingMapSize.
		mapSizeArray = new int[] {	(int)(overpassMapSizeBaseSmall * teamMod), 
									(int)(overpassMapSizeBaseMedium * teamMod),
									(int)(overpassMapSizeBaseLarge * teamMod),
									(int)(overpassMapSizeBaseHuge * teamMod) };
	}

	private void setOverpassMapTerrain() 
	{
		// Define Terrain
		List<string> terrains = new List<string>() {"Greek Coast", "Persian Rock", "Minoan Crete", "Greek Isles", "Greek Rocky", "Greek Inland", "Celtic Valley", 
													"Celtic Shore", "Celtic Alps", "Meso Valley", "Persian Valley", "Celtic Autumn"};

		// Picks one terrain set from the twelve names listed above.
		GetRandomTerrain(false, terrains);

		// Define Elevation
		RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_FLAT_AND_HILLS, 0.03f, 5, 0.5f, 4.0f);

		// Define Mix
		RandomMap.InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);

		// Set map types
		RandomMap.SetMapType("grass");	
		// Applies both "grass" and "land" as map types.
		RandomMap.SetMapType("land");
	}

	private void placeMapPlayersBaseline(int settingFormation, int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode)
	{
		// Each team is made the placement team before its line call, so the two PlacePlayersLine
		// calls place different teams.
		RandomMap.SetTeamSpacingModifier(0.2f);

		RandomMap.SetPlacementTeam(0);
		RandomMap.PlacePlayersLine(0.45f, 0.85f, 0.08f, 0.85f);
		RandomMap.SetPlacementTeam(1);
		RandomMap.PlacePlayersLine(0.92f, 0.45f, 0.85f, 0.15f);

		// Create Starting Grouping...
		PlaceStartingUnits();

		// Runs after PlaceStartingUnits, with 7.0 as the first distance and the shared
		// gold-versus-stone distance.
		createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);

	}
}
