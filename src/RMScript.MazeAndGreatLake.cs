/*
 * Builds two complete random maps (a mirrored lake maze and a corner-lake map joined by a river)
 * and supplies the size, terrain and player-placement steps these builders and the marsh map rely
 * on. The size setters fill the shared mapSizeArray, which each builder indexes by settingMapSize
 * to scale lake and forest counts. Every builder follows the same order: create map classes, build
 * the shared constraint fields, place players and their starting resources, carve water and
 * forests, then add mines, animals, fish, berries and nuggets. Later objects are placed against
 * constraints on what already exists, so moving a step earlier changes what it can avoid.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
   /// <summary>
   /// Lays out a symmetric map: two large gold clusters near opposite corners, pairs of lakes
   /// mirrored through the centre, scattered forests, then per-player resources drawn from
   /// mapResourcesTable at the chosen settingMapResources level.
   /// </summary>
   void createMazeMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize)
   {
      createRandomMapClasses();

      // Runs before any constraint list below, because those lists read shared fields such as
      // mAvoidAll and mForestVsForest that are only used after this call.
      createMapConstraints(2.0f, cAvoidHillDist, 5.0f, /*avoidResources=*/100, /*avoidWater=*/70, /*avoidForest=*/60,
         /*mineVsMine=*/4.0f, /*pMineDist=*/30.0f, /*stragglerTreeConstraint*/25.0f,
         /*sBioDist=*/40.0f, /*bonusVsResourceDist=*/6.0f, /*sDeerDist=*/0.0f, /*forestVsForest=*/60.0f, cCliffVsCliffDist, /*forestOnFoodOnLand=*/40.0f, /*avoidAll=*/25.0f, /*forestAvoidWater=*/2.0f,
         /*predatorVsPredator=*/70.0f, cCliffVsCliffDist, /*avoidPlayersBoar=*/2.0f, /*dangerousVsDangerous=*/60.0f, settingMapSize);

      // Keeps lakes and forests at least 10 away from gold mine objects. That only has an effect
      // because the two big gold clusters are created before the lake loop and the forest call.
      Constraint tinyWaterConstraint = new TypeDistanceConstraint("water v cluster", "MineGold", 10.0f);
      Constraint mineClusterConstraint = new ClassDistanceConstraint("avoid mine clusters", mClassMineCluster, 50.0f);
      Constraint lakeConstraint = new ClassDistanceConstraint("custom lake vs lake", mClassLake, 50.0f);
         
      // Each list gathers the rules for one object kind. Lakes also avoid each other through the
      // mClassLake class, and gold avoids mClassMineCluster, so separate clusters stay apart.
      List<Constraint> avoidWaterAtFar = new List<Constraint> {mAvoidAll, lakeConstraint, mFarPlayerConstraint, tinyWaterConstraint};
      List<Constraint> avoidForestContraints = new List<Constraint> {mAvoidAll, mForestVsForest, mMediumPlayerConstraint, tinyWaterConstraint, mAvoidWater};
      List<Constraint> goldMineConstraints = new List<Constraint> {mAvoidAll, mAvoidForest, mAvoidWater, mGoldVsGold, mPlayerConstraint, mineClusterConstraint};
      List<Constraint> stoneMineConstraints = new List<Constraint> {mAvoidAll, mAvoidForest, mAvoidWater, mStoneVsStone, mMinesAvoidPlayers};
      List<Constraint> huntableConstraints = new List<Constraint> {mAvoidForest, mAvoidWater, mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mPlayerConstraint};
      List<Constraint> predatorConstraints = new List<Constraint> {mAvoidAll, mAvoidForest, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mPlayerConstraint};
      List<Constraint> dangerousConstraints = new List<Constraint> {mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mPlayerConstraint};
      List<Constraint> berryConstraints = new List<Constraint> { mAvoidAll, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint};
      List<Constraint> shoreFishConstraints = new List<Constraint> {mFishVsFish, mFishNearShore, mAvoidLand};

      SetStatusText("", 0.3f);

      // Players and their starting resources come first, so the player-distance constraints in the
      // lists above have positions to measure from.
      placeMapPlayersMaze(settingFormation, settingMapSize);

      placeStartingResources(settingMapResources);

      SetStatusText("", 0.4f);

      // Jitters the first cluster centre by up to 0.075 on each axis, so its centre falls
      // somewhere in 0.175–0.325.
      float xNoise = RandomMap.RandFloat( -0.075f, 0.075f);
      float zNoise = RandomMap.RandFloat( -0.075f, 0.075f);

      // Both large clusters use the same 100-tile area and 2 as their sixth-from-last argument.
      // They sit near (0.25, 0.25) and (0.75, 0.75), and the second gets its own fresh noise.
      createMineCluster(goldMineConstraints, "cluster bottom", 1, RandomMap.AreaTilesToFraction(100), RandomMap.AreaTilesToFraction(100), 0.25f+xNoise, 0.25f+zNoise, 2, mapMineSizes.eMaxMine);

      xNoise = RandomMap.RandFloat( -0.075f, 0.075f);
      zNoise = RandomMap.RandFloat( -0.075f, 0.075f);

      createMineCluster(goldMineConstraints, "cluster top", 1, RandomMap.AreaTilesToFraction(100), RandomMap.AreaTilesToFraction(100), 0.75f+xNoise, 0.75f+zNoise, 2, mapMineSizes.eMaxMine);

      // Lake count grows with the scaled map size and shrinks as the divisor 20 - settingMapSize
      // falls. For example, a size entry of 380 at settingMapSize 1 gives 380 / 19 = 20 lakes.
      int numLakes = (mapSizeArray[settingMapSize] / (20-settingMapSize));

      // One forest for every 4 units of the scaled size value. A size entry of 380 gives 95
      // forests.
      int forestNum = mapSizeArray[settingMapSize] / 4;

      // Each pass places two lakes, so an odd numLakes loses one to integer division. A count of
      // 19 runs 9 passes and places 18 lakes.
      for(int i = 0; i < numLakes/2; i++)
      {
         float xLocation = RandomMap.RandFloat(0.01f, 0.99f);
         float zLocation = RandomMap.RandFloat(0.01f, 0.99f);
         // Mirrors the point through the map centre, so (0.2, 0.7) pairs with (0.8, 0.3). This
         // keeps the two halves equal for opposing players.
         float xLocation2 = 1.0f - xLocation;
         float zLocation2 = 1.0f - zLocation;

         // Lake area runs from 200 + 25·size to 300 + 25·size tiles. At settingMapSize 2 that is
         // 250–350 tiles for both the lake and its reflection.
         createWaterType(avoidWaterAtFar, string.Format("Lake: {0}", i), 1, RandomMap.AreaTilesToFraction(200+(settingMapSize*25)), RandomMap.AreaTilesToFraction(300+(settingMapSize*25)), waterType, 
                    4.0f, 0, 0, 
                    0.0f, 0.0f, 0.5f, 5,
                    xLocation, zLocation);

         createWaterType(avoidWaterAtFar, string.Format("Reflect Lake: {0}", i), 1, RandomMap.AreaTilesToFraction(200+(settingMapSize*25)), RandomMap.AreaTilesToFraction(300+(settingMapSize*25)), waterType, 
                    4.0f, 0, 0, 
                    0.0f, 0.0f, 0.5f, 5,
                    xLocation2, zLocation2);
      }

      // All forestNum forests go in one call, sized 100–300 tiles. They must stay clear of water
      // and of gold placed earlier.
      createForest(avoidForestContraints, "forest", forestNum, RandomMap.AreaTilesToFraction(100),  RandomMap.AreaTilesToFraction(300), forestType, 
         1.0f, 0.0f, 0.0f, 0, 0, 
         0.0f, 0.0f, 0.5f, 10);

      // The per-player gold count comes from the resource table and is spread as small clusters of
      // 50–60 tiles. This call passes -1 for both coordinates instead of a centre point.
      createMineCluster(goldMineConstraints, "clusters small", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), RandomMap.AreaTilesToFraction(50), RandomMap.AreaTilesToFraction(60), -1.0f, -1.0f, 1, mapMineSizes.eLargeMine);

      SetStatusText("", 0.7f);

      // The delegate turns each quadrant direction into a centre 0.25 from the middle. For xDir =
      // -1 and zDir = 1 the herd centre is (0.25, 0.75), and each group is sized between
      // suggestedHuntableNum and two more.
      PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
          delegate(float xDir, float zDir, int index, int count) { createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f+0.25f*xDir, 0.5f+0.25f*zDir); });

      createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1,  suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);
      createDangerousOrHerdables(dangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0.0f, 0.5f, 0.5f, 0.5f);

      SetStatusText("", 0.8f);

      createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 4, 0.0f, 0.5f, 0.5f, 0.5f);

      // Shore fish reuse the quadrant scheme with the same 0.25 offset from centre. They are
      // constrained to water near a shore, so the lakes must already exist.
      PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish),
          delegate(float xDir, float zDir, int index, int count) { createShoreFish(shoreFishConstraints, "shore fish " + index, count, 0.0f, 0.25f, 0.5f + xDir * 0.25f, 0.5f + zDir * 0.25f); });
      
      // Nuggets are generated last, after every other object is in place.
      GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff);

      Info("Finished generating Woodland Maze Map");
   }   

   /// <summary>
   /// Picks a scale factor from the largest team size and applies it to the four base sizes. Any
   /// maxTeam outside 1–4 keeps a scale of 1.0.
   /// </summary>
   void setGreatLakeMapSizeArray(int maxTeam) 
   {
      float defaultSizeScale = 1.0f;
      switch(maxTeam)
      {
         case 1:
            defaultSizeScale = greatLakeMapSizeScaleTeamOfOne; // One 
            break;
         case 2:
            defaultSizeScale = greatLakeMapSizeScaleTeamOfTwo; // Two
            break;
         case 3:
            defaultSizeScale = greatLakeMapSizeScaleTeamOfThree; // Three
            break;
         case 4:
            defaultSizeScale = greatLakeMapSizeScaleTeamOfFour; // Four
            break;            
         default:
            defaultSizeScale = 1.0f; // One vs One
            break;
      }
      
      // Entries are ordered small, medium, large, huge, which is how settingMapSize indexes them.
      // The int cast truncates, so a base of 101 at scale 1.25 gives 126, not 126.25.
      mapSizeArray = new int[] {(int)(greatLakeMapSizeBaseSmall*defaultSizeScale), (int)(greatLakeMapSizeBaseMedium*defaultSizeScale), (int)(greatLakeMapSizeBaseLarge*defaultSizeScale), (int)(greatLakeMapSizeBaseHuge*defaultSizeScale)};
   }   

   /// <summary>
   /// Chooses one terrain setting at random from the listed set, sets gentle elevation noise and
   /// fills the map with baseMix land. It then tags the map type, including water and fishing
   /// labels for the lake.
   /// </summary>
   void setGreatLakeMapTerrain()
   {
      List<string> generalTerrain = new List<string>(new string[] {"Greek Coast", "Persian Rock", "Minoan Crete", "Greek Isles", "Greek Rocky", "Greek Inland",
                                                                  "Celtic Valley", "Celtic Shore", "Celtic Alps", "Meso Valley"
                                                                  });

      // The first argument is false, and the choice is limited to the names in generalTerrain.
      GetRandomTerrain(false, generalTerrain); // This call selects the setting  
      SetMapElevationParameters(ElevationType.ELEVATION_MODIFICATION, 0.03f, 5, 0.5f, 4.0f);
      InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);

      SetMapType("grass");
      SetMapType("land");
      SetMapType("water");
      SetMapType("AIFishingUseful");      
   }

   /// <summary>
   /// Builds a map with players placed east to west, a large water body at the (1, 1) corner, and
   /// an inner lake at (0.45, 0.45) joined to it by a river. Forests, mines and wildlife are then
   /// fitted around the water and the players.
   /// </summary>
   void createGreatLakeMap(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
   {
      createRandomMapClasses();

      // These constraint distances are wider than the maze map's (avoidAll 30 against 25, starting
      // gap 5 against 2), so objects are spread further apart here.
      createMapConstraints(5.0f, cAvoidHillDist, 10.0f, /*avoidResources=*/ 100.0f, /*avoidWater=*/70.0f, /*avoidForest=*/60.0f, /*mineVsMine=*/10.0f, /*pMineDist=*/30.0f, /*stragglerTreeConstraint=*/40.0f, 
         /*sBioDist=*/ 60.0f, /*bonusVsResourceDist=*/cFishVsFishDist, /*sDeerDist=*/3.0f, /*forestVsForest=*/60.0f, cCliffVsCliffDist, /*forestOnFoodOnLand=*/75.0f, /*avoidAll=*/30.0f, 
         /*forestAvoidWater=*/10.0f,  /*predatorVsPredator=*/cPredatorVsPredatorDist, 5.0f, /*avoidPlayersBoar=*/2.0f, /*dangerousVsDangerous=*/75.0f, settingMapSize);

      // These two rules keep near-player deer 30 away from the player class and 30 from other
      // huntables. Both feed only playerHuntableContraints.
      Constraint playerDeerAwayConstraint = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30);
      Constraint playerDeerConstraint = new TypeDistanceConstraint("near player deer v deer", huntableType, 30);


      List<Constraint> fishConstraints = new List<Constraint> {mFishVsFish};
      List<Constraint> avoidForestContraints = new List<Constraint> { mAvoidAll, mForestVsForest, mForestVsResources, mMediumPlayerConstraint, mAvoidWater};
      List<Constraint> avoidForestContraints2 = new List<Constraint> { mAvoidAll, mForestVsForest, mForestVsResources, mMediumPlayerConstraint, mForestAvoidWater};
      List<Constraint> primaryGoldMineConstraints = new List<Constraint> { mAvoidAll, mGoldVsGold, mMinesAvoidPlayers, mAvoidWater, mAvoidForest};      
      List<Constraint> primaryStoneMineConstraints = new List<Constraint> { mAvoidAll, mStoneVsStone, mMinesAvoidPlayers, mAvoidWater, mAvoidForest};      
      List<Constraint> huntableConstraints = new List<Constraint> { mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mMediumPlayerConstraint, mAvoidWater};
      List<Constraint> predatorConstraints = new List<Constraint> { mAvoidAll, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint, mAvoidWater};
      List<Constraint> dangerousConstraints = new List<Constraint> { mAvoidAll, mDangerousVsDangerous, mDangerousVsForest, mMediumPlayerConstraint, mAvoidWater};
      List<Constraint> stragglerConstraints = new List<Constraint> { mAvoidAll, mMediumPlayerConstraint, mAvoidWater};
      List<Constraint> berryConstraints = new List<Constraint> { mAvoidAll, mAvoidForest, mBerryVsBerry, mPlayerConstraint, mAvoidWater};
      List<Constraint> waterFishConstraints = new List<Constraint> { mFishVsFish, mAvoidLand};
      List<Constraint> shoreFishConstraints = new List<Constraint> { mFishVsFish, mFishNearShore, mAvoidLand};
      List<Constraint> playerHuntableContraints = new List<Constraint> { mAvoidAll, playerDeerConstraint, playerDeerAwayConstraint, mAvoidWater, mDeerVsTree};

      SetStatusText("", 0.3f);

      // Starting-resource constraints are built before the players are placed and before
      // placeStartingResources, which places the resources next to each player.
      createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);

      // Player areas are created right after placement using a ring size of 100. The per-player
      // huntable loop later looks these areas up by the names "Player" + index.
      PlacePlayersInFormation(ePlayerFormations.eTFormationEastToWest, settingMapSize);
      CreatePlayerAreas(mClassPlayer, /*ringSize=*/100, false, false);

      placeStartingResources(settingMapResources);

      // The two corner forests sit at (0, 0.95) and (0.95, 0), away from the water corner at (1,
      // 1). At settingMapSize 3 each covers 200–240 tiles.
      float x = 0.0f;
      float z = 0.95f;
      createSingleForest(avoidForestContraints, "Forest left corner", AreaTilesToFraction(140+(20*settingMapSize)), AreaTilesToFraction(180+(20*settingMapSize)), forestType, 
                         0.95f, 1.0f, 0.0f, 2, 4, 5.0f, 10.0f, 0.5f, 4, x, z);
      x = 0.95f;
      z = 0.0f;
      createSingleForest(avoidForestContraints, "Forest right corner", AreaTilesToFraction(140+(20*settingMapSize)), AreaTilesToFraction(180+(20*settingMapSize)), forestType, 
                         0.95f, 1.0f, 0.0f, 2, 4, 5.0f, 10.0f, 0.5f, 4, x, z);
      createPlayerForests(settingMapResources);
      
      SetStatusText("", 0.4f);

      // The second point sits on the river's diagonal. lakeX2 and lakeZ2 are used only to position
      // the shallow crossing.
      float lakeX1 = 1.0f;
      float lakeZ1 = 1.0f;
      float lakeX2 = 0.75f;
      float lakeZ2 = 0.75f;
      float lakeX3 = 0.45f;
      float lakeZ3 = 0.45f;
      
      // Create Big Lake
      createWaterType(fishConstraints, "Ocean", 1, 0.09f, 0.1f, waterType, 
                         2.0f, 1, 1, 
                         2.0f, 2.0f, 0.5f, 10,
                         lakeX1, lakeZ1);
      // The inner lake covers a fixed 0.08 fraction of the map. The water body above is larger, at
      // 0.09–0.1.
      createWaterType(fishConstraints, "Lake", 1, 0.08f, 0.08f, waterType, 
                         2.0f, 1, 1,
                         2.0f, 2.0f, 0.5f, 10, 
                         lakeX3, lakeZ3);

      RandomMap.FindArea("Ocean0");

      // When the lake area is found, the second forest list gets a 30-distance rule tied to it, so
      // the main "forest" batch is placed in relation to the lake. When the lookup returns null,
      // the list stays unchanged.
      Area lakeArea = RandomMap.FindArea("Lake0");
      if(lakeArea != null)
      {
         AreaMaxDistanceConstraint lakeConstraint = new AreaMaxDistanceConstraint("lake", lakeArea, 30.0f);
         avoidForestContraints2.Add(lakeConstraint);
      }

      // Define River Path
      List<InfluenceSegment> isArr = new List<InfluenceSegment>();
      // A single straight segment from the corner to the lake centre gives the river's path. It
      // starts at lakeX1, lakeZ1, which are passed again as the river's origin.
      isArr.Add(new InfluenceSegment(lakeX1, lakeZ1, lakeX3, lakeZ3));

      createRiver(fishConstraints, "River", 0.08f, 0.08f, waterType, 2.0f, 0.75f, 10, 
                        lakeX1, lakeZ1, 
                        isArr, /*TerrainPr*/null, 2.65f);

      // Called with length 0 and deviation 0, so both segment ends are offset from (0.65, 0.65)
      // only by random values drawn from a zero-width range. This gives a shallow crossing point
      // on the river's diagonal.
      createShallow("Shallow1", 0.04f, 0.05f, 0.4f, 2.65f, 
         getGreatLakeShallowInfluenceSegment(lakeX2-.1f, lakeZ2-.1f, 0, 0));
      
      //Create Cliffs
      createCliffs(null, "Cliff", 1, 0.06f, 0.06f, cliffType, 5, 0.125f, 0.0125f, 0.65f, 0, 2, 4, 5.0f, 10.0f, 0.5f, 10, 4.0f, 0.0f, 0.75f, false, baseMix, 0.2f, 0.2f, false, null, buildTerrainSettings.eBuildIndividual);
      
      RandomMap.FindArea("Cliff0");

      // Places 10 gold mines around (0.25, 0.25), the quarter of the map diagonally opposite the
      // water corner.
      createGoldMine(primaryGoldMineConstraints, "south gold mines", 10, 0.1f, 0.5f, 0.25f, 0.25f, mapMineSizes.eMaxMine);

      // Uses the divisor 18 - settingMapSize. A size entry of 340 at settingMapSize 1 gives 340 /
      // 17 = 20 forests, and both forest batches below use this same count.
      int forestNum = mapSizeArray[settingMapSize] / (18-settingMapSize);
      createForest(avoidForestContraints2, "forest", forestNum, AreaTilesToFraction(100+(25*settingMapSize)), AreaTilesToFraction(300+(30*settingMapSize)), forestType, 
         1.0f, 0.0f, 0.0f, 2, 4, 4.0f, 8.0f, 0.25f, 10);

      // The mini forests use the first list, without the lake rule. At settingMapSize 0 they take
      // 50–80 tiles, compared with 100–300 for the main batch.
      createForest(avoidForestContraints, "miniforest", forestNum, AreaTilesToFraction(50+(25*settingMapSize)), AreaTilesToFraction(80+(30*settingMapSize)), forestType, 
         1.0f, 0.0f, 0.0f, 2, 4, 4.0f, 8.0f, 0.25f, 10);

      SetStatusText("", 0.65f);

      // Gold and stone from the table are spread by quadrant around centres 0.25 from the middle.
      // A group count from the splitter goes into each create call.
      PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
          delegate(float xDir, float zDir, int index, int groupCount) { createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), groupCount, 0, 0.24f, 0.5f+0.25f*xDir, 0.5f+0.25f*zDir, mapMineSizes.eMaxMine); });
      
      PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
          delegate(float xDir, float zDir, int index, int groupCount) { createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), groupCount, 0.0f, 0.24f, 0.5f+0.25f*xDir, 0.5f+0.25f*zDir, mapMineSizes.eMaxMine); });

      SetStatusText("", 0.8f);

      // Starts at index 1 and skips spectators. Each real player gets one huntable group within 40
      // of their own player area.
      for (int i=1; i<cNumberPlayers; i++)
      {
			if (IsPlayerSpectator(i)) continue;

         // The per-player rule is added to the shared list for this one call only.
         AreaMaxDistanceConstraint playerConstraint = new AreaMaxDistanceConstraint("player max" + i.ToString(), FindArea("Player" + i), 40.0f);
         playerHuntableContraints.Add(playerConstraint); 

         createSkirmishHuntables(playerHuntableContraints, "playerhuntables" + i, 1, suggestedHuntableNum, suggestedHuntableNum+2, XMetersToFraction(40));    

         // Removing the rule is required. Otherwise the next player's herd would also have to
         // satisfy every earlier player's 40-distance rule, which would usually be impossible.
         playerHuntableContraints.Remove(playerConstraint);
      }
      
      // The z offset is 0.175, not 0.25, so herds sit closer to the middle north–south. With zDir
      // = 1 the centre z is 0.675.
      PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable),
          delegate(float xDir, float zDir, int index, int groupCount) { createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), groupCount, suggestedHuntableNum, suggestedHuntableNum+2, 0.24f, 0.5f+0.25f*xDir, 0.5f+0.175f*zDir); });
      
      
      createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);

      // Open-water fish only need to avoid land and each other. Shore fish also need
      // mFishNearShore, so they cluster along the lake and river banks.
      createWaterFish(waterFishConstraints, "fish", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish), 0.1f, 0.5f, 0.5f, 0.5f);
      createShoreFish(shoreFishConstraints, "shore fish", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish), 0.1f, 0.5f, 0.5f, 0.5f);
      
      createDangerousOrHerdables(dangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0.0f, 0.5f, 0.5f, 0.5f);

      SetStatusText("", 0.9f);

      createStragglerTrees(stragglerConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);
      createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 5, 0.0f, 0.5f, 0.5f, 0.5f);
      
      GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff);

      Info("Finished generating Shared Great Lake Map");
   }
   
   /// <summary>
   /// Builds a diagonal segment of the given length centred on (x, z), with each end coordinate
   /// jittered by up to ±deviation. For length 2 at (0.5, 0.5) with no deviation, the ends are
   /// (-0.5, -0.5) and (1.5, 1.5).
   /// </summary>
   InfluenceSegment getGreatLakeShallowInfluenceSegment(float x, float z, float length, float deviation)
   {
      float half = length/2;
      return new InfluenceSegment(x - half + RandomMap.RandFloat(-deviation, deviation),  z - half + RandomMap.RandFloat(-deviation, deviation),
                           x + half + RandomMap.RandFloat(-deviation, deviation),  z + half + RandomMap.RandFloat(-deviation, deviation));
   }

   /// <summary>
   /// Works the same way as the lake size setter but reads the marshlands base sizes and scale
   /// factors, again with 1.0 for any maxTeam outside 1–4.
   /// </summary>
   void setMarshlandsMapSizeArray(int maxTeam)
   {
      float defaultSizeScale = 1.0f;
      switch(maxTeam)
      {
         case 1:
            defaultSizeScale = marshlandsMapSizeScaleTeamOfOne; // One 
            break;
         case 2:
            defaultSizeScale = marshlandsMapSizeScaleTeamOfTwo; // Two
            break;
         case 3:
            defaultSizeScale = marshlandsMapSizeScaleTeamOfThree; // Three
            break;
         case 4:
            defaultSizeScale = marshlandsMapSizeScaleTeamOfFour; // Four
            break;
         default:
            defaultSizeScale = 1.0f; // One vs One
            break;
      }
      
      mapSizeArray = new int[] {(int)(marshlandsMapSizeBaseSmall*defaultSizeScale), (int)(marshlandsMapSizeBaseMedium*defaultSizeScale), (int)(marshlandsMapSizeBaseLarge*defaultSizeScale), (int)(marshlandsMapSizeBaseHuge*defaultSizeScale)};
   }   

   /// <summary>
   /// In ranked or unranked player-versus-player modes, places each team in its own arc section.
   /// Otherwise it places single players at fixed spots and larger teams in lines. In every case it
   /// ends by creating player areas and starting-resource constraints.
   /// </summary>
   void placeMapPlayersMarshlands(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
   {
      // Both PvP modes share this path, and any other game mode falls through to the fixed and
      // linear placement below.
      if(gameMode == mapLoaderGameModeTypes.eUnrankedPvP || gameMode == mapLoaderGameModeTypes.eRankedPvP) // Custom placement for PvP
      {
         SetTeamSpacingModifier(0.7f);

         // Place Team 1 
         SetPlacementTeam(0);

         // Team 0 gets section 0.075–0.25 and team 1 gets 0.575–0.75, half a turn apart. Both use
         // the same 0.35 circle.
         SetPlacementSection(0.075f, 0.25f);
         RandomMap.PlacePlayersCircular(0.35f, 0.35f, 0);

         // Place team 2
         SetPlacementTeam(1);

         SetPlacementSection(0.575f, 0.75f);
         RandomMap.PlacePlayersCircular(0.35f, 0.35f, 0);
      }
      else
      {
         // A team of one puts player 1 near the top at z 0.855 or player 2 near the bottom at z
         // 0.145. The two spots mirror each other through the centre.
         if(GetNumberPlayersOnTeam(0) == 1)
         {
            RandomMap.PlacePlayer(1, 0.5f, 0.855f);
         }
         if(GetNumberPlayersOnTeam(1) == 1)
         {
            RandomMap.PlacePlayer(2, 0.5f, 0.145f);
         }
         // Linear placement runs unless both teams have exactly one player.
         if(GetNumberPlayersOnTeam(0) != 1 || GetNumberPlayersOnTeam(1) != 1)
         {
            placeMapPlayersLinear(0.5f, 0.5f, 0.0f, 0.38f, 0.4f, 0.0f, 0.0f, 0.0f);
         }
      }

      // Player areas are created after placement in both branches so they are built around the
      // positions just set. The starting constraints follow, ready for placeStartingResources.
      CreatePlayerAreas(mClassPlayer, /*ringSize=*/100, false, false);
      createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
   }

   /// <summary>
   /// Chooses one of four terrain settings at random. Elevation here is flatter and slower-varying
   /// than the lake map (0.01 amplitude, scale 8 against 0.03 and 4).
   /// </summary>
   void setMarshlandsMapTerrain()
   {
      List<string> generalTerrain = new List<string>(new string[] {"Celtic Shore", "Celtic Valley", "Egyptian Marsh", "Meso Valley"});

      GetRandomTerrain(false, generalTerrain); // This call selects the setting  
      SetMapElevationParameters(ElevationType.ELEVATION_MODIFICATION, 0.01f, 7, 0.5f, 8.0f);
      InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);

      // Only grass and land types are tagged here, unlike the lake map, which also tags water and
      // fishing types.
      SetMapType("grass");
      SetMapType("land");
   }
};
