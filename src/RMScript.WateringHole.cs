/*
 * Builds the watering hole random map in one pass. It lays out player areas, two half-map team
 * regions, and a central pond with a shallow rim and an island. It then adds forests, hills, hunt,
 * predators, dangerous animals, mines, berries, fish and straggler trees. Later steps depend on
 * earlier ones, because many constraints measure distance to areas or object types that already
 * exist, such as trees avoiding hunt or mines avoiding trees and hunt. The two team regions act as
 * the left and right halves for each paired team 1 and team 2 placement. Most counts are a table
 * value divided by the number of non-spectator players, plus that number again.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// mapResourcesTable and settingMapResources feed every GetResourcePerPlayerFromTable lookup
    /// below, and settingMapResources also goes to placeStartingResources. settingFormation,
    /// settingMapSize and gameMode go to player placement, and settingMapSize also goes to
    /// createMapConstraints.
    /// </summary>
    private void createWateringHoleMapShort(mapLoaderMapTypes settingMapType, System.Int32[,] mapResourcesTable, System.Int32 settingStartingResources, System.Int32 settingMapResources, System.Int32 settingFormation, System.Int32 settingMapSize, mapLoaderGameModeTypes gameMode) 
    {
        createRandomMapClasses();

        // Basic classes
        Class classSplitCliff = new Class("split cliff class");
        // Each player's base area joins this class, so later ClassDistanceConstraints can keep
        // hills, forests, hunt, predators, dangerous animals, berries' neighbours and close mines
        // a set distance from every base at once.
        Class playerAreaClass = new Class("player areas class");
        // Both team halves join this class, so forceDifferentAreaSpawn can hold them 25 apart by
        // measuring against the class.
        Class splitMapClass = new Class("split map class");
        // Pond forests, corner forests and team forests all join this class, so each new forest or
        // pond marker measures its spacing against every forest built before it. The 10-tile pond
        // markers do not join it.
        Class mClassTemporaryWood = new Class("trees class");
        Class mClassRandomHunt = new Class("hunt areas class");
        Class mClassPonds = new Class("ponds class");
        Class mClassCliffs = new Class("cliffs class");
        // Hills join this class so hillAvoidHill can keep each new hill 30 away from the ones
        // already built.
        Class mClassTemporaryHills = new Class("hills class");
        

        // Constraints
        createMapConstraints(
            5f,
            cAvoidHillDist,
            10f,
            100f,
            70f,
            60f,
            10f,
            30f,
            30f,
            50f,
            24f,
            10f,
            60f,
            cAvoidHillDist,
            75f,
            25f,
            10f,
            cPredatorVsPredatorDist,
            5f,
            2f,
            75f, 
            settingMapSize
        );

        // TypeDistanceConstraints based on Object Type
        TypeDistanceConstraint conGoldvStone = new TypeDistanceConstraint("gold v stone", "MineGold", 3 * 2);

        // Constraint over avoiding the shore
        TerrainDistanceConstraint conFishAvoidShore = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 3 * 2);

        // Area constraint near player for deer
        ClassDistanceConstraint conDeerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 8f * 3);
        // Used by listConstraintCommonHuntables2 for the herds near each base: 30 between
        // huntableType objects (10 × 3), alongside conDeerAvoidPlayer at 24 (8 × 3) from the
        // player class.
        TypeDistanceConstraint conNearPlayerDeervDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 10f * 3);

        // constraints for the forest and the edge of the map.
        float xForestBlobBuffer = RandomMap.XMetersToFraction(10f);
        // Each axis has its own converter, so a 10 m buffer can be a different fraction in x and z
        // on a non-square map.
        float zForestBlobBuffer = RandomMap.ZMetersToFraction(10f);
        // The box spans from the buffer to 1 minus the buffer on each axis; for example, if 10 m
        // were 0.02 of the width, forests could only lie between 0.02 and 0.98 in x.
        BoxConstraint bcForestVsEdge = new BoxConstraint("forest v edge", 0f + xForestBlobBuffer, 0f + zForestBlobBuffer, 1f - xForestBlobBuffer, 1f - zForestBlobBuffer);
        bcForestVsEdge.SetBufferDistance(4);

        //Edge of map avoidances.
        float xEdgeAvoidanceDistance = RandomMap.XMetersToFraction(cCliffVsCliffDist);
        float zEdgeAvoidanceDistance = RandomMap.ZMetersToFraction(cCliffVsCliffDist);
        // This box keeps objects cCliffVsCliffDist meters from every edge. It is used by the
        // near-base herds, both deer lists, the close and far mines, and the close and far
        // berries, but not by the island mines or fish.
        BoxConstraint mVsEdge = new BoxConstraint("vs edge", 0f + xEdgeAvoidanceDistance, 0f + zEdgeAvoidanceDistance, 1f - xEdgeAvoidanceDistance, 1f - zEdgeAvoidanceDistance);

        // List of constraints all cliffs share
        List<Constraint> listConstraintCommonCliffs = new List<Constraint>();
        // Each list below gathers the constraints for one kind of resource. The same constraint
        // object is reused across several lists rather than being rebuilt for each one.
        listConstraintCommonCliffs.Add(mFarPlayerConstraint);
        listConstraintCommonCliffs.Add(mCliffVscliff);

        List<Constraint> listConstraintLargeCliffs = new List<Constraint>();
        listConstraintLargeCliffs.Add(mCliffVscliff);
        listConstraintLargeCliffs.Add(mFarPlayerConstraint);

        List<Constraint> listConstraintMediumCliffs = new List<Constraint>();
        listConstraintMediumCliffs.Add(mCliffVscliff);
        listConstraintMediumCliffs.Add(mFarPlayerConstraint);

        List<Constraint> listConstraintCommonForests = new List<Constraint>();
        listConstraintCommonForests.Add(mAvoidAll);     // Convienience
        listConstraintCommonForests.Add(mForestAvoidWater);
        listConstraintCommonForests.Add(mAvoidCliff);
        listConstraintCommonForests.Add(mBigForestVsBigForest);
        listConstraintCommonForests.Add(mForestVsResources);
        listConstraintCommonForests.Add(mForestPlayerGroupingConstraint);
        listConstraintCommonForests.Add(mPlayerConstraint);
        listConstraintCommonForests.Add(bcForestVsEdge);

        List<Constraint> listConstraintLargeForests = new List<Constraint>();
        listConstraintLargeForests.Add(mAvoidAll);      // Convienience
        listConstraintLargeForests.Add(mForestAvoidCliff);
        listConstraintLargeForests.Add(mForestAvoidWater);
        listConstraintLargeForests.Add(mForestVsForest);
        listConstraintLargeForests.Add(mForestVsResources);
        listConstraintLargeForests.Add(mPlayerConstraint);
        listConstraintLargeForests.Add(mAvoidCliff);

        List<Constraint> listConstraintCommonGolds = new List<Constraint>();
        listConstraintCommonGolds.Add(mAvoidAll);       // Convienience
        listConstraintCommonGolds.Add(mMinesAvoidPlayers);
        listConstraintCommonGolds.Add(mGoldVsGold);
        listConstraintCommonGolds.Add(mAvoidWater);
        listConstraintCommonGolds.Add(mShortAvoidCliff);
        listConstraintCommonGolds.Add(mAvoidForest);

        List<Constraint> listConstraintCommonStones = new List<Constraint>();
        listConstraintCommonStones.Add(mAvoidAll);      // Convienience
        listConstraintCommonStones.Add(mMinesAvoidPlayers);
        listConstraintCommonStones.Add(mStoneVsStone);
        listConstraintCommonStones.Add(mAvoidWater);
        listConstraintCommonStones.Add(mShortAvoidCliff);
        listConstraintCommonStones.Add(conGoldvStone);
        listConstraintCommonStones.Add(mAvoidForest);

        List<Constraint> listConstraintCommonHuntables = new List<Constraint>();
        listConstraintCommonHuntables.Add(mDeerVsDeer);
        listConstraintCommonHuntables.Add(mDeerVsGold);
        listConstraintCommonHuntables.Add(mDeerVsStone);
        listConstraintCommonHuntables.Add(mDeerVsTree);
        listConstraintCommonHuntables.Add(mAvoidWater);
        listConstraintCommonHuntables.Add(mShortAvoidCliff);
        listConstraintCommonHuntables.Add(mDeerPlayerGroupingConstraint);

        List<Constraint> listConstraintCommonPredators = new List<Constraint>();
        listConstraintCommonPredators.Add(mAvoidAll);       // Convienience
        listConstraintCommonPredators.Add(mAvoidWater);
        listConstraintCommonPredators.Add(mPredatorVsPredator);
        listConstraintCommonPredators.Add(mPredatorVsForest);
        listConstraintCommonPredators.Add(mFarPlayerConstraint);
        listConstraintCommonPredators.Add(mShortAvoidCliff);

        List<Constraint> listConstraintCommonDangerous = new List<Constraint>();
        listConstraintCommonDangerous.Add(mAvoidAll);       // Convienience
        listConstraintCommonDangerous.Add(mAvoidWater);
        listConstraintCommonDangerous.Add(mDangerousVsDangerous);
        listConstraintCommonDangerous.Add(mDangerousVsForest);
        listConstraintCommonDangerous.Add(mFarPlayerConstraint);
        listConstraintCommonDangerous.Add(mShortAvoidCliff);

        // This cattle list is also the one handed to createStragglerTrees at the very end.
        List<Constraint> listConstraintCommonCattle = new List<Constraint>()
        {
            mAvoidAll,              // Convienience
            mAvoidWater,
            mMediumPlayerConstraint
        };

        List<Constraint> listConstraintCommonBerries = new List<Constraint>();
        listConstraintCommonBerries.Add(mAvoidAll);     // Convienience
        listConstraintCommonBerries.Add(mAvoidWater);
        listConstraintCommonBerries.Add(mBerryVsBerry);
        listConstraintCommonBerries.Add(mBerryVsForest);
        listConstraintCommonBerries.Add(mFarPlayerConstraint);
        listConstraintCommonBerries.Add(mShortAvoidCliff);

        List<Constraint> listConstraintCommonStragglerTree = new List<Constraint>();
        listConstraintCommonStragglerTree.Add(mAvoidAll);
        listConstraintCommonStragglerTree.Add(mPlayerConstraint);
        listConstraintCommonStragglerTree.Add(mAvoidCliff);

        // These are the near-base herd constraints. The per-player loop further down adds a
        // player-specific max-distance constraint here and removes it again, so this list changes
        // during that loop.
        List<Constraint> listConstraintCommonHuntables2 = new List<Constraint>()
        {
            mAvoidAll,
            conNearPlayerDeervDeer,
            conDeerAvoidPlayer,
            mAvoidWater,
            mDeerVsTree,
            mVsEdge
        };

        List<Constraint> listConstraintCommonFish = new List<Constraint>();
        listConstraintCommonFish.Add(mFishVsFish);
        listConstraintCommonFish.Add(mFishAvoidEdgeOfMap);
        listConstraintCommonFish.Add(conFishAvoidShore);

        // Text
        SetStatusText("", 0.2f);

        // Generate the players
        placeMapPlayersWateringHole(settingFormation, settingMapSize, gameMode);
        // Players and their starting resources go down before any terrain area, so every area and
        // constraint below can measure against player positions.
        placeStartingResources(settingMapResources);

        // Appended only once players exist, so the gold list carries mFarPlayerConstraint in
        // addition to mMinesAvoidPlayers.
        listConstraintCommonGolds.Add(mFarPlayerConstraint);


        // ************************ Watering Hole Map Setup ************************

        // create player areas
        for (int i = 1; i <= cNumberNonSpectatorPlayers; i++) 
        {
            // Players are numbered from 1 to cNumberNonSpectatorPlayers here, matching the index
            // that PlayerLocXFraction and PlayerLocZFraction take.
            Area playerAreas = new Area("player areas" + i);
            // Each base is a fully coherent 750-tile area centred on its player, which later
            // distance constraints treat as the player's footprint.
            playerAreas.SetSize(AreaTilesToFraction(750), AreaTilesToFraction(750));
            playerAreas.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
            playerAreas.SetCoherence(1f);
            playerAreas.AddToClass(playerAreaClass);
            playerAreas.Build();
        }

        // Splitting the map into two halves for the front for each team 
        TerrainDistanceConstraint avoidCliffsAtSplit = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5);
        // Holding the halves 25 apart by class distance leaves a gap of at least that width
        // between them down the middle of the map.
        ClassDistanceConstraint forceDifferentAreaSpawn = new ClassDistanceConstraint("split map avoid each other", splitMapClass, 25);
        Area splitMapTeam1 = new Area("split map team 1");
        splitMapTeam1.SetSize(0.5f, 0.5f);
        // The area is half the map on each axis, centred on the left edge at mid height.
        // splitMapTeam2 mirrors it on the right edge at x = 1.
        splitMapTeam1.SetLocation(0.0f, 0.5f);
        splitMapTeam1.SetCoherence(1f);
        splitMapTeam1.AddConstraint(avoidCliffsAtSplit);
        splitMapTeam1.AddConstraint(forceDifferentAreaSpawn);
        splitMapTeam1.AddToClass(splitMapClass);

        Area splitMapTeam2 = new Area("split map team 2");
        splitMapTeam2.SetSize(0.5f, 0.5f);
        splitMapTeam2.SetLocation(1.0f, 0.5f);
        splitMapTeam2.SetCoherence(1f);
        splitMapTeam2.AddConstraint(avoidCliffsAtSplit);
        splitMapTeam2.AddConstraint(forceDifferentAreaSpawn);
        splitMapTeam2.AddToClass(splitMapClass);

        // Builds both pending halves together. Hunt, forest, predator, dangerous animal, mine,
        // berry and fish constraints refer to these two areas, so they must exist before any of
        // those placements run.
        BuildAllAreas();

        // WATER!!!! The jewel of this map.

        // Text
        SetStatusText("", 0.3f);

        // Pond and Shallow pond
        Area mPond = new Area("pond");
        // The pond covers 0.2 of the map, centred once its location is set below, with waterType
        // and base height 4.
        mPond.SetSize(0.2f, 0.2f);
        mPond.SetCoherence(0.75f);
        mPond.SetWaterType(waterType);
        mPond.SetBaseHeight(4);
        // The shallow pond may reach at most 3 beyond the pond. That ties it to the pond as a rim
        // instead of letting it spread anywhere in its 0.3 size.
        AreaMaxDistanceConstraint mShallowInPond = new AreaMaxDistanceConstraint("shallow pond in pond", mPond, 3.0f);

        // Shallow pond
        Area mShallowPond = new Area("shallow pond");
        mShallowPond.SetSize(0.3f, 0.3f);
        mShallowPond.SetCoherence(1f);
        mShallowPond.SetBaseHeight(2.55f);
        mShallowPond.SetElevationType(ElevationType.ElevationConstant);
        mShallowPond.SetElevationEdgeFalloffDist(10);
        mShallowPond.SetElevationRelative(true);
        mShallowPond.SetHeightBlend(3);
        mShallowPond.AddConstraint(mShallowInPond);

        // Both areas share the centre point. The pond must be built first, because mShallowInPond
        // measures distance to it.
        mPond.SetLocation(0.5f, 0.5f);
        mShallowPond.SetLocation(0.5f, 0.5f);
        mPond.Build();
        mShallowPond.Build();

        // Island
        Area mIsland = new Area("island");
        // A small island of 0.055 of the map goes at the same centre after both ponds are built,
        // at base height 4 with baseMix.
        mIsland.SetSize(0.055f, 0.055f);
        mIsland.SetLocation(0.5f, 0.5f);
        mIsland.SetBaseHeight(4);
        mIsland.SetCoherence(0.8f);
        mIsland.SetMix(baseMix);
        mIsland.SetHeightBlend(3);
        mIsland.Build();

        // Repaint Class, so that the path get's painted
        Class repaintClass = new Class("repaint class");
        // The repaint areas stay 1 apart through their shared class and 2 away from water terrain,
        // so neither repaints the pond.
        ClassDistanceConstraint repaintClassDistance = new ClassDistanceConstraint("repaint class avoid each other", repaintClass, 1f);
        TerrainDistanceConstraint repaintPondDistance = new TerrainDistanceConstraint("repaint avoid pond", "water", true, 2);
        Area mRepaintMap1 = new Area("repaint map 1");
        mRepaintMap1.SetSize(1f, 1f);
        // Full-size areas anchored on the right and left edges cover the land with baseMix on each
        // side of the pond.
        mRepaintMap1.SetLocation(1f, 0.5f);
        mRepaintMap1.SetMix(baseMix);
        mRepaintMap1.AddToClass(repaintClass);
        mRepaintMap1.AddConstraint(repaintClassDistance);
        mRepaintMap1.AddConstraint(repaintPondDistance);

        Area mRepaintMap2 = new Area("repaint map 2");
        mRepaintMap2.SetSize(1f, 1f);
        mRepaintMap2.SetLocation(0.0f, 0.5f);
        mRepaintMap2.SetMix(baseMix);
        mRepaintMap2.AddToClass(repaintClass);
        mRepaintMap2.AddConstraint(repaintClassDistance);
        mRepaintMap2.AddConstraint(repaintPondDistance);

        // Builds both repaint areas together, so their mutual class-distance constraint applies
        // while they grow.
        BuildAllAreas();

        // Text
        SetStatusText("", 0.4f);

        // Pond Forests
        float pondForestLocX = 0.0f;
        float pondForestLocZ = 0.0f;
        // This counts consecutive failed marker tries. Reaching 500 gives up one forest slot, and
        // both a success and that give-up reset it.
        int pondWoodFailCount = 0;
        // The 10-tile marker must lie inside the pond area, 25 from any forest already in the wood
        // class and 30 from player areas. A pond forest is grown only where a marker fits.
        ClassDistanceConstraint classTemporaryWoodDistance = new ClassDistanceConstraint("temp areas avoid temp areas", mClassTemporaryWood, 25f);
        ClassDistanceConstraint classPlayerTemporaryDistance = new ClassDistanceConstraint("temp areas avoid players", playerAreaClass, 30f);
        AreaConstraint mClassTemporaryPondConstraint = new AreaConstraint("temp areas in central pond", mPond);
        // Pond forests keep cCliffVsCliffDist from player areas. The markers use a separate 30 for
        // the same check.
        ClassDistanceConstraint classPlayerWoodDistance = new ClassDistanceConstraint("pond wood avoid players", playerAreaClass, cCliffVsCliffDist);
        // Both i and j rise on every pass, but i gets an extra step after each success or each run
        // of 500 failures. So the loop ends after 4 + players such events. With 2 players, i = 1
        // and j = 6 give a gap of 5, and six successes push i past j.
        for (int i = 1, j = 4 + cNumberNonSpectatorPlayers; i <= j; i++, j++)
        {
            // Temp areas for location
            pondForestLocX = RandFloat(0.0f, 1.0f);
            pondForestLocZ = RandFloat(0.0f, 1.0f);
            Area mTemporaryWood = new Area("temp areas location" + i);
            mTemporaryWood.SetSize(AreaTilesToFraction(10), AreaTilesToFraction(10));
            mTemporaryWood.SetCoherence(1.0f);
            mTemporaryWood.SetLocation(pondForestLocX, pondForestLocZ);
            mTemporaryWood.AddConstraint(classTemporaryWoodDistance);
            mTemporaryWood.AddConstraint(classPlayerTemporaryDistance);
            mTemporaryWood.AddConstraint(mClassTemporaryPondConstraint);

            // A failed Build means the marker did not fit. The loop retries without using up a
            // slot, though i and j still both advance.
            if (!mTemporaryWood.Build())
            {
                pondWoodFailCount++;
                if (pondWoodFailCount == 500)
                {
                    Info("failCount reached max");
                    // Using up the slot here lets the loop finish even when the pond has no room
                    // left for another marker.
                    i++;
                    pondWoodFailCount = 0;
                }
                continue;
            }
            else
            {
                Info("Building pond wood area " + i + " " + j);
                // A 250-tile forest grows at the marker's point in four blobs 22 to 28 apart.
                // Joining the wood class makes later markers keep 25 from it.
                Area mPondWood = new Area("pond wood" + i);
                mPondWood.SetSize(AreaTilesToFraction(250), AreaTilesToFraction(250));
                mPondWood.SetLocation(pondForestLocX, pondForestLocZ);
                mPondWood.SetForestType(forestType);
                mPondWood.SetForestDensity(1f);
                mPondWood.SetForestClumpiness(0f);
                mPondWood.SetForestUnderbrush(0f);
                mPondWood.SetMinBlobs(4);
                mPondWood.SetMaxBlobs(4);
                mPondWood.SetMinBlobDistance(22);
                mPondWood.SetMaxBlobDistance(28);
                mPondWood.SetCoherence(0.65f);
                mPondWood.AddConstraint(classPlayerWoodDistance);
                mPondWood.AddToClass(mClassTemporaryWood);
                mPondWood.Build();

                // This extra step is what closes the gap between i and j. Resetting the counter
                // makes the 500 limit count only failures in a row.
                i++;
                pondWoodFailCount = 0;
            }
        }

        // Hills
        int pondHillIterator = 1;
        // Hills keep 20 from the pond and from player areas, and 30 from each other through their
        // class.
        AreaDistanceConstraint hillAvoidPond = new AreaDistanceConstraint("hill avoid pond", mPond, 20);
        ClassDistanceConstraint hillAvoidPlayer = new ClassDistanceConstraint("hill avoid players", playerAreaClass, 20);
        ClassDistanceConstraint hillAvoidHill = new ClassDistanceConstraint("hill avoid hill", mClassTemporaryHills, 30);
        // There are 2 + 2 × players hills, for example 6 with 2 players. Each Build result is
        // ignored, so a hill that does not fit is simply skipped.
        for (pondHillIterator = 1; pondHillIterator <= 2 + 2 * cNumberNonSpectatorPlayers; pondHillIterator ++)
        {
            Area mTemporaryPondHill = new Area("hill" + pondHillIterator);
            mTemporaryPondHill.SetSize(AreaTilesToFraction(300), AreaTilesToFraction(850));
            mTemporaryPondHill.SetCoherence(0.8f);
            // Each hill draws its own base height between 2 and 5.
            mTemporaryPondHill.SetBaseHeight(RandFloat(2, 5));
            mTemporaryPondHill.SetHeightBlend(3);
            mTemporaryPondHill.SetElevationRelative(true);
            mTemporaryPondHill.AddConstraint(hillAvoidPond);
            mTemporaryPondHill.AddConstraint(hillAvoidPlayer);
            mTemporaryPondHill.AddConstraint(hillAvoidHill);
            mTemporaryPondHill.AddToClass(mClassTemporaryHills);
            mTemporaryPondHill.Build();
        }

        // Text
        SetStatusText("", 0.5f);

        // Forests on the water corners to cover them more

        // South forest
        Area mPondSouth = new Area("south forest");
        // Four small forests sit near the corners, at x of 0.05 or 0.95 and z of 0.025 or 0.975.
        // They join the wood class, so the team forests later keep 48 from them.
        mPondSouth.SetSize(0.01125f, 0.01125f);
        mPondSouth.SetLocation(0.05f, 0.025f);
        mPondSouth.SetCoherence(0.75f);
        mPondSouth.SetForestType(forestType);
        mPondSouth.SetForestDensity(1f);
        mPondSouth.SetForestClumpiness(0f);
        mPondSouth.SetForestUnderbrush(0f);
        // The influence segment runs 0.1 along x from the corner toward the middle, stretching
        // this forest along the edge. The other three corners mirror it.
        mPondSouth.AddInfluenceSegment(0.05f, 0.025f, 0.15f, 0.025f);
        mPondSouth.AddToClass(mClassTemporaryWood);
        mPondSouth.Build();

        // West forest
        Area mPondWest = new Area("west forest");
        mPondWest.SetSize(0.01125f, 0.01125f);
        mPondWest.SetLocation(0.05f, 0.975f);
        mPondWest.SetCoherence(0.75f);
        mPondWest.SetForestType(forestType);
        mPondWest.SetForestDensity(1f);
        mPondWest.SetForestClumpiness(0f);
        mPondWest.SetForestUnderbrush(0f);
        mPondWest.AddInfluenceSegment(0.05f, 0.975f, 0.15f, 0.975f);
        mPondWest.AddToClass(mClassTemporaryWood);
        mPondWest.Build();

        // North forest
        Area mPondNorth = new Area("north forest");
        mPondNorth.SetSize(0.01125f, 0.01125f);
        mPondNorth.SetLocation(0.95f, 0.975f);
        mPondNorth.SetCoherence(0.75f);
        mPondNorth.SetForestType(forestType);
        mPondNorth.SetForestDensity(1f);
        mPondNorth.SetForestClumpiness(0f);
        mPondNorth.SetForestUnderbrush(0f);
        mPondNorth.AddInfluenceSegment(0.95f, 0.975f, 0.85f, 0.975f);
        mPondNorth.AddToClass(mClassTemporaryWood);
        mPondNorth.Build();

        // East forest
        Area mPondEast = new Area("east forest");
        mPondEast.SetSize(0.01125f, 0.01125f);
        mPondEast.SetLocation(0.95f, 0.025f);
        mPondEast.SetCoherence(0.75f);
        mPondEast.SetForestType(forestType);
        mPondEast.SetForestDensity(1f);
        mPondEast.SetForestClumpiness(0f);
        mPondEast.SetForestUnderbrush(0f);
        mPondEast.AddInfluenceSegment(0.95f, 0.025f, 0.85f, 0.025f);
        mPondEast.AddToClass(mClassTemporaryWood);
        mPondEast.Build();

        // Create per player huntable areas
        for (int player = 1; player < cNumberPlayers; player++)
        {
            // Spectators are skipped, so only players with a base get near-base herds.
            if (IsPlayerSpectator(player) == false)
            {
                // This limits the herds to within 40 (5 × 8) of the area named "Player" plus the
                // player number. Adding it to the shared list narrows both calls below to this one
                // player.
                AreaMaxDistanceConstraint playerMaxConstraint = new AreaMaxDistanceConstraint("player max" + player, FindArea("Player"+player), 5f * 8);
                listConstraintCommonHuntables2.Add(playerMaxConstraint);

                // There are two herd calls per player under distinct names, both using the same
                // list. Each asks for suggestedHuntableNum to suggestedHuntableNum + 2 animals.
                createSkirmishHuntables(listConstraintCommonHuntables2, "playerhuntables" + player, 1, suggestedHuntableNum, suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40));
                createSkirmishHuntables(listConstraintCommonHuntables2, "playerhuntables 2" + player, 1, suggestedHuntableNum, suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40));

                // Removing the constraint before the next player keeps each player's herds tied
                // only to their own area. Without this, the list would also demand nearness to
                // every earlier player.
                listConstraintCommonHuntables2.Remove(playerMaxConstraint);
            }
        }

        // Deer/boar

        int Restable5 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable);
        // Integer division drops any remainder. For example, a table value of 7 with 2 players
        // gives 3.
        int minballcount = Restable5 / cNumberNonSpectatorPlayers;

        AreaDistanceConstraint lhuntAvoidPondDistance = new AreaDistanceConstraint("hunt avoid pond", mPond, cCliffVsCliffDist);
        AreaDistanceConstraint lhuntAvoidIslandDistance = new AreaDistanceConstraint("hunt avoid island", mIsland, 10f * 2);
        TypeDistanceConstraint deerAvoidTrees = new TypeDistanceConstraint("hunt avoid trees", "tree", 5f * 2);
        ClassDistanceConstraint lhuntAvoidPlayerDistance = new ClassDistanceConstraint("hunt avoid players", playerAreaClass, 25f);
        // Keeps 55 between huntableType objects, which also counts the near-base herds already
        // placed.
        TypeDistanceConstraint hunAvoidHuntDistance = new TypeDistanceConstraint("hunt avoid hunt", huntableType, 55f);
        // Team 1 hunt keeps 25 (5 × 5) from team 2's half, and hunt2AreaDistance does the reverse,
        // so each side's herds stay out of the other half.
        AreaDistanceConstraint hunt1AreaDistance = new AreaDistanceConstraint("hunt 1 area", splitMapTeam2, 5f * 5);
        AreaDistanceConstraint hunt2AreaDistance = new AreaDistanceConstraint("hunt 2 area", splitMapTeam1, 5f * 5);

        List<Constraint> listDeer1 = new List<Constraint>()
        {
            mVsEdge,                        // Keeps objects away from the edge of the map in watering hole.
            lhuntAvoidPondDistance,
            deerAvoidTrees,
            lhuntAvoidPlayerDistance,
            hunAvoidHuntDistance,
            hunt1AreaDistance
        };
        int twoPlayerCount = 0;
        int deerCounter = 0;
        // Each side gets minballcount + players herds. With a table value of 7 and 2 players, that
        // is 3 + 2 = 5 herds on each side.
        while (twoPlayerCount < minballcount + cNumberNonSpectatorPlayers)
        {
            // The counter gives every call a name unique within this loop.
            createSkirmishHuntables(listDeer1, "Huntables 1" + deerCounter, 1, suggestedHuntableNum, (suggestedHuntableNum + 2), .5f);
            twoPlayerCount++;
            deerCounter++;
        }

        List<Constraint> listDeer2 = new List<Constraint>()
        {
            mVsEdge,                        // Keeps objects away from the edge of the map in watering hole.
            lhuntAvoidPondDistance,
            deerAvoidTrees,
            lhuntAvoidPlayerDistance,
            hunAvoidHuntDistance,
            hunt2AreaDistance
        };
        int twoPlayerCount2 = 0;
        int deerCounter2 = 0;
        // Uses the same count as team 1, so both halves always receive the same number of herd
        // attempts.
        while (twoPlayerCount2 < minballcount + cNumberNonSpectatorPlayers)
        {
            createSkirmishHuntables(listDeer2, "Huntables 2" + deerCounter2, 1, suggestedHuntableNum, (suggestedHuntableNum + 2), .5f);
            twoPlayerCount2++;
            deerCounter2++;
        }

        // Text
        SetStatusText("", 0.6f);

        // Forests on the main areas
        int playerIteration = 0;
        // Keeps 48 from any forest in the wood class, including forests from earlier passes of
        // this loop, since each new forest joins the class.
        ClassDistanceConstraint lwoodAvoidTreesClass = new ClassDistanceConstraint("trees avoid trees class", mClassTemporaryWood, 48);
        AreaDistanceConstraint lwoodAwayFromPond = new AreaDistanceConstraint("trees avoid pond", mPond, 2);
        ClassDistanceConstraint twoPlayerWoodDistance = new ClassDistanceConstraint("tree avoid players", playerAreaClass, 4);
        // Trees keep 12 from hunt, so the deer must already be placed. Moving this block above the
        // deer loops would drop that spacing.
        TypeDistanceConstraint treeAvoidHuntDistance = new TypeDistanceConstraint("trees avoid hunt", huntableType, 12);
        // Each side's forests keep cCliffVsCliffDist from the other team's half rather than being
        // forced inside their own.
        AreaDistanceConstraint Trees1AreaDistance = new AreaDistanceConstraint("trees 1 area", splitMapTeam2, cCliffVsCliffDist);
        AreaDistanceConstraint Trees2AreaDistance = new AreaDistanceConstraint("trees 2 area", splitMapTeam1, cCliffVsCliffDist);
        // The loop runs 1 + 2 × players passes, each trying one forest per side, for example 5 per
        // side with 2 players. Build results are ignored, so failed forests are not retried.
        for (playerIteration = 1; playerIteration <= 1 + 2 * cNumberNonSpectatorPlayers; playerIteration++)
        {
            Area mSmallWoodTeam1 = new Area("team 1 trees" + playerIteration);
            mSmallWoodTeam1.SetSize(AreaTilesToFraction(160), AreaTilesToFraction(180));
            mSmallWoodTeam1.SetCoherence(0.55f);
            mSmallWoodTeam1.SetForestType(forestType);
            mSmallWoodTeam1.SetForestDensity(1f);
            mSmallWoodTeam1.SetForestClumpiness(0f);
            mSmallWoodTeam1.SetForestUnderbrush(0f);
            mSmallWoodTeam1.AddConstraint(lwoodAvoidTreesClass);
            mSmallWoodTeam1.AddConstraint(lwoodAwayFromPond);
            mSmallWoodTeam1.AddConstraint(twoPlayerWoodDistance);
            mSmallWoodTeam1.AddConstraint(treeAvoidHuntDistance);
            mSmallWoodTeam1.AddConstraint(Trees1AreaDistance);
            mSmallWoodTeam1.AddToClass(mClassTemporaryWood);
            mSmallWoodTeam1.Build();

            Area mSmallWoodTeam2 = new Area("team 2 trees" + playerIteration);
            mSmallWoodTeam2.SetSize(AreaTilesToFraction(160), AreaTilesToFraction(180));
            mSmallWoodTeam2.SetCoherence(0.55f);
            mSmallWoodTeam2.SetForestType(forestType);
            mSmallWoodTeam2.SetForestDensity(1f);
            mSmallWoodTeam2.SetForestClumpiness(0f);
            mSmallWoodTeam2.SetForestUnderbrush(0f);
            mSmallWoodTeam2.AddConstraint(lwoodAvoidTreesClass);
            mSmallWoodTeam2.AddConstraint(lwoodAwayFromPond);
            mSmallWoodTeam2.AddConstraint(twoPlayerWoodDistance);
            mSmallWoodTeam2.AddConstraint(treeAvoidHuntDistance);
            mSmallWoodTeam2.AddConstraint(Trees2AreaDistance);
            mSmallWoodTeam2.AddToClass(mClassTemporaryWood);
            mSmallWoodTeam2.Build();
        }

        // Text
        SetStatusText("", 0.7f);

        // Objects
        int Restable2 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator);
        // Predator and dangerous shares use the same integer division as the hunt, and the loops
        // below add the player count to each.
        int minballcarousel = Restable2 / cNumberNonSpectatorPlayers;
        int Restable3 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable);
        int minballhunt = Restable3 / cNumberNonSpectatorPlayers;

        // Predators and dangerous animals keep cMinePlayerDist from player areas.
        ClassDistanceConstraint playerPredatorDist = new ClassDistanceConstraint("predators avoid players", playerAreaClass, cMinePlayerDist);
        ClassDistanceConstraint playerDangerousDist = new ClassDistanceConstraint("dangerous avoid players", playerAreaClass, cMinePlayerDist);
        // Predators and dangerous animals must lie inside their own team's half. Hunt and forests,
        // by contrast, only keep away from the other half.
        AreaConstraint predatorsTeam1Side = new AreaConstraint("predators spawn team 1 side", splitMapTeam1);
        AreaConstraint predatorsTeam2Side = new AreaConstraint("predators spawn team 2 side", splitMapTeam2);
        AreaConstraint dangerousTeam1Side = new AreaConstraint("dangerous spawn team 1 side", splitMapTeam1);
        AreaConstraint dangerousTeam2Side = new AreaConstraint("dangerous spawn team 2 side", splitMapTeam2);

        List<Constraint> listPredators1 = new List<Constraint>()
        {
            predatorsTeam1Side,
            playerPredatorDist,
            mAvoidAll,
            mPredatorVsPredator,
            mPredatorVsForest
        };
        int threePlayerCount = 0;
        int predatorCounter = 0;
        // Places minballcarousel + players predator groups on team 1's side, and the next loop
        // places the same count on team 2's.
        while (threePlayerCount < minballcarousel + cNumberNonSpectatorPlayers)
        {
            createPredators(listPredators1, "Predator 1 " + predatorCounter, 1, 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
            threePlayerCount++;
            predatorCounter++;
        }

        List<Constraint> listPredators2 = new List<Constraint>()
        {
            predatorsTeam2Side,
            playerPredatorDist,
            mAvoidAll,
            mPredatorVsPredator,
            mPredatorVsForest
        };
        int threePlayerCount2 = 0;
        int predatorCounter2 = 0;
        while (threePlayerCount2 < minballcarousel + cNumberNonSpectatorPlayers)
        {
            createPredators(listPredators2, "Predator 2 " + predatorCounter2, 1, 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
            threePlayerCount2++;
            predatorCounter2++;
        }

        List<Constraint> listDangerous1 = new List<Constraint>()
        {
            dangerousTeam1Side,
            playerDangerousDist,
            mAvoidAll,
            mDangerousVsDangerous,
            mDangerousVsForest
        };
        int fourPlayerCount = 0;
        int dangerousCounter = 0;
        // Places minballhunt + players dangerous groups per side. For example, a table value of 4
        // with 2 players gives 2 + 2 = 4 on each side.
        while (fourPlayerCount < minballhunt + cNumberNonSpectatorPlayers)
        {
            createDangerousOrHerdables(listDangerous1, "Dangerous 1 " + dangerousCounter, 1, 0f, 0.5f, 0.5f, 0.5f);
            fourPlayerCount++;
            dangerousCounter++;
        }

        List<Constraint> listDangerous2 = new List<Constraint>()
        {
            dangerousTeam2Side,
            playerDangerousDist,
            mAvoidAll,
            mDangerousVsDangerous,
            mDangerousVsForest
        };
        int fourPlayerCount2 = 0;
        int dangerousCounter2 = 0;
        while (fourPlayerCount2 < minballhunt + cNumberNonSpectatorPlayers)
        {
            createDangerousOrHerdables(listDangerous2, "Dangerous 2 " + dangerousCounter2, 1, 0f, 0.5f, 0.5f, 0.5f);
            fourPlayerCount2++;
            dangerousCounter2++;
        }

        // Mines

        int Restable8 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine);
        // This share sets how many far gold mines each half receives below. Close gold mines are
        // placed one per player instead.
        int minballCloseMine = Restable8 / cNumberNonSpectatorPlayers;
        int Restable11 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine);
        int minballFarMine = Restable11 / cNumberNonSpectatorPlayers;

        // Far mines keep 8 from huntableType objects and all mines keep 10 from trees, so both
        // must already be placed.
        TypeDistanceConstraint listAvoidHunt = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8);
        TypeDistanceConstraint listAvoidTrees = new TypeDistanceConstraint("mines avoid trees", "tree", 10);
        AreaConstraint farMinesTeam1 = new AreaConstraint("far mines team 1", splitMapTeam1);
        AreaConstraint farMinesTeam2 = new AreaConstraint("far mines team 2", splitMapTeam2);

        // Close mines keep 12 from player areas on top of their 56 to 62 distance from each start.
        ClassDistanceConstraint closeMines = new ClassDistanceConstraint("close mines avoid players", playerAreaClass, 12f);

        TypeDistanceConstraint farMineAvoidGold = new TypeDistanceConstraint("gold avoid gold", "gold", 75);
        TypeDistanceConstraint farMineAvoidStone = new TypeDistanceConstraint("stone avoid stone", "stone", 65);
        TypeDistanceConstraint farMineAvoidMine = new TypeDistanceConstraint("stone avoid gold", "gold", 10);
        AreaDistanceConstraint mineAvoidIsland = new AreaDistanceConstraint("mines avoid island", mIsland, 10f);
        // All mines except the island ones keep 18 from the pond and 10 from the island.
        AreaDistanceConstraint mineAvoidPond = new AreaDistanceConstraint("mines avoid pond", mPond, 18f);

        ObjectDef odCloseGoldMine = new ObjectDef("close spawn gold mines");
        odCloseGoldMine.AddItem("MineGold", 1, 1f);
        odCloseGoldMine.SetMinDistance(56f);
        // One close gold mine is placed per player, 56 to 62 from that player's start.
        odCloseGoldMine.SetMaxDistance(62f);
        odCloseGoldMine.AddConstraint(mVsEdge);
        odCloseGoldMine.AddConstraint(listAvoidTrees);
        odCloseGoldMine.AddConstraint(mineAvoidPond);
        odCloseGoldMine.AddConstraint(mineAvoidIsland);
        odCloseGoldMine.AddConstraint(closeMines);
        odCloseGoldMine.PlacePerPlayer(false, 1);

        ObjectDef odCloseStoneMine = new ObjectDef("close spawn stone mines");
        odCloseStoneMine.AddItem("MineStone", 1, 1f);
        odCloseStoneMine.SetMinDistance(56f);
        odCloseStoneMine.SetMaxDistance(62f);
        odCloseStoneMine.AddConstraint(mVsEdge);
        odCloseStoneMine.AddConstraint(listAvoidTrees);
        odCloseStoneMine.AddConstraint(mineAvoidPond);
        odCloseStoneMine.AddConstraint(mineAvoidIsland);
        odCloseStoneMine.AddConstraint(closeMines);
        // Close stone also keeps 10 from gold. Placing close gold first means that spacing takes
        // effect.
        odCloseStoneMine.AddConstraint(farMineAvoidMine);
        odCloseStoneMine.PlacePerPlayer(false, 1);

        ObjectDef odFarGoldMineTeam1 = new ObjectDef("far spawn gold mines team 1");
        odFarGoldMineTeam1.AddItem("MineGold", 1, 1f);
        // Far mines search outward from the map centre up to half the map width in meters.
        // farMinesTeam1 then confines them to team 1's half.
        odFarGoldMineTeam1.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odFarGoldMineTeam1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odFarGoldMineTeam1.AddConstraint(mVsEdge);
        odFarGoldMineTeam1.AddConstraint(listAvoidHunt);
        odFarGoldMineTeam1.AddConstraint(listAvoidTrees);
        odFarGoldMineTeam1.AddConstraint(farMinesTeam1);
        odFarGoldMineTeam1.AddConstraint(mineAvoidIsland);
        odFarGoldMineTeam1.AddConstraint(mineAvoidPond);
        odFarGoldMineTeam1.AddConstraint(farMineAvoidGold);
        // Places minballCloseMine + players far gold mines in this half, 75 apart from other gold.
        // For example, a table value of 4 with 2 players gives 4 / 2 + 2 = 4.
        odFarGoldMineTeam1.PlaceAtLoc(0, 0.5f, 0.5f, minballCloseMine + cNumberNonSpectatorPlayers);

        ObjectDef odFarGoldMineTeam2 = new ObjectDef("far spawn gold mines team 2");
        odFarGoldMineTeam2.AddItem("MineGold", 1, 1f);
        odFarGoldMineTeam2.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odFarGoldMineTeam2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odFarGoldMineTeam2.AddConstraint(mVsEdge);
        odFarGoldMineTeam2.AddConstraint(listAvoidHunt);
        odFarGoldMineTeam2.AddConstraint(listAvoidTrees);
        odFarGoldMineTeam2.AddConstraint(farMinesTeam2);
        odFarGoldMineTeam2.AddConstraint(mineAvoidIsland);
        odFarGoldMineTeam2.AddConstraint(mineAvoidPond);
        odFarGoldMineTeam2.AddConstraint(farMineAvoidGold);
        odFarGoldMineTeam2.PlaceAtLoc(0, 0.5f, 0.5f, minballCloseMine + cNumberNonSpectatorPlayers);

        ObjectDef odFarStoneTeam1 = new ObjectDef("far spawn stone mines team 1");
        odFarStoneTeam1.AddItem("MineStone", 1, 1f);
        odFarStoneTeam1.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odFarStoneTeam1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odFarStoneTeam1.AddConstraint(mVsEdge);
        odFarStoneTeam1.AddConstraint(listAvoidHunt);
        odFarStoneTeam1.AddConstraint(listAvoidTrees);
        odFarStoneTeam1.AddConstraint(farMinesTeam1);
        odFarStoneTeam1.AddConstraint(mineAvoidIsland);
        odFarStoneTeam1.AddConstraint(mineAvoidPond);
        odFarStoneTeam1.AddConstraint(farMineAvoidStone);
        odFarStoneTeam1.AddConstraint(farMineAvoidMine);
        // Far stone comes after all gold so farMineAvoidMine can see it. It places minballFarMine
        // + players mines, 65 apart from other stone.
        odFarStoneTeam1.PlaceAtLoc(0, 0.5f, 0.5f, minballFarMine + cNumberNonSpectatorPlayers);

        ObjectDef odFarStoneMineTeam2 = new ObjectDef("far spawn stone mines team 2");
        odFarStoneMineTeam2.AddItem("MineStone", 1, 1f);
        odFarStoneMineTeam2.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odFarStoneMineTeam2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odFarStoneMineTeam2.AddConstraint(mVsEdge);
        odFarStoneMineTeam2.AddConstraint(listAvoidHunt);
        odFarStoneMineTeam2.AddConstraint(listAvoidTrees);
        odFarStoneMineTeam2.AddConstraint(farMinesTeam2);
        odFarStoneMineTeam2.AddConstraint(mineAvoidIsland);
        odFarStoneMineTeam2.AddConstraint(mineAvoidPond);
        odFarStoneMineTeam2.AddConstraint(farMineAvoidStone);
        odFarStoneMineTeam2.AddConstraint(farMineAvoidMine);
        odFarStoneMineTeam2.PlaceAtLoc(0, 0.5f, 0.5f, minballFarMine + cNumberNonSpectatorPlayers);

        // Text
        SetStatusText("", 0.8f);

        // Island stuph
        AreaConstraint onlyOnIslandArea = new AreaConstraint("island mines on island", mIsland);
        // Island mines must lie inside the island, 20 from water terrain and 8 from trees.
        TerrainDistanceConstraint keepAwayFromWater = new TerrainDistanceConstraint("island mines avoid water", "water", true, 20);
        TypeDistanceConstraint farMineAvoidWood = new TypeDistanceConstraint("island mines avoid trees", "tree", 8);
        TypeDistanceConstraint islandStoneMinesAvoidGold = new TypeDistanceConstraint("island stone avoid gold", "MineGold", 8f);

        ObjectDef odGoldIsland = new ObjectDef("island gold");
        odGoldIsland.AddItem("MineGold", 1, 1f);
        odGoldIsland.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odGoldIsland.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odGoldIsland.AddConstraint(onlyOnIslandArea);
        odGoldIsland.AddConstraint(keepAwayFromWater);
        odGoldIsland.AddConstraint(farMineAvoidWood);
        // Places exactly one gold mine from the centre, limited to the island.
        odGoldIsland.PlaceAtLoc(0, 0.5f, 0.5f, 1);

        ObjectDef odStoneIsland = new ObjectDef("island stone");
        odStoneIsland.AddItem("MineStone", 1, 1f);
        odStoneIsland.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odStoneIsland.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odStoneIsland.AddConstraint(onlyOnIslandArea);
        odStoneIsland.AddConstraint(keepAwayFromWater);
        odStoneIsland.AddConstraint(farMineAvoidWood);
        odStoneIsland.AddConstraint(islandStoneMinesAvoidGold);
        // Exactly one stone mine is placed after the island gold, so its 8 spacing from MineGold
        // applies.
        odStoneIsland.PlaceAtLoc(0, 0.5f, 0.5f, 1);

        int Restable4 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree);
        int minballberry = Restable4 / cNumberNonSpectatorPlayers;

        // Close berries keep cMinePlayerDist from other BerryBush objects. Far berries use
        // cPredatorVsPredatorDist instead.
        TypeDistanceConstraint closeBerriesAvoidBerries = new TypeDistanceConstraint("berries avoid berries", "BerryBush", cMinePlayerDist);
        TypeDistanceConstraint berriesAvoidHunt = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12);
        TypeDistanceConstraint berriesAvoidTrees = new TypeDistanceConstraint("berries avoid trees", "tree", 8);
        // Berries keep 8 from gold, stone and trees, so they are placed after all mines and
        // forests.
        TypeDistanceConstraint berryAvoidGold = new TypeDistanceConstraint("berries avoid gold", "gold", 8);
        TypeDistanceConstraint berryAvoidStone = new TypeDistanceConstraint("berries avoid stone", "stone", 8);
        AreaDistanceConstraint berriesAvoidPond = new AreaDistanceConstraint("berries avoid pond", mPond, cCliffVsCliffDist);

        TypeDistanceConstraint farBerriesAvoidBerries = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", cPredatorVsPredatorDist);
        AreaConstraint farBerriesTeam1 = new AreaConstraint("far berries team 1", splitMapTeam1);
        AreaConstraint farBerriesTeam2 = new AreaConstraint("far berries team 2", splitMapTeam2);

        ObjectDef odCloseBerries = new ObjectDef("close spawn berry bushes");
        odCloseBerries.AddItem("BerryBush", 5, 3f);
        // One close berry group per player, 56 to 62 from that player's start and
        // cCliffVsCliffDist from the pond.
        odCloseBerries.SetMinDistance(56f);
        odCloseBerries.SetMaxDistance(62f);
        odCloseBerries.AddConstraint(mVsEdge);
        odCloseBerries.AddConstraint(closeBerriesAvoidBerries);
        odCloseBerries.AddConstraint(berriesAvoidTrees);
        odCloseBerries.AddConstraint(berryAvoidGold);
        odCloseBerries.AddConstraint(berryAvoidStone);
        odCloseBerries.AddConstraint(berriesAvoidPond);
        odCloseBerries.PlacePerPlayer(false, 1);

        ObjectDef odFarBerriesTeam1 = new ObjectDef("far spawn berry bushes team 1");
        odFarBerriesTeam1.AddItem("BerryBush", 5, 3f);
        odFarBerriesTeam1.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odFarBerriesTeam1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odFarBerriesTeam1.AddConstraint(mVsEdge);
        odFarBerriesTeam1.AddConstraint(farBerriesAvoidBerries);
        odFarBerriesTeam1.AddConstraint(berriesAvoidHunt);
        odFarBerriesTeam1.AddConstraint(berriesAvoidTrees);
        odFarBerriesTeam1.AddConstraint(berryAvoidGold);
        odFarBerriesTeam1.AddConstraint(berryAvoidStone);
        odFarBerriesTeam1.AddConstraint(berriesAvoidPond);
        odFarBerriesTeam1.AddConstraint(farBerriesTeam1);
        // Places minballberry + players far berry groups inside team 1's half, searched from the
        // centre. The same count goes to team 2 below.
        odFarBerriesTeam1.PlaceAtLoc(0, 0.5f, 0.5f, minballberry + cNumberNonSpectatorPlayers);

        ObjectDef odFarBerriesTeam2 = new ObjectDef("far spawn berry bushes team 2");
        odFarBerriesTeam2.AddItem("BerryBush", 5, 3f);
        odFarBerriesTeam2.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odFarBerriesTeam2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odFarBerriesTeam2.AddConstraint(mVsEdge);
        odFarBerriesTeam2.AddConstraint(farBerriesAvoidBerries);
        odFarBerriesTeam2.AddConstraint(berriesAvoidHunt);
        odFarBerriesTeam2.AddConstraint(berriesAvoidTrees);
        odFarBerriesTeam2.AddConstraint(berryAvoidGold);
        odFarBerriesTeam2.AddConstraint(berryAvoidStone);
        odFarBerriesTeam2.AddConstraint(berriesAvoidPond);
        odFarBerriesTeam2.AddConstraint(farBerriesTeam2);
        odFarBerriesTeam2.PlaceAtLoc(0, 0.5f, 0.5f, minballberry + cNumberNonSpectatorPlayers);

        // Text
        SetStatusText("", 0.9f);

        // Fish

        int Restable10 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish);
        // Integer share of fish per player, used for each half below.
        int fishballcount = Restable10 / cNumberNonSpectatorPlayers;

        // Fish keep cStartingResourcesGoldVsStone from other Resource_Fish objects, across both
        // halves.
        TypeDistanceConstraint fishAvoidFish = new TypeDistanceConstraint("fish avoid fish", "Resource_Fish", cStartingResourcesGoldVsStone);

        AreaConstraint fishTeam1Constraint = new AreaConstraint("fish team 1", splitMapTeam1);
        AreaConstraint fishTeam2Constraint = new AreaConstraint("fish team 2", splitMapTeam2);

        // Drawn once and added to both halves, so both always receive the same fish count.
        int fishRandomizer = RandInt(1, 2);
        ObjectDef odFishTeam1 = new ObjectDef("fish team 1");
        odFishTeam1.AddItem("Resource_Fish", 1, 1f);
        odFishTeam1.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odFishTeam1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odFishTeam1.AddConstraint(fishAvoidFish);
        odFishTeam1.AddConstraint(fishTeam1Constraint);
        // The count is fishRandomizer + fishballcount + players. For example, 1 + 6 / 2 + 2 gives
        // 6 fish in team 1's half, and team 2 gets the same.
        odFishTeam1.PlaceAtLoc(0, 0.5f, 0.5f, fishRandomizer + fishballcount + cNumberNonSpectatorPlayers);

        ObjectDef odFishTeam2 = new ObjectDef("fish team 2");
        odFishTeam2.AddItem("Resource_Fish", 1, 1f);
        odFishTeam2.SetMinDistance(RandomMap.XFractionToMeters(0f));
        odFishTeam2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        odFishTeam2.AddConstraint(fishAvoidFish);
        odFishTeam2.AddConstraint(fishTeam2Constraint);
        odFishTeam2.PlaceAtLoc(0, 0.5f, 0.5f, fishRandomizer + fishballcount + cNumberNonSpectatorPlayers);

        // Straggler trees
        createStragglerTrees(listConstraintCommonCattle, "straggler tree",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree),
            0f, 0.5f, 0.5f, 0.5f);
        // Progress reaches 1 after the straggler trees are placed with the cattle list and the
        // table's straggler value. That value is passed undivided, unlike the other counts.
        SetStatusText("", 1f);
        Info("Finished generating B02 WateringHole Map");

    }
}
