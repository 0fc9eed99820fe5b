/*
 * Generates a map with a cliff area at the centre whose height has a random sign, one lake on the
 * x midline near z = 0.05 and one near z = 0.95, one lake near each x edge, and forests, mines,
 * hunt, predators, berries and nuggets around them. createFourLakesMapShort does the whole layout
 * in a fixed order: shared constraints and constraint lists first, then players and their starting
 * resources, then terrain areas, then objects, so each later step can keep clear of what was
 * placed before it. setHillFortMapSizeArray fills the shared mapSizeArray that the forest count
 * reads, indexed by the map-size setting. placeMapPlayersHillFort and setHillFortMapTerrain are
 * separate helpers: one places two teams on opposite sections of a circle, the other picks one of
 * four terrain and fort sets.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{

   /// <summary>
   /// Fills mapSizeArray with four sizes in the order small, medium, large, huge, each a base size
   /// scaled by a multiplier chosen from the largest team size. createFourLakesMapShort indexes
   /// this array with the map-size setting when it counts forests, so the array has to hold values
   /// by then.
   /// </summary>
   void setHillFortMapSizeArray(int maxTeam = 2) {

      // Stays 1.0 for any maxTeam outside 1 to 4, so the base sizes are then used unscaled.
      float multiplier = 1.0f;
      switch(maxTeam) {
         case 1:
            multiplier = hillFortMapSizeScaleTeamOfOne;
            break;
         case 2:
            multiplier = hillFortMapSizeScaleTeamOfTwo;
            break;
         case 3:
            multiplier = hillFortMapSizeScaleTeamOfThree;
            break;
         case 4:
            multiplier = hillFortMapSizeScaleTeamOfFour;
            break;
       }

         // Each product is cast to int, which drops the fraction: a base of 999 with a multiplier
         // of 1.5 gives 1498.5 and stores 1498. The four entries match indices 0 to 3 of the size
         // setting.
         mapSizeArray = new int[] {
            (int)(hillFortMapSizeBaseSmall * multiplier),
            (int)(hillFortMapSizeBaseMedium * multiplier),
            (int)(hillFortMapSizeBaseLarge * multiplier),
            (int)(hillFortMapSizeBaseHuge * multiplier)
         };

   }

   /// <summary>
   /// Builds the whole map. settingMapSize is used as an index into the four-entry mapSizeArray and
   /// also grows forest sizes, so it must be 0 to 3. settingMapResources picks which entries of
   /// mapResourcesTable GetResourcePerPlayerFromTable returns for each resource kind.
   /// </summary>
   void createFourLakesMapShort (mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources = 0, int settingMapResources = 0, int settingFormation = 0, int settingMapSize = 0, mapLoaderGameModeTypes gameMode = 0) {

      createRandomMapClasses();

      // These local classes are separate from the shared m-prefixed ones. Only the player-side
      // forests join classForest, so forestAvoidForest measures distance only to other player-side
      // forests. Only the centre cliff joins classCliff.
      Class classForest = new Class("trees class");
      Class classCliff = new Class("cliffs class");

   // Runs before the lists below are built, because each List initializer stores the field values
   // current at that moment. A constraint assigned to one of those fields later would not appear
   // in the lists.
   createMapConstraints(5.0f, cCliffVsCliffDist, 10.0f, 100.0f, 30.0f, 60.0f, 10.0f, 30.0f, 30.0f, 60.0f, cFishVsFishDist,
      0.0f, 60.0f, 30.0f, 60.0f, 30.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 60.0f, settingMapSize);

   // A small fixed square at the map centre, built now so that extraMiddle can keep forests, mines
   // and berries 5 m off it, and the hill gold can later be confined to it.
   Area middleArea = new Area("Middle");
   middleArea.SetLocation(0.5f, 0.5f);
   middleArea.SetSize(0.05f, 0.05f);
   middleArea.SetCoherence(1.0f);
   middleArea.Build();

   //Extra Constraints
   Constraint extraMiddle = new AreaDistanceConstraint("Avoid Middle", middleArea, 5.0f);
   // Keeps anything it is added to 6 m from MineGold objects. It is in both the forest list and
   // the stone list, so forests and stone mines keep that distance from gold.
   Constraint extraGoldStoneMapRock = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
   Constraint extraNearPlayerDeerVsPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
   Constraint extraNearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 20.0f);
   // Measured against mClassForest at 20 m and used only in lakeForestConstraintArray, so the
   // lake-side forest groups stay apart from other forests.
   Constraint extraOasisForestVsForest = new ClassDistanceConstraint("Oasis foresvForest", mClassForest, 20.0f);

   // Constraints
   List<Constraint> forestConstraintArray = new List<Constraint>() { mAvoidAll, mAvoidCliff, mForestVsForest, mForestVsResources, mMediumPlayerConstraint, mForestPlayerGroupingConstraint, extraMiddle, extraGoldStoneMapRock };
   // Used for the two side oases. It has no resource rule and no grouping rule, only clearance,
   // cliff, water, forest spacing, player distance and the middle.
   List<Constraint> waterAndForestConstraintArray = new List<Constraint>() { mAvoidAll, mAvoidCliff, mForestAvoidWater, mForestVsForest, mMediumPlayerConstraint, extraMiddle };
   List<Constraint> primaryGoldMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mAvoidForest, extraMiddle };
   List<Constraint> primaryStoneMineConstraints = new List<Constraint>() { mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mAvoidForest, extraMiddle, extraGoldStoneMapRock };
   List<Constraint> huntableConstraints = new List<Constraint>() { mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater };
   List<Constraint> predatorConstraintArray = new List<Constraint>() { mAvoidAll, mAvoidWater, mPredatorVsPredator, mFarPlayerConstraint };
   List<Constraint> dangerousConstraintArray = new List<Constraint>() { mAvoidAll, mAvoidWater, mDangerousVsDangerous, mFarPlayerConstraint };
   List<Constraint> mediumBothConstraint = new List<Constraint>() { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };
   List<Constraint> berryTreeConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mBerryVsBerry, mFarPlayerConstraint, extraMiddle };
   List<Constraint> waterFishConstraintArray = new List<Constraint>() { mFishVsFish, mAvoidLand };
   // This list changes later in the method. A lake-distance constraint is added before each
   // top-lake forest call, and the south-east one is removed again, so what the list holds depends
   // on where in the method it is read.
   List<Constraint> lakeForestConstraintArray = new List<Constraint>() { mAvoidAll, extraOasisForestVsForest, mForestVsResources, mMediumPlayerConstraint, mForestAvoidWater };

   //Text
   RandomMap.SetStatusText("Generating four lakes... Act 1", 0.3f);

   // Starting-resource constraints are created first. Then the players, their units and their
   // starting resources are placed, so every later step can use the player locations.
   createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
   placeMapPlayersEastWestFrontline(settingMapSize);
   PlaceStartingUnits();
   placeStartingResources(settingMapResources);

   RandomMap.SetStatusText("Generating four lakes... Act 2", 0.4f);

   // Create side forests.
   Constraint forestAvoidWater = new TerrainDistanceConstraint("player forest avoid water", "water", true, 32.0f);
   Constraint forestAvoidForest = new ClassDistanceConstraint("player forest avoid trees class", classForest, 38.0f); // Avoid other forests.
   // Player-side forests. For each player a coherent 850-tile area is built around the start. It
   // joins no class and serves only as a reference shape. Two 160-tile forests are then placed
   // hugging its outside.
   for (int i = 1; i <= cNumberNonSpectatorPlayers; ++i) {
      Area area = new Area("player forest area" + i);
      area.SetSize(AreaTilesToFraction(850), AreaTilesToFraction(850));
      area.SetLocation(RandomMap.PlayerLocXFraction(i), RandomMap.PlayerLocZFraction(i));
      area.SetCoherence(0.8f);
      area.Build();
      // Together these two constraints put the forests in a band from 1 m to 20 m outside the
      // 850-tile reference area. This makes a loose ring around the start location rather than a
      // forest on it.
      Constraint constraintForestArea = new AreaMaxDistanceConstraint("player forest near area" + i, area, 20.0f);
      Constraint constraintForestAreaAvoid = new AreaDistanceConstraint("player forest avoid area" + i, area, 1.0f);

      // Both forests reuse the same four constraints. The first joins classForest before the
      // second is built, so the second must also stay 38 m from the first. Both must stay 32 m
      // from water.
      for (int j = 1; j <=2; ++j) {
         // Create forest area
         Area forestArea = new Area("player forest"+i+j);
         forestArea.SetSize(AreaTilesToFraction(160),  AreaTilesToFraction(160));
         forestArea.SetCoherence(0.75f);
         forestArea.SetForestType(forestType);
         forestArea.SetForestDensity(1.0f);
         forestArea.SetForestClumpiness(0.0f);
         forestArea.SetForestUnderbrush(0.0f);
         forestArea.AddConstraint(forestAvoidWater);
         forestArea.AddConstraint(forestAvoidForest);
         forestArea.AddConstraint(constraintForestArea);
         forestArea.AddConstraint(constraintForestAreaAvoid);
         forestArea.AddToClass(classForest);
         forestArea.Build();
      }
   }

   // The first player of team 0 gets one extra gold mine centred 30 m further along Z from its
   // start, and the first player of team 1 gets one 30 m the other way. Both use the primary gold
   // list, so they still have to clear players, water, forests and the middle.
   createGoldMine(primaryGoldMineConstraints, "player 1 behind gold", 1, 0.15f, 0.15f,
      RandomMap.PlayerLocXFraction(GetFirstPlayerOnTeam(0)), RandomMap.PlayerLocZFraction(GetFirstPlayerOnTeam(0))+ZMetersToFraction(30), mapMineSizes.eMaxMine);
   createGoldMine(primaryGoldMineConstraints, "player 2 behind gold", 1, 0.15f, 0.15f,
      RandomMap.PlayerLocXFraction(GetFirstPlayerOnTeam(1)), RandomMap.PlayerLocZFraction(GetFirstPlayerOnTeam(1))-ZMetersToFraction(30), mapMineSizes.eMaxMine);

   // Fort hill.
   float cliffHeight = Math.Sign(RandomMap.RandFloat(-5.0f, 10.0f));
   Area cliff = new Area("middle cliff");
   cliff.SetSize(0.04f, 0.04f);
   cliff.SetLocation(0.5f, 0.5f);
   cliff.SetCoherence(0.95f);
   cliff.SetMix(baseMix);
   cliff.SetCliffType(cliffType);
   cliff.SetCliffEdge(4, 0.12f, 0.0f, 0.9f, 0);
   // cliffHeight comes from Math.Sign and is -1, 0 or 1, so the height passed here is -4, 0 or 4
   // depending on the sign of the random draw.
   cliff.SetCliffHeight(cliffHeight * 4.0f, 0.0f, cCliffVsCliffDist, false);
   cliff.SetElevationRelative(true);
   cliff.AddInfluenceSegment(0.5f, 0.5f, 0.5f, 0.5f);
   cliff.AddInfluenceSegment(0.5f, 0.5f, 0.5f, 0.5f);
   cliff.AddToClass(classCliff);
   cliff.Build();

   // Place gold, accessed only from the top.
   Constraint onMiddle = new AreaConstraint("mines on the hill", middleArea);
   // Together with onMiddle, this keeps these mines inside middleArea, the small square the cliff
   // sits on. extraMiddle keeps the other mines and forests off that square.
   ObjectDef farHillGold = new ObjectDef("far spawn gold mines team 1");
   farHillGold.AddItem("MineGold", 1, 0.20f);
   farHillGold.SetMinDistance(XFractionToMeters(0.00f));
   farHillGold.SetMaxDistance(XFractionToMeters(0.20f));
   farHillGold.AddConstraint(onMiddle);
   // Asks for one mine more than there are non-spectator players. With 4 players, 5 mines are
   // sought within 0.20 of the centre, all inside middleArea.
   farHillGold.PlaceAtLoc(0, 0.5f, 0.5f, cNumberNonSpectatorPlayers+1);

   // Lakes and forests near lakes.
   // Two top lakes and their forests.
   createWaterType(null, "SouthEast Water", 1, 0.02f, 0.02f, waterType, -2.0f, 3, 5, 10.0f, 30.0f, 0.4f, 25, 0.5f, 0.05f);
   // The lake is looked up by its name with a 0 suffix. If the lookup returns null, no
   // lake-distance constraint is added, and the south-east forests use only the base lake-forest
   // list.
   Area leftWaterSE = RandomMap.FindArea("SouthEast Water0");
   // Kept so the same constraint can be taken out of the shared list once the south-east forests
   // are placed. Otherwise the north-west forests would also have to lie within 20 m of the
   // south-east lake.
   Constraint southEastForestConstraint = null;
   if (leftWaterSE != null) {
      Constraint constraintLeft = new AreaMaxDistanceConstraint("LeftWater", leftWaterSE, 20.0f);
      lakeForestConstraintArray.Add(constraintLeft);
      southEastForestConstraint = constraintLeft;
   }
   createWaterFish(waterFishConstraintArray, "SouthEast Fish", 3, 0.0f, 0.2f, 0.5f, 0.05f);
    createForest(lakeForestConstraintArray, "SouthEast forest", 5, AreaTilesToFraction(75 + 10*settingMapSize), AreaTilesToFraction(75 + 15*settingMapSize), forestType, 0.8f, 0.0f, 0.0f, 3, 4, 4.0f, 8.0f, 0.25f, 10);
   // When no area was found, this passes null. List.Remove then finds no match, returns false and
   // leaves the list unchanged.
   lakeForestConstraintArray.Remove(southEastForestConstraint);
      createWaterType(null, "NorthWest Water", 1, 0.02f, 0.02f, waterType, -2.0f, 3, 5, 10.0f, 30.0f, 0.4f, 25, 0.5f, 0.95f);
   // Same pattern for the north-west lake. Its constraint stays in the list after the forest call
   // below, which is the list's last use.
   Area leftWater = RandomMap.FindArea("NorthWest Water0");
   if (leftWater != null) {
      Constraint constraintLeft = new AreaMaxDistanceConstraint("NorthWest", leftWater, 20.0f);
      lakeForestConstraintArray.Add(constraintLeft);
   }
   createWaterFish(waterFishConstraintArray, "NorthWest Fish", 3, 0.0f, 0.2f, 0.55f, 0.95f);
    createForest(lakeForestConstraintArray, "NorthWest forest", 5, AreaTilesToFraction(75 + 10*settingMapSize), AreaTilesToFraction(75 + 10*settingMapSize), forestType, 0.8f, 0.0f, 0.0f, 3, 4, 4.0f, 8.0f, 0.25f, 10);

   // The two side lakes.
   createOasis(waterAndForestConstraintArray, "NorthEast Water", 0.015f, 0.02f, forestType, waterType,
      0.95f + RandomMap.RandFloat(-0.05f,0.05f), 0.5f + RandomMap.RandFloat(-0.05f,0.05f));
   // The fish centre is the fixed point (0.95, 0.5), while the oasis above was jittered by up to
   // 0.05 on each axis. The fish search therefore starts from the nominal lake centre, not the
   // jittered one.
   createWaterFish(waterFishConstraintArray, "NorthEast Fish", 3, 0.0f, 0.2f, 0.95f, 0.5f);
   createOasis(waterAndForestConstraintArray, "SouthWest Water", 0.015f, 0.02f, forestType, waterType,
      0.05f + RandomMap.RandFloat(-0.05f,0.05f), 0.5f + RandomMap.RandFloat(-0.05f,0.05f));
   createWaterFish(waterFishConstraintArray, "SouthWest Fish", 3, 0.0f, 0.2f, 0.05f, 0.5f);

   // Random forests   

   RandomMap.SetStatusText("Generating four lakes... Act 3", 0.5f);

   // Add forest on land areas
   int terrainAreas = mapSizeArray[settingMapSize]/(20-settingMapSize);

   // The forest count divides the scaled size for this setting by 20 minus the setting, in
   // integers. An entry of 360 at setting 2 gives 360 / 18 = 20 forests, each sized 220 to 250
   // tiles.
   createForest(forestConstraintArray, "forest", terrainAreas,
   AreaTilesToFraction(170 + 25*settingMapSize), AreaTilesToFraction(200 + 25*settingMapSize), forestType, 1.0f, 0.0f, 0.0f, 2, 4, 4.0f, 8.0f, 0.5f, 10);

   RandomMap.SetStatusText("Generating four lakes... Act 4", 0.75f);

   // Gold and stone mines.
   PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources,(int)mapResourceTypes.ePrimaryGoldMine), delegate(float xDir, float zDir, int index, int count) {
      // The delegate turns each quadrant direction into a centre a quarter of the map from the
      // middle. With xDir and zDir of -1 or 1, the centres are (0.25, 0.25), (0.25, 0.75), (0.75,
      // 0.25) and (0.75, 0.75). Mines are sought within 0.2 of that point.
      createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count, 0.0f, 0.2f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), mapMineSizes.eMaxMine);
   }
);

   // Stone uses the same quadrant centres. Its list adds extraGoldStoneMapRock, so each stone mine
   // also stays 6 m from gold.
   PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources,(int)mapResourceTypes.ePrimaryStoneMine), delegate(float xDir, float zDir, int index, int count) {
      createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0.0f, 0.2f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), mapMineSizes.eMaxMine);
   }
);

   RandomMap.SetStatusText("Generating four lakes... Act 5", 0.8f);

   // Huntables
   // Near players
   for (int i = 1; i <= cNumberNonSpectatorPlayers; ++i) {
      // A 1400-tile reference area around each player, used only to bound where this player's near
      // hunt may go.
      Area huntArea = new Area("player hunt area " + i);
      huntArea.SetSize(AreaTilesToFraction(1400), AreaTilesToFraction(1400));
      huntArea.SetLocation(RandomMap.PlayerLocXFraction(i), RandomMap.PlayerLocZFraction(i));
      huntArea.SetCoherence(1.0f);
      huntArea.Build();

      // Ties the hunt location to within 1 m of the edge of that reference area.
      Constraint constraintHuntArea = new EdgeMaxDistanceConstraint("player hunt near player " + i, huntArea, 1.0f);

      // Choose locations for prey.
      Area huntLocationArea = new Area("player hunt location " + i);
      huntLocationArea.SetSize(AreaTilesToFraction(5), AreaTilesToFraction(5));
      huntLocationArea.SetTerrainType(selectedData.ForestTerrainTexture);
      huntLocationArea.SetCoherence(1.0f);
      huntLocationArea.AddConstraint(constraintHuntArea);
      huntLocationArea.AddConstraint(mDeerVsTree);
      huntLocationArea.AddConstraint(mDeerVsGold);
      huntLocationArea.AddConstraint(mDeerVsDeer);
      huntLocationArea.Build();
      float countX = 0.0f;
      float countY = 0.0f;
      // Reads back where the 5-tile location area was actually placed. countX and countY receive
      // its x and z fractions, and the prey area below is centred there.
      huntLocationArea.GetLocation(ref countX, ref countY);

      // Create terrain/prey area
      Area preyArea = new Area("player hunt terrain " + i);
      preyArea.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
      preyArea.SetLocation(countX, countY);
      preyArea.SetTerrainType(selectedData.ForestTerrainTexture);
      preyArea.SetCoherence(0.6f);
      preyArea.Build();

      // Create herdables.
      ObjectDef playerHunt = new ObjectDef("player hunt " + i);
      playerHunt.AddItem(huntableType, 1, 1.0f);
      playerHunt.SetCreateHerd(true);
      // Eight huntables of huntableType are placed as one herd inside the 60 by 80 tile prey area.
      // Then a group of 2 to 4 straggler trees goes into the same area.
      playerHunt.PlaceInArea(0, preyArea, 8);

      ObjectDef playerHuntTrees = new ObjectDef("player hunt trees " + i);
      playerHuntTrees.AddItem(selectedData.StragglerTreeType, RandInt(2, 4), 7.0f);
      playerHuntTrees.SetCreateHerd(true);
      playerHuntTrees.PlaceInArea(0, preyArea, 1);
   }
   PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources,(int)mapResourceTypes.eHuntable), delegate(float xDir, float zDir, int index, int count) {
      // The huntable allowance from the table is spread over the same quadrant centres as the
      // mines. Each group holds from suggestedHuntableNum to two more animals.
      createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count, suggestedHuntableNum,suggestedHuntableNum+2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
   }
);

   // Predators
   createPredators(predatorConstraintArray, "predator", GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources,(int)mapResourceTypes.ePredator), 1, this.suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);

   // Predators and dangerous animals are centred on the map middle with a maximum distance
   // fraction of 0.5. Both lists include mFarPlayerConstraint and mAvoidWater.
   createDangerousOrHerdables(dangerousConstraintArray, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources,(int)mapResourceTypes.eDangerousHuntable), 0.0f, 0.5f, 0.5f, 0.5f);
   // Forests
   RandomMap.SetStatusText("Generating four lakes... Act 7", 0.9f);

   // Stragglers
   createStragglerTrees(mediumBothConstraint, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources,(int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);

   // Berries
   PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable,settingMapResources,(int)mapResourceTypes.eBerryTree), delegate(float xDir, float zDir, int index, int count) {
      // Berry groups of 5 are sought within 0.25 of each quadrant centre. Their list keeps them
      // off water and 5 m from the middle square.
      createBerryTrees(berryTreeConstraints, string.Format("Berry Quad: {0}",index), count, 5, 0.0f, 0.25f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
   }
);
   // Nuggets
   GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

   RandomMap.Info("Finished generating Mountain Crossing Map");
}

   /// <summary>
   /// Places two teams on a circle of radius 0.35. Team 1 goes in the section from 0.125 to 0.25
   /// and team 0 in the section from 0.625 to 0.75, so the two sections are offset by 0.5.
   /// </summary>
   void placeMapPlayersHillFort(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode) {
      RandomMap.SetTeamSpacingModifier(0.7f);
      RandomMap.SetPlacementTeam(1);
      RandomMap.SetPlacementSection(0.125f, 0.25f);
      RandomMap.PlacePlayersCircular(0.35f, 0.35f, 0.0f);
      RandomMap.SetPlacementTeam(0);
      RandomMap.SetPlacementSection(0.625f, 0.75f);
      RandomMap.PlacePlayersCircular(0.35f, 0.35f, 0.0f);
      // Here the starting units are placed before the starting-resource constraints are created.
      // createFourLakesMapShort uses the reverse order.
      PlaceStartingUnits();
      createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
   }

   /// <summary>
   /// Chooses one of four terrain sets at random and sets the fort building, two NPC unit types,
   /// the fort grouping and the dirt texture to match. It then initializes the land.
   /// </summary>
   void setHillFortMapTerrain() {
      // Pick a terrain and corresponding forest type
      // Roman, Egyptian, Celtic, Persian
      int terrainIndex = RandomMap.RandInt(0, 3);

      // Index 0 selects the Egyptian set, 1 Celtic and 2 Persian. Every other value, including 3,
      // falls through to the Roman set.
      if(terrainIndex == 0) { // Egyptian
         GetTerrain("Egyptian Rock");
         Building = "NPC_PVP_Badari_Fortress";
         Spearmen = "NPC_Badari_Spearman";
         Axemen = "NPC_Badari_Axeman";
         FortGrouping = "BadariFort";
         DirtPaint = "Egyptian\\Dirt01_df";
      } else if (terrainIndex == 1) { // Celtic
         GetTerrain("Celtic Autumn");
         Building = "NPC_Barbarian_Fortress";
         Spearmen = "NPC_Barbarian_Spearman";
         Axemen = "NPC_Barbarian_Clubman";
         FortGrouping = "BarbarianFort";
         DirtPaint = "Celt\\Dirt44_df";
      } else if (terrainIndex == 2) { // Persian
         GetTerrain("Persian Valley");
         Building = "Npc_Bandit_Fortress";
         Spearmen = "Npc_Inf_Bandit";
         Axemen = "Npc_Inf_Bandit";
         FortGrouping = "BanditFort";
         DirtPaint = "Persian\\PersianValley_Dirt01_df";
      } else {
         GetTerrain("Roman Country");
         Building = "NPC_Etruscan_Fortress";
         Spearmen = "NPC_Etruscan_Spearman";
         Axemen = "NPC_Etruscan_Warrior";
         FortGrouping = "EtruscanFort";
         DirtPaint = "Roman\\RomanCountryDirt02_df";
      }

      // Turbulence elevation is configured before the land is initialized with baseMix at height
      // 5.
      RandomMap.SetMapElevationParameters(ElevationType.Turbulence, 0.01f, 7, 0.5f, 8.0f);
      RandomMap.InitializeAsLandWithMix(baseMix, 5.0f);

      RandomMap.SetMapType("grass");
      RandomMap.SetMapType("land");
   }
}
