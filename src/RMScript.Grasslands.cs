//==============================================================================
//Grasslands01_Land.cs
//
// This is the grasslands land generation script
//==============================================================================

using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Builds the whole Grasslands layout in one pass. It sets up shared classes and constraints
    /// and places the players and starting resources. It then marks out two team quadrants and lays
    /// a river strip and forest zone in the (1,1) corner, followed by per-player forests and hunts,
    /// middle and border forests, and far mines, predators, berries and straggler trees split
    /// between the team sides. Later steps read areas built earlier (team areas, shallowPond,
    /// topZone), so the section order matters.
    /// </summary>
    private void createGrasslandsMapShort(RMScript.mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources,int settingFormation, int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode)
    {
      // Called before any constraint below that reads shared class fields such as mClassPlayer.
      createRandomMapClasses();
         
   
      //Class                   
      Class classSplitCliff = new Class("split cliff class");
      Class classPlayerAreas = new Class("player areas class"); 
      Class classSplitMap = new Class("split map class");
	  // Despite its label, this class collects the middle and edge forest areas built further
	  // down.
	  Class classAvoidTc = new Class("trees class");
      Class classHuntArea = new Class("hunt areas class");
      Class classPonds = new Class("ponds class");
      Class classCliffs = new Class("cliffs class");      
      
      //Constraints

      createMapConstraints(5f, cAvoidHillDist, 10f, 100f, 70f, 50f, 10f, 30f, 30f, 50f, 24f, 10f, 60f, 
      cAvoidHillDist, 75f, 25f, 10, cPredatorVsPredatorDist, 5f, 2f, 75f,settingMapSize);
      
      // Keeps a stone site at least 6 from MineGold; it joins only the stone mine list below.
      Constraint goldvstone = new TypeDistanceConstraint("gold v stone", "MineGold", 6);
      
      // Measures 6.0 from Land terrain and feeds the fish list built below.
      Constraint avoidShorefish = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f); 
      
      // The two deer rules keep 30 from the player class and 30 from other objects of
      // huntableType; both feed the deer list.
      Constraint deerAvoidPlayerDeer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);     
      Constraint deerAvoidPlayerDeer2 = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);
      
      // X and Z are converted separately because the fraction depends on each axis length; on a
      // 200 m wide map, 10 m is 0.05, so the box spans 0.05 to 0.95.
      float forestEdgeX = RandomMap.XMetersToFraction(10.0f);
      float forestEdgeZ = RandomMap.ZMetersToFraction(10.0f);
      Constraint avoidEdgeForest = new BoxConstraint("forest v edge", forestEdgeX, forestEdgeZ, 1.0f-forestEdgeX, 1.0f-forestEdgeZ);
      avoidEdgeForest.SetBufferDistance(4);
      //avoid edge - near edge of map forest (remember to set buffer distance)
      
      float edgeOfMapX = RandomMap.XMetersToFraction(10.0f);
      float edgeOfMapZ = RandomMap.ZMetersToFraction(10.0f);
      // Same 10 m inset as the forest box but without a buffer; it is reused by the deer list, top
      // gold, back gold, far mines and far berries.
      Constraint EdgeOfMapDistVic = new BoxConstraint("vs edge",  edgeOfMapX,  edgeOfMapZ, 1.0f-edgeOfMapX,1.0f-edgeOfMapZ);
      
      //End Constraints Section..................................
      
      //Areas
      //start Constraint classes here


      List<Constraint>splitCliffConstraints = new List<Constraint>();
      // Each list below bundles shared m-prefixed constraints, plus a few local ones, for one kind
      // of placement.
      splitCliffConstraints.Add(mFarPlayerConstraint);
      splitCliffConstraints.Add(mCliffVscliff);
      
      List<Constraint>playerHerdConstraints = new List<Constraint>();
      playerHerdConstraints.Add(mCliffVscliff);
      playerHerdConstraints.Add(mFarPlayerConstraint);
      
      List<Constraint>cliffConstraints = new List<Constraint>();
      cliffConstraints.Add(mCliffVscliff);
      cliffConstraints.Add(mFarPlayerConstraint);
      
      // Forest list adds avoidEdgeForest, the buffered 10 m box, to the shared forest rules.
      List<Constraint>forestConstraints = new List<Constraint>();
      forestConstraints.Add(mAvoidAll);
      forestConstraints.Add(mForestAvoidWater);
      forestConstraints.Add(mAvoidCliff);
      forestConstraints.Add(mBigForestVsBigForest);
      forestConstraints.Add(mForestVsResources);
      forestConstraints.Add(mForestPlayerGroupingConstraint);
      forestConstraints.Add(mPlayerConstraint);
      forestConstraints.Add(avoidEdgeForest);
      
      List<Constraint>avoidHillForestConstraints = new List<Constraint>();
      avoidHillForestConstraints.Add(mAvoidAll);
      avoidHillForestConstraints.Add(mForestAvoidCliff);
      avoidHillForestConstraints.Add(mForestAvoidWater);
      avoidHillForestConstraints.Add(mForestVsForest);
      avoidHillForestConstraints.Add(mForestVsResources);
      avoidHillForestConstraints.Add(mPlayerConstraint);
      avoidHillForestConstraints.Add(mAvoidCliff);
      
      List<Constraint>avoidPlayerForestConstraints = new List<Constraint>();
      avoidPlayerForestConstraints.Add(mAvoidAll);
      avoidPlayerForestConstraints.Add(mMinesAvoidPlayers);
      avoidPlayerForestConstraints.Add(mGoldVsGold);
	  avoidPlayerForestConstraints.Add(mAvoidWater);
      avoidPlayerForestConstraints.Add(mShortAvoidCliff);
      avoidPlayerForestConstraints.Add(mAvoidForest);
      
      // Matches the gold list but swaps mGoldVsGold for mStoneVsStone and adds goldvstone, so
      // stone also keeps its distance from gold.
      List<Constraint>avoidPlayerForestConstraints_stone = new List<Constraint>();
      avoidPlayerForestConstraints_stone.Add(mAvoidAll);
      avoidPlayerForestConstraints_stone.Add(mMinesAvoidPlayers);
      avoidPlayerForestConstraints_stone.Add(mStoneVsStone);
	  avoidPlayerForestConstraints_stone.Add(mAvoidWater);
      avoidPlayerForestConstraints_stone.Add(mShortAvoidCliff);
      avoidPlayerForestConstraints_stone.Add(goldvstone);
      avoidPlayerForestConstraints_stone.Add(mAvoidForest);
      
      // Deer list relies on spacing and grouping rules and leaves out mAvoidAll.
      List<Constraint>semiAvoidPlayerForestConstraints = new List<Constraint>();
      semiAvoidPlayerForestConstraints.Add(mDeerVsDeer);
      semiAvoidPlayerForestConstraints.Add(mDeerVsGold);
      semiAvoidPlayerForestConstraints.Add(mDeerVsStone);
      semiAvoidPlayerForestConstraints.Add(mDeerVsTree);
      semiAvoidPlayerForestConstraints.Add(mAvoidWater);
      semiAvoidPlayerForestConstraints.Add(mShortAvoidCliff);
      semiAvoidPlayerForestConstraints.Add(mDeerPlayerGroupingConstraint);
      
      // Keeps predators far from players and spaced from other predators and from forest.
      List<Constraint>hippoConstraints = new List<Constraint>();
      hippoConstraints.Add(mAvoidAll);
      hippoConstraints.Add(mAvoidWater);
      hippoConstraints.Add(mPredatorVsPredator);
      hippoConstraints.Add(mPredatorVsForest);
      hippoConstraints.Add(mFarPlayerConstraint);
      hippoConstraints.Add(mShortAvoidCliff);
      
      List<Constraint>huskyConstraints = new List<Constraint>();
      huskyConstraints.Add(mAvoidAll);
      huskyConstraints.Add(mAvoidWater);
      huskyConstraints.Add(mDangerousVsDangerous);
      huskyConstraints.Add(mDangerousVsForest);
      huskyConstraints.Add(mFarPlayerConstraint);
      huskyConstraints.Add(mShortAvoidCliff);
      
      // Passed to createStragglerTrees at the end of this method, so straggler trees obey these
      // three rules.
      List<Constraint>antelopeConstraints = new List<Constraint>{mAvoidAll, mAvoidWater, mMediumPlayerConstraint};
      
      // Berry rules follow the predator list pattern with berry-specific spacing.
      List<Constraint>repeatingBerryConstraints = new List<Constraint>();
      repeatingBerryConstraints.Add(mAvoidAll);
      repeatingBerryConstraints.Add(mAvoidWater);
      repeatingBerryConstraints.Add(mBerryVsBerry);
      repeatingBerryConstraints.Add(mBerryVsForest);
      repeatingBerryConstraints.Add(mFarPlayerConstraint);
      repeatingBerryConstraints.Add(mShortAvoidCliff);
      
      
      List<Constraint>extraHuntableForestConstraints = new List<Constraint>();
      extraHuntableForestConstraints.Add(mAvoidAll);
      extraHuntableForestConstraints.Add(mPlayerConstraint);
      extraHuntableForestConstraints.Add(mAvoidCliff);
      
      // Combines the two local 30-unit deer rules and the 10 m edge box with shared water and tree
      // spacing.
      List<Constraint>deerAvoidPlayerTC = new List<Constraint>();
      deerAvoidPlayerTC.Add(mAvoidAll);
      deerAvoidPlayerTC.Add(deerAvoidPlayerDeer2);
      deerAvoidPlayerTC.Add(deerAvoidPlayerDeer);
      deerAvoidPlayerTC.Add(mAvoidWater);
      deerAvoidPlayerTC.Add(mDeerVsTree);
      deerAvoidPlayerTC.Add(EdgeOfMapDistVic);
     
      
      // Fish keep apart from each other and from the map edge, and stay 6 from land.
      List<Constraint>deliciousFishAgainstEdgeOfTheMap = new List<Constraint>();
      deliciousFishAgainstEdgeOfTheMap.Add(mFishVsFish);
      deliciousFishAgainstEdgeOfTheMap.Add(mFishAvoidEdgeOfMap);
      deliciousFishAgainstEdgeOfTheMap.Add(avoidShorefish);
      
      //End Constraint Classes section
      
	  //start place map players
	  placeMapPlayersGrasslands(settingFormation, settingMapSize, gameMode);
	  // Called right after the players are placed and before any area is built.
	  placeStartingResources(settingMapResources);
      
   
	  // Progress rises through the method: 0.1, 0.25, 0.35, 0.45, 0.5, 0.65, 0.75, 0.85, 0.95,
	  // then 1.0.
	  SetStatusText("", 0.1f );
      ////Start: Create split map for team maps
      
      Constraint avoidEachother = new ClassDistanceConstraint("split map avoid each other", classSplitMap, 5);
      
      // Team 1's half-by-half quadrant is anchored at the (0,1) corner with full coherence;
      // joining classSplitMap lets avoidEachother keep the two team areas at least 5 apart. Both
      // areas are only defined here and are built together by the BuildAllAreas call below.
      Area team1Area = new Area("split map team 1");
      team1Area.SetSize(0.5f, 0.5f);
      team1Area.SetLocation(0.0f, 1.0f);
      team1Area.SetCoherence(1.0f);
      team1Area.AddConstraint(avoidEachother);
      team1Area.AddToClass(classSplitMap);
      // Mirror of team 1 at the opposite (1,0) corner; hippos, top gold, far mines, predators and
      // berries use these two areas to split placements by side.
      Area team2Area = new Area("split map team 2");
      team2Area.SetSize(0.5f, 0.5f);
      team2Area.SetLocation(1.0f, 0.0f);
      team2Area.SetCoherence(1.0f);
      team2Area.AddConstraint(avoidEachother);
      team2Area.AddToClass(classSplitMap);
      
      //End: Create split map
      BuildAllAreas();
      
      SetStatusText("", 0.25f );
      
      //Start: Paint river and ponds
      
   
      //Start : Paint Short Pond
		float riverXtop1 = .55f;
		// Path points for the river strip: it starts on the top edge at (0.55, 1.0), drops to
		// (0.55, 0.8), and ends on the right edge at (1.0, 0.55), wrapping around the (1,1)
		// corner.
		float riverYtop1 = 1.0f;
	  float riverXtop2 = .55f;
	  float riverYtop2 = .80f;
	  
	  float riverXtop3 = .75f;
	  float riverXtop3a = .80f;
      
	  float riverYtop4 = .55f;
	  float riverXtop5 = 1.00f;
	  float riverYtop5 = .55f;
      

      // Water area of base height 5 using waterType, centred at (0.75, 0.75); the influence
      // segments below stretch it along the path, and coherence 0.55 leaves a ragged outline.
      Area shallowPond = new Area("top river");
      shallowPond.SetSize(0.1f,0.1f);
      shallowPond.SetLocation(.75f, .75f);
      shallowPond.SetBaseHeight(5);
      shallowPond.SetWaterType(waterType);
      shallowPond.SetCoherence(0.55f); 
      // The four segments chain end to start, so the water follows one continuous path from the
      // top edge to the right edge.
      shallowPond.AddInfluenceSegment(riverXtop1, riverYtop1, riverXtop2, riverYtop2);
	  shallowPond.AddInfluenceSegment(riverXtop2, riverYtop2, riverXtop3, riverXtop3);
      shallowPond.AddInfluenceSegment(riverXtop3, riverXtop3, riverXtop3a, riverYtop4);
      shallowPond.AddInfluenceSegment(riverXtop3a, riverYtop4, riverXtop5, riverYtop5);
     
	  // Built at once because later constraints and PlaceInArea calls measure against shallowPond.
	  shallowPond.Build();
	  
	  // Second pass over the same centre and segments: relative bump elevation with 2.0 edge
	  // falloff and height blend 2 shapes the ground along the strip, with no water type set.
	  Area top2Pond = new Area("shallow pond");
	  top2Pond.SetSize(0.1f, 0.1f);
	  top2Pond.SetLocation(.75f, .75f);
	  top2Pond.SetCoherence(0.55f);
	  top2Pond.SetBaseHeight(2.65f);
	  top2Pond.SetElevationType(ElevationType.ELEVATION_BUMPS);
	  top2Pond.SetElevationEdgeFalloffDist(2.0f);
	  top2Pond.SetElevationRelative(true);
	  top2Pond.SetHeightBlend(2);
	  top2Pond.AddInfluenceSegment(riverXtop1, riverYtop1, riverXtop2, riverYtop2);
	  top2Pond.AddInfluenceSegment(riverXtop2, riverYtop2, riverXtop3, riverXtop3);
      top2Pond.AddInfluenceSegment(riverXtop3, riverXtop3, riverXtop3a, riverYtop4);
      top2Pond.AddInfluenceSegment(riverXtop3a, riverYtop4, riverXtop5, riverYtop5);
	  top2Pond.Build();
 
	  
      
      // Full-map area at the centre repaints the map with baseMix after both river passes.
      Area repaintMap = new Area("repaint map 1");
      repaintMap.SetSize(1.0f, 1.0f);
      repaintMap.SetLocation(0.5f, 0.5f);
      repaintMap.SetMix(baseMix);
      repaintMap.Build();
      
      
      //End: paint river and ponds
      
      //Start: Top Forest
      //Top Forest Constraints
      Constraint avoidRiver = new AreaDistanceConstraint("top forest zone avoid river", shallowPond, 1.0f);
      
      
      // Quarter-size zone in the (1,1) corner, kept 1 away from the river; it hosts the top forest
      // clumps and top gold, and mines and berries later keep clear of it.
      Area topZone = new Area("top forest zone");
      topZone.SetSize(0.25f, 0.25f);
      topZone.SetLocation(1.0f, 1.0f);
      topZone.SetCoherence(1.0f);
      topZone.AddConstraint(avoidRiver);
      topZone.Build();
      
      // Membership in this class is what topForestAvoid measures between clumps, reusing
      // cStartingResourcesGoldVsStone as the spacing distance.
      Class topForestClass = new Class("top forest class");
      
      //Top Forest Constraints
      Constraint topForestInZone = new AreaConstraint("top forest in zone", topZone);
      Constraint topForestAvoid = new ClassDistanceConstraint("top forest avoid top forest", topForestClass, cStartingResourcesGoldVsStone);
      
      // Eight tiny clumps of 0.0035 each, all constrained inside topZone and spaced apart through
      // topForestClass.
      for(int i = 1; i <= 8; ++i) {
		Area area = new Area("top forest zone " + i);
		
		area.SetSize(0.0035f, 0.0035f);
		area.SetCoherence(0.5f);
		area.SetForestType(forestType);
		area.SetForestDensity(1.0f);
		area.SetForestClumpiness(0.0f);
		area.SetForestUnderbrush(0.0f);
		area.AddConstraint(topForestInZone);
		area.AddConstraint(topForestAvoid);
		area.AddToClass(topForestClass);
		area.Build();
		
	  }

	  SetStatusText("", 0.35f );
      //End: Top Forest
      
      //Start: River Trees - near the river and not near each other.
	  Constraint straggeLocAvoidEachOther = new TypeDistanceConstraint("shallow trees avoid trees", "tree", 2.0f);
	  
	  // Count is 12 plus 5 per player, so 2 players give 22 groups and 8 players give 52. Each def
	  // rolls its own RandInt(1, 2) tree count, is placed once inside shallowPond, and keeps 2.0
	  // from any other tree.
	  for(int i = 1; i <= 12 + 5*cNumberNonSpectatorPlayers; ++i) {
        ObjectDef stragTree = new ObjectDef("shallow trees " + i);
	      stragTree.AddItem(selectedData.StragglerTreeType, RandInt(1, 2), 2.0f);
        stragTree.SetMinDistance(0.0f);
	      stragTree.SetMaxDistance(0.0f);
        
        stragTree.AddConstraint(straggeLocAvoidEachOther);
        stragTree.PlaceInArea(0, shallowPond, 1);
      }
      
      //End: River Trees
      
      //Start: Shallow pond hippos 
      
      Constraint hipposInPond = new TerrainDistanceConstraint("hippos spawn in water", "land", true, 2.0f);
      // Each side gets its own def of three hippos placed twice in shallowPond; hipposInArea1
      // limits this one to the part of the pond inside team1Area.
      Constraint hipposInArea1 = new AreaConstraint("hippos stay in area 1", team1Area);
      ObjectDef hippoForestArea1 = new ObjectDef("hippos for area 1");
      hippoForestArea1.AddItem("Hippopotamus", 3, 4);
	    hippoForestArea1.SetMinDistance(0.0f);
      hippoForestArea1.SetMaxDistance(0.0f);
      hippoForestArea1.AddConstraint(hipposInArea1);
      hippoForestArea1.AddConstraint(hipposInPond);
     
      hippoForestArea1.PlaceInArea(0, shallowPond, 2); 
      
      // Same as team 1's hippos, limited to team2Area.
      Constraint hipposInArea2 = new AreaConstraint("hippos stay in area 2", team2Area);
      ObjectDef hippoForestArea2 = new ObjectDef("hippos for area 2");
      hippoForestArea2.AddItem("Hippopotamus", 3, 4);
      hippoForestArea2.SetMinDistance(0.0f);
      hippoForestArea2.SetMaxDistance(0.0f);
      hippoForestArea2.AddConstraint(hipposInArea2);
      hippoForestArea2.AddConstraint(hipposInPond);
      
      hippoForestArea2.PlaceInArea(0, shallowPond, 2);
      
      //End: Shallow pond hippos
      
      SetStatusText("", 0.45f );
      
      //Start: Top Gold
      
      Constraint TopTreeAvoid = new TypeDistanceConstraint("top gold avoid trees", "tree", 6);
      // Top gold keeps 6 from trees and 20 from other gold.
      Constraint TopAvoidGold = new TypeDistanceConstraint("top gold avoid golds", "gold", 20);
      
      // Two golds per team side, each needing a spot inside both topZone and that team's area, so
      // only where the corner zone meets the team quadrant can take them.
      Constraint topGoldInArea1 = new AreaConstraint("top gold stay in area 1", team1Area);
      ObjectDef topGoldArea1 = new ObjectDef("top gold area 1"); 
	  topGoldArea1.AddItem("MineGold", 1, 1);
      topGoldArea1.SetMinDistance(0.0f);
      topGoldArea1.SetMaxDistance(0.0f);
	    topGoldArea1.AddConstraint(TopTreeAvoid);
      topGoldArea1.AddConstraint(TopAvoidGold);
      topGoldArea1.AddConstraint(topGoldInArea1);
      topGoldArea1.AddConstraint(EdgeOfMapDistVic);
      topGoldArea1.PlaceInArea(0, topZone, 2);
      
      Constraint topGoldInArea2 = new AreaConstraint("top gold stay in area 2", team2Area);
      ObjectDef topGoldArea2 = new ObjectDef("top gold area 2"); 
	  topGoldArea2.AddItem("MineGold", 1, 1);
      topGoldArea2.SetMinDistance(0.0f);
      topGoldArea2.SetMaxDistance(0.0f);
	    topGoldArea2.AddConstraint(TopTreeAvoid);
      topGoldArea2.AddConstraint(TopAvoidGold);
      topGoldArea2.AddConstraint(topGoldInArea2);
      topGoldArea2.AddConstraint(EdgeOfMapDistVic);
      topGoldArea2.PlaceInArea(0, topZone, 2);
      
      // One extra gold with no team constraint, so it can land anywhere in topZone that the
      // spacing allows.
      ObjectDef topGold = new ObjectDef("top gold"); 
	  topGold.AddItem("MineGold", 1, 1);
      topGold.SetMinDistance(0.0f);
      topGold.SetMaxDistance(0.0f);
	    topGold.AddConstraint(TopTreeAvoid);
      topGold.AddConstraint(TopAvoidGold);
      topGold.AddConstraint(EdgeOfMapDistVic);
      topGold.PlaceInArea(0, topZone, 1);
 
      SetStatusText("", 0.5f );
      
      //End Top Gold
      
      //Start: Starting Forests
      
      Class playerForestClass = new Class("player forest class");
      // playerForestClass spaces the small location markers; this class spaces the real forest
      // bodies.
      Class playerForestAvoidEachOtherClass = new Class("player forests avoid each other class");
      // Two forests per player: 2 players give 4 forests, 8 players give 16.
      int cNumberOfAreasForPlayer = 2;
      
      
      // Markers must sit 26 m from every edge while bodies need only 18 m, so a body can reach
      // closer to the edge than its marker.
      float playerLocationBoxEdge = RandomMap.XMetersToFraction(26.0f);
      float playerLocationZEdge = RandomMap.ZMetersToFraction(26.0f);
      
      //Location Constraints
      Constraint farFromMapEdge = new BoxConstraint("player forests location avoid edge", playerLocationBoxEdge, playerLocationZEdge, 1.0f-playerLocationBoxEdge, 1.0f-playerLocationZEdge); 
	  // Markers keep cStartingResourcesGoldVsStone from every object and 32 from other markers via
	  // playerForestClass.
	  Constraint farFromResourcesLoc = new TypeDistanceConstraint("player forests location avoid all", "all", cStartingResourcesGoldVsStone); 
      Constraint forestAvoidOtherForestsLoc = new ClassDistanceConstraint("player forests location avoid player forests", playerForestClass, 32);
      
      //Forest Location Constraints
      float playerForestBoxEdge = RandomMap.XMetersToFraction(18.0f);
      float PlayerForestZEdge = RandomMap.ZMetersToFraction(18.0f);
      
      //Forest Constraints
      Constraint farFromMapEdgeForest = new BoxConstraint("player forest avoid edge", playerForestBoxEdge, PlayerForestZEdge, 1.0f-playerForestBoxEdge, 1.0f-PlayerForestZEdge); 
      // Forest bodies keep 10 from any object, 24 from buildings and 24 from earlier forest
      // bodies.
      Constraint farFromResourcesForest = new TypeDistanceConstraint("player forest avoid all", "all", 10); 
      Constraint farFromTCsForest = new TypeDistanceConstraint("player forest avoid TC", "building", 24.0f);
      Constraint forestAvoidOtherForestsFeature = new ClassDistanceConstraint("player forest avoid forests", playerForestAvoidEachOtherClass, 24.0f);
      
      // Each forest takes three steps: a 1750-tile helper area centred on the player, a 5-tile
      // marker held within 2.0 of that helper by the EdgeMaxDistanceConstraint, then the real
      // 240-tile forest centred where the marker landed.
      for (int i = 1; i <= cNumberNonSpectatorPlayers; ++i){
      for(int j = 1; j <= cNumberOfAreasForPlayer; ++ j){
       
       
         //Area Forest Player
         Area playerForestArea = new Area("player forest area "+i+j);
         // The helper sets no terrain or forest; it only gives the marker a player-centred shape
         // to stay close to.
         playerForestArea.SetSize(AreaTilesToFraction(1750), AreaTilesToFraction(1750));
         playerForestArea.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i)); // starting location for the forest
         playerForestArea.SetCoherence(1.0f); // keep it compact
         playerForestArea.Build();
      
         // Built fresh per helper, so each marker is tied only to its own player's helper area.
         Constraint playerForestClose = new EdgeMaxDistanceConstraint("player forests near player " + i + " " + j, playerForestArea, 2.0f);
         
         // player forest location
         Area playerForestLoc = new Area("player forest location " + i + j);
         playerForestLoc.SetSize(AreaTilesToFraction(5), AreaTilesToFraction(5));
         playerForestLoc.SetCoherence(1.0f); // keep it compact
         playerForestLoc.AddConstraint(playerForestClose);
         playerForestLoc.AddConstraint(farFromMapEdge);
         playerForestLoc.AddConstraint(farFromResourcesLoc);
         playerForestLoc.AddConstraint(forestAvoidOtherForestsLoc);
         // Joining playerForestClass lets the next marker's forestAvoidOtherForestsLoc keep 32
         // from this one.
         playerForestLoc.AddToClass(playerForestClass);
         playerForestLoc.Build();
      
         // real forest area
         float forestLocX = 0; float forestLocZ = 0;
         // Read only after Build, since the marker's location is chosen as it is built.
         playerForestLoc.GetLocation(ref forestLocX, ref forestLocZ); // get location of second forest
         
         Area playerForestArea2 = new Area("player forest terrain " + i + j);
         playerForestArea2.SetSize(AreaTilesToFraction(240), AreaTilesToFraction(240));
         playerForestArea2.SetLocation(forestLocX, forestLocZ); // starting location for the forest
         playerForestArea2.SetForestType(forestType);
         playerForestArea2.SetForestDensity(1.0f);
         playerForestArea2.SetForestClumpiness(0.0f);
         playerForestArea2.SetForestUnderbrush(0.0f);
         playerForestArea2.SetCoherence(0.75f); // keep it compact
         playerForestArea2.AddConstraint(farFromMapEdgeForest);
         playerForestArea2.AddConstraint(farFromResourcesForest);
         playerForestArea2.AddConstraint(farFromTCsForest);
         playerForestArea2.AddConstraint(forestAvoidOtherForestsFeature);
         // Class membership is what forestAvoidOtherForestsFeature measures, so later bodies keep
         // 24 from this one.
         playerForestArea2.AddToClass(playerForestAvoidEachOtherClass);
         playerForestArea2.Build();  
        
      }
      }
 
      //End: Starting Forests
      //Start: Player Hunt Area
      
      Class playerHuntClass = new Class("player hunt class");
      
      
      //Player Hunt Constraints
      Constraint playerHuntAvoidEachOtherLoc = new TypeDistanceConstraint("player hunt location avoid trees", "tree", 12); 
      // Hunt markers keep 12 from trees, while the painted hunt patch keeps only 1.
      Constraint playerHuntAvoidEachOtherArea = new TypeDistanceConstraint("player hunt terrain avoid trees", "tree", 1); 
      
      // Per player, the same helper, marker and body pattern as the forests: a 1350-tile helper on
      // the player, a 5-tile marker within 1.0 of it, then a 60 by 80 tile patch painted with
      // ForestTerrainTexture that holds the hunt, berries and trees.
      for (int i = 1; i <= cNumberNonSpectatorPlayers; ++i){
      
      
        Area playerHuntArea = new Area("player hunt area "+i);
         playerHuntArea.SetSize(AreaTilesToFraction(1350), AreaTilesToFraction(1350));
         playerHuntArea.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i)); // starting location for the hunt
         playerHuntArea.SetCoherence(1.0f); // keep it compact
         playerHuntArea.Build();
      
         Constraint playerForestClose = new EdgeMaxDistanceConstraint("player hunt near player " + i, playerHuntArea, 1.0f);
         
         Area playerHuntLoc = new Area("player hunt location " + i);
      playerHuntLoc.SetSize(AreaTilesToFraction(5), AreaTilesToFraction(5));
      playerHuntLoc.SetCoherence(1.0f); // keep it compact
      playerHuntLoc.AddConstraint(playerForestClose);
      playerHuntLoc.AddConstraint(playerHuntAvoidEachOtherLoc);
      playerHuntLoc.AddToClass(playerHuntClass);
      playerHuntLoc.Build();
      
      
      float huntLocX = 0; float huntLocZ = 0;
      playerHuntLoc.GetLocation(ref huntLocX, ref huntLocZ); // get location of the hunt
      
      Area playerHuntArea2 = new Area("player hunt terrain " + i);
      playerHuntArea2.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
      playerHuntArea2.SetLocation(huntLocX, huntLocZ); // starting location for the hunt
      playerHuntArea2.SetTerrainType(selectedData.ForestTerrainTexture);
      playerHuntArea2.SetCoherence(0.60f); // keep it compact
      playerHuntArea2.AddConstraint(playerHuntAvoidEachOtherArea);
      playerHuntArea2.Build();
      
      ObjectDef playerHunt = new ObjectDef("player hunt "+i);
	  playerHunt.AddItem(huntableType, 1, 1.0f);
      playerHunt.SetCreateHerd( true );
      // With suggestedHuntableNum at 6 this makes 8 placements of one huntable each, grouped as a
      // herd inside the patch.
      playerHunt.PlaceInArea(0, playerHuntArea2, suggestedHuntableNum+2);
      
      ObjectDef playerHuntBerries = new ObjectDef("player hunt berries "+i);
	  playerHuntBerries.AddItem("BerryBush", 4, 3.0f);
      // One group of four BerryBush objects in the same patch.
      playerHuntBerries.PlaceInArea(0, playerHuntArea2, 1);
      
      ObjectDef playerHuntTrees = new ObjectDef("player hunt trees "+i);
	  // RandInt(2, 4) is rolled once per player, when the item is added.
	  playerHuntTrees.AddItem(selectedData.StragglerTreeType, RandInt(2, 4), 7.0f);
      playerHuntTrees.SetCreateHerd( true );
      playerHuntTrees.PlaceInArea(0, playerHuntArea2, 1);
 
      }
      
      //End: Player Hunt Area
      SetStatusText("", 0.65f );
      //Start: Middle Forest
      
      Constraint avoidRiver2 = new AreaDistanceConstraint("map res avoid river", shallowPond, cFishVsFishDist);
      // Map resources keep cFishVsFishDist from the river and 2 from topZone; avoidRiver2 also
      // serves edge forest markers and far mines.
      Constraint avoidForest = new AreaDistanceConstraint("map res avoid top forest zone", topZone, 2);
      //Middle Forest Constraints
      Constraint centralForestLocAvoidFood = new TypeDistanceConstraint("global forest location avoid forests", "tree", 40); 
      // Middle and edge forest markers keep 40 from trees, 50 from buildings and 20 from any
      // object.
      Constraint centralForestLocAvoidPlayers = new TypeDistanceConstraint("global forest location avoid players", "building", 50); 
      Constraint centralForestLocAvoidAll = new TypeDistanceConstraint("global forest loc avoid all", "all", 20);
      
      //Central Forest Constraints
      Constraint centralForestAvoidFood = new TypeDistanceConstraint("global forests avoid forests", "tree", 28); 
      // Middle and edge forest bodies keep 28 from trees and 8 from any object.
      Constraint centralForestAvoidAll = new TypeDistanceConstraint("global forests avoid all", "all", 8);
      
      // Middle forest markers stay 36 m from edges and their bodies 26 m.
      float centralForestBoxEdge = RandomMap.XMetersToFraction(36.0f);
      float centralForestBoxEdge2 = RandomMap.ZMetersToFraction(36.0f);
      float centralForestBoxEdge3 = RandomMap.XMetersToFraction(26.0f);
      float centralForestBoxEdge4 = RandomMap.ZMetersToFraction(26.0f);
      
      Constraint farFromMapEdgeL = new BoxConstraint("central forest location avoid edge", centralForestBoxEdge, centralForestBoxEdge2, 1.0f-centralForestBoxEdge, 1.0f-centralForestBoxEdge2); 
      Constraint farFromMapEdgeF = new BoxConstraint("central forest avoid edge", centralForestBoxEdge3, centralForestBoxEdge4, 1.0f-centralForestBoxEdge3, 1.0f-centralForestBoxEdge4); 

      
      // Count is 4 plus one per player, so 2 players give 6 middle forests and 8 give 12; each
      // uses a marker then a body, with no helper area.
      for (int i = 1; i <= 4 + cNumberNonSpectatorPlayers; ++i){
      // middle forest location
      Area centralForestLoc = new Area("player forest location " + i);
      centralForestLoc.SetSize(AreaTilesToFraction(5), AreaTilesToFraction(5));
      centralForestLoc.SetCoherence(1.0f); // keep it compact
      centralForestLoc.AddConstraint(avoidRiver2);
      centralForestLoc.AddConstraint(farFromMapEdgeL);
      centralForestLoc.AddConstraint(centralForestLocAvoidFood);
      centralForestLoc.AddConstraint(centralForestLocAvoidPlayers);
      centralForestLoc.AddConstraint(centralForestLocAvoidAll);
      centralForestLoc.Build();
      
      // real middle forest area
      float centralForestLocX = 0; float centralForestLocZ = 0;
      centralForestLoc.GetLocation(ref centralForestLocX, ref centralForestLocZ); // get location of middle forest
      // Body of 260 tiles centred where the marker landed.
      Area centralForestArea = new Area("central forest terrain " + i);
      centralForestArea.SetSize(AreaTilesToFraction(260), AreaTilesToFraction(260));
      centralForestArea.SetLocation(centralForestLocX, centralForestLocZ); // starting location for the forest
      centralForestArea.SetForestType(forestType);
      centralForestArea.SetForestDensity(1.0f);
      centralForestArea.SetForestClumpiness(0.0f);
      centralForestArea.SetForestUnderbrush(0.0f);
      centralForestArea.SetCoherence(0.75f); // keep it compact
      centralForestArea.AddConstraint(farFromMapEdgeF);
      centralForestArea.AddConstraint(centralForestAvoidFood);
      centralForestArea.AddConstraint(centralForestAvoidAll);
      // Joins classAvoidTc together with the edge forests below.
      centralForestArea.AddToClass(classAvoidTc);
      centralForestArea.Build();  
      
    }
    SetStatusText("", 0.75f );
      //End: Middle Forest
      
      //Start: Edge Forest
    
      float edgeForestBoxEdge = RandomMap.XMetersToFraction(10.0f);
      // Edge zone inset is 10 m on each axis.
      float edgeForestBoxEdge2 = RandomMap.ZMetersToFraction(10.0f);
      
      //Edge Forest Constraints
      Constraint farFromMapEdgeLL = new BoxConstraint("edge forest zone edge", edgeForestBoxEdge, edgeForestBoxEdge2, 1.0f-edgeForestBoxEdge, 1.0f-edgeForestBoxEdge2);
      
      // Full-map area limited by the 10 m edge box, so it fills the interior and leaves a border
      // band; avoidMiddle keeps edge markers at least 1 from it, which pushes them into that band,
      // about 0.05 wide per side on a 200 m map.
      Area edgeAvoidZone = new Area("edge forest avoid zone");
      edgeAvoidZone.SetSize(1.0f, 1.0f);
      edgeAvoidZone.SetLocation(0.5f, 0.5f);
      edgeAvoidZone.SetCoherence(1.0f);
      edgeAvoidZone.AddConstraint(farFromMapEdgeLL);
      edgeAvoidZone.Build();
      
      Constraint avoidMiddle = new AreaDistanceConstraint("edge forest avoid middle", edgeAvoidZone, 1.0f);
      
      // Same count as the middle forests, 4 plus one per player, with 120-tile bodies and no edge
      // box on the body.
      for (int i = 1; i <= 4 + cNumberNonSpectatorPlayers; ++i){     
           
      // edge forest location
      Area edgeForestLoc = new Area("edge forest location " + i);
      edgeForestLoc.SetSize(AreaTilesToFraction(5), AreaTilesToFraction(5));
      edgeForestLoc.SetCoherence(1.0f); // keep it compact
      edgeForestLoc.AddConstraint(avoidRiver2);
      edgeForestLoc.AddConstraint(avoidMiddle);
      edgeForestLoc.AddConstraint(centralForestLocAvoidFood);
      edgeForestLoc.AddConstraint(centralForestLocAvoidPlayers);
      edgeForestLoc.AddConstraint(centralForestLocAvoidAll);
      edgeForestLoc.Build();
      
      // real edge forest area
      float edgeForestLocX = 0; float edgeForestLocZ = 0;
      edgeForestLoc.GetLocation(ref edgeForestLocX, ref edgeForestLocZ); // get location of edge forest
      Area edgeForestArea = new Area("edge forest terrain " + i);
      edgeForestArea.SetSize(AreaTilesToFraction(120), AreaTilesToFraction(120));
      edgeForestArea.SetLocation(edgeForestLocX, edgeForestLocZ); // starting location for the forest
      edgeForestArea.SetForestType(forestType);
      edgeForestArea.SetForestDensity(1.0f);
      edgeForestArea.SetForestClumpiness(0.0f);
      edgeForestArea.SetForestUnderbrush(0.0f);
      edgeForestArea.SetCoherence(0.75f); // keep it compact
      edgeForestArea.AddConstraint(centralForestAvoidFood);
      edgeForestArea.AddConstraint(centralForestAvoidAll);
      edgeForestArea.AddToClass(classAvoidTc);
      edgeForestArea.Build();  
      
    }
 
      
      //End: Edge Forest
      
      
      //Start: Back up gold for 2p games
      
      if (cNumberNonSpectatorPlayers == 2){
      
      
      // Only in two-player games: one extra gold in each team's back corner, 12 from any object
      // and 52 from buildings.
      Constraint avoidAllGold2p = new TypeDistanceConstraint("back gold avoid all", "all", 12.0f);
      Constraint farFromTCsGold2 = new TypeDistanceConstraint("back gold avoid player TC", "building", 52.0f);
      
      // Small 0.065 area at team 1's (0,1) corner, built first so the gold below can be placed
      // inside it.
      Area BackGoldArea1 = new Area("back gold area for team 1");
	  BackGoldArea1.SetSize(0.065f, 0.065f);
	  BackGoldArea1.SetLocation(0.0f, 1.0f);
	  BackGoldArea1.SetCoherence(1.0f);
	  BackGoldArea1.Build();
      ObjectDef backGoldTeam1 = new ObjectDef("back gold team 1");
      backGoldTeam1.AddItem("MineGold", 1, 1);
      backGoldTeam1.AddConstraint(avoidAllGold2p);
      backGoldTeam1.AddConstraint(farFromTCsGold2);
      backGoldTeam1.AddConstraint(EdgeOfMapDistVic);
      backGoldTeam1.PlaceInArea(0, BackGoldArea1, 1);
      
      // Team 2's matching corner area at (1,0).
      Area BackGoldArea2 = new Area("back gold area for team 2");
	  BackGoldArea2.SetSize(0.065f, 0.065f);
	  BackGoldArea2.SetLocation(1.0f, 0.0f);
	  BackGoldArea2.SetCoherence(1.0f);
	  BackGoldArea2.Build();
      ObjectDef backGoldTeam2 = new ObjectDef("back gold team 2");
      backGoldTeam2.AddItem("MineGold", 1, 1);
      backGoldTeam2.AddConstraint(avoidAllGold2p);
      backGoldTeam2.AddConstraint(farFromTCsGold2);
      backGoldTeam2.AddConstraint(EdgeOfMapDistVic);
      backGoldTeam2.PlaceInArea(0, BackGoldArea2, 1);
      }
      
      
      
      
      //End back up gold for 2p
      
      //Start: Back gold and stone mines on the sides in back
      SetStatusText("", 0.85f );
      // Integer division truncates: a table value of 5 with 2 players gives 2, and each side then
      // gets 2 + 2 = 4 mines. A player count of 0 would throw DivideByZeroException here.
      int goldMinesNumberPerPlayerFar = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine)/cNumberNonSpectatorPlayers;
      int stoneMinesNumberPerPlayerFar = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine)/cNumberNonSpectatorPlayers;
      
      // Far mines keep 8 from huntables, 10 from trees and 60 from buildings; gold keeps 55 from
      // gold, stone 65 from stone and 10 from gold.
      Constraint avoidHuntMines = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8);
      Constraint avoidTreeMines = new TypeDistanceConstraint("mines avoid trees", "tree", 10);
      Constraint farFromTCs = new TypeDistanceConstraint("mines avoid player TC", "building", 60);
      // farAreaMines measures from team2Area, so mines using it land at least 20 from team 2's
      // quadrant, on team 1's side; farArea2Mines is the mirror.
      Constraint farAreaMines = new AreaDistanceConstraint("far mines team 1", team2Area, 20);
      Constraint farArea2Mines = new AreaDistanceConstraint("far mines team 2", team1Area, 20);
      Constraint avoidGold = new TypeDistanceConstraint("gold avoid gold", "gold", 55);
      Constraint avoidStone = new TypeDistanceConstraint("stone avoid stone", "stone", 65);
      Constraint stoneVsGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10);
      
      // Places MineGold for team 1's side, searched outward from the map centre (0.5, 0.5) to half
      // the map width under the team, river, topZone and spacing rules.
      ObjectDef stoneMinesFar = new ObjectDef("far spawn gold mines team 1"); 
	  stoneMinesFar.AddItem("MineGold", 1, 1);
      // Fractions become metres along X; on a 200 m map the 0.50 bound is 100 m.
      stoneMinesFar.SetMinDistance(XFractionToMeters(0.0f));
      stoneMinesFar.SetMaxDistance(XFractionToMeters(0.50f));
      stoneMinesFar.AddConstraint(EdgeOfMapDistVic);
      stoneMinesFar.AddConstraint(avoidHuntMines);
      stoneMinesFar.AddConstraint(avoidTreeMines);
      stoneMinesFar.AddConstraint(farFromTCs);
      stoneMinesFar.AddConstraint(farAreaMines);
      stoneMinesFar.AddConstraint(avoidRiver2);
      stoneMinesFar.AddConstraint(avoidForest);
      stoneMinesFar.AddConstraint(avoidGold);
      
      stoneMinesFar.PlaceAtLoc(0, 0.5f, 0.50f, goldMinesNumberPerPlayerFar+cNumberNonSpectatorPlayers);
      
      // Team 2 mirror of the gold def, using farArea2Mines.
      ObjectDef stoneMinesFar2 = new ObjectDef("far spawn gold mines team 2"); 
	  stoneMinesFar2.AddItem("MineGold", 1, 1);
      stoneMinesFar2.SetMinDistance(XFractionToMeters(0.0f));
      stoneMinesFar2.SetMaxDistance(XFractionToMeters(0.50f));
      stoneMinesFar2.AddConstraint(EdgeOfMapDistVic);
      stoneMinesFar2.AddConstraint(avoidHuntMines);
      stoneMinesFar2.AddConstraint(avoidTreeMines);
      stoneMinesFar2.AddConstraint(farFromTCs);
      stoneMinesFar2.AddConstraint(farArea2Mines);
      stoneMinesFar2.AddConstraint(avoidRiver2);
      stoneMinesFar2.AddConstraint(avoidForest);
      stoneMinesFar2.AddConstraint(avoidGold);
      
      stoneMinesFar2.PlaceAtLoc(0, 0.5f, 0.50f, goldMinesNumberPerPlayerFar+cNumberNonSpectatorPlayers);
	 
      
      // Places MineStone; built after both gold defs, so stoneVsGold can keep stone 10 from those
      // golds.
      ObjectDef goldMinesFar = new ObjectDef("far spawn stone mines team 1"); 
	  goldMinesFar.AddItem("MineStone", 1, 1);
      goldMinesFar.SetMinDistance(XFractionToMeters(0.0f));
      goldMinesFar.SetMaxDistance(XFractionToMeters(0.50f));
      goldMinesFar.AddConstraint(EdgeOfMapDistVic);
      goldMinesFar.AddConstraint(avoidHuntMines);
      goldMinesFar.AddConstraint(avoidTreeMines);
      goldMinesFar.AddConstraint(farFromTCs);
      goldMinesFar.AddConstraint(farAreaMines);
      goldMinesFar.AddConstraint(avoidRiver2);
      goldMinesFar.AddConstraint(avoidForest);
      goldMinesFar.AddConstraint(avoidStone);
      goldMinesFar.AddConstraint(stoneVsGold);
      
       
      goldMinesFar.PlaceAtLoc(0, 0.5f,0.50f,stoneMinesNumberPerPlayerFar+cNumberNonSpectatorPlayers);
      
      // Team 2 mirror of the stone def.
      ObjectDef goldMinesFar2 = new ObjectDef("far spawn stone mines team 2"); 
	  goldMinesFar2.AddItem("MineStone", 1, 1);
      goldMinesFar2.SetMinDistance(XFractionToMeters(0.0f));
      goldMinesFar2.SetMaxDistance(XFractionToMeters(0.50f));
      goldMinesFar2.AddConstraint(EdgeOfMapDistVic);
      goldMinesFar2.AddConstraint(avoidHuntMines);
      goldMinesFar2.AddConstraint(avoidTreeMines);
      goldMinesFar2.AddConstraint(farFromTCs);
      goldMinesFar2.AddConstraint(farArea2Mines);
      goldMinesFar2.AddConstraint(avoidRiver2);
      goldMinesFar2.AddConstraint(avoidForest);
      goldMinesFar2.AddConstraint(avoidStone);
      goldMinesFar2.AddConstraint(stoneVsGold);
      
      goldMinesFar2.PlaceAtLoc(0, 0.5f,0.50f,stoneMinesNumberPerPlayerFar+cNumberNonSpectatorPlayers);
      
      //End: Back gold and stone mines on the sides in back
      
      //Start: predator spawns in back and on both sides like mines
      int predatorsNumberPerPlayerFar = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator)/cNumberNonSpectatorPlayers;
      // Same truncating per-player division as the mine counts.
      int dangerousNumberPerPlayerFar = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable)/cNumberNonSpectatorPlayers;
      
      // Predators and dangerous huntables keep 60 from buildings and must lie inside one team's
      // area.
      Constraint farFromTCpredator = new TypeDistanceConstraint("predators avoid players", "building", 60);
      Constraint hippoInZoneTeam1 = new AreaConstraint("predators spawn team 1 side", team1Area);
      Constraint hippoInZoneTeam2 = new AreaConstraint("predators spawn team 2 side", team2Area); 
      
      Constraint farFromTCdangerous = new TypeDistanceConstraint("dangerous avoid players", "building", 60);
      Constraint huskyInZoneTeam1 = new AreaConstraint("dangerous spawn team 1 side", team1Area);
      Constraint huskyInZoneteam2 = new AreaConstraint("dangerous spawn team 2 side", team2Area); 
      //Seats
      
      //Predator Seats Team 1
      List<Constraint>hippoConstraints1 = new List<Constraint>{hippoInZoneTeam1, farFromTCpredator, mAvoidAll, mPredatorVsPredator, mPredatorVsForest};
      // Runs predators-per-player plus players times; count1b gives each createPredators call a
      // distinct name, such as Predator 1 0, Predator 1 1.
      int count1a = 0;
      int count1b = 0;
      while (count1a < predatorsNumberPerPlayerFar+cNumberNonSpectatorPlayers){
      
      createPredators(hippoConstraints1, "Predator 1 "+count1b, 1, 1, suggestedPredatorNum, 0.0f, 0.5f, 0.50f, 0.50f);
      
      ++count1a;
      ++count1b;   
      }
      
      
      //Predator Seats Team 2
      List<Constraint>hippoConstraints2 = new List<Constraint>{hippoInZoneTeam2, farFromTCpredator, mAvoidAll, mPredatorVsPredator, mPredatorVsForest};
      // Mirror loop for team 2, with names starting at Predator 2 0.
      int count2a = 0;
      int count2b = 0;
      while (count2a < predatorsNumberPerPlayerFar+cNumberNonSpectatorPlayers){
      
      createPredators(hippoConstraints2, "Predator 2 "+count2b, 1, 1, suggestedPredatorNum, 0.0f, 0.5f, 0.50f, 0.50f);
      
      ++count2a;
      ++count2b;   
      }
      
      //Danger Seats Team 1
      List<Constraint>huskyConstraints1 = new List<Constraint>();
      huskyConstraints1.Add(huskyInZoneTeam1);
      huskyConstraints1.Add(farFromTCdangerous);
      huskyConstraints1.Add(mAvoidAll);
      huskyConstraints1.Add(mDangerousVsDangerous);
      huskyConstraints1.Add(mDangerousVsForest);
      int count3a = 0;
      int count3b = 0;
      while (count3a < dangerousNumberPerPlayerFar+cNumberNonSpectatorPlayers){
      
      ++count3a;
      ++count3b;   
      }
      
      
      //Danger Seats Team 2
      List<Constraint>huskyConstraints2 = new List<Constraint>();
      huskyConstraints2.Add(huskyInZoneteam2);
      huskyConstraints2.Add(farFromTCdangerous);
      huskyConstraints2.Add(mAvoidAll);
      huskyConstraints2.Add(mDangerousVsDangerous);
      huskyConstraints2.Add(mDangerousVsForest);
      int count4a = 0;
      int count4b = 0;
      while (count4a < dangerousNumberPerPlayerFar+cNumberNonSpectatorPlayers){
      
      ++count4a;
      ++count4b;   
      }
      //End: Far predator and dangerous spawns
      //Start: farBerries
      SetStatusText("", 0.95f );
      // Berry count uses the same truncating per-player division.
      int farBerriesPerPlayerFatc = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree)/cNumberNonSpectatorPlayers;
      
      
      // Far berries keep 12 from huntables, 8 from trees, gold and stone, cFishVsFishDist from
      // topZone and the river, and 70 from other BerryBush.
      Constraint AvoidHunt = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12);
      Constraint AvoidTrees = new TypeDistanceConstraint("berries avoid trees", "tree", 8);
      Constraint AvoidGolds = new TypeDistanceConstraint("berries avoid gold", "gold", 8);
      Constraint AvoidStone = new TypeDistanceConstraint("berries avoid stone", "stone", 8);
      Constraint avoidMap3 = new AreaDistanceConstraint("berries avoid top zone", topZone, cFishVsFishDist);
      Constraint avoidRiver3 = new AreaDistanceConstraint("berries avoid river", shallowPond, cFishVsFishDist);
      Constraint farFromFood3 = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 70);
      // farArea3 measures from team2Area, pushing team 1's berries 20 away from team 2's quadrant;
      // farArea4 mirrors it.
      Constraint farArea3 = new AreaDistanceConstraint("far berries team 1", team2Area, 20);
      Constraint farArea4 = new AreaDistanceConstraint("far berries team 2", team1Area, 20);
      
      // Four bushes per group, searched from the map centre out to half the map width on team 1's
      // side.
      ObjectDef farBerryFar = new ObjectDef("far spawn berry bushes team 1"); 
	  farBerryFar.AddItem("BerryBush", 4, 3);
	    farBerryFar.SetMinDistance(XFractionToMeters(0.0f));
      farBerryFar.SetMaxDistance(XFractionToMeters(0.50f));
      farBerryFar.AddConstraint(EdgeOfMapDistVic);
      farBerryFar.AddConstraint(farFromFood3);
      farBerryFar.AddConstraint(AvoidHunt);
      farBerryFar.AddConstraint(AvoidTrees);
      farBerryFar.AddConstraint(AvoidGolds);
      farBerryFar.AddConstraint(AvoidStone);
      farBerryFar.AddConstraint(avoidMap3);
      farBerryFar.AddConstraint(avoidRiver3);
      farBerryFar.AddConstraint(farArea3);
      farBerryFar.PlaceAtLoc(0, 0.5f,0.50f, farBerriesPerPlayerFatc+cNumberNonSpectatorPlayers);
      
      // Team 2 mirror using farArea4.
      ObjectDef farBerryFar3 = new ObjectDef("far spawn berry bushes team 2"); 
	  farBerryFar3.AddItem("BerryBush", 4, 3);
	    farBerryFar3.SetMinDistance(XFractionToMeters(0.0f));
      farBerryFar3.SetMaxDistance(XFractionToMeters(0.50f));
      farBerryFar3.AddConstraint(EdgeOfMapDistVic);
      farBerryFar3.AddConstraint(farFromFood3);
      farBerryFar3.AddConstraint(AvoidHunt);
      farBerryFar3.AddConstraint(AvoidTrees);
      farBerryFar3.AddConstraint(AvoidGolds);
      farBerryFar3.AddConstraint(AvoidStone);
      farBerryFar3.AddConstraint(avoidMap3);
      farBerryFar3.AddConstraint(avoidRiver3);
      farBerryFar3.AddConstraint(farArea4);
      farBerryFar3.PlaceAtLoc(0, 0.5f,0.50f, farBerriesPerPlayerFatc+cNumberNonSpectatorPlayers);
      
      //End: farBerries
      //Start: Straggler trees
      
      
      createStragglerTrees(antelopeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.50f, 0.50f);
      // Final progress of 1.0, reported after the straggler trees, which use antelopeConstraints
      // and a per-player count from the table.
      SetStatusText("", 1.0f );
      //End: Straggler trees
      
      
      	Info("Finished generating B02 Grasslands Map");
           
   }//End Grassland Land Creation Script
}
