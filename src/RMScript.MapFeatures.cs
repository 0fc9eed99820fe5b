//
// Friesland 
//

using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {

   //
   // Mine helper functions
   //

   private string   goldMineSizeLookup(mapMineSizes size) {
      // Maps a mine-size setting to the gold mine object type name. eMaxMine and any value not
      // listed here fall through to the default case, so an unexpected size still yields a
      // placeable type instead of an empty name.
      switch(size) {
         case mapMineSizes.eSmallMine:
            return("Skirmish_MineGoldSmall_1");
         case mapMineSizes.eMediumMine:
            return("Skirmish_MineGoldSmall_2");
         case mapMineSizes.eLargeMine:
            return("Skirmish_MineGoldSmall_3");
         case mapMineSizes.eHugeMine:
            return("Skirmish_MineGoldSmall_4");
         case mapMineSizes.eMaxMine:
         default:
            return("MineGold");         
      }
   }

   /// <summary>
   /// Stone counterpart of goldMineSizeLookup with the same case layout. eMaxMine and any unlisted
   /// value share the default branch.
   /// </summary>
   private string   stoneMineSizeLookup(mapMineSizes size) {
      switch(size) {
         case mapMineSizes.eSmallMine:
            return("Skirmish_MineStoneSmall_1");
         case mapMineSizes.eMediumMine:
            return("Skirmish_MineStoneSmall_2");
         case mapMineSizes.eLargeMine:
            return("Skirmish_MineStoneSmall_3");
         case mapMineSizes.eHugeMine:
            return("Skirmish_MineStoneSmall_4");
         case mapMineSizes.eMaxMine:
         default:
            return("MineStone");         
      }
   }


   //==============================================================================
   // void PlaceResourceInQuadrants
   //==============================================================================
   private void PlaceResourceInQuadrants(int count, QuadrantPlacement place) {
      // Splits count into four equal slices, then hands out the leftover (0 to 3) to the first
      // quadrants in call order. For example, count 7 gives slice 1 and remainder 3, so the calls
      // receive 2, 2, 2 and 1.
      int   slice = count / 4;
      int   remainder = count - slice * 4;

      // remainder / k is at least 1 only when remainder >= k, and Math.Min caps it at 1. Quadrant
      // 0 gets an extra item for remainder 1 or more, quadrant 1 for 2 or more, and quadrant 2
      // only for 3. With count 6 (remainder 2) the calls get 2, 2, 1 and 1. Each call passes a
      // sign pair and the quadrant index 0 to 3.
      place(-1.0f, -1.0f, 0,  slice + Math.Min(1, remainder / 1));
      place(1.0f, 1.0f, 1,  slice + Math.Min(1, remainder / 2));
      place(-1.0f, 1.0f, 2,  slice + Math.Min(1, remainder / 3));
      // The last quadrant never receives an extra item, because remainder is always below 4.
      place(1.0f, -1.0f, 3,  slice);
   }


   /// <summary>
   /// Scales a per-player amount to a map total. The row is the resources setting and the column is
   /// the resource kind. For example, an entry of 3 with 4 non-spectator players returns 12. An
   /// index outside the table throws IndexOutOfRangeException.
   /// </summary>
   private int GetResourcePerPlayerFromTable(int[,] resourceTable, int settingMapResources, int resourceIndex) {
      return(resourceTable[settingMapResources, resourceIndex] * cNumberNonSpectatorPlayers);
   }

   //==============================================================================
   // bool createGoldMine 
   //==============================================================================
   private bool createGoldMine(List<Constraint> constraints, string areaName, int desiredGoldMineCount, 
                       float minDistance, float maxDistance, 
                       float xLocFraction, float zLocFraction, mapMineSizes mineSize = mapMineSizes.eMaxMine) {
      // Builds a one-item gold mine definition named after areaName. The minDistance and
      // maxDistance arguments are map fractions, and they are converted to meters here before
      // being handed to SetMinDistance and SetMaxDistance.
      ObjectDef   goldObject = new ObjectDef(areaName);
      goldObject.AddItem(goldMineSizeLookup(mineSize), 1, 0.0f);
      goldObject.SetMinDistance(XFractionToMeters(minDistance));
      goldObject.SetMaxDistance(XFractionToMeters(maxDistance));
      // A null list is allowed and simply adds no constraints. The same guard appears in every
      // helper below.
      if(constraints != null) {
         foreach(Constraint constraint in constraints) {
            goldObject.AddConstraint(constraint);
         }
      }

      // Both counters start at -1 so that the first PlaceAtLoc call leaves attempts at 0. The loop
      // can therefore make up to 101 calls before attempts reaches 100.
      int   goldDone = -1;
      int   attempts = -1;
      do {
         goldDone = goldObject.PlaceAtLoc(0, xLocFraction, zLocFraction, desiredGoldMineCount);
         attempts++;
      } while(desiredGoldMineCount == 1 && goldDone == 0 && attempts < 100);

      // Reports whether the final PlaceAtLoc call returned a nonzero value, so callers can react
      // to a starting mine that could not be placed.
      return(goldDone != 0);
   }


   //==============================================================================
   // void createStoneMine 
   //==============================================================================
   private void createStoneMine(List<Constraint> constraints, string areaName, int desiredStoneMineCount, 
                        float minDistance, float maxDistance, 
                        float xLocFraction, float zLocFraction, mapMineSizes mineSize = mapMineSizes.eMaxMine) {
      // Same setup and retry scheme as createGoldMine, using the stone type lookup. The outcome of
      // the placement is not returned to the caller.
      ObjectDef   stoneObject = new ObjectDef(areaName);
      stoneObject.AddItem(stoneMineSizeLookup(mineSize), 1, 0.0f);
      stoneObject.SetMinDistance(XFractionToMeters(minDistance));
      stoneObject.SetMaxDistance(XFractionToMeters(maxDistance));
      if(constraints != null) {
         foreach(Constraint constraint in constraints) {
            stoneObject.AddConstraint(constraint);
         }
      }

      int   stoneDone = -1;
      int   attempts = -1;
      do {
         // Up to 101 calls are made when desiredStoneMineCount is 1, and exactly one call
         // otherwise.
         stoneDone = stoneObject.PlaceAtLoc(0, xLocFraction, zLocFraction, desiredStoneMineCount);
         attempts++;
      } while(desiredStoneMineCount == 1 && stoneDone == 0 && attempts < 100);
   }


   //==============================================================================
   // void createMineCluster 
   //==============================================================================
   private void createMineCluster(List<Constraint> constraints, string areaName, int desiredCount, 
                          float minDistance, float maxDistance, 
                          float xLocFraction, float zLocFraction, int clusterObjects, mapMineSizes size) {
      // Builds desiredCount separate cluster areas, each named areaName plus its index so names
      // stay unique. Here minDistance and maxDistance are used as the area size range, not as
      // distances from a point.
      for(int i = 0; i < desiredCount; i++) {
         Area   clusterArea = new Area(areaName + i);
         // Failed builds are expected and are handled by the Build check below, so failure
         // warnings are switched off.
         clusterArea.SetWarnFailure(false);
         clusterArea.SetSize(minDistance, maxDistance);
         clusterArea.SetCoherence(1.0f);
         // Tags the area with the mine cluster class, which must already exist from
         // createRandomMapClasses.
         clusterArea.AddToClass(mClassMineCluster);
         // A negative fraction on either axis leaves the location unset, so the placement system
         // chooses where the area goes. The same convention holds in the forest, cliff and water
         // helpers.
         if(xLocFraction >= 0.0f && zLocFraction >= 0.0f) {
            clusterArea.SetLocation(xLocFraction, zLocFraction);
         }
         if(constraints != null) {
            foreach(Constraint constraint in constraints) {
               clusterArea.AddConstraint(constraint);
            }
         }
         // Mines are placed only inside areas that actually built. A failed cluster is skipped
         // silently and not retried.
         if(clusterArea.Build()) {
            ObjectDef   stoneObject = new ObjectDef(areaName + i + " Stone");
            stoneObject.AddItem(stoneMineSizeLookup(size), 1, 0.0f);
            stoneObject.PlaceInArea(0, clusterArea, clusterObjects);
            ObjectDef   goldObject = new ObjectDef(areaName + i + " Gold");
            goldObject.AddItem(goldMineSizeLookup(size), 1, 0.0f);
            // Gold gets one more object than stone in each cluster. For example, clusterObjects 2
            // gives 2 stone and 3 gold.
            goldObject.PlaceInArea(0, clusterArea, clusterObjects + 1);
         }
      }
   }


   //
   // Huntable functions
   //


   //==============================================================================
   // void createHuntables 
   //==============================================================================
   private void createHuntables(List<Constraint> constraints, int desiredHuntableCount, int minNumberPerHerd, int maxNumberPerHerd) {
      // The herd size is drawn once, before the loop, so every herd created by this call has the
      // same number of animals.
      int numHerdCount = RandInt(minNumberPerHerd, maxNumberPerHerd);

      // Failures are never reset by a later success, so the loop ends after the second failed herd
      // anywhere in the run.
      int   fails = 0;
      for(int i = 0; i < desiredHuntableCount; i++) {
         // region and huntableType are fields of the class and must be set before this is called.
         GenericHuntingArea hunt = new GenericHuntingArea(region, huntableType, numHerdCount); 
         if(constraints != null) {
            foreach(Constraint constraint in constraints) {
               // Constraints apply to the herd's MainArea rather than to the herd object itself.
               hunt.MainArea.AddConstraint(constraint);
            }
         }
         if (hunt.Place() == false) {
            fails++;
         } 
         // Once two herds have failed, the remaining herds are abandoned and a message is logged.
         if (fails > 1) {
            Info("Too many Huntables failed to place!");
            return;
         }
      }
   }


   /// <summary>
   /// Returns the number of hunting areas that actually built. A caller can compare this with
   /// desiredHuntableCount to see any shortfall.
   /// </summary>
   private int createSkirmishHuntables(List<Constraint> constraints, string areaName, int desiredHuntableCount, int minNumberPerHerd, int maxNumberPerHerd, float distance, float xLocFraction = -1.0f, float zLocFraction = -1.0f) {

      ObjectDef   huntableObject = new ObjectDef(areaName);
      huntableObject.AddItem(huntableType, 1, 1.0f);
      // SetCreateHerd is enabled on both definitions, so each placement call spawns its items as
      // one group.
      huntableObject.SetCreateHerd(true);

      ObjectDef   stragglerTreeObject = new ObjectDef(areaName + " trees");
      // The straggler tree count is drawn once here, between 1 and 3. Every area placed by this
      // call therefore gets the same number of trees.
      stragglerTreeObject.AddItem(stragglerTreeType, RandInt(1, 3), 5.0f);
      stragglerTreeObject.SetCreateHerd(true);

      int   forestID = 0;
      int   areaIndex = 0;
      int   failcount = 0;
      // i counts successful areas only, while areaIndex counts every attempt so that each new Area
      // gets a distinct name.
      int   i = 0;
      while(i < desiredHuntableCount) {
         Area  forestArea = new Area(areaName + " Area " + areaIndex);
         // The area size is converted from a tile count of 60 to 80 into a map fraction.
         forestArea.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
         forestArea.SetTerrainType(forestTerrainTexture);
         forestArea.SetCoherence(0.6f);
         forestArea.SetSmoothDistance(3);
         forestArea.SetConstraintBufferParameters(3.0f, 0.3f, 0.7f);
         if(xLocFraction >= 0.0f && zLocFraction >= 0.0f) {
            // When a centre point is given, each attempt is offset on each axis by a random amount
            // within plus or minus distance. Repeated attempts therefore try different spots near
            // the same point.
            forestArea.SetLocation(xLocFraction + RandFloat(-distance, distance), zLocFraction + RandFloat(-distance, distance));
         }
         forestArea.SetWarnFailure(false);
         if(constraints != null) {   
            foreach(Constraint constraint in constraints) {
               forestArea.AddConstraint(constraint);
            }
         }
         if(forestArea.Build() == true) {
            // Unlike createHuntables, the herd size is drawn again for every area that builds.
            huntableObject.PlaceInArea(0, forestArea, RandInt(minNumberPerHerd, maxNumberPerHerd));
            stragglerTreeObject.PlaceInArea(0, forestArea, 1);
            forestID++;
         } else {
            // The decrement cancels the i++ below, so a failed build does not count toward the
            // desired total.
            i--;
            failcount++;
         }
         
         // This cap stops the loop from running forever when no spot fits. For example, a request
         // for 3 herds gives up on the 31st failed build.
         if(failcount > 10 * desiredHuntableCount) {
            break;
         }
         i++;
         areaIndex++;
      }
      return(forestID);
   }


   /// <summary>
   /// Places desiredPredatorCount groups around the given point, one PlaceAtLoc call per group.
   /// Each group holds maxNumberPerHerd predatorType items spread within 4 units.
   /// </summary>
   private void createPredators(List<Constraint> constraints, string areaName, int desiredPredatorCount, int minNumberPerHerd = 1, int maxNumberPerHerd = 2, 
                       float minDistance = 0.0f, float maxDistance = 0.5f, float xLocFraction = 0.5f, float zLocFraction = 0.5f)
   {
      ObjectDef   bearObject = new ObjectDef(areaName);
      bearObject.AddItem(predatorType, maxNumberPerHerd, 4.0f);
      bearObject.SetMinDistance(XFractionToMeters(minDistance));
      // The distance bounds are fractions of the map, converted to meters. The defaults 0 and 0.5
      // with centre (0.5, 0.5) cover the whole map around its middle.
      bearObject.SetMaxDistance(XFractionToMeters(maxDistance));

      if(constraints != null) {
         foreach(Constraint constraint in constraints) {
            bearObject.AddConstraint(constraint);
         }
      }

      // The fail count is not reset on success, so placement stops after the second failed group.
      // The name in the logged message comes from areaName.
      int   fails = 0;
      for(int x = 0; x < desiredPredatorCount; x++) {
         if(bearObject.PlaceAtLoc(0, xLocFraction, zLocFraction, 1) == 0) {
            fails++;
         }
         if (fails > 1) {
            Info(string.Format("Too many {0} failed to place.", areaName));

            return;
         }
      }
   }


   /// <summary>
   /// Same single-group loop as createPredators. The item type and group size come from
   /// skirmishDangerousOrHerdableType and skirmishSuggestedDangerousOrHerdableNum instead of
   /// parameters.
   /// </summary>
   private void createDangerousOrHerdables(List<Constraint> constraints, string areaName, int desiredPlacedCount, 
                                  float minDistance = 0.0f, float maxDistance = 0.5f, float xLocFraction = 0.5f, float zLocFraction = 0.5f)
   {
      ObjectDef   dangerousOrHerdableObject = new ObjectDef(areaName);
      dangerousOrHerdableObject.AddItem(skirmishDangerousOrHerdableType, skirmishSuggestedDangerousOrHerdableNum, 4.0f);
      dangerousOrHerdableObject.SetMinDistance(XFractionToMeters(minDistance));
      dangerousOrHerdableObject.SetMaxDistance(XFractionToMeters(maxDistance));
      // Adding to mClassDangerousAndHerdable is what lets mDangerousVsDangerous from
      // createMapConstraints keep these groups apart. The class must exist before this runs.
      dangerousOrHerdableObject.AddToClass(mClassDangerousAndHerdable);

      if(constraints != null) {
         foreach(Constraint constraint in constraints) {
            dangerousOrHerdableObject.AddConstraint(constraint);
         }
      }

      int   fails = 0;
      for(int x = 0; x < desiredPlacedCount; x++) {
         if(dangerousOrHerdableObject.PlaceAtLoc(0, xLocFraction, zLocFraction, 1) == 0) {
            fails++;
         }
         // Aborts after the second failed group and logs which area name failed.
         if (fails > 1) {
            Info(string.Format("Too many {0} failed to place.", areaName));

            return;
         }
      }
   }


   //
   // Tree and plant functions
   //

   //==============================================================================
   // void createStragglerTrees 
   //==============================================================================
   private void createStragglerTrees(List<Constraint> constraints, string areaName, int desiredStragglerTreeCount, float minDistance = 0.0f, float maxDistance = 0.5f, float xLocFraction = 0.5f, float zLocFraction = 0.5f) {
      // Each placed group mixes 3 straggler trees with 2 grass blades. The grass spread is tighter
      // than the tree spread.
      ObjectDef   stragglerTreeObject = new ObjectDef(areaName);
      stragglerTreeObject.AddItem(stragglerTreeType, 3, 4.0f);
      stragglerTreeObject.AddItem(grassBladesType, 2, 2.0f);
      stragglerTreeObject.SetMinDistance(XFractionToMeters(minDistance));
      stragglerTreeObject.SetMaxDistance(XFractionToMeters(maxDistance));
      if(constraints != null) {
         foreach(Constraint constraint in constraints) {
            stragglerTreeObject.AddConstraint(constraint);
         }
      }

      // A single placement call with no retry and no check of the returned count.
      stragglerTreeObject.PlaceAtLoc(0, xLocFraction, zLocFraction, desiredStragglerTreeCount);
   }


   //==============================================================================
   // void createBerryTrees 
   //==============================================================================
   private void createBerryTrees(List<Constraint> constraints, string areaName, int desiredBerryTreeCount, int treesPerCluster, float minDistance = 0.0f, float maxDistance = 0.5f, float xLocFraction = 0.5f, float zLocFraction = 0.5f) {
      // Each placed group is a clump of treesPerCluster BerryBush items spread within 3 units.
      ObjectDef   berryTreeObject = new ObjectDef(areaName);
      berryTreeObject.AddItem("BerryBush", treesPerCluster, 3.0f);
      berryTreeObject.SetMinDistance(XFractionToMeters(minDistance));
      berryTreeObject.SetMaxDistance(XFractionToMeters(maxDistance));
      if(constraints != null) {
         foreach(Constraint constraint in constraints) {
            berryTreeObject.AddConstraint(constraint);
         }
      }

      int   berryTreeDone = -1;
      int   attempts = -1;
      do {
         berryTreeDone = berryTreeObject.PlaceAtLoc(0, xLocFraction, zLocFraction, desiredBerryTreeCount);
         attempts++;
      } while(desiredBerryTreeCount <= 2 && berryTreeDone == 0 && attempts < 100);
   }


   //==============================================================================
   // void createShoreFish 
   //==============================================================================
   private void createShoreFish(List<Constraint> constraints, string areaName, int desiredShoreFishCount, 
                        float minDistance = 0.0f, float maxDistance = 0.5f, 
                        float xLocFraction = 0.5f, float zLocFraction = 0.5f) {
      // Shore fish and water fish build the same one-fish definition. The only difference is the
      // edge-of-map box added first in this method.
      ObjectDef   fishObject = new ObjectDef(areaName);
      fishObject.AddItem("Resource_Fish", 1, 0.0f);
      fishObject.SetMinDistance(XFractionToMeters(minDistance));
      fishObject.SetMaxDistance(XFractionToMeters(maxDistance));
      // The null check lets this run even before createMapConstraints has built the edge box. In
      // that case fish may be placed near the map border.
      if(mFishAvoidEdgeOfMap != null) {
         fishObject.AddConstraint(mFishAvoidEdgeOfMap);
      }
      if(constraints != null) {
         foreach(Constraint constraint in constraints) {
            fishObject.AddConstraint(constraint);
         }
      }
      

      fishObject.PlaceAtLoc(0, xLocFraction, zLocFraction, desiredShoreFishCount);
   }


   //==============================================================================
   // void createWaterFish 
   //==============================================================================
   private void createWaterFish(List<Constraint> constraints, string areaName, int desiredWaterFishCount, 
                        float minDistance = 0.0f, float maxDistance = 0.5f, 
                        float xLocFraction = 0.5f, float zLocFraction = 0.5f) {
      // Same as createShoreFish but without the edge box, so only the caller's constraints limit
      // where fish go.
      ObjectDef   fishObject = new ObjectDef(areaName);
      fishObject.AddItem("Resource_Fish", 1, 0.0f);
      fishObject.SetMinDistance(XFractionToMeters(minDistance));
      fishObject.SetMaxDistance(XFractionToMeters(maxDistance));
      if(constraints != null) {
         foreach(Constraint constraint in constraints) {
            fishObject.AddConstraint(constraint);
         }
      }

      fishObject.PlaceAtLoc(0, xLocFraction, zLocFraction, desiredWaterFishCount);
   }


   //==============================================================================
   // void createRandomMapClasses
   //==============================================================================
   private void createRandomMapClasses() {
      // These class objects must exist before createMapConstraints runs, because many of its
      // ClassDistanceConstraint objects take these fields as arguments. The forest, hill, cliff
      // and cluster helpers also tag areas with them.
      mClassPlayer = new Class("player");
      mClassCliff = new Class("cliff");
      mClassForest = new Class("forest");
      mQuestTargetClass = new Class("questTargets");
      mClassHill = new Class("hill");
      mClassIsland = new Class("Island");
      mClassLake = new Class("lake");
      mClassMineCluster = new Class("mine cluster");
      mClassSpawner = new Class("spawner");
      mClassPath = new Class("path");
      mClassDangerousAndHerdable = new Class("dangerous and herdables");
   }


   //==============================================================================
   // void createMapConstraints 
   //==============================================================================
   private void createMapConstraints(float avoidForestDist, float avoidHillDist, float berryVsForestDist, float bigForestVsBigForestDist, float cliffAvoidWaterDist, float dangerousVsDangerousDist, float dangerousVsForestDist, float deerPlayerGroupingConstraint, float deerVsDeerDist, float farPlayerConstraintDist, float fishVsFishDist, float forestAvoidWaterDist, float forestPlayerGroupingConstraintDist, float forestVsForestDist, float goldVsGoldDist, float playerConstraintDist, float predatorVsForestDist, float predatorVsPredatorDist, float questTargetConstraintDist, float shortAvoidCliffDist, float stoneVsStoneDist, int settingMapSize) {
      // Init map Area constraints   
      mAvoidAll = new TypeDistanceConstraint("avoid all", "all", 2.0f);
      // Every terrain constraint here tests against the Land terrain type. The fixed distances
      // (10, 25 and 70) and the boolean flag distinguish them from one another.
      mAvoidWater = new TerrainDistanceConstraint("avoid water", "Land", false, 10.0f);
      mBigForestAvoidWater = new TerrainDistanceConstraint("big forest avoid water", "Land", false, 25.0f);
      mCliffAvoidWater = new TerrainDistanceConstraint("cliff avoid water", "Land", false, cliffAvoidWaterDist);
      mOuterForestAvoidWater = new TerrainDistanceConstraint("outer forest avoid water", "Land", false, 70.0f);
      mForestAvoidWater = new TerrainDistanceConstraint("forest avoid water", "Land", false, forestAvoidWaterDist);
      mAvoidLand = new TerrainDistanceConstraint("land constraint", "Land", true, 3.0f);
      // Class distance constraints only see areas already tagged with that class. A cliff built
      // after a forest is therefore not considered when that forest was placed.
      mAvoidCliff = new ClassDistanceConstraint("avoid cliff", mClassCliff, 30.0f);
      mForestAvoidCliff = new ClassDistanceConstraint("forest avoid cliff", mClassCliff, 25.0f);   
      mShortAvoidCliff = new ClassDistanceConstraint("short avoid cliff", mClassCliff, shortAvoidCliffDist);
      mForestPlayerGroupingConstraint = new ClassDistanceConstraint("forest player grouping constraint", mClassPlayer, forestPlayerGroupingConstraintDist);
      mOasisForestPlayerGroupingConstraint = new ClassDistanceConstraint("Oasis forest player grouping constraint", mClassPlayer, 30.0f);
      mPlayerConstraint = new ClassDistanceConstraint("keep away from the player", mClassPlayer, playerConstraintDist);
      mFarPlayerConstraint = new ClassDistanceConstraint("keep away from the player long", mClassPlayer, farPlayerConstraintDist);
      mQuestTargetConstraint = new ClassDistanceConstraint("quest target constraint", mQuestTargetClass, questTargetConstraintDist);
      mQuestTargetConstraintFar = new ClassDistanceConstraint("quest target constraint far", mQuestTargetClass, 30.0f);
      mCliffPlayerGroupingConstraint = new ClassDistanceConstraint("cliff player grouping constraint", mClassPlayer, 50.0f);
      mDeerPlayerGroupingConstraint = new ClassDistanceConstraint("deer player grouping constraint", mClassPlayer, deerPlayerGroupingConstraint);
      mMediumPlayerConstraint = new ClassDistanceConstraint("keep away from the player medium", mClassPlayer, 25.0f);
      // Unlike most entries, this distance comes from the cMinePlayerDist constant rather than a
      // parameter.
      mMinePlayerGroupingConstraint = new ClassDistanceConstraint("Mine player grouping constraint", mClassPlayer, cMinePlayerDist);
      mForestVsResources = new TypeDistanceConstraint("forest", "resource", 4.0f);
      mBerryVsBerry = new TypeDistanceConstraint("berry vs berry", "BerryBush", 40.0f);
      mBerryVsForest = new ClassDistanceConstraint("berry vs forest", mClassForest, berryVsForestDist);
      mCliffVscliff = new ClassDistanceConstraint("cliff vs cliff", mClassCliff, cCliffVsCliffDist);
      mCliffVsForest = new ClassDistanceConstraint("cliff vs forest", mClassForest, 50.0f);
      mForestVsForest = new ClassDistanceConstraint("forest vs forest", mClassForest, forestVsForestDist);
      mOuterForestVsForest = new ClassDistanceConstraint("outer forest vs forest", mClassForest, 50.0f);
      mBigForestVsBigForest = new ClassDistanceConstraint("bigForest vs bigForest", mClassForest, bigForestVsBigForestDist);
      // Type constraints for mines match the type names MineGold and MineStone.
      mGoldVsGold = new TypeDistanceConstraint("gold vs gold", "MineGold", goldVsGoldDist);
      mStoneVsStone = new TypeDistanceConstraint("stone vs stone", "MineStone", stoneVsStoneDist);
      mAvoidHills = new ClassDistanceConstraint("hill v hill", mClassHill, avoidHillDist);
      // Built from huntableType, so that field must be set before this method runs. The same holds
      // for predatorType further down.
      mDeerVsDeer = new TypeDistanceConstraint("deer vs deer", huntableType, deerVsDeerDist);
      mDeerVsGold = new TypeDistanceConstraint("deer vs gold", "gold", 5.0f);
      // Each deer avoidance constraint also gets a buffer distance of 10, set right after it is
      // created.
      mDeerVsGold.SetBufferDistance(10.0f);
      mDeerVsStone = new TypeDistanceConstraint("deer vs stone", "stone", 5.0f);
      mDeerVsStone.SetBufferDistance(10.0f);
      mDeerVsTree = new TypeDistanceConstraint("deer vs tree", "tree", 6.0f);
      mDeerVsTree.SetBufferDistance(10.0f);
      mLakeVsLake = new ClassDistanceConstraint("lake vs lake", mClassLake, 40.0f);
      mPredatorVsPredator = new TypeDistanceConstraint("predator vs predator", predatorType, predatorVsPredatorDist);
      mPredatorVsForest = new ClassDistanceConstraint("predator vs forest", mClassForest, predatorVsForestDist);
      mDangerousVsDangerous = new ClassDistanceConstraint("dangerous vs dangerous", mClassDangerousAndHerdable, dangerousVsDangerousDist);
      mDangerousVsForest = new ClassDistanceConstraint("dangerous vs forest", mClassForest, dangerousVsForestDist);
      mFishVsFish = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", fishVsFishDist);
      // Unlike the avoid constraints, this is a maximum-distance constraint, using a distance of 6
      // to Land.
      mFishNearShore = new TerrainMaxDistanceConstraint("fish Near Shore", "Land", true, 6.0f);
      // The box runs from 0.05 to 0.95 on both axes, leaving a 5 percent margin on every side of
      // the map. createShoreFish adds it automatically.
      mFishAvoidEdgeOfMap = new BoxConstraint("FishAvoidEdgeOfMap", 0.05f, 0.05f, 0.95f, 0.95f);
      mAvoidForest = new ClassDistanceConstraint("avoid forest", mClassForest, avoidForestDist);
      // The distance grows with map size: 30 plus 5 per size step. For example, settingMapSize 2
      // gives 40.
      mMinesAvoidPlayers = new ClassDistanceConstraint("Mines Avoid Players", mClassPlayer, 30.0f + 5.0f * settingMapSize);
   }


   //==============================================================================
   // void createForest
   //==============================================================================
   private void createForest(List<Constraint> constraints, string name, int desiredForests, float minFraction, float maxFraction, 
                     string forestTypeName, float density, float clumpiness, float brush, int minBlobs, 
                     int maxBlobs, float minBlobDistance, float maxBlobDistance, float coherence, 
                     int smoothDistance = 10, float xLocFraction = -1.0f, float zLocFraction = -1.0f, 
                     bool bCreateOasisDistConstraint = false, float oasisDist = 0.0f, bool bAddToClass = true) {
      // Counts consecutive failed builds and gives up on the rest after five in a row. Any success
      // resets the count to zero.
      int   fails = 0;
      for(int i = 0; i < desiredForests; i++) {
         // mForest is a field that is overwritten each iteration. After the call it holds the last
         // area attempted, whether or not it built.
         mForest = new Area(name + i);   
         mForest.SetWarnFailure(false);
         if(xLocFraction >= 0.0f && zLocFraction >= 0.0f) {
            mForest.SetLocation(xLocFraction, zLocFraction);
         }
         mForest.SetSize(minFraction, maxFraction);
         mForest.SetForestType(forestTypeName);
         mForest.SetForestDensity(density);
         mForest.SetForestClumpiness(clumpiness);
         mForest.SetForestUnderbrush(brush);
         mForest.SetMinBlobs(minBlobs);
         mForest.SetMaxBlobs(maxBlobs);
         mForest.SetMinBlobDistance(minBlobDistance);
         mForest.SetMaxBlobDistance(maxBlobDistance);
         mForest.SetCoherence(coherence);
         mForest.SetSmoothDistance(smoothDistance);
         // bAddToClass lets a caller build a forest that other forest-class constraints will
         // ignore.
         if(bAddToClass) {
            mForest.AddToClass(mClassForest);
         }
         if(constraints != null) {   
            foreach(Constraint constraint in constraints) {
               mForest.AddConstraint(constraint);
            }
         }

         if ( mForest.Build() == false) {
            fails++;
            if (fails >= 5) {
               return;
            }
         } else {
            fails = 0;
         }

         // mInsideOasis is replaced on every iteration. After the loop it keeps points within
         // oasisDist of the last forest area only.
         if(bCreateOasisDistConstraint) {
            mInsideOasis = new AreaMaxDistanceConstraint(name + " Constraint", mForest, oasisDist);
         }
      }
   }


   /// <summary>
   /// Builds exactly one forest area and reports whether Build succeeded. Unlike createForest, it
   /// always joins the forest class and keeps no state in fields. createPlayerForests relies on the
   /// return value to retry.
   /// </summary>
   private bool createSingleForest(List<Constraint> constraints, string name, float minFraction, float maxFraction, 
                     string forestTypeName, float density, float clumpiness, float brush, int minBlobs, 
                     int maxBlobs, float minBlobDistance, float maxBlobDistance, float coherence, 
                     int smoothDistance, float xLocFraction, float zLocFraction) {
      Area   forest = new Area(name);
      forest.SetWarnFailure(false);
      if(xLocFraction >= 0.0f && zLocFraction >= 0.0f) {
         forest.SetLocation(xLocFraction, zLocFraction);
      }
      forest.SetSize(minFraction, maxFraction);
      forest.SetForestType(forestTypeName);
      forest.SetForestDensity(density);
      forest.SetForestClumpiness(clumpiness);
      forest.SetForestUnderbrush(brush);
      forest.SetMinBlobs(minBlobs);
      forest.SetMaxBlobs(maxBlobs);
      forest.SetMinBlobDistance(minBlobDistance);
      forest.SetMaxBlobDistance(maxBlobDistance);
      forest.SetCoherence(coherence);
      forest.SetSmoothDistance(smoothDistance);
      forest.AddToClass(mClassForest);
      if(constraints != null) {   
         foreach(Constraint constraint in constraints) {
            forest.AddConstraint(constraint);
         }
      }
      return(forest.Build());
   }

   //==============================================================================
   // void createPlayerForests
   //==============================================================================
   private void createPlayerForests(int settingMapResources, List<Constraint> additionalConstraints = null) {
      // One constraint list is refilled for each player and cleared at the end of that player's
      // turn. Constraints from one player never leak into the next.
      List<Constraint>   constraints = new List<Constraint>();
      // The size scales with the resources setting: 2 gives 250 to 280 tiles, 1 gives 200 to 220,
      // and any other value gives 120 to 150.
      float    forestSizeMin = AreaTilesToFraction(settingMapResources == 2 ? 250 : settingMapResources == 1 ? 200 : 120);
      float    forestSizeMax = AreaTilesToFraction(settingMapResources == 2 ? 280 : settingMapResources == 1 ? 220 : 150);

      // Player forests
      ClassDistanceConstraint   avoidPlayer = new ClassDistanceConstraint("player forest avoid player", mClassPlayer, 24.0f);
      // Player indices start at 1, and spectator slots are skipped.
      for(int n = 1; n < cNumberPlayers; n++) {
         if(IsPlayerSpectator(n) == true) {
            continue;
         }

         // Relies on an area named "Player" plus the index having been created earlier.
         Area   playerForest = FindArea("Player" + n);
         // Keeps the forest within 50 of the player's own area, while avoidPlayer keeps it at
         // least 24 from any player-class area.
         constraints.Add(new AreaMaxDistanceConstraint("player forest max constraint" + n, playerForest, 50.0f));
         constraints.Add(avoidPlayer);
         constraints.Add(mAvoidAll);
         constraints.Add(mAvoidForest);
         if(additionalConstraints != null) {
            foreach(Constraint constraint in additionalConstraints) {
               constraints.Add(constraint);
            }
         }

         float    xLoc = PlayerLocXFraction(n);
         float    zLoc = PlayerLocZFraction(n);

         // Builds a unit vector pointing from the map centre (0.5, 0.5) out to the player. For
         // example, a player at (0.2, 0.5) gives direction (-0.3, 0), length 0.3, normalised to
         // (-1, 0).
         float    dirX = xLoc - 0.5f;
         float    dirZ = zLoc - 0.5f;
         float    len = (float)Math.Sqrt(dirX * dirX + dirZ * dirZ);

         // A player exactly at the centre would divide by zero. A fixed diagonal of about unit
         // length pointing toward low x and low z is used instead.
         if(len == 0.0f) {
            dirX = -0.707f;
            dirZ = -0.707f;
         } else {
            dirX = dirX / len;
            dirZ = dirZ / len;
         }

         float maxRadius =                  XTilesToFraction(30);

         bool forestDone = false;
         int  failCount = 0;

         do {
            int angleRange = 90;
            // The rotation is random within plus or minus 90 degrees, converted to radians. The
            // forest target therefore stays on the half of the circle facing away from the map
            // centre.
            float rotation = RandFloat((float)((-angleRange * Math.PI) / 180.0), (float)((angleRange * Math.PI) / 180.0));
            // This is a standard 2D rotation of the outward direction by the chosen angle.
            float rotatedDirX = (float)Math.Cos(rotation) * dirX - (float)Math.Sin(rotation) * dirZ;
            float rotatedDirZ = (float)Math.Sin(rotation) * dirX + (float)Math.Cos(rotation) * dirZ;
            // radius holds the clamped x fraction of the target, and desiredZ holds the clamped z
            // fraction. Both sit 30 tiles from the player along the rotated direction, clamped to
            // the map range 0 to 1.
            float radius = Math.Min(1.0f, Math.Max(0.0f, xLoc + rotatedDirX * maxRadius));
            float  desiredZ = Math.Min(1.0f, Math.Max(0.0f, zLoc + rotatedDirZ * maxRadius));
            // The fixed arguments set density 1, no clumpiness or underbrush, 2 to 4 blobs spaced
            // 4 to 8 apart, coherence 0.25 and smooth distance 5.
            forestDone = createSingleForest(constraints, "player forest " + n + failCount, forestSizeMin, forestSizeMax, 
                                 forestType, 1.0f, 0.0f, 0.0f, 2, 4, 4.0f, 8.0f, 0.25f, 
                                 5, radius, desiredZ);
            failCount++;
         } while ((forestDone == false) && (failCount < 100));
         constraints.Clear();
      }
   }


   //==============================================================================
   // void createHills 
   //==============================================================================
   private void createHills(List<Constraint> constraints, string hillName, int desiredHillCount, int minHillTiles, int maxHillTiles, 
                       float minCoherence, float maxCoherence, int minSmoothDistance, int maxSmoothDistance, 
                       int minBlobs, int maxBlobs, float minBlobDistance, float maxBlobDistance, 
                       float lowestMaxHeight, float largestMaxHeight, float elevationEdgeFalloffDist, 
                       int heightBlend) {
      // Each hill draws its own tile count. Min and max size are both set to that one fraction, so
      // the size is fixed rather than a range.
      for(int i = 0; i < desiredHillCount; i++) {
         Area  hillArea = new Area(hillName + i);
         int   numberTiles = RandInt(minHillTiles, maxHillTiles);
         float fraction = AreaTilesToFraction(numberTiles);
         hillArea.SetSize(fraction, fraction);
         hillArea.SetCoherence(RandFloat(minCoherence, maxCoherence));
         hillArea.SetSmoothDistance(RandInt(minSmoothDistance, maxSmoothDistance));
         hillArea.SetMinBlobs(minBlobs);
         hillArea.SetMaxBlobs(maxBlobs);
         hillArea.SetMinBlobDistance(minBlobDistance);
         hillArea.SetMaxBlobDistance(maxBlobDistance);
         
         // Linear interpolation of the height cap from tile count. For example, tiles 100 to 200,
         // heights 4 to 10 and a 150-tile hill give 4 + 6 * 50 / 100 = 7.
         float    maxHeight = lowestMaxHeight + (largestMaxHeight - lowestMaxHeight) * (numberTiles - minHillTiles) / (maxHillTiles - minHillTiles);
         // The base height is then drawn at random between 2 and that cap, so larger hills can
         // reach taller heights but are not forced to.
         float    calculatedMaxHeight = RandFloat(2.0f, maxHeight);
         hillArea.SetBaseHeight(calculatedMaxHeight);
         hillArea.SetElevationType(ElevationType.Turbulence);
         hillArea.SetElevationEdgeFalloffDist(elevationEdgeFalloffDist);
         // The height is relative, so the hill is raised from the existing terrain rather than set
         // to an absolute level.
         hillArea.SetElevationRelative(true);
         hillArea.SetHeightBlend(heightBlend);
         hillArea.SetWarnFailure(false);
         if(constraints != null) {   
            foreach(Constraint constraint in constraints) {
               hillArea.AddConstraint(constraint);
            }
         }
         hillArea.AddToClass(mClassHill);
         // The Build result is ignored, so a hill that does not fit is simply skipped.
         hillArea.Build();
      }
   }


   //==============================================================================
   // void createCliffs 
   //==============================================================================
   private void createCliffs(List<Constraint> constraints, string cliffName, int desiredCliffCount, float minFraction, float maxFraction, string cliffTypeName, int edgeCount, 
                     float edgeSize, float edgeVariance, float edgeSpacing, int edgeMapEdge, int minBlobs, int maxBlobs, float minBlobDistance, float maxBlobDistance, float coherence, int smoothDistance, 
                     float heightVal, float heightVariance, float heightRamp, bool heightClampHighEdgeOnRamp, string mixName, 
                     float xLocFraction = -1.0f, float zLocFraction = -1.0f, 
                     bool bBuildCliffConstraint = false, List<InfluenceSegment> influenceSegments = null, buildTerrainSettings buildSettings = buildTerrainSettings.eBuildIndividual) {
      // mBigCliff is a field that is overwritten each iteration and holds the last cliff area
      // attempted.
      int   fails = 0;
      for(int i = 0; i < desiredCliffCount; i++) {
         mBigCliff = new Area(cliffName + i);   
         mBigCliff.SetWarnFailure(false);
         mBigCliff.SetSize(minFraction, maxFraction);
         mBigCliff.SetCliffType(cliffTypeName);
         mBigCliff.AddToClass(mClassCliff);
         mBigCliff.SetCliffEdge(edgeCount, edgeSize, edgeVariance, edgeSpacing, edgeMapEdge);
         mBigCliff.SetCliffHeight(heightVal, heightVariance, heightRamp, heightClampHighEdgeOnRamp);
         if(xLocFraction >= 0.0f && zLocFraction >= 0.0f) {
            mBigCliff.SetLocation(xLocFraction, zLocFraction);
         }
         mBigCliff.SetMix(mixName);
         mBigCliff.SetMinBlobs(minBlobs);
         mBigCliff.SetMaxBlobs(maxBlobs);
         mBigCliff.SetMinBlobDistance(minBlobDistance);
         mBigCliff.SetMaxBlobDistance(maxBlobDistance);
         mBigCliff.SetCoherence(coherence);
         mBigCliff.SetSmoothDistance(smoothDistance);
         
         if(influenceSegments != null) {
            foreach(InfluenceSegment segment in influenceSegments) {
               // Each influence segment is given as two endpoints in map fractions and is applied
               // to every cliff built in this call.
               mBigCliff.AddInfluenceSegment(segment.xFraction1, segment.zFraction1, segment.xFraction2, segment.zFraction2);
            }
         }

         if(constraints != null) {   
            foreach(Constraint constraint in constraints) {
               mBigCliff.AddConstraint(constraint);
            }
         }
         
         // In individual mode each cliff builds immediately. Two consecutive failures end the
         // loop, and a success resets the count.
         if(buildSettings == buildTerrainSettings.eBuildIndividual) {
            if ( mBigCliff.Build() == false) {
               fails++;
               if (fails >= 2) {
                  break;
               }
            } else {
               fails = 0;
            }
            if(bBuildCliffConstraint == true) {   
               // mInsideCanyon is rebuilt each iteration and always refers to the latest cliff
               // area.
               mInsideCanyon = new AreaMaxDistanceConstraint(cliffName + " Constraint", mBigCliff, 1.0f);   
            }
         }
      }
      // In build-all mode the loop only configures the areas. They are built together once, after
      // every cliff has been set up.
      if(buildSettings == buildTerrainSettings.eBuildAllAreas) {
         BuildAllAreas();
      }
   }


   //==============================================================================
   // void createWaterType
   //==============================================================================
   private void createWaterType(List<Constraint> constraints, string waterName, int desiredWaterCount, float minFraction, 
                     float maxFraction, string waterTypeName, float height, int minBlobs, int maxBlobs,
                     float minBlobDistance, float maxBlobDistance, float coherence, int smoothDistance,
                     float xLocFraction, float zLocFraction) {
      // Builds each water area independently with no failure counting, and the Build result is
      // ignored. The areas get no class, so class-based constraints cannot see them.
      for(int i = 0; i < desiredWaterCount; i++) {
         Area   waterArea = new Area(waterName + i);   
         waterArea.SetSize(minFraction, maxFraction);
         waterArea.SetWaterType(waterTypeName);
         waterArea.SetBaseHeight(height);
         waterArea.SetMinBlobs(minBlobs);
         waterArea.SetMaxBlobs(maxBlobs);
         waterArea.SetMinBlobDistance(minBlobDistance);
         waterArea.SetMaxBlobDistance(maxBlobDistance);
         if(xLocFraction >= 0.0f && zLocFraction >= 0.0f) {
            waterArea.SetLocation(xLocFraction, zLocFraction);
         }
         waterArea.SetCoherence(coherence);
         waterArea.SetSmoothDistance(smoothDistance);
         waterArea.SetWarnFailure(false);
         if(constraints != null) {   
            foreach(Constraint constraint in constraints) {
               waterArea.AddConstraint(constraint);
            }
         }
         waterArea.Build();
      }
   }

   //==============================================================================
   // void createStartingResourceConstraints
   //==============================================================================
   private void createStartingResourceConstraints(float resourcePercentStart, float resourcePercentVariance) {
      // These fields must be created before placeStartingResources, which puts them into its
      // constraint lists.
      mStartingResourceAvoidAll = new TypeDistanceConstraint("starting resources avoid all", "all", resourcePercentStart);
      // The low variant uses the cAvoidAllDist constant and is given to berries, so they can sit
      // closer to other objects than the mines can.
      mStartingResourceAvoidAllLow = new TypeDistanceConstraint("starting resources avoid all low", "all", cAvoidAllDist);
      mStartingResourceStoneVsGold = new TypeDistanceConstraint("starting stone vs gold", "MineGold", resourcePercentVariance);
      mStartingResourceStoneVsStone = new TypeDistanceConstraint("starting stone vs stone", "MineStone", resourcePercentVariance);
   }


   //==============================================================================
   // void placeStartingResources
   //==============================================================================
   private void placeStartingResources(int settingMapResources) {
      // The mine size follows the resources setting: 2 gives huge, 1 gives large, and anything
      // else gives medium.
      mapMineSizes   mineSize = settingMapResources == 2 ? mapMineSizes.eHugeMine : settingMapResources == 1 ? mapMineSizes.eLargeMine : mapMineSizes.eMediumMine;
      List<Constraint>   goldConstraints = new List<Constraint>() { mStartingResourceAvoidAll };
      // Stone also avoids existing gold and stone. Gold has to be placed first for each player so
      // that this constraint can keep the two mines apart.
      List<Constraint>   stoneConstraints = new List<Constraint>() { mStartingResourceAvoidAll, mStartingResourceStoneVsGold, mStartingResourceStoneVsStone };
      List<Constraint>   berryConstraints = new List<Constraint>() { mStartingResourceAvoidAllLow };
      // A 20 to 30 meter ring is converted to fractions here. The mine helpers convert it back to
      // meters.
      float    minDistance = XMetersToFraction(20.0f);
      float    maxDistance = XMetersToFraction(30.0f);
      for(int n = 1; n < cNumberPlayers; n++) {
         if(IsPlayerSpectator(n) == true) {
            continue;
         }
         createGoldMine(goldConstraints, "starting gold " + n, 1, minDistance, maxDistance, PlayerLocXFraction(n), PlayerLocZFraction(n), mineSize);
         createStoneMine(stoneConstraints, "starting stone " + n, 1, minDistance, maxDistance, PlayerLocXFraction(n), PlayerLocZFraction(n), mineSize);
         // One berry clump per player, with 4 plus the resources setting bushes; for example,
         // setting 2 gives 6. A count of 1 also enables the retry loop in createBerryTrees.
         createBerryTrees(berryConstraints, "starting berries " + n, 1, 4 + settingMapResources, minDistance, maxDistance, PlayerLocXFraction(n), PlayerLocZFraction(n));
      }
   }
}
