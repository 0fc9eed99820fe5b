/*
 * Generates the Sheltered Pass map. The main method builds reusable constraint lists, places
 * players and their starting resources, and divides the map with two ramped cliffs and two shorter
 * cliffs. It then scatters forests, mines, huntables, predators, trees, berries and nuggets. When
 * there are at most two non-spectator players in a PvP mode, separate random rolls decide whether
 * extra gold goes behind each start and whether fixed forests or forest keep-out zones go near the
 * two starts. Several lists are changed part-way through, so the order of placement calls decides
 * which constraints each resource obeys. Helpers build one ramped cliff, size the map array from
 * team size, and choose a terrain set.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {

    // Sheltered Pass Code

    void createShelteredPassMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode) {
        createRandomMapClasses();

        // Runs after the classes exist and before the lists below are built, so any shared
        // constraint fields it sets are ready when those lists read them.
        createMapConstraints(5, cAvoidHillDist, 10, 100, 70, 60, 10, 30, 30, 50, cFishVsFishDist, 0, 60, cAvoidHillDist, 75, 25, 10, cPredatorVsPredatorDist, 5, 2, 75, settingMapSize);

        // special area of avoidance set up outside Terrain Generator
        Constraint goldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6);
        // Small areas at opposite map corners (1,1) and (0,0); the avoidTeam constraints built
        // from them keep primary mines 20 away from each corner.
        Area Team1Corner = new Area("avoid team 1 corner");
            Team1Corner.SetLocation((float)1f, (float)1f);
            Team1Corner.SetSize(0.05f, 0.05f);
            Team1Corner.SetCoherence(1.0f);
        Team1Corner.Build();
        Area Team2Corner = new Area("avoid team 2 corner");
            Team2Corner.SetLocation((float)0f, (float)0f);
            Team2Corner.SetSize(0.05f, 0.05f);
            Team2Corner.SetCoherence(1.0f);
        Team2Corner.Build();
        Area Player_One = new Area("Avoid player 1");

        Constraint avoidTeam1 = new AreaDistanceConstraint("avoid team 1",Team1Corner, 20.0f);
        Constraint avoidTeam2 = new AreaDistanceConstraint("avoid team 2",Team2Corner, 20.0f);
        // This constraint and the next are used only by the per-player huntable list, spacing
        // herds 30 from players and from each other.
        Constraint deerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30);
        Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30);

        // Converts a 10 metre margin with a separate call per axis, so the forest box is inset by
        // the right fraction on X and on Z.
        float xBufferDistance = RandomMap.XMetersToFraction(10);
        float zBufferDistance = RandomMap.ZMetersToFraction(10);
        Constraint forestClose2EdgeConstraint = new BoxConstraint("forest v edge", 0.0f+xBufferDistance, 0.0f+zBufferDistance,
                                                                1.0f -xBufferDistance, 1.0f-zBufferDistance);
        forestClose2EdgeConstraint.SetBufferDistance(4.0f);

        List<Constraint> westCliffConstraints;
        westCliffConstraints = new List<Constraint>() {mFarPlayerConstraint, mCliffVscliff};
        List<Constraint> eastCliffConstraints;
        eastCliffConstraints= new List<Constraint>() {mCliffVscliff, mFarPlayerConstraint};
        List<Constraint> topBottomCliffConstraints;
        topBottomCliffConstraints= new List<Constraint>() {mCliffVscliff, mFarPlayerConstraint};
        List<Constraint> gold = new List<Constraint>();
        gold.Add(mAvoidAll);
        gold.Add(mForestAvoidWater);
        gold.Add(mAvoidCliff);
        gold.Add(mBigForestVsBigForest);
        gold.Add(mForestVsResources);
        gold.Add(mForestPlayerGroupingConstraint);
        gold.Add(mPlayerConstraint);
        gold.Add(forestClose2EdgeConstraint);
        List<Constraint> forestConstraints;
        forestConstraints = new List<Constraint>() {mAvoidAll, mForestAvoidCliff, mForestAvoidWater, mForestVsForest, mForestVsResources, mPlayerConstraint, forestClose2EdgeConstraint, mAvoidCliff};
        List<Constraint> primaryGoldMineConstraints;
        primaryGoldMineConstraints= new List<Constraint>() {mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mShortAvoidCliff, avoidTeam1, avoidTeam2, mAvoidForest};
        List<Constraint> primaryStoneMineConstraints;
        primaryStoneMineConstraints= new List<Constraint>() {mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mShortAvoidCliff, goldVsStone, avoidTeam1, avoidTeam2, mAvoidForest};
        List<Constraint> deer;
        deer= new List<Constraint>() {mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mShortAvoidCliff, mDeerPlayerGroupingConstraint};
        List<Constraint> predatorConstraints;
        predatorConstraints = new List<Constraint>() {mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint, mShortAvoidCliff};
        List<Constraint> dangerousHuntableConstraints;
        dangerousHuntableConstraints = new List<Constraint>() {mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint, mShortAvoidCliff};
        List<Constraint> stragglerConstraint;
        stragglerConstraint = new List<Constraint>() {mAvoidAll, mAvoidWater, mMediumPlayerConstraint};
        List<Constraint> berryConstraint;
        berryConstraint = new List<Constraint>() {mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint, mShortAvoidCliff};
        List<Constraint> player2forestConstraints;
        player2forestConstraints = new List<Constraint>() {mAvoidAll, mPlayerConstraint, mAvoidCliff};
        List<Constraint> player1Deerconstraints;
        player1Deerconstraints = new List<Constraint>() {mAvoidAll, nearPlayerDeerVsDeer, deerAvoidPlayer, mAvoidWater, mDeerVsTree};
        // Status calls report progress fractions that rise through the method, from 0.3 here to
        // 0.8 before the huntables.
        SetStatusText("", 0.3f);
        // place players
        placeMapPlayersShelteredPass(settingFormation, settingMapSize, gameMode);
        // player forests
        createPlayerForests(settingMapResources, null);
        // Applies only to PvP games with at most two non-spectator players. An odd roll gives each
        // team's first player one max-size gold mine 30 m along Z from the start: plus for team 0,
        // minus for team 1.
        if(cNumberNonSpectatorPlayers <= 2){
            if(gameMode == mapLoaderGameModeTypes.eRankedPvP ||
                gameMode == mapLoaderGameModeTypes.eUnrankedPvP){
                    if(RandomMap.RandInt(1, 100) % 2 == 1){
                        createGoldMine(primaryGoldMineConstraints, "player 1 behind gold", 1, 0.1f, 0.1f,
                                            RandomMap.PlayerLocXFraction(RandomMap.GetFirstPlayerOnTeam(0)), RandomMap.PlayerLocZFraction(RandomMap.GetFirstPlayerOnTeam(0))+RandomMap.ZMetersToFraction(30),
                                                mapMineSizes.eMaxMine);
                        createGoldMine(primaryGoldMineConstraints, "player 2 behind gold", 1, 0.1f, 0.1f,
                                            RandomMap.PlayerLocXFraction(RandomMap.GetFirstPlayerOnTeam(1)), RandomMap.PlayerLocZFraction(RandomMap.GetFirstPlayerOnTeam(1))-RandomMap.ZMetersToFraction(30),
                                                mapMineSizes.eMaxMine);
                    }
            }
        }
        // Added after the mines behind the players, so only the quadrant gold mines placed later
        // must also keep far from players.
        primaryGoldMineConstraints.Add(mFarPlayerConstraint);
        placeStartingResources(settingMapResources);
        if(cNumberNonSpectatorPlayers <= 2){
            if(gameMode == mapLoaderGameModeTypes.eRankedPvP ||
            gameMode == mapLoaderGameModeTypes.eUnrankedPvP){
                // The box spans nearly the full X range, and its Z bounds are the start Z
                // fractions of the first players on teams 0 and 1. It is added to both mine lists
                // before the quadrant mines use them.
                Constraint zEdgeKeepoutConstraint = new BoxConstraint("avoid z edges", 0.001f, RandomMap.PlayerLocZFraction(RandomMap.GetFirstPlayerOnTeam(0)), 0.99f, RandomMap.PlayerLocZFraction(RandomMap.GetFirstPlayerOnTeam(1)));
                primaryGoldMineConstraints.Add(zEdgeKeepoutConstraint);
                primaryStoneMineConstraints.Add(zEdgeKeepoutConstraint);
            }
        }
        SetStatusText("", 0.4f);
        // Cliffs
        InfluenceSegment segment1Influence = new InfluenceSegment(0.38f, 0.62f, 0.0f, 1.0f);
        InfluenceSegment segment2Influence = new InfluenceSegment(0.62f, 0.38f, 1.0f, 0.0f);
        // Both ramped cliffs share this helper. The west cliff sits at (0.25, 0.75) and the east
        // one at (0.75, 0.25), each with its own influence segment and two ramps.
        createShelteredPassCliffWithRamps(westCliffConstraints, "west cliff", segment1Influence, 0.25f,0.75f, 0.25f/*RampOne*/, 0.75f/*RampTwo*/);
        createShelteredPassCliffWithRamps(eastCliffConstraints, "east cliff", segment2Influence, 0.75f,0.25f, 0.3f, 0.7f);
        // The two unramped cliffs differ only in name and in the pair 0.575/0.425, which mirror
        // each other about the map centre 0.5.
        createCliffs (topBottomCliffConstraints, "top cliff", 1, 0.0075f, 0.0075f, cliffType, 1, 1.0f, 0.1f, 1.0f, 1, 0, 0, 0, 0.0f, 0.4f, 10, -8f, 0.8f, 0.8f,false, baseMix, 0.575f, 0.575f, false, null);
        createCliffs (topBottomCliffConstraints, "bottom cliff", 1, 0.0075f, 0.0075f, cliffType, 1, 1.0f, 0.1f, 1.0f, 1, 0, 0, 0, 0.0f, 0.4f, 10, -8f, 0.8f, 0.8f,false, baseMix, 0.425f, 0.425f, false, null);
        SetStatusText("", 0.6f);
        // Integer division. For example, a size entry of 1000 at settingMapSize 2 gives 1000 / 16
        // = 62 forests, split 31 per half by the loops below.
        int forestCount = mapSizeArray[settingMapSize] / (18-settingMapSize);
        float zFraction2;
        float forestTreeDensity = 1.0f;

        // A second, independent roll. An odd result places two fixed forests at Z 0.755 and 0.275.
        // Otherwise small areas near those spots are built and their 10-unit avoidance is added to
        // forestConstraints, so random forests stay clear of them.
        if(cNumberNonSpectatorPlayers <= 2){
            if(gameMode == mapLoaderGameModeTypes.eUnrankedPvP || gameMode == mapLoaderGameModeTypes.eRankedPvP){
                if(RandomMap.RandInt(1, 100) % 2 == 1){
                    createForest(player2forestConstraints, "player 1 Forest", 1, 0.005f, 0.005f, forestType, forestTreeDensity, 0f, 0, 2, 4, 5, 10, 0.15f, 4, 0.49f, 0.755f, false, 0, true);
                    createForest(player2forestConstraints, "player 2 Forest", 1, 0.005f, 0.005f, forestType, forestTreeDensity, 0f, 0, 2, 4, 5, 10, 0.15f, 4, 0.49f, 0.275f, false, 0, true);
                }
                else{
                    Area noP1BlockerForests = new Area("no p1 blocker forests");
                        noP1BlockerForests.SetLocation(0.49f, 0.75f);
                        noP1BlockerForests.SetSize(0.0075f, 0.0075f);
                        noP1BlockerForests.SetCoherence(1.0f);
                    noP1BlockerForests.Build();
                    Constraint forestVsNoP1BlockerForests = new AreaDistanceConstraint("p1 no blocker constraint", noP1BlockerForests, 10);
                    forestConstraints.Add(forestVsNoP1BlockerForests);
                    Area noP2BlockerForests = new Area("no p2 blocker forests");
                        noP2BlockerForests.SetLocation(0.49f, 0.275f);
                        noP2BlockerForests.SetSize(0.0075f, 0.0075f);
                        noP2BlockerForests.SetCoherence(1.0f);
                    noP2BlockerForests.Build();
                    Constraint forestVsNoP2BlockerForests = new AreaDistanceConstraint("p2 no blocker constraint", noP2BlockerForests, 10);
                    forestConstraints.Add(forestVsNoP2BlockerForests);
                }
            }
        }
        int count2 = 0;
        int passes = 0;
        float locFraction1;
        // The top half picks X in [0,1] and Z in [1-X, 1], so X+Z >= 1. For example, X = 0.3 gives
        // Z between 0.7 and 1.0.
        for(int j=0; j<forestCount/2; j++){
            locFraction1 = RandomMap.RandFloat(0.0f, 1.0f);
            zFraction2 = RandomMap.RandFloat(1.0f-locFraction1, 1.0f);
            // A failed placement steps j back to retry the same slot. After 100 failures the guard
            // stops retrying, so the loop always ends, though it may place fewer forests.
            if (passes < 100) { // Freeze prevention measure
                // Forest area grows with map size: at settingMapSize 2 it ranges from 165 to 290
                // tiles.
                if (createSingleForest(forestConstraints, "Forest top " + count2, RandomMap.AreaTilesToFraction(125 + 20 * settingMapSize), RandomMap.AreaTilesToFraction(250 + 20 * settingMapSize), forestType, forestTreeDensity, 0.0f, 0, 2, 4, 5, 20, 0.15f, 4, locFraction1, zFraction2) == false) {
                    j = j - 1;
                    passes += 1;
                }
            }
            // Increments on every pass, including failed ones, so each retry gets a new forest
            // name.
            count2 = count2 + 1;
        }
        // The retry budget resets so the bottom half gets its own 100 retries.
        passes = 0;
        //Forest Bottom
        int count3 = 0;
        for(int j=0; j<forestCount/2; j++){
            locFraction1 = RandomMap.RandFloat(0.0f, 1.0f);
            // The bottom half uses Z in [0, 1-X], so X+Z <= 1, mirroring the top half across the
            // anti-diagonal.
            zFraction2 = RandomMap.RandFloat(0.0f, 1.0f-locFraction1);
            if (passes < 100) {
                if (createSingleForest(forestConstraints, "Forest bottom " + count3, RandomMap.AreaTilesToFraction(125 + 20 * settingMapSize), RandomMap.AreaTilesToFraction(250 + 20 * settingMapSize), forestType, forestTreeDensity, 0.0f, 0, 2, 4, 5, 20, 0.15f, 4, locFraction1, zFraction2) == false) {
                    j = j - 1;
                    passes += 1;
                }
            }
            count3 = count3 + 1;
        }
        // Starts at index 1, so player 0 is skipped, and spectators get no herd. A 40-unit
        // max-distance tie to area "Player"+i is added for one call and removed right after, so
        // the shared list never carries more than one player's tie.
        for(int i=1; i<cNumberPlayers; i++) {
            if (RandomMap.IsPlayerSpectator(i) == false) {
                Constraint playerArea = new AreaMaxDistanceConstraint("player max"+i.ToString(), FindArea("Player"+i), 40);
                player1Deerconstraints.Add(playerArea);
                createSkirmishHuntables(player1Deerconstraints, "playerhuntables"+i, 1, suggestedHuntableNum, suggestedHuntableNum+2,
                                        RandomMap.XMetersToFraction(40));
                player1Deerconstraints.Remove(playerArea);
            }
        }

        SetStatusText("", 0.7f);
        // The delegate centres each batch a quarter of the map from the middle along the given
        // direction. For example, direction (-1, 1) gives (0.25, 0.75), with the count for that
        // index.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), delegate(float xDir, float zDir, int index, int count) {
            createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count, 0, 0.24f,
                                0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
        });

        // Uses the stone list, which also carries goldVsStone, so stone placed here keeps clear of
        // the gold just placed.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), delegate(float xDir, float zDir, int index, int count) {
            createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0, 0.24f,
                                0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine);
        });

        SetStatusText("", 0.8f);
        passes = 0;
        // For example, a table value of 10 with 2 players gives 10/2 - 2 = 3 herds per half. A
        // result of zero or less skips that loop.
        int HuntableHalf = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable);
        int count1 = 0;

        for(int j=0; j<(HuntableHalf/2-cNumberNonSpectatorPlayers); j++) {
            locFraction1 = RandomMap.RandFloat(0.0f, 1.0f);
            zFraction2 = RandomMap.RandFloat(1.0f-locFraction1, 1.0f);
            if (passes < 100) {
                // A return of 0 counts as failure and is retried under the same 100-pass budget as
                // the forest loops.
                if (createSkirmishHuntables(deer, "Huntables top "+count1, 1, suggestedHuntableNum, suggestedHuntableNum+2, 0, locFraction1, zFraction2) == 0) {
                    j = j - 1;
                    passes = passes + 1;
                }
            }
            count1 = count1 + 1;
        }
        passes = 0;
        //Bottom
        count1 = 0;
        // Mirrors the top loop. count1 is reset above so the bottom names start at 0.
        for(int j=0; j<(HuntableHalf/2-cNumberNonSpectatorPlayers); j++) {
            locFraction1 = RandomMap.RandFloat(0.0f, 1.0f);
            zFraction2 = RandomMap.RandFloat(0.0f, 1.0f-locFraction1);
            if (passes < 100) {
                if (createSkirmishHuntables(deer, "Huntables bottom "+count1, 1, suggestedHuntableNum, suggestedHuntableNum+2, 0, locFraction1, zFraction2) == 0) {
                    j = j - 1;
                    passes = passes + 1;
                }
            }
            count1 = count1 + 1;
        }

        // Predators, straggler trees and berries each take a per-player count from the resource
        // table for the current resource setting.
        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator),
                        1, suggestedPredatorNum,
                        0, 0.5f, 0.5f, 0.5f);

        // The dangerous animals reuse the quadrant pattern and centre offsets used for the mines.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), delegate(float xDir, float zDir, int index, int count) {
            createDangerousOrHerdables(dangerousHuntableConstraints, string.Format("Dangerous Huntables Quad: {0}", index), count, 0, 0.24f,
                                        0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
        });

        createStragglerTrees(stragglerConstraint, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);
        createBerryTrees(berryConstraint, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 4, 0f, 0.5f, 0.5f, 0.5f);
        // Nuggets come last, after every other object has been placed.
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

        Info("Finished generating B02 ShelteredPass Map");
    }


    /// <summary>
    /// Builds one cliff blob at (xLoc, zLoc) with a fixed 0.055 size, the map cliffType and
    /// baseMix, joined to mClassCliff. The segment steers its shape, and two ramps at ramp1 and
    /// ramp2 cut openings. Failure warnings are off, and constraints are added in list order before
    /// Build. Min and max blobs are both set to 0, and all settings must come before Build.
    /// </summary>
    void createShelteredPassCliffWithRamps(List<Constraint> constraints, string name, InfluenceSegment segment, float xLoc, float zLoc, float ramp1, float ramp2) {
        Area cliff = new Area(name);
        cliff.SetWarnFailure(false);
        cliff.SetSize(0.055f, 0.055f);
        cliff.SetCliffType(cliffType);
        cliff.AddToClass(mClassCliff);
        cliff.SetCliffEdge(1, 1.0f, 0.0f, 1.0f, 0);
        cliff.SetCliffHeight(-4, 0.0f, 1.0f, false);
        cliff.SetLocation(xLoc, zLoc);
        cliff.SetMix(baseMix);
        cliff.SetCoherence(0.65f);
        cliff.SetSmoothDistance(5);
        cliff.AddInfluenceSegment(segment.xFraction1, segment.zFraction1, segment.xFraction2, segment.zFraction2);
        foreach(Constraint c in constraints) {
            cliff.AddConstraint(c);
        }
        cliff.AddCliffRamp(ramp1, 0.015f, 0.06f);
        cliff.AddCliffRamp(ramp2, 0.015f, 0.06f);
        cliff.SetMinBlobs(0);
        cliff.SetMaxBlobs(0);
        cliff.Build();
    }


    /// <summary>
    /// maxTeam values 1 to 4 pick a team-size scale; any other value keeps 1.0. Each base size is
    /// multiplied and then truncated, so a base of 100 with a scale of 1.25 gives 125. The array
    /// holds four entries, indexed by map size setting from small to huge.
    /// </summary>
    void setSwampMapSizeArray(int maxTeam) {
            float scale = 1.0f;
            if (maxTeam == 1) {
                scale = swampMapSizeScaleTeamOfOne;
            }else if (maxTeam == 2) {
                scale = swampMapSizeScaleTeamOfTwo;
            }else if (maxTeam == 3) {
                scale = swampMapSizeScaleTeamOfThree;
            }else if (maxTeam == 4) {
                scale = swampMapSizeScaleTeamOfFour;
            }
            mapSizeArray = new int[] {
                (int)(swampMapSizeBaseSmall * scale),
                (int)(swampMapSizeBaseMedium * scale),
                (int)(swampMapSizeBaseLarge * scale),
                (int)(swampMapSizeBaseHuge * scale)
            };
    }


    /// <summary>
    /// Draws a random terrain from the six listed terrain ids, sets flat elevation, and fills the
    /// map as land with baseMix. The two SetMapType calls run in order, grass first and land
    /// second.
    /// </summary>
    void setSwampPassMapTerrain() {
        List<String> includedTerrainIdList = new List<String> {"Greek Coast", "Persian Rock", "Minoan Crete", "Greek Isles", "Greek Rocky", "Greek Inland"};
        GetRandomTerrain(false, includedTerrainIdList);
        RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_NONE, 0.01f, 5, 0.5f, 5.0f);
        RandomMap.InitializeAsLandWithMix(baseMix, 5f);
        RandomMap.SetMapType("grass");
        RandomMap.SetMapType("land");
    }

}
