/*
 * Builds a two-team map around a central Ghost Lake water area, with ice-painted corners, forest
 * islands on each team's side, and hunt, animals, mines and berries split between two half-map
 * areas. The single method runs in a fixed order: players and starting resources, reference areas
 * for players and for the two halves, the lake and its extra blobs, the ice and shallow areas,
 * forests, hunt, animals, mines, berries and stragglers. Later steps read earlier ones through
 * shared classes and areas, chiefly classPlayerAreas, classGhostLakePond, classGhostLakeTrees and
 * the two split-map areas, so moving a block earlier can leave a constraint measuring against
 * nothing yet built. Several blocks place randomized probe areas in loops that end after a set
 * number of successes or give-ups.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Generates the whole map. settingMapResources picks which entries of mapResourcesTable
    /// GetResourcePerPlayerFromTable returns. Every per-team count below divides that value by
    /// cNumberNonSpectatorPlayers in integers, so at least one non-spectator player is required;
    /// integer division by zero throws DivideByZeroException.
    /// </summary>
    void createGhostLakeMapShort(
        mapLoaderMapTypes settingMapType,
        int[,] mapResourcesTable,
        int settingStartingResources,
        int settingMapResources,
        int settingFormation,
        int settingMapSize,
        mapLoaderGameModeTypes gameMode)
    {
        createRandomMapClasses();

        Class classSplitCliff = new Class("split cliff class");

        // classPlayerAreas collects one large circle per player. Later probes, hunts, predators
        // and dangerous animals keep their distance from it.
        Class classPlayerAreas = new Class("player areas class");

        // classSplitMap holds the two half-map areas, so each can be told to stay 25 m from the
        // other.
        Class classSplitMap = new Class("split map class");

        Class classTrees = new Class("trees class");

        Class classHuntAreas = new Class("hunt areas class");
		
		Class classPonds = new Class("ponds class");
		
        Class classCliffs = new Class("cliffs class");

        // Runs before any list below reads the shared m-prefixed constraint fields. Each Add
        // stores whatever a field holds at that moment.
        createMapConstraints(
            5.0f,
            cAvoidHillDist,
            10.0f,
            100.0f,
            70.0f,
            50.0f,
            10.0f,
            30.0f,
            30.0f,
            50.0f,
            24.0f,
            10.0f,
            60.0f,
            cAvoidHillDist,
            75.0f,
            25.0f,
            10.0f,
            cPredatorVsPredatorDist,
            5.0f,
            2.0f,
            75.0f,
            settingMapSize);

        // Keeps stone mines in the early stone list 6 m from objects of type MineGold.
        Constraint constraintDistantGold = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);

        Constraint constraintByWaterEdge = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f);

        Constraint constraintDeerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);

            Constraint constraintDeerAvoidOtherDeer = new TypeDistanceConstraint(
            "near player deer v deer",
            huntableType,
            30.0f);

		float bufferXMeters = 10.0f;
        float bufferZMeters = 10.0f;
        // Converts a 10 m inset into a map fraction per axis, so the box below excludes a strip
        // along every edge. If XMetersToFraction(10) returns 0.025, the box runs from 0.025 to
        // 0.975 in x.
        float bufferXFraction = XMetersToFraction(bufferXMeters);
        float bufferZFraction = ZMetersToFraction(bufferZMeters);
        Constraint mapEdgeBufferConstraint = new BoxConstraint(
            "forest v edge",
            0.0f + bufferXFraction,
            0.0f + bufferZFraction,
            1.0f - bufferXFraction,
            1.0f - bufferZFraction);
        mapEdgeBufferConstraint.SetBufferDistance(4.0f);

        float vsEdgeXMeters = cCliffVsCliffDist;
        float vsEdgeZMeters = cCliffVsCliffDist;
        float vsEdgeXFraction = XMetersToFraction(vsEdgeXMeters);
        float vsEdgeZFraction = ZMetersToFraction(vsEdgeZMeters);
        // The same kind of inset box, but cCliffVsCliffDist from each edge. It is the edge rule
        // for the team hunts, team mines and team berries placed near the end.
        Constraint constraintVSEdge =
            new BoxConstraint(
            "vs edge",
            0.0f + vsEdgeXFraction,
            0.0f + vsEdgeZFraction,
            1.0f - vsEdgeXFraction,
            1.0f - vsEdgeZFraction);

        List<Constraint> listAvoidLakeWithCliff = new List<Constraint> { mFarPlayerConstraint, mCliffVscliff };
        List<Constraint> listAvoidWaterMoreWithCliff = new List<Constraint> { mCliffVscliff, mFarPlayerConstraint };
        List<Constraint> listAvoidWaterWithCliff = new List<Constraint> { mCliffVscliff, mFarPlayerConstraint };



        List<Constraint> forestConstraintsSingle = new List<Constraint>();
        forestConstraintsSingle.Add(mAvoidAll);
        forestConstraintsSingle.Add(mForestAvoidWater);
        forestConstraintsSingle.Add(mAvoidCliff);
        forestConstraintsSingle.Add(mBigForestVsBigForest);     
        forestConstraintsSingle.Add(mForestVsResources);
        forestConstraintsSingle.Add(mForestPlayerGroupingConstraint);
        forestConstraintsSingle.Add(mPlayerConstraint);
        forestConstraintsSingle.Add(mapEdgeBufferConstraint);

        List<Constraint> forestConstraints = new List<Constraint>();
        forestConstraints.Add(mAvoidAll);
        forestConstraints.Add(mForestAvoidCliff);
        forestConstraints.Add(mForestAvoidWater);
        forestConstraints.Add(mForestVsForest);
        forestConstraints.Add(mForestVsResources);
        forestConstraints.Add(mPlayerConstraint);
        forestConstraints.Add(mAvoidCliff);

        List<Constraint> goldMineConstraints = new List<Constraint>();
        goldMineConstraints.Add(mAvoidAll);
        goldMineConstraints.Add(mMinesAvoidPlayers);
        goldMineConstraints.Add(mGoldVsGold);
        goldMineConstraints.Add(mAvoidWater);
        goldMineConstraints.Add(mShortAvoidCliff);
        goldMineConstraints.Add(mAvoidForest);

        List<Constraint> stoneMineConstraints = new List<Constraint>();
        stoneMineConstraints.Add(mAvoidAll);
        stoneMineConstraints.Add(mMinesAvoidPlayers);
        stoneMineConstraints.Add(mStoneVsStone);
        stoneMineConstraints.Add(mAvoidWater);
        stoneMineConstraints.Add(mShortAvoidCliff);
        stoneMineConstraints.Add(constraintDistantGold);
        stoneMineConstraints.Add(mAvoidForest);

        List<Constraint> deerHerdConstraints = new List<Constraint>();
        deerHerdConstraints.Add(mDeerVsDeer);
        deerHerdConstraints.Add(mDeerVsGold);
        deerHerdConstraints.Add(mDeerVsStone);
        deerHerdConstraints.Add(mDeerVsTree);
        deerHerdConstraints.Add(mAvoidWater);
        deerHerdConstraints.Add(mShortAvoidCliff);
        deerHerdConstraints.Add(mDeerPlayerGroupingConstraint);

        List<Constraint> predatorConstraints = new List<Constraint>();
        predatorConstraints.Add(mAvoidAll);
        predatorConstraints.Add(mAvoidWater);
        predatorConstraints.Add(mPredatorVsPredator);
        predatorConstraints.Add(mPredatorVsForest);
        predatorConstraints.Add(mFarPlayerConstraint);
        predatorConstraints.Add(mShortAvoidCliff);

        List<Constraint> dangerousWaterConstraints = new List<Constraint>();
        dangerousWaterConstraints.Add(mAvoidAll);
        dangerousWaterConstraints.Add(mAvoidWater);
        dangerousWaterConstraints.Add(mDangerousVsDangerous);
        dangerousWaterConstraints.Add(mDangerousVsForest);
        dangerousWaterConstraints.Add(mFarPlayerConstraint);
        dangerousWaterConstraints.Add(mShortAvoidCliff);

        // Used by the straggler trees at the end: they must clear everything, avoid water and keep
        // at medium distance from players.
        List<Constraint> monumentConstraints = new List<Constraint>() { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };

        List<Constraint> berrriesConstraints = new List<Constraint>();
        berrriesConstraints.Add(mAvoidAll);
        berrriesConstraints.Add(mAvoidWater);
        berrriesConstraints.Add(mBerryVsBerry);
        berrriesConstraints.Add(mBerryVsForest);
        berrriesConstraints.Add(mFarPlayerConstraint);
        berrriesConstraints.Add(mShortAvoidCliff);


        List<Constraint> strangglerTreeConstraints = new List<Constraint>();
        strangglerTreeConstraints.Add(mAvoidAll);
        strangglerTreeConstraints.Add(mPlayerConstraint);
        strangglerTreeConstraints.Add(mAvoidCliff);

        List<Constraint> fishConstraints = new List<Constraint>();
        fishConstraints.Add(mAvoidAll);
        fishConstraints.Add(constraintDeerAvoidOtherDeer);
        fishConstraints.Add(constraintDeerAvoidPlayer);
        fishConstraints.Add(mAvoidWater);
        fishConstraints.Add(mDeerVsTree);
        fishConstraints.Add(constraintVSEdge);

        List<Constraint> forageFishConstraints = new List<Constraint>();
        forageFishConstraints.Add(mFishVsFish);
        forageFishConstraints.Add(mFishAvoidEdgeOfMap);
        forageFishConstraints.Add(constraintByWaterEdge);

        SetStatusText("", 0.2f);

        // Players are placed first, because nearly every later step reads PlayerLocXFraction and
        // PlayerLocZFraction or measures against the player circles built from them.
        placeMapPlayersGhostLake(settingFormation, settingMapSize, gameMode);

        /////////////////////////////////////////////////
        // Place Starting Resources
        // Place Different Starting Resources Based on Setting
        /////////////////////////////////////////////////
        placeStartingResources(settingMapResources);

        /////////////////////////////////////////////////
        // Set Up Player Restricted Resources
        /////////////////////////////////////////////////

        for (int i = 1; i <= cNumberNonSpectatorPlayers; i++)
        {
            // One 1200-tile circle per player joins classPlayerAreas. These circles carry no
            // terrain or forest setting and serve only as distance references.
            Area playerAreas = new Area("player areas" + i);
            playerAreas.SetSize(AreaTilesToFraction(1200), AreaTilesToFraction(1200));
            playerAreas.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
            playerAreas.SetCoherence(1.0f);
            playerAreas.AddToClass(classPlayerAreas);
            playerAreas.Build();
        }

        /////////////////////////////////////////////////
        // Create Two TEams
        /////////////////////////////////////////////////

        Constraint constraintSplitMap = new ClassDistanceConstraint("split map avoid each other", classSplitMap, 25.0f);

        // Each half is a 0.5 square, centred on the middle of the z = 0 edge for team 1 and the z
        // = 1 edge for team 2. Both are only configured here; BuildAllAreas builds them below.
        Area areaSplitMapTeam1 = new Area("split map team 1");
        areaSplitMapTeam1.SetSize(0.5f, 0.5f);
        areaSplitMapTeam1.SetLocation(0.5f, 0.0f);
        areaSplitMapTeam1.SetCoherence(1.0f);
        areaSplitMapTeam1.AddConstraint(constraintSplitMap);
        areaSplitMapTeam1.AddToClass(classSplitMap);

        Area areaSplitMapTeam2 = new Area("split map team 2");
        areaSplitMapTeam2.SetSize(0.5f, 0.5f);
        areaSplitMapTeam2.SetLocation(0.5f, 1.0f);
        areaSplitMapTeam2.SetCoherence(1.0f);
        areaSplitMapTeam2.AddConstraint(constraintSplitMap);
        areaSplitMapTeam2.AddToClass(classSplitMap);

        // Builds the two half areas queued above. Every later AreaConstraint or
        // AreaDistanceConstraint on areaSplitMapTeam1 or areaSplitMapTeam2 depends on these
        // shapes.
        BuildAllAreas();

        SetStatusText("", 0.3f);

        /////////////////////////////////////////////////
        // Create Ghost Lake
        /////////////////////////////////////////////////

        Class classGhostLakePond = new Class("ghost lake pond class");

        // The central lake is a 0.075 square at the map centre, given the Ghost Lake water type
        // and a snow terrain. It joins classGhostLakePond, so later forests, hunt, mines and
        // berries can keep away from it.
        Area areaGhostLakeCenter = new Area("ghost lake center");
        areaGhostLakeCenter.SetSize(0.075f, 0.075f);
        areaGhostLakeCenter.SetLocation(0.5f, 0.5f);
        areaGhostLakeCenter.SetCoherence(0.85f);
        areaGhostLakeCenter.SetWaterType("Ghost Lake");
        areaGhostLakeCenter.SetTerrainType("tundra\\tundraghostlake_snow1_df");
        // Four segments run from the centre out 0.05 along both diagonals, pulling the lake shape
        // toward the four diagonal directions.
        areaGhostLakeCenter.AddInfluenceSegment(0.5f, 0.5f, 0.55f, 0.55f);
        areaGhostLakeCenter.AddInfluenceSegment(0.5f, 0.5f, 0.45f, 0.45f);
        areaGhostLakeCenter.AddInfluenceSegment(0.5f, 0.5f, 0.45f, 0.55f);
        areaGhostLakeCenter.AddInfluenceSegment(0.5f, 0.5f, 0.55f, 0.45f);
        areaGhostLakeCenter.AddToClass(classGhostLakePond);
        areaGhostLakeCenter.Build();

        //create temp areas for erosion
        Class classGhostLakeErosion = new Class("ghost lake class");
        // The number of extra lake blobs the erosion loop tries to finish.
        int ghostLakeErosionPosns = 4;
        int ghostLakeErosionAreaAttempts = ghostLakeErosionPosns;
        float ElevationX = 0f;
        float ElevationZ = 0f;
        // Counts consecutive failed probe builds. It is reset to 0 after each success and each
        // give-up.
        int failCount = 0;

        // With the next constraint, this confines each probe to a band from 1 m to 10 m outside
        // the central lake.
        Constraint constraintGhostLakeErosionNearCenter = new AreaDistanceConstraint("temp areas avoid GL center area", areaGhostLakeCenter, 1.0f);
        Constraint constraintGhostLakeErosionNearCenter2 = new AreaMaxDistanceConstraint("temp areas stay near GL center area", areaGhostLakeCenter, 10.0f);
        // Spacing is measured against classGhostLakeErosion. Only the finished blobs join that
        // class, not the probes, so each new probe keeps cCliffVsCliffDist from earlier blobs.
        Constraint constraintGhostLakeErosionNearEachOther = new ClassDistanceConstraint("temp areas avoid temp areas", classGhostLakeErosion, cCliffVsCliffDist);
        // Probes must also stay 70 m from every player circle, which keeps the blobs away from the
        // starts.
        Constraint constraintGhostLakeErosionAvoidPlayers = new ClassDistanceConstraint("temp areas avoid players", classPlayerAreas, 70.0f);

        // i and the attempt limit rise together on each pass, so the gap between them, 3 at the
        // start, shrinks only when the body adds an extra i++ on a success or a give-up. Four such
        // events push i past the limit. With no failures, i runs 1, 3, 5, 7, 9 against limits 4,
        // 5, 6, 7, 8, and the loop stops at 9.
        for (int i = 1; i <= ghostLakeErosionAreaAttempts; i++, ghostLakeErosionAreaAttempts++)
        {
            // Generate random location for the center of the field
            ElevationX = RandFloat(0.0f, 1.0f);
            // A random point anywhere on the map. The probe's constraints then decide whether its
            // 10-tile area can be built there.
            ElevationZ = RandFloat(0.0f, 1.0f);

            // Create an area
            Area areaGhostLakeErosionPost = new Area("temp areas location" + i);
            areaGhostLakeErosionPost.SetSize(AreaTilesToFraction(10), AreaTilesToFraction(10));
            areaGhostLakeErosionPost.SetCoherence(1.0f);
            areaGhostLakeErosionPost.SetLocation(ElevationX, ElevationZ);
            areaGhostLakeErosionPost.AddConstraint(constraintGhostLakeErosionNearCenter);
            areaGhostLakeErosionPost.AddConstraint(constraintGhostLakeErosionNearCenter2);
            areaGhostLakeErosionPost.AddConstraint(constraintGhostLakeErosionNearEachOther);
            areaGhostLakeErosionPost.AddConstraint(constraintGhostLakeErosionAvoidPlayers);

	        /* Build the area and keep track of the number of failures
               If there are too many failures, increment areaCount to avoid infinite loop */
	        if(!areaGhostLakeErosionPost.Build())
	        {
	            // A failed probe only adds to the count. i still advances by the loop step, so the
	            // next probe gets a new name.
	            failCount++;
	            if(failCount == 1000)
	            {
		            Info("failCount reached max");
                    // After 1000 consecutive failures, this extra i++ counts as one finished blob.
                    // A map with no room therefore still ends the loop after at most four
                    // give-ups.
                    i++;
                    failCount = 0;
	            }
	        }
	        else
	        {
		        Info("Building area " + i + " " + ghostLakeErosionAreaAttempts);
                // On success, the real blob is built at the probe's point: a 0.035 square of Ghost
                // Lake water.
                Area areaGhostLakeErosion = new Area("ghost lake" + i);
                areaGhostLakeErosion.SetSize(0.035f, 0.035f);
                areaGhostLakeErosion.SetLocation(ElevationX, ElevationZ);
                areaGhostLakeErosion.SetCoherence(0.85f);
                areaGhostLakeErosion.SetWaterType("Ghost Lake");

                // Each blob is grown from exactly six sub-blobs, placed 5 m to 25 m apart.
                areaGhostLakeErosion.SetMinBlobs(6);
                areaGhostLakeErosion.SetMaxBlobs(6);
                areaGhostLakeErosion.SetMinBlobDistance(5.0f);
                areaGhostLakeErosion.SetMaxBlobDistance(25.0f);

                // Joining classGhostLakeErosion spaces the next probes. Joining classGhostLakePond
                // makes every later lake-distance rule treat the blob as part of the lake.
                areaGhostLakeErosion.AddToClass(classGhostLakeErosion);
                areaGhostLakeErosion.AddToClass(classGhostLakePond);
                areaGhostLakeErosion.Build();
                // This extra step is the success count that brings the loop toward its end.
                i++;
                failCount = 0;
	        }
        }
		
		/////////////////////////////////////////////////
        // Create Ice Areas
        /////////////////////////////////////////////////
		
        Class classWinterLandScape = new Class("ghost lake painting");

        // Ice regions keep 3 m from every lake blob and 1 m from each other.
        Constraint landScapeConstraintNearPond = new ClassDistanceConstraint("ghost lake painting avoid pond",classGhostLakePond, 3f);
        Constraint landScapeConstraintAvoidEachOther = new ClassDistanceConstraint("ghost lake painting avoid painting", classWinterLandScape, 1f);

        // A 0.5 square at the (1, 1) corner, mixed with baseMix. Its twin sits at (0, 0), so the
        // two cover opposite corners.
        Area areaWinterLandScape1 = new Area("ghost lake painting top");
        areaWinterLandScape1.SetSize(0.5f, 0.5f);
        areaWinterLandScape1.SetLocation(1.0f, 1.0f);
        areaWinterLandScape1.SetCoherence(1.0f);
        areaWinterLandScape1.SetMix(baseMix);
        areaWinterLandScape1.AddConstraint(landScapeConstraintNearPond);
        areaWinterLandScape1.AddConstraint(landScapeConstraintAvoidEachOther);
        areaWinterLandScape1.AddToClass(classWinterLandScape);

        Area areaWinterLandScape2 = new Area("ghost lake painting bottom");
        areaWinterLandScape2.SetSize(0.5f, 0.5f);
        areaWinterLandScape2.SetLocation(0.0f, 0.0f);
        areaWinterLandScape2.SetCoherence(1.0f);
        areaWinterLandScape2.SetMix(baseMix);
        areaWinterLandScape2.AddConstraint(landScapeConstraintNearPond);
        areaWinterLandScape2.AddConstraint(landScapeConstraintAvoidEachOther);
        areaWinterLandScape2.AddToClass(classWinterLandScape);

        // Builds the two ice regions configured above, so the shallows below can measure against
        // classWinterLandScape.
        BuildAllAreas();

        // Create a little mini pond between the pond and the frozen part
        Constraint conWinterPondNearFrozen = new ClassDistanceConstraint("ghost lake shallows avoid painting", classWinterLandScape, 1f);

        // A 0.5 area centred on the map. It must keep 1 m from the ice regions.
        Area areaWinterPond = new Area("ghost lake shallows");
        areaWinterPond.SetLocation(0.5f, 0.5f);
        areaWinterPond.SetSize(0.5f, 0.5f);
        areaWinterPond.SetCoherence(1.0f);
        // Lifted by a relative base height of 2.45, with no elevation noise, a 10 m edge falloff
        // and height blend 2.
        areaWinterPond.SetBaseHeight(2.45f);
        areaWinterPond.SetElevationType(ElevationType.ELEVATION_NONE);
        areaWinterPond.SetElevationEdgeFalloffDist(10.0f);
        areaWinterPond.SetElevationRelative(true);
        areaWinterPond.SetHeightBlend(2);
        areaWinterPond.AddConstraint(conWinterPondNearFrozen);
        areaWinterPond.Build();


        /////////////////////////////////////////////////
        // Create Trees
        /////////////////////////////////////////////////
        Class classGhostLakeTrees = new Class("ghost lake trees class");

        // Player forests keep 12 m from any lake blob. The box below keeps them cAvoidHillDist
        // inside every map edge.
        Constraint constraintPlayerForestNearGhostLake = new ClassDistanceConstraint("player forest avoid ghost lake", classGhostLakePond, 12f);
        // The box is inset by cAvoidHillDist converted to a fraction on each axis, from both the
        // low and the high edge.
        Constraint constraintPlayerForestAvoidMapEdge = new BoxConstraint(
            "player forest avoid edge of map",
            0.0f + XMetersToFraction(cAvoidHillDist),
            0.0f + ZMetersToFraction(cAvoidHillDist),
            1.0f - XMetersToFraction(cAvoidHillDist),
            1.0f - ZMetersToFraction(cAvoidHillDist));

        // For each player, a 950-tile reference circle is built, joined to no class. One 220-tile
        // forest is then placed in a band from 1 m to 18 m outside it.
        for (int i = 1; i <= cNumberNonSpectatorPlayers; i++)
        {
            Area trees = new Area("player forest area" + i);
            trees.SetSize(AreaTilesToFraction(950), AreaTilesToFraction(950));
            trees.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
            trees.SetCoherence(0.7f);
            trees.Build();

            // With the next constraint, this puts the forest from 1 m to 18 m outside this
            // player's reference circle.
            Constraint constraintPlayerForestNearTeam = new AreaMaxDistanceConstraint("player forest near area" + i, trees, 18.0f);
			Constraint constraintPlayerForestAvoidTeam = new AreaDistanceConstraint("player forest avoid area" + i, trees, 1f);

            Area forest = new Area("player forest" + i);
            forest.SetSize(AreaTilesToFraction(220), AreaTilesToFraction(220));
            forest.SetCoherence(0.75f);
            forest.SetForestType(forestType);
            // Density 0.32 with clumpiness 0.8, a lower density than the islands built later,
            // which use density 1 and clumpiness 0.
            forest.SetForestDensity(.32f);
            forest.SetForestClumpiness(0.8f);
            forest.SetForestUnderbrush(0.0f);
            forest.AddConstraint(constraintPlayerForestNearGhostLake);
			forest.AddConstraint(constraintPlayerForestAvoidMapEdge);
			forest.AddConstraint(constraintPlayerForestNearTeam);
            forest.AddConstraint(constraintPlayerForestAvoidTeam);
            // Joining classGhostLakeTrees lets the island probes and the hunt probes below keep
            // their distance from these forests.
            forest.AddToClass(classGhostLakeTrees);
            forest.Build();
        }

        /////////////////////////////////////////////////
        // Create Box For Forests and Temp Areas To Conform To
        /////////////////////////////////////////////////
        Constraint constraintGhostLakeTreeBoxConstraint = new BoxConstraint(
            "GL tree box constraint",
            0.875f, 0.875f, 0.125f, 0.125f);

        // A full-size area centred on the map and limited by the box constraint above. The two
        // outer areas below measure against its built shape.
        Area areaGhostLakeTreeBox = new Area("ghost lake tree box");
        areaGhostLakeTreeBox.SetSize(1f, 1f);
        areaGhostLakeTreeBox.SetLocation(0.5f, 0.5f);
        areaGhostLakeTreeBox.AddConstraint(constraintGhostLakeTreeBoxConstraint);
        areaGhostLakeTreeBox.Build();

        /////////////////////////////////////////////////
        // Create Temp Areas For Tees To Conform To Ice Gap
        /////////////////////////////////////////////////

        Class classGhostLakeTreeBoxAreas = new Class("ghost lake tree box areas class");

        // These three rules put each outer area from 1 m to 25 m outside the box area, and 1 m
        // from the other outer area.
        Constraint constraintGhostLakeTreeOuterBoxAvoidBox = new AreaDistanceConstraint("GL tree outer avoid box", areaGhostLakeTreeBox, 1f);
        Constraint constraintGhostLakeTreeOuterBoxNearBox = new AreaMaxDistanceConstraint("GL tree stay near box", areaGhostLakeTreeBox, 25f);
        Constraint constraintGhostLakeTreeOuterBoxNearEachOther = new ClassDistanceConstraint("GL tree avoid GL tree areas class", classGhostLakeTreeBoxAreas, 1f);

        // The outer areas start near (0.885, 0.885) and (0.115, 0.115). They join
        // classGhostLakeTreeBoxAreas, which the island probes must avoid by 1 m.
        Area areaGhostLakeTreeOuterBoxPost = new Area("ghost lake tree box outer bot side");
        areaGhostLakeTreeOuterBoxPost.SetSize(0.5f, 0.5f);
        areaGhostLakeTreeOuterBoxPost.SetLocation(0.885f, 0.885f);
        areaGhostLakeTreeOuterBoxPost.AddConstraint(constraintGhostLakeTreeOuterBoxAvoidBox);
        areaGhostLakeTreeOuterBoxPost.AddConstraint(constraintGhostLakeTreeOuterBoxNearBox);
        areaGhostLakeTreeOuterBoxPost.AddConstraint(constraintGhostLakeTreeOuterBoxNearEachOther);
        areaGhostLakeTreeOuterBoxPost.AddToClass(classGhostLakeTreeBoxAreas);

        Area areaGhostLakeTreeOuterBoxPre = new Area("ghost lake tree box outer top side");
        areaGhostLakeTreeOuterBoxPre.SetSize(0.5f, 0.5f);
        areaGhostLakeTreeOuterBoxPre.SetLocation(0.115f, 0.115f);
        areaGhostLakeTreeOuterBoxPre.AddConstraint(constraintGhostLakeTreeOuterBoxAvoidBox);
        areaGhostLakeTreeOuterBoxPre.AddConstraint(constraintGhostLakeTreeOuterBoxNearBox);
        areaGhostLakeTreeOuterBoxPre.AddConstraint(constraintGhostLakeTreeOuterBoxNearEachOther);
        areaGhostLakeTreeOuterBoxPre.AddToClass(classGhostLakeTreeBoxAreas);

        // Builds the two outer areas configured above, so the island probes have something in
        // classGhostLakeTreeBoxAreas to avoid.
        BuildAllAreas();

        //
        // Create temp areas for team1 tree islands
        //
        ElevationX = 0f;
        ElevationZ = 0f;
        failCount = 0;

        // Island probes keep 34 m from classGhostLakeTrees, which holds the player forests and
        // every island already built.
        Constraint constraintTempAreasForTrees = new ClassDistanceConstraint("temp areas avoid team trees temp areas", classGhostLakeTrees, 34.0f);
        // Probes also keep 18 m from any lake blob, 12 m from player circles and 1 m from the
        // outer areas.
        Constraint constraintTempAreasAvoidGhostLake = new ClassDistanceConstraint("temp areas avoid ghost lake class", classGhostLakePond, 18.0f);
        Constraint constraintTempAreasAvoidPlayers = new ClassDistanceConstraint("temp areas avoid players 2", classPlayerAreas, 12.0f);
        Constraint constraintTempAreasAvoidTreeBox = new ClassDistanceConstraint("temp areas avoid GL tree box areas", classGhostLakeTreeBoxAreas, 1.0f);
        // The next three apply to the island forests themselves, not the probes: 25 m from type
        // tree, 5 m from lake blobs and 5 m from the central lake area.
        Constraint constraintSpreadBetweenForests = new TypeDistanceConstraint("ghost lake trees avoid trees", "tree", 25.0f);
        Constraint constraintGhostLakeTeamTreeAvoidEachOther = new ClassDistanceConstraint("ghost lake trees avoid lake", classGhostLakePond, 5.0f);
        Constraint constraintGhostLakeTeamTreeNearCenter = new AreaDistanceConstraint("ghost lake trees avoid ghost lake center", areaGhostLakeCenter, 5.0f);
        // Team 1 probes stay cCliffVsCliffDist outside the team 2 half area, and team 2 probes
        // stay outside the team 1 half area.
        Constraint constraintGhostLakeTeam1TreeAreasConstraint = new AreaDistanceConstraint("ghost lake trees team 1", areaSplitMapTeam2, cCliffVsCliffDist);
        Constraint constraintGhostLakeTeam2TreeAreasConstraint = new AreaDistanceConstraint("ghost lake trees team 2", areaSplitMapTeam1, cCliffVsCliffDist);

        // Uses the same counting scheme as the erosion loop and ends after 3 + 2 × players
        // successes or give-ups. With 4 players the limit starts at 11, the gap at 10, and 11
        // islands are attempted for team 1.
        for(int i =  1, treeAreaAttempts = 3 + 2 * cNumberNonSpectatorPlayers; i <= treeAreaAttempts; i++, treeAreaAttempts++)
        {
            // Generate random location for the center of the field
            ElevationX = RandFloat(0.0f, 1.0f); 
            ElevationZ = RandFloat(0.0f, 1.0f);
	
            // Create an area
            Area areaGhostLakeTrees = new Area("temp areas team 1 trees" + i);
            areaGhostLakeTrees.SetSize(AreaTilesToFraction(10), AreaTilesToFraction(10));
            areaGhostLakeTrees.SetCoherence(1.0f);
            areaGhostLakeTrees.SetLocation(ElevationX, ElevationZ);

            //add constraints for trees only
            areaGhostLakeTrees.AddConstraint(constraintTempAreasForTrees);
            areaGhostLakeTrees.AddConstraint(constraintTempAreasAvoidGhostLake);
            areaGhostLakeTrees.AddConstraint(constraintTempAreasAvoidPlayers);
            areaGhostLakeTrees.AddConstraint(constraintTempAreasAvoidTreeBox);
            areaGhostLakeTrees.AddConstraint(constraintGhostLakeTeam1TreeAreasConstraint);

	        /* Build the area and keep track of the number of failures
               If there are too many failures, increment areaCount to avoid infinite loop */
	        if(!areaGhostLakeTrees.Build())
	        {
	            failCount++;
	            // The give-up threshold for island probes is 2000 consecutive failures.
	            if(failCount == 2000)
	            {
			        Info("failCount reached max");
			        i++;
			        failCount = 0;
	            }
	        }
	        else
	        {
		        Info("Building area " + i + " "+ treeAreaAttempts);
                // Each successful probe becomes a dense 220-tile forest island at the probe's
                // point. It joins classGhostLakeTrees, so later probes and hunts space themselves
                // from it.
                Area ghostLakeTrees = new Area("ghost lake team 1 trees" + i);
                ghostLakeTrees.SetSize(AreaTilesToFraction(220), AreaTilesToFraction(220));
                ghostLakeTrees.SetLocation(ElevationX, ElevationZ);
                ghostLakeTrees.SetCoherence(0.55f);
                ghostLakeTrees.SetForestType(forestType);
                ghostLakeTrees.SetForestDensity(1.0f);
                ghostLakeTrees.SetForestClumpiness(0.0f);
                ghostLakeTrees.SetForestUnderbrush(0.0f);
                ghostLakeTrees.AddConstraint(constraintSpreadBetweenForests);
                ghostLakeTrees.AddConstraint(constraintGhostLakeTeamTreeAvoidEachOther);
                ghostLakeTrees.AddConstraint(constraintGhostLakeTeamTreeNearCenter);
                ghostLakeTrees.AddToClass(classGhostLakeTrees);
                ghostLakeTrees.Build();
                i++;
                failCount = 0;
	        }
        }


        //
        // Create temp areas for team 2 tree islands
        //
        for (int i = 1, treeAreaAttempts = 3 + 2 * cNumberNonSpectatorPlayers; i <= treeAreaAttempts; i++, treeAreaAttempts++)
        {
            // Generate random location for the center of the field
            ElevationX = RandFloat(0.0f, 1.0f);
            ElevationZ = RandFloat(0.0f, 1.0f);

            // Create an area
            Area areaGhostLakeTrees = new Area("temp areas team 2 trees" + i);
            areaGhostLakeTrees.SetSize(AreaTilesToFraction(10), AreaTilesToFraction(10));
            areaGhostLakeTrees.SetCoherence(1.0f);
            areaGhostLakeTrees.SetLocation(ElevationX, ElevationZ);

            //add constraints for trees only
            areaGhostLakeTrees.AddConstraint(constraintTempAreasForTrees);
            areaGhostLakeTrees.AddConstraint(constraintTempAreasAvoidGhostLake);
            areaGhostLakeTrees.AddConstraint(constraintTempAreasAvoidPlayers);
            areaGhostLakeTrees.AddConstraint(constraintTempAreasAvoidTreeBox);
            // Team 2 probes use the other half constraint but the same tree spacing, so they also
            // keep 34 m from team 1's islands.
            areaGhostLakeTrees.AddConstraint(constraintGhostLakeTeam2TreeAreasConstraint);

            /* Build the area and keep track of the number of failures
               If there are too many failures, increment areaCount to avoid infinite loop */
            if (!areaGhostLakeTrees.Build())
            {
                // failCount starts this loop at 0. The team 1 loop can only end right after a
                // success or a give-up, and both reset the count.
                failCount++;
                if (failCount == 2000)
                {
                    Info("failCount reached max");
                    i++;
                    failCount = 0;
                }
            }
            else
            {
                Info("Building area " + i + " " + treeAreaAttempts);
                Area ghostLakeTrees = new Area("ghost lake team 2 trees" + i);
                ghostLakeTrees.SetSize(AreaTilesToFraction(220), AreaTilesToFraction(220));
                ghostLakeTrees.SetLocation(ElevationX, ElevationZ);
                ghostLakeTrees.SetCoherence(0.55f);
                ghostLakeTrees.SetForestType(forestType);
                ghostLakeTrees.SetForestDensity(1.0f);
                ghostLakeTrees.SetForestClumpiness(0.0f);
                ghostLakeTrees.SetForestUnderbrush(0.0f);
                ghostLakeTrees.AddConstraint(constraintSpreadBetweenForests);
                ghostLakeTrees.AddConstraint(constraintGhostLakeTeamTreeAvoidEachOther);
                ghostLakeTrees.AddConstraint(constraintGhostLakeTeamTreeNearCenter);
                ghostLakeTrees.AddToClass(classGhostLakeTrees);
                ghostLakeTrees.Build();
                i++;
                failCount = 0;
            }
        }


        /////////////////////////////////////////////////
        // Create Hunt
        /////////////////////////////////////////////////
        Class classHuntTempAreas = new Class("hunt temp areas class");

        // For each player, a 1600-tile reference circle joins classHuntAreas. The hunt probes
        // below look each circle up by its name.
        for (int i = 1; i <= cNumberNonSpectatorPlayers; i++)
        {
            Area trees = new Area("player hunt area" + i);
            trees.SetSize(AreaTilesToFraction(1600), AreaTilesToFraction(1600));
            trees.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
            trees.SetCoherence(1.0f);
            trees.AddToClass(classHuntAreas);
            trees.Build();
        }

        //
        // Create Temp Areas For Hunt
        //

        ElevationX = 0f;
        ElevationZ = 0f;
        failCount = 0;

        // Hunt probes keep 12 m from every forest in classGhostLakeTrees and 40 m from other hunt
        // probes.
        Constraint constraintTempAreasNearForest = new ClassDistanceConstraint("temp areas avoid forests", classGhostLakeTrees, 12.0f);
        Constraint constraintTempAreasHuntAvoidEachOther = new ClassDistanceConstraint("temp areas avoid hunt temp areas", classHuntTempAreas, 40.0f);
        // Two passes, each aiming to give every player one hunt spot, so each player ends with up
        // to two.
        for (int j = 1; j <= 2; j++)
        {
            // Uses the same counting scheme as before, with the gap starting at players minus 1.
            // Each pass therefore ends after as many successes or give-ups as there are players.
            for (int i = 1, huntAreaAttempts = cNumberNonSpectatorPlayers; i <= huntAreaAttempts; i++, huntAreaAttempts++)
            {
                ElevationX = RandFloat(0.0f, 1.0f);
                ElevationZ = RandFloat(0.0f, 1.0f);

                // Create an area
                Area areaGhostLakeTrees = new Area("temp areas location" + j + i);
                areaGhostLakeTrees.SetSize(AreaTilesToFraction(10), AreaTilesToFraction(10));
                areaGhostLakeTrees.SetCoherence(1.0f);
                areaGhostLakeTrees.SetLocation(ElevationX, ElevationZ);

                // The target index is players minus the current gap. It starts at 1 and rises by
                // one after each success or give-up. With 3 players the gap runs 2, 1, 0, and the
                // probes target hunt areas 1, 2, 3; failed probes keep the same target. Both
                // constraints are created anew on every pass.
                Constraint constraintTempAreasHuntAvoidPlayers = new AreaDistanceConstraint("temp areas avoid hunt area" + j + i, FindArea("player hunt area" + (cNumberNonSpectatorPlayers - (huntAreaAttempts - i))), 1.0f);
                // With the previous rule, this keeps the probe from 1 m to 5 m outside the target
                // player's 1600-tile circle.
                Constraint constraintTempAreasHuntNearPlayers = new AreaMaxDistanceConstraint("temp areas near hunt area" + j + i, FindArea("player hunt area" + (cNumberNonSpectatorPlayers - (huntAreaAttempts - i))), 5.0f);

                //add constraints for trees only
                areaGhostLakeTrees.AddConstraint(constraintTempAreasNearForest);
                areaGhostLakeTrees.AddConstraint(constraintTempAreasHuntAvoidEachOther);
                areaGhostLakeTrees.AddConstraint(constraintTempAreasHuntAvoidPlayers);
                areaGhostLakeTrees.AddConstraint(constraintTempAreasHuntNearPlayers);
                areaGhostLakeTrees.AddToClass(classHuntTempAreas);

                /* Build the area and keep track of the number of failures
                   If there are too many failures, increment areaCount to avoid infinite loop */
                if (!areaGhostLakeTrees.Build())
                {
                    failCount++;
                    // The threshold here is 5000. A give-up moves on to the next player's circle,
                    // and the current player gets no hunt in this pass.
                    if (failCount == 5000)
                    {
                        Info("failCount reached max");
                        i++;
                        failCount = 0;
                    }
                }
                else
                {
                    Info("Building hunt area " + i + " " + huntAreaAttempts);

                    /* Create the resource that will be placed in this objects, in this case it is hunt */
                    ObjectDef maineObjectDefHunt = new ObjectDef("hunt animals" + j + i);
                    maineObjectDefHunt.AddItem(selectedData.HuntableType, 1, 1.0f);
                    maineObjectDefHunt.SetCreateHerd(true);

                    //for fun
                    ObjectDef maineObjectDefHuntTree = new ObjectDef("hunt trees" + j + i);
                    maineObjectDefHuntTree.AddItem(selectedData.StragglerTreeType, RandInt(1, 3), 5.0f);
                    maineObjectDefHuntTree.SetCreateHerd(true);

                    /* Create an area for the hunt */
                    Area maineAreaHunt = new Area("hunt area" + j + i);
                    maineAreaHunt.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
                    maineAreaHunt.SetLocation(ElevationX, ElevationZ);
                    maineAreaHunt.SetTerrainType(selectedData.ForestTerrainTexture);
                    maineAreaHunt.SetCoherence(0.6f);
                    maineAreaHunt.SetSmoothDistance(3);
                    maineAreaHunt.SetConstraintBufferParameters(3.0f, 0.3f, 0.7f);
                    maineAreaHunt.Build();

                    // suggestedHuntableNum + 2 animals are placed as one herd, then one group of 1
                    // to 3 straggler trees.
                    maineObjectDefHunt.PlaceInArea(0, maineAreaHunt, suggestedHuntableNum + 2); //one more for savety

                    //more fun
                    maineObjectDefHuntTree.PlaceInArea(0, maineAreaHunt, 1);

                    i++;
                    failCount = 0;
                }
            }
        }

        /////////////////////////////////////////////////
        // Place Skirmish Huntables For Each Base Near One Enemy
        /////////////////////////////////////////////////
        int huntsPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable) / cNumberNonSpectatorPlayers;

        /////////////////////////////////////////////////
        // Set Up Constraints For Hunt
        /////////////////////////////////////////////////
        Constraint constraintHuntAvoidPonds = new ClassDistanceConstraint("hunt avoid ponds", classGhostLakePond, 22.0f);
        // Team hunts keep 22 m from lake blobs, 10 m from trees, 25 m from player circles and 55 m
        // from other huntables, and must lie inside the constraintVSEdge box.
        Constraint constraintHuntAvoidTrees = new TypeDistanceConstraint("hunt avoid trees", "tree", 10.0f);
        Constraint constraintHuntAvoidPlayers = new ClassDistanceConstraint("hunt avoid players", classPlayerAreas, 25.0f);
        Constraint constraintHuntAvoidHunt = new TypeDistanceConstraint("hunt avoid hunt", huntableType, 55.0f);

		// Team 1 hunts stay 25 m outside the team 2 half area, and team 2 hunts stay outside the
		// team 1 half area.
		Constraint constraintHunt1Area = new AreaDistanceConstraint("hunt 1 area", areaSplitMapTeam2, 25.0f);
		Constraint constraintHunt2Area = new AreaDistanceConstraint("hunt 2 area", areaSplitMapTeam1, 25.0f);

        List<Constraint> huntTeam1Constraints = new List<Constraint>() { constraintVSEdge, constraintHuntAvoidPonds, constraintHuntAvoidTrees, constraintHuntAvoidPlayers, constraintHuntAvoidHunt, constraintHunt1Area };
        int huntAllPlayersCount1 = 0;
        int totalHuntToCreate1 = 0;
        // Runs huntsPerPlayer + players times, one group per pass. With a table value of 8 and 4
        // players, huntsPerPlayer is 2 and the loop asks for 6 groups on this side.
        while(huntAllPlayersCount1 < huntsPerPlayer + cNumberNonSpectatorPlayers)
        {
            // Each call asks for one group of suggestedHuntableNum to suggestedHuntableNum + 2
            // animals under the team list. The counter only makes the group name unique.
            createSkirmishHuntables(huntTeam1Constraints, "Huntables 1" + totalHuntToCreate1, 1, (suggestedHuntableNum), (suggestedHuntableNum + 2), 0.5f, -1.0f, -1.0f);
            huntAllPlayersCount1++;
            totalHuntToCreate1++;
        }

        List<Constraint> huntTeam2Constraints = new List<Constraint>() { constraintVSEdge, constraintHuntAvoidPonds, constraintHuntAvoidTrees, constraintHuntAvoidPlayers, constraintHuntAvoidHunt, constraintHunt2Area };
        int huntAllPlayersCount2 = 0;
        int totalHuntToCreate2 = 0;
        while (huntAllPlayersCount2 < huntsPerPlayer + cNumberNonSpectatorPlayers)
        {
            createSkirmishHuntables(huntTeam2Constraints, "Huntables 2" + totalHuntToCreate2, 1, (suggestedHuntableNum), (suggestedHuntableNum + 2), 0.5f, -1.0f, -1.0f);
            huntAllPlayersCount2++;
            totalHuntToCreate2++;
        }


        /////////////////////////////////////////////////
        // Place Predator Animals For Each Base Near One Enemy
        /////////////////////////////////////////////////
		
        int nearEnemiesPredatorsPerPlayersAmount = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator) / cNumberNonSpectatorPlayers;
        // Predator and dangerous counts per side follow the same formula: the table value divided
        // by players in integers, plus players.
        int nearEnemiesDangerousPerPlayersAmount = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable) / cNumberNonSpectatorPlayers;
		
        // Predators and dangerous animals keep cMinePlayerDist from every player circle.
        Constraint constraintPredatorsAvoidPlayers = new ClassDistanceConstraint("predators avoid players", classPlayerAreas, cMinePlayerDist);
        Constraint constraintDangerousAvoidPlayers = new ClassDistanceConstraint("dangerous avoid players", classPlayerAreas, cMinePlayerDist);

        Constraint constraintDangerousAvoidPonds = new ClassDistanceConstraint("dangerous avoid ghost lake", classGhostLakePond, 10f);

        // Unlike the hunt rule, which only keeps hunts out of the other half, these
        // AreaConstraints require each animal to lie inside its own half area.
        Constraint constraintPredatorSpawnTeam1Side = new AreaConstraint("predators spawn team 1 side", areaSplitMapTeam1);
        Constraint constraintPredatorSpawnTeam2Side = new AreaConstraint("predators spawn team 2 side", areaSplitMapTeam2);

        Constraint constraintDangerousSpawnTeam1Side = new AreaConstraint("dangerous spawn team 1 side", areaSplitMapTeam1);
        Constraint constraintDangerousSpawnTeam2Side = new AreaConstraint("dangerous spawn team 2 side", areaSplitMapTeam2);

        List<Constraint> predatorC1onstraints = new List<Constraint>() { constraintPredatorSpawnTeam1Side, constraintPredatorsAvoidPlayers, mAvoidAll, mPredatorVsPredator, mPredatorVsForest };
        int createPredatorAmount1 = 0;
        int createdPredators1 = 0;
        // With a table value of 3 and 2 players, 3 / 2 = 1, so the loop runs 1 + 2 = 3 times per
        // side, one predator group each.
        while (createPredatorAmount1 < nearEnemiesPredatorsPerPlayersAmount + cNumberNonSpectatorPlayers)
        {
            createPredators(predatorC1onstraints, "Predator 1 " + createdPredators1, 1, 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
            createPredatorAmount1++;
            createdPredators1++;
        }

        List<Constraint> predatorC2onstraints = new List<Constraint>() { constraintPredatorSpawnTeam2Side, constraintPredatorsAvoidPlayers, mAvoidAll, mPredatorVsPredator, mPredatorVsForest };
        int createPredatorAmount2 = 0;
        int createdPredators2 = 0;
        while (createPredatorAmount2 < nearEnemiesPredatorsPerPlayersAmount + cNumberNonSpectatorPlayers)
        {
            createPredators(predatorC2onstraints, "Predator 2 " + createdPredators2, 1, 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
            createPredatorAmount2++;
            createdPredators2++;
        }

        // Dangerous animals also keep 10 m from lake blobs; the predator lists have no lake rule.
        List<Constraint> dangerousC1onstraints = new List<Constraint>() { constraintDangerousSpawnTeam1Side, constraintDangerousAvoidPlayers, mAvoidAll, mDangerousVsDangerous, mDangerousVsForest, constraintDangerousAvoidPonds };
        int createDangerousAmount1 = 0;
        int createdDangerous1 = 0;
        while (createDangerousAmount1 < nearEnemiesDangerousPerPlayersAmount + cNumberNonSpectatorPlayers)
        {
            createDangerousOrHerdables(dangerousC1onstraints, "Dangerous 1 " + createdDangerous1, 1, 0f, 0.5f, 0.5f, 0.5f);
            createDangerousAmount1++;
            createdDangerous1++;
        }

        List<Constraint> dangerousC2onstraints = new List<Constraint>() { constraintDangerousSpawnTeam2Side, constraintDangerousAvoidPlayers, mAvoidAll, mDangerousVsDangerous, mDangerousVsForest, constraintDangerousAvoidPonds };
        int createDangerousAmount2 = 0;
        int createdDangerous2 = 0;
        while (createDangerousAmount2 < nearEnemiesDangerousPerPlayersAmount + cNumberNonSpectatorPlayers)
        {
            createDangerousOrHerdables(dangerousC2onstraints, "Dangerous 2 " + createdDangerous2, 1, 0f, 0.5f, 0.5f, 0.5f);
            createDangerousAmount2++;
            createdDangerous2++;
        }

        /////////////////////////////////////////////////
        // Place Herd Animals
        /////////////////////////////////////////////////
        Class classBonusSheep = new Class("bonus sheep class");
        // Sheep keep 10 m from the ice regions and 40 m from other bonus sheep groups.
        Constraint constraintBonuskSheepAvoidPond = new ClassDistanceConstraint("bonus sheep on ice", classWinterLandScape, 10f);
        Constraint constraintBonuskSheepAvoidBonus = new ClassDistanceConstraint("bonus sheep avoid sheep", classBonusSheep, 40f);

        // One group more than there are players. Each group holds three herdables, placed from the
        // map centre out to XFractionToMeters(0.5).
        for (int k = 0; k < 1 + cNumberNonSpectatorPlayers; k++)
        {
            ObjectDef mObjSheep = new ObjectDef("bonus sheep" + k);
            mObjSheep.AddItem(selectedData.HerdableType, 3, 5.0f);
            mObjSheep.SetMinDistance(XFractionToMeters(0f));
            mObjSheep.SetMaxDistance(XFractionToMeters(0.5f));
            mObjSheep.AddConstraint(constraintBonuskSheepAvoidPond);
            mObjSheep.AddConstraint(constraintBonuskSheepAvoidBonus);
            mObjSheep.AddToClass(classBonusSheep);
            // Groups are placed one per pass, so each new group can be checked against those
            // already in classBonusSheep.
            mObjSheep.PlaceAtLoc(0, 0.5f, 0.5f, 1);
        }
			
        /////////////////////////////////////////////////
        // Place Mines For Each Base
        /////////////////////////////////////////////////
        int farSpawnGoldMinesPerBase = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine) / cNumberNonSpectatorPlayers;
        // Mines per side are the table value divided by players in integers, plus players, for
        // gold and for stone alike.
        int farSpawnStoneMinesPerBase = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine) / cNumberNonSpectatorPlayers;

        Constraint constraintMinesAvoidHunt = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8.0f);
        Constraint constraintMinesAvoidTree = new TypeDistanceConstraint("mines avoid trees", "tree", 10.0f);

        Constraint constraintMinesSpawIce1Side = new AreaConstraint("far mines team 1", areaSplitMapTeam1);
        Constraint constraintMinesSpawIce2Side = new AreaConstraint("far mines team 2", areaSplitMapTeam2);

        // Gold keeps 56 m from type gold. Stone keeps 65 m from type stone and 10 m from gold. All
        // these mines keep 8 m from huntables, 10 m from trees and cFishVsFishDist from lake
        // blobs.
        Constraint constraintGoldAvoidGold = new TypeDistanceConstraint("gold avoid gold", "gold", 56.0f);
        Constraint constraintStoneAvoidStone = new TypeDistanceConstraint("stone avoid stone", "stone", 65.0f);

        Constraint constraintStoneAvoidGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10.0f);

		Constraint constraintMinesAvoidPond = new ClassDistanceConstraint("mines avoid pond", classGhostLakePond, cFishVsFishDist);
		
        // Each side's mines search outward from the map centre up to half the map. The
        // AreaConstraint holds them inside that side's half area, and constraintVSEdge keeps them
        // off the edges.
        ObjectDef farSpawnGoldNearIceShort1 = new ObjectDef("far spawn gold mines team 1");
        farSpawnGoldNearIceShort1.AddItem("MineGold", 1, 1.0f);
        farSpawnGoldNearIceShort1.SetMinDistance(XFractionToMeters(0f));
        farSpawnGoldNearIceShort1.SetMaxDistance(XFractionToMeters(0.5f));
		farSpawnGoldNearIceShort1.AddConstraint(constraintVSEdge);
		farSpawnGoldNearIceShort1.AddConstraint(constraintMinesAvoidHunt);
		farSpawnGoldNearIceShort1.AddConstraint(constraintMinesAvoidTree);
		farSpawnGoldNearIceShort1.AddConstraint(constraintMinesSpawIce1Side);
		farSpawnGoldNearIceShort1.AddConstraint(constraintMinesAvoidPond);
        farSpawnGoldNearIceShort1.AddConstraint(constraintGoldAvoidGold);
		// With a table value of 8 gold and 4 players, 8 / 4 = 2, so 2 + 4 = 6 mines are sought on
		// each side.
		farSpawnGoldNearIceShort1.PlaceAtLoc(0, 0.5f, 0.5f, farSpawnGoldMinesPerBase + cNumberNonSpectatorPlayers);

        ObjectDef farSpawnGoldNearIceShort2 = new ObjectDef("far spawn gold mines team 2");
        farSpawnGoldNearIceShort2.AddItem("MineGold", 1, 1.0f);
        farSpawnGoldNearIceShort2.SetMinDistance(XFractionToMeters(0f));
        farSpawnGoldNearIceShort2.SetMaxDistance(XFractionToMeters(0.5f));
		farSpawnGoldNearIceShort2.AddConstraint(constraintVSEdge);
		farSpawnGoldNearIceShort2.AddConstraint(constraintMinesAvoidHunt);
		farSpawnGoldNearIceShort2.AddConstraint(constraintMinesAvoidTree);
		farSpawnGoldNearIceShort2.AddConstraint(constraintMinesSpawIce2Side);
		farSpawnGoldNearIceShort2.AddConstraint(constraintMinesAvoidPond);
        farSpawnGoldNearIceShort2.AddConstraint(constraintGoldAvoidGold);
		farSpawnGoldNearIceShort2.PlaceAtLoc(0, 0.5f, 0.5f, farSpawnGoldMinesPerBase + cNumberNonSpectatorPlayers);

        ObjectDef farSpawnStoneNearIceShort1 = new ObjectDef("far spawn stone mines team 1");
        farSpawnStoneNearIceShort1.AddItem("MineStone", 1, 1.0f);
        farSpawnStoneNearIceShort1.SetMinDistance(XFractionToMeters(0f));
        farSpawnStoneNearIceShort1.SetMaxDistance(XFractionToMeters(0.5f));
		farSpawnStoneNearIceShort1.AddConstraint(constraintVSEdge);
		farSpawnStoneNearIceShort1.AddConstraint(constraintMinesAvoidHunt);
		farSpawnStoneNearIceShort1.AddConstraint(constraintMinesAvoidTree);
		farSpawnStoneNearIceShort1.AddConstraint(constraintMinesSpawIce1Side);
		farSpawnStoneNearIceShort1.AddConstraint(constraintMinesAvoidPond);
        farSpawnStoneNearIceShort1.AddConstraint(constraintStoneAvoidStone);
        farSpawnStoneNearIceShort1.AddConstraint(constraintStoneAvoidGold);
		farSpawnStoneNearIceShort1.PlaceAtLoc(0, 0.5f, 0.5f, farSpawnStoneMinesPerBase + cNumberNonSpectatorPlayers);

        ObjectDef farSpawnStoneNearIceShort2 = new ObjectDef("far spawn stone mines team 2");
        farSpawnStoneNearIceShort2.AddItem("MineStone", 1, 1.0f);
        farSpawnStoneNearIceShort2.SetMinDistance(XFractionToMeters(0f));
        farSpawnStoneNearIceShort2.SetMaxDistance(XFractionToMeters(0.5f));
		farSpawnStoneNearIceShort2.AddConstraint(constraintVSEdge);
		farSpawnStoneNearIceShort2.AddConstraint(constraintMinesAvoidHunt);
		farSpawnStoneNearIceShort2.AddConstraint(constraintMinesAvoidTree);
		farSpawnStoneNearIceShort2.AddConstraint(constraintMinesSpawIce2Side);
		farSpawnStoneNearIceShort2.AddConstraint(constraintMinesAvoidPond);
        farSpawnStoneNearIceShort2.AddConstraint(constraintStoneAvoidStone);
        farSpawnStoneNearIceShort2.AddConstraint(constraintStoneAvoidGold);
		farSpawnStoneNearIceShort2.PlaceAtLoc(0, 0.5f, 0.5f, farSpawnStoneMinesPerBase + cNumberNonSpectatorPlayers);
        
        /////////////////////////////////////////////////
        // Set UP Berries Constraint
        /////////////////////////////////////////////////
        int berriesPerBase = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree) / cNumberNonSpectatorPlayers;
        // Berry bushes come in groups of 5. They keep 12 m from huntables, 8 m from trees, gold
        // and stone, and cCliffVsCliffDist from lake blobs.
        Constraint constraintBerryAvoidHunt = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12.0f);
        Constraint constraintBerryAvoidTrees = new TypeDistanceConstraint("berries avoid trees", "tree", 8.0f);
        Constraint constraintBerryAvoidGold = new TypeDistanceConstraint("berries avoid gold", "gold", 8.0f);
        Constraint constraintBerryAvoidStoneConstraint = new TypeDistanceConstraint("berries avoid stone", "stone", 8.0f);
        Constraint constraintBerriesAvoidPond = new ClassDistanceConstraint("berries avoid pond", classGhostLakePond, cCliffVsCliffDist);
		
		Constraint constraintBerryAvoidBerry = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 70.0f);
		
		// As with mines, these AreaConstraints keep each side's bushes inside its own half area.
		// The 70 m bush spacing keeps groups well apart.
		Constraint constraintBerriesTeam1 = new AreaConstraint("far berries team 1", areaSplitMapTeam1);
		Constraint constraintBerriesTeam2 = new AreaConstraint("far berries team 2", areaSplitMapTeam2);

        ObjectDef farSpawnBerriesNearIceShort1 = new ObjectDef("far spawn berry bushes team 1");
        farSpawnBerriesNearIceShort1.AddItem("BerryBush", 5, 3.0f);
        farSpawnBerriesNearIceShort1.SetMinDistance(XFractionToMeters(0f));
        farSpawnBerriesNearIceShort1.SetMaxDistance(XFractionToMeters(0.5f));
		farSpawnBerriesNearIceShort1.AddConstraint(constraintVSEdge);
		farSpawnBerriesNearIceShort1.AddConstraint(constraintBerryAvoidBerry);
		farSpawnBerriesNearIceShort1.AddConstraint(constraintBerryAvoidHunt);
		farSpawnBerriesNearIceShort1.AddConstraint(constraintBerryAvoidTrees);
		farSpawnBerriesNearIceShort1.AddConstraint(constraintBerryAvoidGold);
		farSpawnBerriesNearIceShort1.AddConstraint(constraintBerryAvoidStoneConstraint);
        farSpawnBerriesNearIceShort1.AddConstraint(constraintBerriesAvoidPond);
		farSpawnBerriesNearIceShort1.AddConstraint(constraintBerriesTeam1);
		// berriesPerBase + players groups are sought on each side, searching outward from the map
		// centre.
		farSpawnBerriesNearIceShort1.PlaceAtLoc(0, 0.5f, 0.5f, berriesPerBase + cNumberNonSpectatorPlayers);

        ObjectDef farSpawnBerriesNearIceShort2 = new ObjectDef("far spawn berry bushes team 2");
        farSpawnBerriesNearIceShort2.AddItem("BerryBush", 5, 3.0f);
        farSpawnBerriesNearIceShort2.SetMinDistance(XFractionToMeters(0f));
        farSpawnBerriesNearIceShort2.SetMaxDistance(XFractionToMeters(0.5f));
		farSpawnBerriesNearIceShort2.AddConstraint(constraintVSEdge);
		farSpawnBerriesNearIceShort2.AddConstraint(constraintBerryAvoidBerry);
		farSpawnBerriesNearIceShort2.AddConstraint(constraintBerryAvoidHunt);
		farSpawnBerriesNearIceShort2.AddConstraint(constraintBerryAvoidTrees);
		farSpawnBerriesNearIceShort2.AddConstraint(constraintBerryAvoidGold);
		farSpawnBerriesNearIceShort2.AddConstraint(constraintBerryAvoidStoneConstraint);
        farSpawnBerriesNearIceShort2.AddConstraint(constraintBerriesAvoidPond);
		farSpawnBerriesNearIceShort2.AddConstraint(constraintBerriesTeam2);
		farSpawnBerriesNearIceShort2.PlaceAtLoc(0, 0.5f, 0.5f, berriesPerBase + cNumberNonSpectatorPlayers);

        /////////////////////////////////////////////////
        // Place Straggler Trees For Each Base In The Middle
        /////////////////////////////////////////////////
        createStragglerTrees(
            monumentConstraints,
            "straggler tree",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree),
            0f, //min distance fraction to center
            0.5f,//max distance fraction to center, if left -1 it will place at map size
            0.5f,//x center fraction
            0.5f);//z center fraction

        /////////////////////////////////////////////////
        // Set Final Status Text And Log MapName And Seed
        /////////////////////////////////////////////////
        SetStatusText("", 1.0f);

        Info("Finished generating B02 GhostLake Map");
    }


}
