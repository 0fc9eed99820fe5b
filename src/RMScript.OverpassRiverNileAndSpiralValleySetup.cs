public partial class RMScript : RandomMap {
    private void createOverpassMapShort(RMScript.mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode) {
        createRandomMapClasses();
        // Fills the shared m-prefixed constraints from these distances, with the map size as the
        // last argument. It has to run before the lists below are built, because a collection
        // initializer stores whatever reference each field holds at that moment.
        createMapConstraints(5f, cAvoidHillDist, 10f, 100f, 70f, 60f, 10f, 30f, 40f, 60f, cFishVsFishDist, 3f, 60f, cCliffVsCliffDist, 75f, 30f, 10f, cPredatorVsPredatorDist, 5f, 2f, 75f, settingMapSize);
        // These two constraints are local to this map and serve only the per-player hunt groups:
        // they keep hunts 30 m from the player class and 30 m from any other object of
        // huntableType.
        Constraint deerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30f);
        Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30f);
        System.Collections.Generic.List<Constraint> forestConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mForestVsForest,
            mForestVsResources,
            mMediumPlayerConstraint,
            mAvoidWater,
            mAvoidCliff
        };
        System.Collections.Generic.List<Constraint> mainForestConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mForestVsForest,
            mForestVsResources,
            mMediumPlayerConstraint,
            mForestAvoidWater,
            mAvoidHills
        };
        // Gold mines avoid hills, while the stone list below avoids cliffs instead. Both lists are
        // shared by the quadrant placements and by the "south gold mines" call.
        System.Collections.Generic.List<Constraint> primaryGoldMineConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mGoldVsGold,
            mMinesAvoidPlayers,
            mAvoidWater,
            mAvoidForest,
            mAvoidHills
        };
        System.Collections.Generic.List<Constraint> primaryStoneMineConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mStoneVsStone,
            mMinesAvoidPlayers,
            mAvoidWater,
            mAvoidForest,
            mAvoidCliff
        };
        // This is the only list here without mAvoidAll. Its spacing comes from the
        // deer-versus-gold, stone and tree constraints.
        System.Collections.Generic.List<Constraint> huntableConstraints = new System.Collections.Generic.List<Constraint>() {
            mDeerVsDeer,
            mDeerVsGold,
            mDeerVsStone,
            mDeerVsTree,
            mMediumPlayerConstraint,
            mAvoidWater,
            mAvoidHills
        };
        System.Collections.Generic.List<Constraint> predatorConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mPredatorVsPredator,
            mPredatorVsForest,
            mFarPlayerConstraint,
            mAvoidWater,
            mAvoidCliff
        };
        System.Collections.Generic.List<Constraint> dangerousConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mDangerousVsDangerous,
            mDangerousVsForest,
            mMediumPlayerConstraint,
            mAvoidWater
        };
        System.Collections.Generic.List<Constraint> stragglerTreeConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mMediumPlayerConstraint,
            mAvoidWater
        };
        System.Collections.Generic.List<Constraint> berryConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mAvoidForest,
            mBerryVsBerry,
            mPlayerConstraint,
            mAvoidWater,
            mAvoidCliff
        };
        System.Collections.Generic.List<Constraint> playerHuntableConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            nearPlayerDeerVsDeer,
            deerAvoidPlayer,
            mAvoidWater,
            mDeerVsTree
        };
        // The text is empty and only the progress fraction moves. The fractions 0.3, 0.4, 0.65,
        // 0.8 and 0.9 follow the order of the stages.
        RandomMap.SetStatusText("", 0.3f);
        // Players and their starting resources come first, so player-distance constraints such as
        // mMediumPlayerConstraint have positions to measure against.
        placeMapPlayersBaseline(settingFormation, settingMapSize, gameMode);
        placeStartingResources(settingMapResources);
        float forestX = 0f;
        float forestZ = 0.95f;
        // One forest near the corner (0, 0.95). Its tile range grows by 20 per map-size step:
        // settingMapSize 2 gives 180 to 220 tiles before AreaTilesToFraction converts the range to
        // a map fraction.
        createSingleForest(forestConstraints, "Forest left corner", RandomMap.AreaTilesToFraction(140 + 20 * settingMapSize), RandomMap.AreaTilesToFraction(180 + 20 * settingMapSize), forestType, 0.95f, 1f, 0f, 2, 4, 5f, 10f, 0.5f, 4, forestX, forestZ);
        forestX = 0.95f;
        forestZ = 0f;
        // Mirrors the previous forest into the opposite corner (0.95, 0) with the same size range.
        createSingleForest(forestConstraints, "Forest right corner", RandomMap.AreaTilesToFraction(140 + 20 * settingMapSize), RandomMap.AreaTilesToFraction(180 + 20 * settingMapSize), forestType, 0.95f, 1f, 0f, 2, 4, 5f, 10f, 0.5f, 4, forestX, forestZ);
        new Class("spawn area class");
        Class midCliffsClass = new Class("mid cliffs class");
        Class midRampsClass = new Class("mid ramps class");
        new ClassDistanceConstraint("temp areas avoid temp areas", midCliffsClass, RandomMap.XFractionToMeters(0.05f));
        new BoxConstraint("temp areas avoid edge", 0f + RandomMap.XMetersToFraction(cAvoidHillDist), 0f + RandomMap.ZMetersToFraction(cAvoidHillDist), 1f - RandomMap.XMetersToFraction(cAvoidHillDist), 1f - RandomMap.ZMetersToFraction(cAvoidHillDist));
        // First of two raised ramp patches near the far corner. It is a tenth of the map, centred
        // at (0.8, 0.9), lifted 10 relative to the ground, and pulled along a short segment on z =
        // 0.9 from x 0.75 to 0.85.
        Area midRamp = new Area("mid ramp");
        midRamp.SetSize(0.1f, 0.1f);
        midRamp.SetLocation(0.8f, 0.9f);
        midRamp.SetCoherence(0.95f);
        midRamp.SetSmoothDistance(10);
        midRamp.SetCliffType(cliffType);
        midRamp.SetBaseHeight(10f);
        midRamp.SetCliffEdge(1, 0f, 0f, 1f, 0);
        midRamp.SetCliffHeight(0f, 0f, 10f, false);
        midRamp.SetElevationRelative(true);
        midRamp.AddInfluenceSegment(0.75f, 0.9f, 0.85f, 0.9f);
        // Membership in midCliffsClass is what midCliffsAvoidMidCliffs tests, so later miniforests
        // keep off both ramps.
        midRamp.AddToClass(midCliffsClass);
        midRamp.AddToClass(midRampsClass);
        // Mirror of midRamp across the diagonal: x and z are swapped in both the location and the
        // influence segment.
        Area midRamp2 = new Area("mid ramp2");
        midRamp2.SetSize(0.1f, 0.1f);
        midRamp2.SetLocation(0.9f, 0.8f);
        midRamp2.SetCoherence(0.95f);
        midRamp2.SetSmoothDistance(10);
        midRamp2.SetCliffType(cliffType);
        midRamp2.SetBaseHeight(10f);
        midRamp2.SetCliffEdge(1, 0f, 0f, 1f, 0);
        midRamp2.SetCliffHeight(0f, 0f, 10f, false);
        midRamp2.SetElevationRelative(true);
        midRamp2.AddInfluenceSegment(0.9f, 0.75f, 0.9f, 0.85f);
        midRamp2.AddToClass(midCliffsClass);
        midRamp2.AddToClass(midRampsClass);
        // Builds both ramps before the big cliff, so the cliff and everything placed later see
        // them as existing terrain.
        RandomMap.BuildAllAreas();
        // A 1 m class distance in effect keeps objects out of the ramp areas. It is created only
        // after BuildAllAreas, once the ramps are in the class.
        Constraint midCliffsAvoidMidCliffs = new ClassDistanceConstraint("mid cliffs avoid mid cliffs", midCliffsClass, 1f);
        RandomMap.SetStatusText("", 0.4f);
        // The large raised plateau that forms the overpass. It covers a quarter of the map and is
        // pulled along two segments: one from (0.75, 1) to (1, 0.75) across the corner, and one
        // from the corner (1, 1) towards the centre.
        mBigCliff = new Area("bigcliff");
        mBigCliff.SetSize(0.25f, 0.25f);
        // SetWarnFailure asks the engine to report when this area can't be built. The FindArea
        // check below is the code's own guard.
        mBigCliff.SetWarnFailure(true);
        mBigCliff.SetCliffType(cliffType);
        mBigCliff.AddToClass(mClassCliff);
        mBigCliff.AddConstraint(mAvoidHills);
        mBigCliff.SetBaseHeight(10f);
        mBigCliff.AddInfluenceSegment(0.75f, 1f, 1f, 0.75f);
        mBigCliff.AddInfluenceSegment(1f, 1f, 0.5f, 0.5f);
        mBigCliff.SetCliffEdge(1, 1f, 0f, 1f, 0);
        mBigCliff.SetCliffHeight(0f, 0f, 0f, false);
        mBigCliff.SetElevationRelative(true);
        mBigCliff.SetCoherence(1f);
        mBigCliff.SetSmoothDistance(15);
        mBigCliff.SetLocation(0.5f, 0.5f);
        mBigCliff.Build();
        // Looking the cliff up by name decides whether main forests get the overpass limit. When
        // the lookup returns an area, main forests must lie within cMinePlayerDist of it. When it
        // returns null, they are placed without that limit.
        Area bigCliffArea = RandomMap.FindArea("bigcliff");
        int forestCount;
        if (bigCliffArea != null) {
            AreaMaxDistanceConstraint overpassConstraint = new AreaMaxDistanceConstraint("Overpass", bigCliffArea, cMinePlayerDist);
            mainForestConstraints.Add(overpassConstraint);
        }
        // A smaller cliff top on the plateau, pulled from the corner (1, 1) towards (0.55, 0.555).
        // It is centred at (0.7, 0.7) with a cliff height of 6 and kept in line with
        // mCliffPlayerGroupingConstraint.
        Area bigCliffTop = new Area("big cliff top");
        bigCliffTop.SetSize(0.08f, 0.05f);
        bigCliffTop.SetWarnFailure(true);
        bigCliffTop.SetCliffType(cliffType);
        bigCliffTop.AddToClass(mClassCliff);
        bigCliffTop.AddConstraint(mCliffPlayerGroupingConstraint);
        bigCliffTop.AddInfluenceSegment(1f, 1f, 0.55f, 0.555f);
        bigCliffTop.SetCliffEdge(0, 0.08f, 0.02f, 1f, 0);
        bigCliffTop.SetCliffHeight(6f, 1f, 1f, false);
        bigCliffTop.SetCoherence(0.85f);
        bigCliffTop.SetSmoothDistance(15);
        bigCliffTop.SetLocation(0.7f, 0.7f);
        bigCliffTop.Build();
        // A still smaller cliff piece at (0.8, 0.8) on almost the same segment. It uses lower
        // coherence and a different second height value than bigCliffTop.
        Area bigCliffTop3 = new Area("big cliff top3");
        bigCliffTop3.SetSize(0.02f, 0.02f);
        bigCliffTop3.SetWarnFailure(true);
        bigCliffTop3.SetCliffType(cliffType);
        bigCliffTop3.AddToClass(mClassCliff);
        bigCliffTop3.AddConstraint(mCliffPlayerGroupingConstraint);
        bigCliffTop3.AddInfluenceSegment(1f, 1f, 0.55f, 0.55f);
        bigCliffTop3.SetCliffEdge(0, 0.08f, 0.02f, 1f, 0);
        bigCliffTop3.SetCliffHeight(6f, 0.05f, 1f, false);
        bigCliffTop3.SetCoherence(0.8f);
        bigCliffTop3.SetSmoothDistance(15);
        bigCliffTop3.SetLocation(0.8f, 0.8f);
        bigCliffTop3.Build();
        // Ten gold mines centred at (0.25, 0.25), the corner opposite the cliff. They take the
        // range 0.1 to 0.5 in the slot where the quadrant calls pass 0 to 0.24.
        createGoldMine(primaryGoldMineConstraints, "south gold mines", 10, 0.1f, 0.5f, 0.25f, 0.25f, RMScript.mapMineSizes.eMaxMine);
        createPlayerForests(settingMapResources, forestConstraints);
        forestCount = mapSizeArray[settingMapSize] / (18 - settingMapSize);
        forestConstraints.Add(midCliffsAvoidMidCliffs);
        // Each miniforest spans 80 + 25·size to 100 + 30·size tiles. At size 2 that is 130 to 160
        // tiles.
        createForest(forestConstraints, "miniforest", forestCount, RandomMap.AreaTilesToFraction(80 + 25 * settingMapSize), RandomMap.AreaTilesToFraction(100 + 30 * settingMapSize), forestType, 1f, 0f, 0f, 2, 4, 4f, 8f, 0.25f, 10, -1f, -1f, false, 0f, true);
        RandomMap.SetStatusText("", 0.65f);
        // PlaceResourceInQuadrants splits the per-table total and calls the lambda once per
        // quadrant with a direction, an index and a count. The centre is 0.5 + 0.25·dir, so a
        // direction of -1 gives 0.25 and 1 gives 0.75.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), new RMScript.QuadrantPlacement((float xDir, float zDir, int index, int count) => {
            createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, RMScript.mapMineSizes.eMaxMine);
        }));
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), new RMScript.QuadrantPlacement((float xDir, float zDir, int index, int count) => {
            createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, RMScript.mapMineSizes.eMaxMine);
        }));
        RandomMap.SetStatusText("", 0.8f);
        // Starts at 1 and skips spectators. The 40 m limit to the player's own area is added only
        // for that player's placement and then removed, so the next player's group is not also
        // bound to an earlier player's area.
        for (int playerIndex = 1; playerIndex < base.cNumberPlayers; playerIndex++) {
            if (!RandomMap.IsPlayerSpectator(playerIndex)) {
                AreaMaxDistanceConstraint playerMaxConstraint = new AreaMaxDistanceConstraint("player max" + playerIndex.ToString(), RandomMap.FindArea("Player" + playerIndex), 40f);
                playerHuntableConstraints.Add(playerMaxConstraint);
                // Places one group of suggestedHuntableNum to suggestedHuntableNum + 2 animals,
                // with 40 m converted to an x fraction.
                createSkirmishHuntables(playerHuntableConstraints, "playerhuntables" + playerIndex, 1, suggestedHuntableNum, suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40f), -1f, -1f);
                playerHuntableConstraints.Remove(playerMaxConstraint);
            }
        }
        // Hunts use 0.175 on the z axis instead of 0.25, so their quadrant centres sit at z 0.325
        // and 0.675, nearer the middle than the mines.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable), new RMScript.QuadrantPlacement((float xDir, float zDir, int index, int count) => {
            createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index), count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.175f * zDir);
        }));
        // Predators, dangerous animals, straggler trees and berries are all placed around the map
        // centre with the range 0 to 0.5, each count read from the resource table.
        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
        createDangerousOrHerdables(dangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0f, 0.5f, 0.5f, 0.5f);
        RandomMap.SetStatusText("", 0.9f);
        createStragglerTrees(stragglerTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0f, 0.5f, 0.5f, 0.5f);
        createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 5, 0f, 0.5f, 0.5f, 0.5f);
        // The main forests come last, after mines, hunts, trees and berries exist. Each spans 25 +
        // 20·size to 40 + 25·size tiles, and their count is forestCount.
        createForest(mainForestConstraints, "forest", forestCount, RandomMap.AreaTilesToFraction(25 + 20 * settingMapSize), RandomMap.AreaTilesToFraction(40 + 25 * settingMapSize), forestType, 0.7f, 0f, 0f, 2, 4, 4f, 8f, 0.25f, 10, -1f, -1f, false, 0f, true);
        // Nugget placement gets the player, quest-target and cliff classes.
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
        RandomMap.Info("Finished generating Shared Great Lake Map");
    }

    /// <summary>
    /// Builds the four-entry map-size table for the river map, scaled by the size of the largest
    /// team. Any maxTeam outside 1–4 keeps the scale at 1. The cast truncates, so a base of 333 at
    /// scale 0.9 gives 299.
    /// </summary>
    private void setRiverNileMapSizeArray(int maxTeam) {
        float scale = 1f;
        switch (maxTeam) {
        case 1:
            scale = riverNileMapSizeScaleTeamOfOne;
            break;
        case 2:
            scale = riverNileMapSizeScaleTeamOfTwo;
            break;
        case 3:
            scale = riverNileMapSizeScaleTeamOfThree;
            break;
        case 4:
            scale = riverNileMapSizeScaleTeamOfFour;
            break;
        }
        mapSizeArray = new int[] {
            (int)(riverNileMapSizeBaseSmall * scale),
            (int)(riverNileMapSizeBaseMedium * scale),
            (int)(riverNileMapSizeBaseLarge * scale),
            (int)(riverNileMapSizeBaseHuge * scale)
        };
    }

    /// <summary>
    /// Must run after setRiverNileMapSizeArray, because it reads mapSizeArray. It always uses the
    /// second entry: an entry of 300 gives a 300 by 405 map, since z is stretched by 1.35.
    /// </summary>
    private void setRiverNileMapTerrain() {
        RandomMap.SetMapSize((float)mapSizeArray[1], mapSizeArray[1] * 1.35f);
        System.Collections.Generic.List<string> terrains = new System.Collections.Generic.List<string>() {
            "Egyptian Sand",
            "Egyptian Rock"
        };
        // Picks one terrain set from the two desert entries.
        GetRandomTerrain(false, terrains);
        // Gentle hill elevation is set before the land initialization that follows.
        RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 8f);
        RandomMap.InitializeAsLandWithMix(baseMix, 5f, 0f);
        // Several map types are tagged, including water and AI fishing/transport, because this map
        // has a river.
        RandomMap.SetMapType("grass");
        RandomMap.SetMapType("land");
        RandomMap.SetMapType("water");
        RandomMap.SetMapType("AIFishingUseful");
        RandomMap.SetMapType("AITransportUseful");
    }

    /// <summary>
    /// Builds a two-team map split by a winding river. Teams are placed on lines near the north and
    /// south edges. Three bands cover each team's edge and the river shore, and the river is carved
    /// along the middle. Hunts go between the bands, corner and small forests follow, then close
    /// per-player mines and far per-team gold, then animals, berries near the river, and shore and
    /// open-water fish.
    /// </summary>
    private void createRiverNileMapShort(RMScript.mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode) {
        createRandomMapClasses();
        Class playerAreasClass = new Class("player areas class");
        Class splitMapClass = new Class("split map class");
        // Same helper as the overpass map but with river-map distances. It must run before the
        // lists below read the shared fields.
        createMapConstraints(5f, cAvoidHillDist, 10f, 20f, 70f, 100f, 10f, 30f, 60f, 60f, 20f, cMinePlayerDist, 60f, cAvoidHillDist, 60f, 40f, 10f, cPredatorVsPredatorDist, 5f, 2f, 60f, settingMapSize);
        Constraint smallForestAvoidWater = new TerrainDistanceConstraint("small forest avoid water", "Land", false, cCliffVsCliffDist);
        // Keeps stone mines 6 m from gold mines. It is used only in the stone list.
        Constraint goldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6f);
        Constraint deerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30f);
        Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30f);
        // The true flag with 6 m keeps open-water fish at least 6 m out from land. Shore fish use
        // mFishNearShore and mAvoidLand instead.
        Constraint fishAvoidShore = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6f);
        System.Collections.Generic.List<Constraint> forestConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            smallForestAvoidWater,
            mAvoidWater,
            mForestVsForest,
            mForestVsResources,
            mMediumPlayerConstraint
        };
        System.Collections.Generic.List<Constraint> primaryStoneMineConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mAvoidForest,
            mMinesAvoidPlayers,
            mStoneVsStone,
            mAvoidWater,
            goldVsStone
        };
        System.Collections.Generic.List<Constraint> predatorConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mPredatorVsPredator,
            mPredatorVsForest,
            mFarPlayerConstraint
        };
        System.Collections.Generic.List<Constraint> dangerousConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mDangerousVsDangerous,
            mDangerousVsForest,
            mDeerPlayerGroupingConstraint
        };
        System.Collections.Generic.List<Constraint> stragglerTreeConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mMediumPlayerConstraint
        };
        System.Collections.Generic.List<Constraint> berryConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            mAvoidWater,
            mBerryVsBerry,
            mBerryVsForest,
            mFarPlayerConstraint
        };
        System.Collections.Generic.List<Constraint> shoreFishConstraints = new System.Collections.Generic.List<Constraint>() {
            mFishVsFish,
            mFishNearShore,
            mAvoidLand
        };
        System.Collections.Generic.List<Constraint> waterFishConstraints = new System.Collections.Generic.List<Constraint>() {
            mFishVsFish,
            fishAvoidShore
        };
        System.Collections.Generic.List<Constraint> playerHuntableConstraints = new System.Collections.Generic.List<Constraint>() {
            mAvoidAll,
            nearPlayerDeerVsDeer,
            deerAvoidPlayer,
            mAvoidWater,
            mDeerVsTree
        };
        RandomMap.SetStatusText("", 0.3f);
        // Team 0 is placed on a line along z = 0.85 from x 0.3 to 0.7.
        RandomMap.SetTeamSpacingModifier(0.7f);
        RandomMap.SetPlacementTeam(0);
        RandomMap.PlacePlayersLine(0.3f, 0.85f, 0.7f, 0.85f, 0.1f, 0.1f);
        // Team 1 is placed only when it has a first player, running along z = 0.15 in the reverse
        // x direction.
        if (RandomMap.GetFirstPlayerOnTeam(1) != -1) {
            RandomMap.SetPlacementTeam(1);
            RandomMap.PlacePlayersLine(0.7f, 0.15f, 0.3f, 0.15f, 0.1f, 0.1f);
        }
        // Starting units come first, then the starting-resource constraints, then the resources
        // that use those constraints. The order matters because each step depends on the one
        // before.
        PlaceStartingUnits();
        createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);
        placeStartingResources(settingMapResources);
        RandomMap.SetStatusText("", 0.4f);
        Constraint splitMapAvoidEachOther = new ClassDistanceConstraint("split map avoid each other", splitMapClass, 1f);
        // A thin band pulled along z = 0.92 across the full width, at team 0's edge.
        Area team1Area = new Area("split map team 1");
        team1Area.SetSize(0.5f, 0.05f);
        team1Area.SetLocation(0.5f, 1f);
        team1Area.AddInfluenceSegment(0f, 0.92f, 1f, 0.92f);
        team1Area.SetCoherence(1f);
        team1Area.AddConstraint(splitMapAvoidEachOther);
        team1Area.AddToClass(splitMapClass);
        // The middle band around the river line z = 0.5. Berries are later restricted to it, and
        // far mines are kept a distance away from it.
        Area riverShore = new Area("RiverShore");
        riverShore.SetSize(0.5f, 0.4f);
        riverShore.SetLocation(0.5f, 0.5f);
        riverShore.AddInfluenceSegment(0f, 0.5f, 1f, 0.5f);
        riverShore.SetCoherence(1f);
        riverShore.AddConstraint(splitMapAvoidEachOther);
        riverShore.AddToClass(splitMapClass);
        // A thin band along z = 0.08 at team 1's edge.
        Area team2Area = new Area("split map team 2");
        team2Area.SetSize(0.5f, 0.05f);
        team2Area.SetLocation(0.5f, 0f);
        team2Area.AddInfluenceSegment(0f, 0.08f, 1f, 0.08f);
        team2Area.SetCoherence(1f);
        team2Area.AddConstraint(splitMapAvoidEachOther);
        team2Area.AddToClass(splitMapClass);
        RandomMap.BuildAllAreas();
        // Berries must lie inside the river-shore band, in addition to their other constraints.
        Constraint closeToRiver = new AreaConstraint("close to the river", riverShore);
        berryConstraints.Add(closeToRiver);
        // The water area is pulled along a chain of short segments that wander between z 0.45 and
        // 0.55 from x 0.05 to 1, so the river crosses the whole width. Its water base height is 4.
        Area river = new Area("river");
        river.SetSize(0.12f, 0.12f);
        river.SetCoherence(0.85f);
        river.SetWaterType(waterType);
        river.SetBaseHeight(4f);
        river.SetLocation(0f, 0.5f);
        river.AddInfluenceSegment(0.05f, 0.5f, 0.1f, 0.48f);
        river.AddInfluenceSegment(0.1f, 0.48f, 0.15f, 0.5f);
        river.AddInfluenceSegment(0.15f, 0.5f, 0.2f, 0.55f);
        river.AddInfluenceSegment(0.2f, 0.55f, 0.25f, 0.51f);
        river.AddInfluenceSegment(0.25f, 0.51f, 0.3f, 0.5f);
        river.AddInfluenceSegment(0.3f, 0.5f, 0.35f, 0.48f);
        river.AddInfluenceSegment(0.35f, 0.48f, 0.4f, 0.45f);
        river.AddInfluenceSegment(0.4f, 0.45f, 0.5f, 0.48f);
        river.AddInfluenceSegment(0.5f, 0.48f, 0.62f, 0.51f);
        river.AddInfluenceSegment(0.62f, 0.51f, 0.7f, 0.53f);
        river.AddInfluenceSegment(0.7f, 0.53f, 0.77f, 0.51f);
        river.AddInfluenceSegment(0.77f, 0.51f, 0.8f, 0.5f);
        river.AddInfluenceSegment(0.8f, 0.5f, 0.89f, 0.52f);
        river.AddInfluenceSegment(0.9f, 0.52f, 1f, 0.48f);
        river.Build();
        // Integer division: a table total of 10 with 4 players gives 2 per player.
        int huntablesPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable) / base.cNumberNonSpectatorPlayers;
        Constraint huntAvoidRiver = new AreaDistanceConstraint("hunt avoid river", river, 8f);
        Constraint huntAvoidTrees = new TypeDistanceConstraint("hunt avoid trees", "tree", cCliffVsCliffDist);
        // hunt1Area and hunt2Area keep hunts 1 m from both team bands. Combined with the 8 m river
        // gap, this places them in the open land between each team edge and the river.
        Constraint hunt1Area = new AreaDistanceConstraint("hunt 1 area", team2Area, 1f);
        Constraint hunt2Area = new AreaDistanceConstraint("hunt 2 area", team1Area, 1f);
        Constraint huntAvoidHunt = new TypeDistanceConstraint("hunt avoid hunt", huntableType, 25f);
        System.Collections.Generic.List<Constraint> huntableConstraints = new System.Collections.Generic.List<Constraint>() {
            hunt1Area,
            hunt2Area,
            huntAvoidTrees,
            huntAvoidRiver,
            huntAvoidHunt
        };
        int huntCount1 = 0;
        int huntIndex1 = 0;
        // Each loop places huntablesPerPlayer + player-count groups of one herd each. With 2 per
        // player and 4 players, each loop places 6 groups, 12 in total. The two loops use
        // identical constraints and differ only in their name prefix.
        while (huntCount1 < huntablesPerPlayer + base.cNumberNonSpectatorPlayers) {
            createSkirmishHuntables(huntableConstraints, "Huntables 1" + huntIndex1, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);
            huntCount1++;
            huntIndex1++;
        }
        int huntCount2 = 0;
        int huntIndex2 = 0;
        while (huntCount2 < huntablesPerPlayer + base.cNumberNonSpectatorPlayers) {
            createSkirmishHuntables(huntableConstraints, "Huntables 2" + huntIndex2, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);
            huntCount2++;
            huntIndex2++;
        }
        float forestFactor;
        forestFactor = 1f;
        // Four large forests of 200 to 300 tiles at (0.05, 0.2), (0.05, 0.8), (0.95, 0.2) and
        // (0.95, 0.8). The names do not match those positions, but the coordinates decide where
        // they go.
        createForest(forestConstraints, "bottom forest", 1, RandomMap.AreaTilesToFraction(200), RandomMap.AreaTilesToFraction(300), forestType, forestFactor, 0f, 0f, 2, 4, 10f, 20f, 0.375f, 10, 0.05f, 0.2f, false, 0f, true);
        createForest(forestConstraints, "top forest", 1, RandomMap.AreaTilesToFraction(200), RandomMap.AreaTilesToFraction(300), forestType, forestFactor, 0f, 0f, 2, 4, 10f, 20f, 0.375f, 10, 0.05f, 0.8f, false, 0f, true);
        createForest(forestConstraints, "topright forest", 1, RandomMap.AreaTilesToFraction(200), RandomMap.AreaTilesToFraction(300), forestType, forestFactor, 0f, 0f, 2, 4, 10f, 20f, 0.375f, 10, 0.95f, 0.2f, false, 0f, true);
        createForest(forestConstraints, "BottomRight forest", 1, RandomMap.AreaTilesToFraction(200), RandomMap.AreaTilesToFraction(300), forestType, forestFactor, 0f, 0f, 2, 4, 10f, 20f, 0.375f, 10, 0.95f, 0.8f, false, 0f, true);
        // Same per-player hunt pattern as on the overpass map: a 40 m limit is added, one herd is
        // placed, and the limit is removed before the next player.
        for (int playerIndex = 1; playerIndex < base.cNumberPlayers; playerIndex++) {
            if (!RandomMap.IsPlayerSpectator(playerIndex)) {
                AreaMaxDistanceConstraint playerMaxConstraint = new AreaMaxDistanceConstraint("player max" + playerIndex.ToString(), RandomMap.FindArea("Player" + playerIndex), 40f);
                playerHuntableConstraints.Add(playerMaxConstraint);
                createSkirmishHuntables(playerHuntableConstraints, "playerhuntables" + playerIndex, 1, suggestedHuntableNum, suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40f), -1f, -1f);
                playerHuntableConstraints.Remove(playerMaxConstraint);
            }
        }
        // Places 26 small forests with equal minimum and maximum size: 100 tiles times the player
        // count over 2, so 4 players give 200 tiles each.
        createForest(forestConstraints, "smallForest", 26, RandomMap.AreaTilesToFraction(100) * base.cNumberNonSpectatorPlayers / 2f, RandomMap.AreaTilesToFraction(100) * base.cNumberNonSpectatorPlayers / 2f, forestType, forestFactor, 0f, 0f, 2, 4, 5f, 20f, 0.15f, 4, -1f, -1f, false, 0f, true);
        RandomMap.SetStatusText("", 0.7f);
        int farGoldPerTeam;
        // Gold per team band is the table total over the player count, truncated. The same value
        // is used for both teams.
        farGoldPerTeam = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine) / base.cNumberNonSpectatorPlayers;
        _ = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine) / base.cNumberNonSpectatorPlayers;
        Constraint minesAvoidHunt = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8f);
        Constraint minesAvoidTrees = new TypeDistanceConstraint("mines avoid trees", "tree", 10f);
        Constraint farMinesTeam1 = new AreaConstraint("far mines team 1", team1Area);
        Constraint farMinesTeam2 = new AreaConstraint("far mines team 2", team2Area);
        Constraint closeMinesAvoidPlayers = new ClassDistanceConstraint("close mines avoid players", playerAreasClass, 12f);
        Constraint goldAvoidGold = new TypeDistanceConstraint("gold avoid gold", "gold", 75f);
        new TypeDistanceConstraint("stone avoid stone", "stone", 65f);
        Constraint stoneAvoidGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10f);
        new TypeDistanceConstraint("gold avoid gold on island", "gold", 60f);
        new TypeDistanceConstraint("stone avoid stone on island", "stone", 55f);
        Constraint minesAvoidRiver = new AreaDistanceConstraint("mines avoid river", riverShore, cStartingResourcesGoldVsStone);
        // One gold mine per player, 56 to 62 m from that player, kept away from trees and the
        // player areas class.
        ObjectDef closeGoldMines = new ObjectDef("close spawn gold mines");
        closeGoldMines.AddItem("MineGold", 1, 1f);
        closeGoldMines.SetMinDistance(56f);
        closeGoldMines.SetMaxDistance(62f);
        closeGoldMines.AddConstraint(minesAvoidTrees);
        closeGoldMines.AddConstraint(closeMinesAvoidPlayers);
        closeGoldMines.PlacePerPlayer(false, 1);
        // Like the close gold mines, plus a 10 m gap to gold so each player's stone doesn't touch
        // that player's gold.
        ObjectDef closeStoneMines = new ObjectDef("close spawn stone mines");
        closeStoneMines.AddItem("MineStone", 1, 1f);
        closeStoneMines.SetMinDistance(56f);
        closeStoneMines.SetMaxDistance(62f);
        closeStoneMines.AddConstraint(minesAvoidTrees);
        closeStoneMines.AddConstraint(closeMinesAvoidPlayers);
        closeStoneMines.AddConstraint(stoneAvoidGold);
        closeStoneMines.PlacePerPlayer(false, 1);
        // Searches from the map centre out to half the map width, but farMinesTeam1 confines the
        // results to team 0's band. The mines are 75 m apart, clear of hunts, trees and the river
        // shore.
        ObjectDef farGoldMinesTeam1 = new ObjectDef("far spawn gold mines team 1");
        farGoldMinesTeam1.AddItem("MineGold", 1, 1f);
        farGoldMinesTeam1.SetMinDistance(RandomMap.XFractionToMeters(0f));
        farGoldMinesTeam1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farGoldMinesTeam1.AddConstraint(minesAvoidHunt);
        farGoldMinesTeam1.AddConstraint(minesAvoidTrees);
        farGoldMinesTeam1.AddConstraint(farMinesTeam1);
        farGoldMinesTeam1.AddConstraint(minesAvoidRiver);
        farGoldMinesTeam1.AddConstraint(goldAvoidGold);
        farGoldMinesTeam1.PlaceAtLoc(0, 0.5f, 0.5f, farGoldPerTeam);
        // Same as the team 1 mines but confined to the south band.
        ObjectDef farGoldMinesTeam2 = new ObjectDef("far spawn gold mines team 2");
        farGoldMinesTeam2.AddItem("MineGold", 1, 1f);
        farGoldMinesTeam2.SetMinDistance(RandomMap.XFractionToMeters(0f));
        farGoldMinesTeam2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farGoldMinesTeam2.AddConstraint(minesAvoidHunt);
        farGoldMinesTeam2.AddConstraint(minesAvoidTrees);
        farGoldMinesTeam2.AddConstraint(farMinesTeam2);
        farGoldMinesTeam2.AddConstraint(minesAvoidRiver);
        farGoldMinesTeam2.AddConstraint(goldAvoidGold);
        farGoldMinesTeam2.PlaceAtLoc(0, 0.5f, 0.5f, farGoldPerTeam);
        // Stone is also spread by quadrant using the shared stone list, on top of the close
        // per-player stone.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), new RMScript.QuadrantPlacement((float xDir, float zDir, int index, int count) => {
            createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, RMScript.mapMineSizes.eMaxMine);
        }));
        RandomMap.SetStatusText("", 0.8f);
        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
        createDangerousOrHerdables(dangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0f, 0.5f, 0.5f, 0.5f);
        createStragglerTrees(stragglerTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0f, 0.5f, 0.5f, 0.5f);
        createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), 6, 0f, 0.5f, 0.5f, 0.5f);
        // Both fish passes use quadrant centres at 0.25 and 0.75 with the range 0 to 0.5. The
        // constraint lists decide whether each fish lands near the shore or in open water.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish), new RMScript.QuadrantPlacement((float xDir, float zDir, int index, int count) => {
            createShoreFish(shoreFishConstraints, "shore fish " + index, count, 0f, 0.5f, 0.5f + xDir * 0.25f, 0.5f + zDir * 0.25f);
        }));
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish), new RMScript.QuadrantPlacement((float xDir, float zDir, int index, int count) => {
            createWaterFish(waterFishConstraints, "water fish " + index, count, 0f, 0.5f, 0.5f + xDir * 0.25f, 0.5f + zDir * 0.25f);
        }));
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
        RandomMap.Info("Finished generating RiverNile Map");
    }

    /// <summary>
    /// Same scaling scheme as the river map, using the spiral-valley base sizes and team scales.
    /// maxTeam values outside 1–4 leave the scale at 1.
    /// </summary>
    private void setSpiralValleyMapSizeArray(int maxTeam) {
        float scale = 1f;
        switch (maxTeam) {
        case 1:
            scale = spiralValleyMapSizeScaleTeamOfOne;
            break;
        case 2:
            scale = spiralValleyMapSizeScaleTeamOfTwo;
            break;
        case 3:
            scale = spiralValleyMapSizeScaleTeamOfThree;
            break;
        case 4:
            scale = spiralValleyMapSizeScaleTeamOfFour;
            break;
        }
        mapSizeArray = new int[] {
            (int)(spiralValleyMapSizeBaseSmall * scale),
            (int)(spiralValleyMapSizeBaseMedium * scale),
            (int)(spiralValleyMapSizeBaseLarge * scale),
            (int)(spiralValleyMapSizeBaseHuge * scale)
        };
    }

    /// <summary>
    /// Team 0 is placed on a vertical line at x = 0.1 from z 0.15 to 0.85, and team 1 on x = 0.9
    /// running the opposite way. Starting units follow, then the starting-resource constraints that
    /// later resource placement uses.
    /// </summary>
    private void placeMapPlayersSpiralValley(RMScript.mapLoaderGameModeTypes gameMode) {
        RandomMap.SetTeamSpacingModifier(0.7f);
        RandomMap.SetPlacementTeam(0);
        RandomMap.PlacePlayersLine(0.1f, 0.15f, 0.1f, 0.85f, 0f, 0f);
        RandomMap.SetPlacementTeam(1);
        RandomMap.PlacePlayersLine(0.9f, 0.85f, 0.9f, 0.15f, 0f, 0f);
        PlaceStartingUnits();
        createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);
    }

    /// <summary>
    /// Picks one of six terrain sets and initializes the map as land with that mix. No map size or
    /// elevation is set here.
    /// </summary>
    private void setSpiralValleyMapTerrain() {
        System.Collections.Generic.List<string> terrains = new System.Collections.Generic.List<string>() {
            "Persian Rock",
            "Egyptian Sand",
            "Roman Inland",
            "Egyptian Rock",
            "Meso Valley",
            "Persian Valley"
        };
        GetRandomTerrain(false, terrains);
        RandomMap.InitializeAsLandWithMix(baseMix, 6f, 0f);
        RandomMap.SetMapType("grass");
        RandomMap.SetMapType("land");
    }
}
