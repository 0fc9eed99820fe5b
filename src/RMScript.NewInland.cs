/*
 * Builds one inland random map in a fixed order: shared classes and constraints first, then
 * players and starting resources, then terrain features, and resources last. Player areas, two
 * opposite corner "sides", corner pond boxes, ponds and cliffs are built first, because most later
 * placements measure distances against their classes or areas. Ponds and cliffs are placed by
 * trying small seed areas at random points until one builds, then growing the real feature at that
 * point. Forests, hunt, mines and berries are then split evenly between the two sides. The other
 * methods set the map size array, the player positions and the base terrain for a mountain layout.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    // Start Setup that doesn't cost options
    private void createNewInlandMapShort(mapLoaderMapTypes settingMapType,
                                         int[,] mapResourcesTable,
                                         int settingStartingResources,
                                         int settingMapResources,
                                         int settingFormation,
                                         int settingMapSize,
                                         mapLoaderGameModeTypes gameMode)
    {
        // Must run before the classes and constraints below, which are used alongside the shared
        // class members such as mClassPlayer and mAvoidAll.
        createRandomMapClasses();

        // Create an empty class for consistency instead of long logic
        Class mClassSplit = new Class("split cliff class");

        // Create a class for the players.
        Class mClassAreas = new Class("player areas class");

        Class mClassSplitMap = new Class("split map class");

        Class mClassTrees = new Class("trees class");

        Class mClassHunt = new Class("hunt areas class");

        Class mClassPonds = new Class("ponds class");

        Class mClassCliffs = new Class("cliffs class");

        // The values are passed by position, so the order must match the parameter list of
        // createMapConstraints. The trailing comments name each slot, and the final argument
        // passes the chosen map size through.
        createMapConstraints(
          5.0f,                 //int fleeDistance = 0,
          cAvoidHillDist,                 //int deerFleeDistance = 0,
          10.0f,                //int stragglerTreeDistance = 0,
          100.0f,               //int villagerDistance = 0,
          70.0f,                //int cliffDistance = 0,
          60.0f,                //int forestDistance = 0,
          10.0f,                //int waterDistance = 0,
          30.0f,                //int goldDistance = 0,
          30.0f,                //int goldDistanceSq = 0,
          50.0f,                //int stoneDistance = 0,
          24.0f,                //int starRadius = 0,
          10.0f,                //int playerDistance = 0,
          60.0f,                //int predatorDistance = 0,
          cAvoidHillDist,                 //int dangerousDistance = 0,
          75.0f,                //int dangerousAmountDistance = 0,
          25.0f,                //int deerDistance = 0,
          10.0f,                //int berryDistance = 0,
          cPredatorVsPredatorDist,                //int chickenDistance = 0,
          5.0f,                 //int wolfDistance = 0,
          2.0f,                 //int blockedFire = 0, // How close to water, cliffs and forests  no fires can start
          75.0f,                //int fishDistance = 0,
          settingMapSize        //int mapSizes = 3
        );

        // Used only in the stone mine list, so stone is kept 6 m from any gold mine.
        Constraint mAvoidGold = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);
        Constraint mFishAvoidShore = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f);
        // Used together with mPlayerDeerVsDeer in deerCliffConstraints: hunt stays 24 m from
        // players and 30 m from other hunt.
        Constraint mDeerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 24.0f);
        Constraint mPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);

        // 3. TWO FORESTS STUFF
        // Converting meters to fractions
        float forestVsForestCurbEdgeOffsetX = RandomMap.XMetersToFraction(10.0f);
        float forestVsForestCurbEdgeOffsetZ = RandomMap.ZMetersToFraction(10.0f);
        // A box from the inset to one minus the inset keeps placements at least 10 m inside every
        // map edge. For example, if 10 m were 0.05 of the width, the usable X range would be 0.05
        // to 0.95.
        Constraint mForestVsForestCurbEdge = new BoxConstraint("forest v edge",
                                                        0.0f + forestVsForestCurbEdgeOffsetX,
                                                        0.0f + forestVsForestCurbEdgeOffsetZ,
                                                        1.0f - forestVsForestCurbEdgeOffsetX,
                                                        1.0f - forestVsForestCurbEdgeOffsetZ);
        // The extra 4 m buffer pushes forests a little further in from the edge box.
        mForestVsForestCurbEdge.SetBufferDistance(4.0f);

        // Converting meters to fractions
        float cliffVsCliffCurbEdgeOffsetX = RandomMap.XMetersToFraction(cCliffVsCliffDist);
        float cliffVsCliffCurbEdgeOffsetZ = RandomMap.ZMetersToFraction(cCliffVsCliffDist);
        // Same inset box built from cCliffVsCliffDist. Nearly every mine and berry placement below
        // adds it, so those objects stay off the map border.
        Constraint mCliffVsCliffCurbEdge = new BoxConstraint("vs edge",
                                                        0.0f + cliffVsCliffCurbEdgeOffsetX,
                                                        0.0f + cliffVsCliffCurbEdgeOffsetZ,
                                                        1.0f - cliffVsCliffCurbEdgeOffsetX,
                                                        1.0f - cliffVsCliffCurbEdgeOffsetZ);

        // Create some lists.. The lists are used to process constraints
        List<Constraint> mFarPlayerAndCliff = new List<Constraint>();
        mFarPlayerAndCliff.Add(mFarPlayerConstraint);
        mFarPlayerAndCliff.Add(mCliffVscliff);

        List<Constraint> mCliffVsCliffFarPlayer = new List<Constraint>();
        mCliffVsCliffFarPlayer.Add(mCliffVscliff);
        mCliffVsCliffFarPlayer.Add(mFarPlayerConstraint);

        List<Constraint> mCliffVsCliffAvoidPlayer = new List<Constraint>();
        mCliffVsCliffAvoidPlayer.Add(mCliffVscliff);
        mCliffVsCliffAvoidPlayer.Add(mFarPlayerConstraint);

        // Each list gathers the constraints for one placement kind, so a helper can apply a whole
        // set in one call.
        List<Constraint> mPlayerForestsConstraints = new List<Constraint>();
        mPlayerForestsConstraints.Add(mAvoidAll);
        mPlayerForestsConstraints.Add(mForestAvoidWater);
        mPlayerForestsConstraints.Add(mAvoidCliff);
        mPlayerForestsConstraints.Add(mBigForestVsBigForest);
        mPlayerForestsConstraints.Add(mForestVsResources);
        mPlayerForestsConstraints.Add(mForestPlayerGroupingConstraint);
        mPlayerForestsConstraints.Add(mPlayerConstraint);
        mPlayerForestsConstraints.Add(mForestVsForestCurbEdge);

        List<Constraint> mShortForestsAvoid = new List<Constraint>();
        mShortForestsAvoid.Add(mAvoidAll);
        mShortForestsAvoid.Add(mForestAvoidCliff);
        mShortForestsAvoid.Add(mForestAvoidWater);
        mShortForestsAvoid.Add(mForestVsForest);
        mShortForestsAvoid.Add(mForestVsResources);
        mShortForestsAvoid.Add(mPlayerConstraint);
        mShortForestsAvoid.Add(mAvoidCliff);

        List<Constraint> mGoldMineConstraints = new List<Constraint>();
        mGoldMineConstraints.Add(mAvoidAll);
        mGoldMineConstraints.Add(mMinesAvoidPlayers);
        mGoldMineConstraints.Add(mGoldVsGold);
        mGoldMineConstraints.Add(mAvoidWater);
        mGoldMineConstraints.Add(mShortAvoidCliff);
        mGoldMineConstraints.Add(mAvoidForest);

        List<Constraint> mStoneMineConstraints = new List<Constraint>();
        mStoneMineConstraints.Add(mAvoidAll);
        mStoneMineConstraints.Add(mMinesAvoidPlayers);
        mStoneMineConstraints.Add(mStoneVsStone);
        mStoneMineConstraints.Add(mAvoidWater);
        mStoneMineConstraints.Add(mShortAvoidCliff);
        mStoneMineConstraints.Add(mAvoidGold);
        mStoneMineConstraints.Add(mAvoidForest);

        List<Constraint> mDeerGroupConstraint = new List<Constraint>();
        mDeerGroupConstraint.Add(mDeerVsDeer);
        mDeerGroupConstraint.Add(mDeerVsGold);
        mDeerGroupConstraint.Add(mDeerVsStone);
        mDeerGroupConstraint.Add(mDeerVsTree);
        mDeerGroupConstraint.Add(mAvoidWater);
        mDeerGroupConstraint.Add(mShortAvoidCliff);
        mDeerGroupConstraint.Add(mDeerPlayerGroupingConstraint);

        List<Constraint> mPredatorConstraint = new List<Constraint>();
        mPredatorConstraint.Add(mAvoidAll);
        mPredatorConstraint.Add(mAvoidWater);
        mPredatorConstraint.Add(mPredatorVsPredator);
        mPredatorConstraint.Add(mPredatorVsForest);
        mPredatorConstraint.Add(mFarPlayerConstraint);
        mPredatorConstraint.Add(mShortAvoidCliff);

        List<Constraint> mDangerousConstraint = new List<Constraint>();
        mDangerousConstraint.Add(mAvoidAll);
        mDangerousConstraint.Add(mAvoidWater);
        mDangerousConstraint.Add(mDangerousVsDangerous);
        mDangerousConstraint.Add(mDangerousVsForest);
        mDangerousConstraint.Add(mFarPlayerConstraint);
        mDangerousConstraint.Add(mShortAvoidCliff);

        List<Constraint> mStragglerTreeConstraint = new List<Constraint>();
        mStragglerTreeConstraint.Add(mAvoidAll);
        mStragglerTreeConstraint.Add(mAvoidWater);
        mStragglerTreeConstraint.Add(mMediumPlayerConstraint);

        List<Constraint> mBerryBushConstraint = new List<Constraint>();
        mBerryBushConstraint.Add(mAvoidAll);
        mBerryBushConstraint.Add(mAvoidWater);
        mBerryBushConstraint.Add(mBerryVsBerry);
        mBerryBushConstraint.Add(mBerryVsForest);
        mBerryBushConstraint.Add(mFarPlayerConstraint);
        mBerryBushConstraint.Add(mShortAvoidCliff);

        List<Constraint> mHomeCityPlacementConstraint = new List<Constraint>();
        mHomeCityPlacementConstraint.Add(mAvoidAll);
        mHomeCityPlacementConstraint.Add(mPlayerConstraint);
        mHomeCityPlacementConstraint.Add(mAvoidCliff);

        List<Constraint> deerCliffConstraints = new List<Constraint>();
        deerCliffConstraints.Add(mAvoidAll);
        deerCliffConstraints.Add(mPlayerDeerVsDeer);
        deerCliffConstraints.Add(mDeerAvoidPlayer);
        deerCliffConstraints.Add(mAvoidWater);
        deerCliffConstraints.Add(mDeerVsTree);
        deerCliffConstraints.Add(mCliffVsCliffCurbEdge);

        // 2. GLOBAL FISH. Clone of trees code.
        List<Constraint> mFishConstraints = new List<Constraint>();
        mFishConstraints.Add(mFishVsFish);
        mFishConstraints.Add(mFishAvoidEdgeOfMap);
        mFishConstraints.Add(mFishAvoidShore);

        // SetStatusText
        RandomMap.SetStatusText("", 0.2f);

        // Players must be placed before anything below reads PlayerLocXFraction or
        // PlayerLocZFraction, or places objects per player.
        placeMapPlayersNewInland(settingFormation, settingMapSize, gameMode);

        // Place Mines (ONLY IF THEY ARE ENABLED AND NOT YET PLACED)
        placeStartingResources(settingMapResources);

        mGoldMineConstraints.Add(mFarPlayerConstraint);

        Area mTeam1Side;
        Area mTeam2Side;

        float randomX, randomZ;
        int failCount = 0;

        int i;
        // Loops over non-spectator players only, with indices starting at 1 to match the player
        // location lookups.
        for (i = 1; i <= cNumberNonSpectatorPlayers; i++)
        {
            // Each player gets a fully coherent 750-tile area in mClassAreas. Later constraints
            // keep features away from this class: ponds by 70 m, cliffs by 85 m, trees by 4 m,
            // mines by 12 m, and hunt by cMinePlayerDist.
            Area mPlayerAreas = new Area("player areas" + i);
            mPlayerAreas.SetSize(RandomMap.AreaTilesToFraction(750), RandomMap.AreaTilesToFraction(750));
            mPlayerAreas.SetLocation(RandomMap.PlayerLocXFraction(i), RandomMap.PlayerLocZFraction(i));
            mPlayerAreas.SetCoherence(1.0f);
            mPlayerAreas.AddToClass(mClassAreas);
            mPlayerAreas.Build();
        }

        // Avoid each other CLASS
        Constraint mSplitMapAvoidCliffs = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5.0f);
        // Keeps the two side areas 25 m apart, since both are in mClassSplitMap.
        Constraint mSplitMapAvoidEachOther = new ClassDistanceConstraint("split map avoid each other", mClassSplitMap, 25.0f);

        // Define the areas
        mTeam1Side = new Area("split map team 1");
        // Anchored at the (0, 1) corner with half the map in each axis. Team 2 mirrors it at (1,
        // 0), giving two opposite corner regions that the later team placements are limited to.
        mTeam1Side.SetSize(0.5f, 0.5f);
        mTeam1Side.SetLocation(0.0f, 1.0f);
        mTeam1Side.SetCoherence(1.0f);
        mTeam1Side.AddConstraint(mSplitMapAvoidCliffs);
        mTeam1Side.AddConstraint(mSplitMapAvoidEachOther);
        mTeam1Side.AddToClass(mClassSplitMap);
        mTeam2Side = new Area("split map team 2");
        mTeam2Side.SetSize(0.5f, 0.5f);
        mTeam2Side.SetLocation(1.0f, 0.0f);
        mTeam2Side.SetCoherence(1.0f);
        mTeam2Side.AddConstraint(mSplitMapAvoidCliffs);
        mTeam2Side.AddConstraint(mSplitMapAvoidEachOther);
        mTeam2Side.AddToClass(mClassSplitMap);
        // Builds both sides in one pass. Every other area in this method is built on its own right
        // after it is defined.
        RandomMap.BuildAllAreas();

        // Lets build many ponds around the map and fish them
        Class mClassPondBoxes = new Class("pond boxes class");
        // Each corner box covers the outer 0.225 of both axes. Its area is centred on that corner,
        // so pond seeds can be pushed out of all four corners.
        Constraint mPondNorth = new BoxConstraint("north pond box", 0.775f, 0.775f, 1.0f, 1.0f);
        Area mAreaNorthPond = new Area("north pond box");
        mAreaNorthPond.SetSize(0.25f, 0.25f);
        mAreaNorthPond.SetLocation(1.0f, 1.0f);
        mAreaNorthPond.AddConstraint(mPondNorth);
        mAreaNorthPond.AddToClass(mClassPondBoxes);
        mAreaNorthPond.Build();

        Constraint mPondEast = new BoxConstraint("east pond box", 0.775f, 0.0f, 1.0f, 0.225f);
        Area mAreaEastPond = new Area("east pond box");
        mAreaEastPond.SetSize(0.25f, 0.25f);
        mAreaEastPond.SetLocation(1.0f, 0.0f);
        mAreaEastPond.AddConstraint(mPondEast);
        mAreaEastPond.AddToClass(mClassPondBoxes);
        mAreaEastPond.Build();

        Constraint mPondSouth = new BoxConstraint("south pond box", 0.0f, 0.0f, 0.225f, 0.225f);
        Area mAreaSouthPond = new Area("south pond box");
        mAreaSouthPond.SetSize(0.25f, 0.25f);
        mAreaSouthPond.SetLocation(0.0f, 0.0f);
        mAreaSouthPond.AddConstraint(mPondSouth);
        mAreaSouthPond.AddToClass(mClassPondBoxes);
        mAreaSouthPond.Build();

        Constraint mPondWest = new BoxConstraint("west pond box", 0.0f, 0.775f, 0.225f, 1.0f);
        Area mAreaWestPond = new Area("west pond box");
        mAreaWestPond.SetSize(0.25f, 0.25f);
        mAreaWestPond.SetLocation(0.0f, 1.0f);
        mAreaWestPond.AddConstraint(mPondWest);
        mAreaWestPond.AddToClass(mClassPondBoxes);
        mAreaWestPond.Build();

        //This arbitrary amount is decided randomly and creates temporary areas for the location of ponds
        int pondNum = RandomMap.RandInt(2, 5);

        randomX = 0.0f;
        randomZ = 0.0f;
        failCount = 0;
        // Pond seeds stay 55 m from built ponds, 1 m from the corner boxes, 55 m inside the edges
        // and 70 m from player areas.
        Constraint pondVsPond = new ClassDistanceConstraint("temp areas avoid temp areas", mClassPonds, 55.0f);
        Constraint pondVsBox = new ClassDistanceConstraint("temp areas avoid pond boxes", mClassPondBoxes, 1.0f);
        Constraint pondAvoidEdge = new BoxConstraint("temp areas avoid edge", 0.0f + RandomMap.XMetersToFraction(55.0f), 0.0f + RandomMap.ZMetersToFraction(55.0f), 1.0f - RandomMap.XMetersToFraction(55.0f), 1.0f - RandomMap.ZMetersToFraction(55.0f));
        Constraint pondVsPlayer = new ClassDistanceConstraint("temp areas avoid players", mClassAreas, 70.0f);

        // j and pondNum both go up each pass, so only the extra j++ on a success or a give-up
        // brings j closer to the limit. With pondNum = 3, the loop ends after three such events,
        // however many failed tries come between. Because of the extra j++, the pond names skip
        // values (pond1, pond3, ...).
        for (int j = 1; j <= pondNum; j++, pondNum++)
        {
            randomX = RandomMap.RandFloat(0f, 1f);
            randomZ = RandomMap.RandFloat(0f, 1f);
            Area mPond = new Area("temp areas location" + j);
            // A tiny 10-tile seed area, fully coherent. It only tests whether a random point meets
            // all four constraints before the large pond is built there.
            mPond.SetSize(RandomMap.AreaTilesToFraction(10), RandomMap.AreaTilesToFraction(10));
            mPond.SetCoherence(1.0f);
            mPond.SetLocation(randomX, randomZ);
            mPond.AddConstraint(pondVsPond);
            mPond.AddConstraint(pondVsBox);
            mPond.AddConstraint(pondAvoidEdge);
            mPond.AddConstraint(pondVsPlayer);
            // A failed Build means the random point broke a constraint. A new point is drawn on
            // the next pass.
            if (!mPond.Build())
            {
                failCount++;
                // After 250 failures in a row, this pond is given up by advancing j, and the
                // counter starts again for the next pond.
                if (failCount == 250)
                {
                    RandomMap.Info("failCount reached max");
                    j++;
                    failCount = 0;
                }
            } else
            {
                RandomMap.Info("Building area " + j + " " + pondNum);
                Area mPondArea = new Area("pond" + j);
                // The real pond is grown at the seed's point with two sizes. Its four blobs, 8 to
                // 20 m apart, make an uneven shape at base height 4 filled with the map's water
                // type.
                mPondArea.SetSize(RandomMap.AreaTilesToFraction(725), RandomMap.AreaTilesToFraction(800));
                mPondArea.SetLocation(randomX, randomZ);
                mPondArea.SetCoherence(0.85f);
                mPondArea.SetBaseHeight(4f);
                mPondArea.SetMinBlobs(4);
                mPondArea.SetMaxBlobs(4);
                mPondArea.SetMinBlobDistance(8.0f);
                mPondArea.SetMaxBlobDistance(20.0f);
                mPondArea.SetWaterType(waterType);
                // Putting ponds in mClassPonds is what pondVsPond and the later "avoid pond"
                // constraints measure against.
                mPondArea.AddToClass(mClassPonds);
                mPondArea.Build();

                // Fish center.

                Constraint avoidFishConstraint = new AreaConstraint("fish in pond" + j, mPondArea);
                Constraint mPondFishVsFish = new TypeDistanceConstraint("fish avoid fish" + j, "Resource_Fish", 12.0f);

                // Replaces start loc stuff with this creation of the fish.
                ObjectDef mFoodFish = new ObjectDef("fish" + j);
                mFoodFish.AddItem("Resource_Fish", 1, 1.0f);
                mFoodFish.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
                // The search runs from the map centre out to half the map width, and the area
                // constraint then confines it to this pond.
                mFoodFish.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
                mFoodFish.AddConstraint(avoidFishConstraint);
                mFoodFish.AddConstraint(mPondFishVsFish);
                // Asks for three fish around the map centre, each kept 12 m from other fish.
                mFoodFish.PlaceAtLoc(0, 0.5f, 0.5f, 3);

                // Counts the success toward the pond total and clears the failure streak.
                j++;
                failCount = 0;
            }


        } // j: pondNum loop ends

        // One cliff slot per player plus one to three more. For example, 2 players and a roll of 2
        // give u = 4.
        int u = cNumberNonSpectatorPlayers + RandomMap.RandInt(1, 3);

        // The first four constraints act on the small seed area. cliffAvoidPond (12 m) and
        // cliffAvoidCliffs (10 m) are added to the full cliff area itself.
        Constraint cliffVsOtherCliff = new ClassDistanceConstraint("temp areas avoid temp areas 2", mClassCliffs, 70);
        Constraint cliffVsPond = new ClassDistanceConstraint("temp areas avoid ponds", mClassPonds, cAvoidHillDist);
        Constraint cliffAvoidEdge = new BoxConstraint("temp areas avoid edge 2", 0.0f + RandomMap.XMetersToFraction(cCliffVsCliffDist), 0.0f + RandomMap.ZMetersToFraction(cCliffVsCliffDist), 1.0f - RandomMap.XMetersToFraction(cCliffVsCliffDist), 1.0f - RandomMap.ZMetersToFraction(cCliffVsCliffDist));
        Constraint cliffVsPlayer = new ClassDistanceConstraint("temp areas avoid players 2", mClassAreas, 85);
        Constraint cliffAvoidPond = new ClassDistanceConstraint("cliffs avoid ponds", mClassPonds, 12);
        Constraint cliffAvoidCliffs = new ClassDistanceConstraint("cliffs avoid cliffs", mClassCliffs, 10);
        int z;
        // Same counting scheme as the pond loop. u grows with z, so the loop ends after u
        // successes or give-ups.
        for (z = 1; z <= u; z++, u++)
        {
            randomX = RandomMap.RandFloat(0f, 1f);
            randomZ = RandomMap.RandFloat(0f, 1f);
            Area mCliffBase = new Area("temp areas location 2" + z);
            mCliffBase.SetSize(RandomMap.AreaTilesToFraction(10), RandomMap.AreaTilesToFraction(10));
            mCliffBase.SetCoherence(1.0f);
            mCliffBase.SetLocation(randomX, randomZ);
            mCliffBase.AddConstraint(cliffVsOtherCliff);
            mCliffBase.AddConstraint(cliffVsPond);
            mCliffBase.AddConstraint(cliffAvoidEdge);
            mCliffBase.AddConstraint(cliffVsPlayer);
            // Failed seeds are retried at a new random point. After 250 failures in a row, this
            // cliff slot is given up.
            if (!mCliffBase.Build())
            {
                failCount++;
                if (failCount == 250)
                {
                    RandomMap.Info("failCount reached max");
                    z++;
                    failCount = 0;
                }
            } else
            {
                RandomMap.Info("Building area " + z + " " + u);
                Area mCliff = new Area("cliff" + z);
                // A large four-blob cliff of 1300 to 1400 tiles, grown at the seed's point, with
                // height set relative to the ground under it.
                mCliff.SetSize(RandomMap.AreaTilesToFraction(1300), RandomMap.AreaTilesToFraction(1400));
                mCliff.SetLocation(randomX, randomZ);
                mCliff.SetCoherence(0.95f);
                mCliff.SetMinBlobs(4);
                mCliff.SetMaxBlobs(4);
                mCliff.SetMinBlobDistance(10.0f);
                mCliff.SetMaxBlobDistance(25.0f);
                mCliff.SetCliffType(cliffType);
                mCliff.SetCliffEdge(2, 0.225f, 0.0f, 1.0f, 0);
                mCliff.SetCliffHeight(5.0f, 0.0f, cCliffVsCliffDist, false);
                mCliff.SetElevationRelative(true);
                mCliff.AddConstraint(cliffAvoidPond);
                mCliff.AddConstraint(cliffAvoidCliffs);
                // Cliffs join mClassCliffs, so later cliff seeds keep 70 m and later cliff areas
                // keep 10 m away from earlier ones.
                mCliff.AddToClass(mClassCliffs);
                mCliff.Build();
                z++;
                failCount = 0;
            }
        } // z: rocks loop ends

        // RANROCKS CODE ENDS HERE

        // Create player-area forests.
        Constraint forestAvoidWaterStart = new TerrainDistanceConstraint("player forest avoid water", "water", true, cStartingResourcesGoldVsStone);
        Constraint forestAvoidCliffStart = new TerrainDistanceConstraint("player forest avoid cliff", "land", false, cStartingResourcesGoldVsStone);
        for (int k = 1; k <= cNumberNonSpectatorPlayers; k++)
        {
            // A 775-tile helper area at the player's location. It gets no class; it exists so the
            // forest below can be measured against it.
            Area mForestArea = new Area("player forest area" + k);
            mForestArea.SetSize(RandomMap.AreaTilesToFraction(775), RandomMap.AreaTilesToFraction(775));
            mForestArea.SetLocation(RandomMap.PlayerLocXFraction(k), RandomMap.PlayerLocZFraction(k));
            mForestArea.SetCoherence(0.7f);
            mForestArea.Build();

            // The two constraints refer to the same helper area: within 18 m of it and 1 m away
            // from it. Together they place the player forest in a band just outside the helper
            // area.
            Constraint forestAreaConstraintNearOwn = new AreaMaxDistanceConstraint("player forest near area" + k, mForestArea, 18.0f);
            Constraint forestAreaConstraintAvoidOthers = new AreaDistanceConstraint("player forest avoid area" + k, mForestArea, 1.0f);

            Area mForest = new Area("player forest" + k);
            mForest.SetSize(RandomMap.AreaTilesToFraction(180), RandomMap.AreaTilesToFraction(200));
            mForest.SetCoherence(0.75f);
            mForest.SetForestType(forestType);
            mForest.SetForestDensity(1.0f);
            mForest.SetForestClumpiness(0.0f);
            mForest.SetForestUnderbrush(0.0f);
            mForest.AddConstraint(forestAvoidWaterStart);
            mForest.AddConstraint(forestAvoidCliffStart);
            mForest.AddConstraint(forestAreaConstraintNearOwn);
            mForest.AddConstraint(forestAreaConstraintAvoidOthers);
            // Player forests share mClassTrees with the side forests, so the 48 m spacing below
            // also keeps those forests away from these.
            mForest.AddToClass(mClassTrees);
            mForest.Build();
        }

        // Players area forests end

        // Starting trees.
        Constraint mTreesVsTreesClass = new ClassDistanceConstraint("trees avoid trees class", mClassTrees, 48.0f);
        Constraint mTreeAvoidPond = new ClassDistanceConstraint("trees avoid pond", mClassPonds, 8.0f);
        Constraint mTreeAvoidPlayer = new ClassDistanceConstraint("tree avoid players", mClassAreas, 4.0f);
        Constraint mTreeVsHunt = new TypeDistanceConstraint("trees avoid hunt", huntableType, 12.0f);
        Constraint mTreesVsCliff = new TerrainDistanceConstraint("trees avoid cliff", "land", false, cStartingResourcesGoldVsStone);
        // The names cross: team 1 trees keep cCliffVsCliffDist away from team 2's side, and team 2
        // trees keep that distance from team 1's side.
        Constraint mTeam1Trees = new AreaDistanceConstraint("trees 1 area", mTeam2Side, cCliffVsCliffDist);
        Constraint mTeam2Trees = new AreaDistanceConstraint("trees 2 area", mTeam1Side, cCliffVsCliffDist);

        // Each pass tries one forest per team. With 2 players, that is 4 + 4 = 8 passes and up to
        // 16 forests.
        for (int s = 1; s <= (4 + (2 * cNumberNonSpectatorPlayers)); s++)
        {
            Area t1Trees = new Area("team 1 trees" + s);
            t1Trees.SetSize(RandomMap.AreaTilesToFraction(160), RandomMap.AreaTilesToFraction(180));
            t1Trees.SetCoherence(0.55f);
            t1Trees.SetForestType(forestType);
            t1Trees.SetForestDensity(1.0f);
            t1Trees.SetForestClumpiness(0.0f);
            t1Trees.SetForestUnderbrush(0.0f);
            t1Trees.AddConstraint(mTreesVsTreesClass);
            t1Trees.AddConstraint(mTreeAvoidPond);
            t1Trees.AddConstraint(mTreeAvoidPlayer);
            t1Trees.AddConstraint(mTreeVsHunt);
            t1Trees.AddConstraint(mTreesVsCliff);
            t1Trees.AddConstraint(mTeam1Trees);
            t1Trees.AddToClass(mClassTrees);
            // Build is called without checking its result, so a forest that can't meet its
            // constraints is skipped, and no retry is made.
            t1Trees.Build();

            Area t2Trees = new Area("team 2 trees" + s);
            t2Trees.SetSize(RandomMap.AreaTilesToFraction(160), RandomMap.AreaTilesToFraction(180));
            t2Trees.SetCoherence(0.55f);
            t2Trees.SetForestType(forestType);
            t2Trees.SetForestDensity(1.0f);
            t2Trees.SetForestClumpiness(0.0f);
            t2Trees.SetForestUnderbrush(0.0f);
            t2Trees.AddConstraint(mTreesVsTreesClass);
            t2Trees.AddConstraint(mTreeAvoidPond);
            t2Trees.AddConstraint(mTreeAvoidPlayer);
            t2Trees.AddConstraint(mTreeVsHunt);
            t2Trees.AddConstraint(mTreesVsCliff);
            t2Trees.AddConstraint(mTeam2Trees);
            t2Trees.AddToClass(mClassTrees);
            t2Trees.Build();
        }

        // Table totals are divided by the player count with integer division, so 3 for 2 players
        // gives 1. With zero non-spectator players, this line throws DivideByZeroException.
        int herdablePerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable,
                                                            settingMapResources,
                                                            (int)mapResourceTypes.ePredator) / cNumberNonSpectatorPlayers;
        int dangerousPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable,
                                                            settingMapResources,
                                                            (int)mapResourceTypes.eDangerousHuntable) / cNumberNonSpectatorPlayers;

        Constraint mPredatorAvoidPlayers = new ClassDistanceConstraint("predators avoid players", mClassAreas, cMinePlayerDist);
        Constraint mDangerousAvoidPlayers = new ClassDistanceConstraint("dangerous avoid players", mClassAreas, cMinePlayerDist);

        Constraint mPredatorSpawn1 = new AreaConstraint("predators spawn team 1 side", mTeam1Side);
        Constraint mPredatorSpawn2 = new AreaConstraint("predators spawn team 2 side", mTeam2Side);
        Constraint mDangerousSpawn1 = new AreaConstraint("dangerous spawn team 1 side", mTeam1Side);
        Constraint mDangerousSpawn2 = new AreaConstraint("dangerous spawn team 2 side", mTeam2Side);

        // Predators must be inside team 1's side, stay cMinePlayerDist from player areas, and meet
        // the shared avoid-all, predator spacing and forest rules.
        List<Constraint> mPredatorSpawn1Constraint = new List<Constraint> { mPredatorSpawn1, mPredatorAvoidPlayers, mAvoidAll, mPredatorVsPredator, mPredatorVsForest };
        int count1p = 0;
        int countp1 = 0;
        // Runs herdablePerPlayer plus the player count times. For example, a per-player value of 2
        // with 2 players gives four placement calls on this side, each asking for one group.
        while (count1p < herdablePerPlayer + cNumberNonSpectatorPlayers)
        {
            createPredators(mPredatorSpawn1Constraint,
                "Predator 1 " + countp1, 1, 1, suggestedPredatorNum,
                0.0f, 0.5f, 0.5f, 0.5f);
            count1p++;
            countp1++;
        }

        // Mirror of the team 1 loop, limited to team 2's side, so both sides get the same number
        // of calls.
        List<Constraint> mPredatorSpawn2Constraint = new List<Constraint> { mPredatorSpawn2, mPredatorAvoidPlayers, mAvoidAll, mPredatorVsPredator, mPredatorVsForest };
        int count2p = 0;
        int countp2 = 0;
        while (count2p < herdablePerPlayer + cNumberNonSpectatorPlayers)
        {
            createPredators(mPredatorSpawn2Constraint,
                "Predator 2 " + countp2, 1, 1, suggestedPredatorNum,
                0.0f, 0.5f, 0.5f, 0.5f);
            count2p++;
            countp2++;
        }

        // Dangerous hunt follows the same per-side pattern. The count is dangerousPerPlayer plus
        // the player count.
        List<Constraint> mDangerousSpawn1Constraint = new List<Constraint> { mDangerousSpawn1, mDangerousAvoidPlayers, mAvoidAll, mDangerousVsDangerous, mDangerousVsForest };
        int count1d = 0;
        int countd1 = 0;
        while (count1d < dangerousPerPlayer + cNumberNonSpectatorPlayers)
        {
            createDangerousOrHerdables(mDangerousSpawn1Constraint,
                "Dangerous 1 " + countd1, 1,
                0.0f, 0.5f, 0.5f, 0.5f);
            count1d++;
            countd1++;
        }

        List<Constraint> mDangerousSpawn2Constraint = new List<Constraint> { mDangerousSpawn2, mDangerousAvoidPlayers, mAvoidAll, mDangerousVsDangerous, mDangerousVsForest };
        int count2d = 0;
        int countd2 = 0;
        while (count2d < dangerousPerPlayer + cNumberNonSpectatorPlayers)
        {
            createDangerousOrHerdables(mDangerousSpawn2Constraint,
                "Dangerous 2 " + countd2, 1,
                0.0f, 0.5f, 0.5f, 0.5f);
            count2d++;
            countd2++;
        }

        // Create gold mine placement.

        int goldEastWest = GetResourcePerPlayerFromTable(mapResourcesTable,
                                                        settingMapResources,
                                                        (int)mapResourceTypes.ePrimaryGoldMine) / cNumberNonSpectatorPlayers;
        int stoneEastWest = GetResourcePerPlayerFromTable(mapResourcesTable,
                                                         settingMapResources,
                                                         (int)mapResourceTypes.ePrimaryStoneMine) / cNumberNonSpectatorPlayers;

        Constraint mgoldAvoidHunt = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8.0f);
        Constraint mBgoldAvoidTrees = new TypeDistanceConstraint("mines avoid trees", "tree", 10.0f);
        Constraint mMineGoldTeam1Constraint = new AreaConstraint("far mines team 1", mTeam1Side);
        Constraint mMineGoldTeam2Constraint = new AreaConstraint("far mines team 2", mTeam2Side);
        Constraint mAvoidMinesOnCloseSpawn = new ClassDistanceConstraint("close mines avoid players", mClassAreas, 12.0f);
        // Far gold mines keep 75 m from each other, far stone keeps 65 m from other stone, and
        // stone keeps 10 m from gold.
        Constraint gold = new TypeDistanceConstraint("gold avoid gold", "gold", 75.0f);
        Constraint stoneAvoidStone = new TypeDistanceConstraint("stone avoid stone", "stone", 65.0f);
        Constraint stoneAvoidGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10.0f);
        Constraint mineAvoidCliff = new TerrainDistanceConstraint("mines avoid cliff", "land", false, 10.0f);
        Constraint mineAvoidPond = new ClassDistanceConstraint("mines avoid pond", mClassPonds, 12.0f);

        // One gold mine per player, placed 56 to 62 m out, 12 m clear of player areas and clear of
        // trees, cliffs and ponds.
        ObjectDef startGoldg = new ObjectDef("close spawn gold mines");
        startGoldg.AddItem("MineGold", 1, 1.0f);
        startGoldg.SetMinDistance(56.0f);
        startGoldg.SetMaxDistance(62.0f);
        startGoldg.AddConstraint(mCliffVsCliffCurbEdge);

        startGoldg.AddConstraint(mBgoldAvoidTrees);
        startGoldg.AddConstraint(mineAvoidCliff);
        startGoldg.AddConstraint(mineAvoidPond);
        startGoldg.AddConstraint(mAvoidMinesOnCloseSpawn);
        startGoldg.PlacePerPlayer(false, 1);


        // Placed after the close gold so stoneAvoidGold can keep this mine 10 m from the gold just
        // placed.
        ObjectDef startStoneg = new ObjectDef("close spawn stone mines");
        startStoneg.AddItem("MineStone", 1, 1.0f);
        startStoneg.SetMinDistance(56.0f);
        startStoneg.SetMaxDistance(62.0f);
        startStoneg.AddConstraint(mCliffVsCliffCurbEdge);
        startStoneg.AddConstraint(mBgoldAvoidTrees);
        startStoneg.AddConstraint(mineAvoidCliff);
        startStoneg.AddConstraint(mineAvoidPond);
        startStoneg.AddConstraint(mAvoidMinesOnCloseSpawn);
        startStoneg.AddConstraint(stoneAvoidGold);

        startStoneg.PlacePerPlayer(false, 1);

        // The search covers the centre out to half the map width. mMineGoldTeam1Constraint then
        // limits the mine to team 1's side, with 75 m between gold mines.
        ObjectDef farGoldg = new ObjectDef("far spawn gold mines team 1");
        farGoldg.AddItem("MineGold", 1, 1.0f);
        farGoldg.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farGoldg.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farGoldg.AddConstraint(mCliffVsCliffCurbEdge);

        farGoldg.AddConstraint(mgoldAvoidHunt);
        farGoldg.AddConstraint(mBgoldAvoidTrees);
        farGoldg.AddConstraint(mMineGoldTeam1Constraint);
        farGoldg.AddConstraint(mineAvoidCliff);
        farGoldg.AddConstraint(mineAvoidPond);
        farGoldg.AddConstraint(gold);
        farGoldg.PlaceAtLoc(0, 0.5f, 0.5f, goldEastWest + cNumberNonSpectatorPlayers);

        // Same as the team 1 far gold, limited to team 2's side.
        ObjectDef farGoldg2 = new ObjectDef("far spawn gold mines team 2");
        farGoldg2.AddItem("MineGold", 1, 1.0f);
        farGoldg2.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farGoldg2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farGoldg2.AddConstraint(mCliffVsCliffCurbEdge);

        farGoldg2.AddConstraint(mgoldAvoidHunt);
        farGoldg2.AddConstraint(mBgoldAvoidTrees);
        farGoldg2.AddConstraint(mMineGoldTeam2Constraint);
        farGoldg2.AddConstraint(mineAvoidCliff);
        farGoldg2.AddConstraint(mineAvoidPond);
        farGoldg2.AddConstraint(gold);
        farGoldg2.PlaceAtLoc(0, 0.5f, 0.5f, goldEastWest + cNumberNonSpectatorPlayers);

        // Far stone reuses the gold side constraints to stay on team 1's side, and adds
        // stone-to-stone and stone-to-gold spacing.
        ObjectDef starStoneg = new ObjectDef("far spawn stone mines team 1");
        starStoneg.AddItem("MineStone", 1, 1.0f);
        starStoneg.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        starStoneg.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        starStoneg.AddConstraint(mCliffVsCliffCurbEdge);

        starStoneg.AddConstraint(mgoldAvoidHunt);
        starStoneg.AddConstraint(mBgoldAvoidTrees);
        starStoneg.AddConstraint(mMineGoldTeam1Constraint);
        starStoneg.AddConstraint(mineAvoidCliff);
        starStoneg.AddConstraint(mineAvoidPond);
        starStoneg.AddConstraint(stoneAvoidStone);
        starStoneg.AddConstraint(stoneAvoidGold);
        starStoneg.PlaceAtLoc(0, 0.5f, 0.5f, stoneEastWest + cNumberNonSpectatorPlayers);

        // Team 2 mirror of the far stone placement above.
        ObjectDef starStoneg2 = new ObjectDef("far spawn stone mines team 2");
        starStoneg2.AddItem("MineStone", 1, 1.0f);
        starStoneg2.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        starStoneg2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        starStoneg2.AddConstraint(mCliffVsCliffCurbEdge);

        starStoneg2.AddConstraint(mgoldAvoidHunt);
        starStoneg2.AddConstraint(mBgoldAvoidTrees);
        starStoneg2.AddConstraint(mMineGoldTeam2Constraint);
        starStoneg2.AddConstraint(mineAvoidCliff);
        starStoneg2.AddConstraint(mineAvoidPond);
        starStoneg2.AddConstraint(stoneAvoidStone);
        starStoneg2.AddConstraint(stoneAvoidGold);
        starStoneg2.PlaceAtLoc(0, 0.5f, 0.5f, stoneEastWest + cNumberNonSpectatorPlayers);

        // Create the starting berry bushes.

        int berryTotal = GetResourcePerPlayerFromTable(mapResourcesTable,
                                                      settingMapResources,
                                                      (int)mapResourceTypes.eBerryTree) / cNumberNonSpectatorPlayers;

        Constraint berriesAvoidAllBerries = new TypeDistanceConstraint("berries avoid berries", "BerryBush", cMinePlayerDist);
        Constraint berryAvoidDeer = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12.0f);
        Constraint berryAvoidTree = new TypeDistanceConstraint("berries avoid trees", "tree", 8.0f);
        Constraint berryAvoidOres = new TypeDistanceConstraint("berries avoid gold", "gold", 8.0f);
        Constraint berryAvoidStone = new TypeDistanceConstraint("berries avoid stone", "stone", 8.0f);
        Constraint farBerryAvoidPond = new ClassDistanceConstraint("berries avoid pond", mClassPonds, cCliffVsCliffDist);
        Constraint berryAvoidCliff = new TerrainDistanceConstraint("berries avoid cliff", "land", false, 18.0f);
        Constraint avoidBerries = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", cPredatorVsPredatorDist);
        Constraint farBerries1 = new AreaConstraint("far berries team 1", mTeam1Side);
        Constraint farBerries2 = new AreaConstraint("far berries team 2", mTeam2Side);

        // Each close berry placement adds five bushes, 56 to 62 m from each player. Bushes keep
        // cMinePlayerDist from other bushes and stay clear of trees, mines, ponds and cliffs.
        ObjectDef closeSpawnBerries = new ObjectDef("close spawn berry bushes");
        closeSpawnBerries.AddItem("BerryBush", 5, 3.0f);
        closeSpawnBerries.SetMinDistance(56.0f);
        closeSpawnBerries.SetMaxDistance(62.0f);
        closeSpawnBerries.AddConstraint(mCliffVsCliffCurbEdge);
        closeSpawnBerries.AddConstraint(berriesAvoidAllBerries);

        closeSpawnBerries.AddConstraint(berryAvoidTree);
        closeSpawnBerries.AddConstraint(berryAvoidOres);
        closeSpawnBerries.AddConstraint(berryAvoidStone);
        closeSpawnBerries.AddConstraint(farBerryAvoidPond);
        closeSpawnBerries.AddConstraint(berryAvoidCliff);
        closeSpawnBerries.PlacePerPlayer(false, 1);

        // Far berries on each side use berryTotal plus the player count as their count, keep
        // cPredatorVsPredatorDist between bushes, and are limited to their team's side.
        ObjectDef farSpawnBerries1 = new ObjectDef("far spawn berry bushes team 1");
        farSpawnBerries1.AddItem("BerryBush", 5, 3.0f);
        farSpawnBerries1.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farSpawnBerries1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farSpawnBerries1.AddConstraint(mCliffVsCliffCurbEdge);

        farSpawnBerries1.AddConstraint(avoidBerries);
        farSpawnBerries1.AddConstraint(berryAvoidDeer);
        farSpawnBerries1.AddConstraint(berryAvoidTree);
        farSpawnBerries1.AddConstraint(berryAvoidOres);
        farSpawnBerries1.AddConstraint(berryAvoidStone);
        farSpawnBerries1.AddConstraint(farBerryAvoidPond);
        farSpawnBerries1.AddConstraint(berryAvoidCliff);
        farSpawnBerries1.AddConstraint(farBerries1);
        farSpawnBerries1.PlaceAtLoc(0, 0.5f, 0.5f, berryTotal + cNumberNonSpectatorPlayers);

        ObjectDef farSpawnBerries2 = new ObjectDef("far spawn berry bushes team 2");
        farSpawnBerries2.AddItem("BerryBush", 5, 3.0f);
        farSpawnBerries2.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farSpawnBerries2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farSpawnBerries2.AddConstraint(mCliffVsCliffCurbEdge);

        farSpawnBerries2.AddConstraint(avoidBerries);
        farSpawnBerries2.AddConstraint(berryAvoidDeer);
        farSpawnBerries2.AddConstraint(berryAvoidTree);
        farSpawnBerries2.AddConstraint(berryAvoidOres);
        farSpawnBerries2.AddConstraint(berryAvoidStone);
        farSpawnBerries2.AddConstraint(farBerryAvoidPond);
        farSpawnBerries2.AddConstraint(berryAvoidCliff);
        farSpawnBerries2.AddConstraint(farBerries2);
        farSpawnBerries2.PlaceAtLoc(0, 0.5f, 0.5f, berryTotal + cNumberNonSpectatorPlayers);

        // Unlike the other resources, the straggler tree count from the table is passed on without
        // dividing by the player count.
        createStragglerTrees(mStragglerTreeConstraint,
            "straggler tree",
            GetResourcePerPlayerFromTable(mapResourcesTable,
                                            settingMapResources,
                                            (int)mapResourceTypes.eStragglerTree),
            0.0f, 0.5f, 0.5f, 0.5f);


        // Marks generation complete for the progress display.
        RandomMap.SetStatusText("", 1.0f);
        RandomMap.Info("Finished generating B02 NewInland Map");
    }

    /// <summary>
    /// Picks a scale by the size of the largest team and applies it to the four base sizes, small
    /// to huge. A maxTeam outside 1 to 4 keeps the scale at 1.0, so the base sizes are used as they
    /// are. Each product is cut to an int, so a base of 100 with a scale of 1.25 gives 125, and
    /// 1.257 would still give 125.
    /// </summary>
    private void setTwizzletopMountainMapSizeArray(int maxTeam)
    {
        float checkTeamValue = 1.0f;
        switch (maxTeam)
        {
            case 1:
                checkTeamValue = twizzletopMountainMapSizeScaleTeamOfOne;
                break;
            case 2:
                checkTeamValue = twizzletopMountainMapSizeScaleTeamOfTwo;
                break;
            case 3:
                checkTeamValue = twizzletopMountainMapSizeScaleTeamOfThree;
                break;
            case 4:
                checkTeamValue = twizzletopMountainMapSizeScaleTeamOfFour;
                break;
        }
        mapSizeArray = new int[] {
                (int)(twizzletopMountainMapSizeBaseSmall * checkTeamValue),
                (int)(twizzletopMountainMapSizeBaseMedium * checkTeamValue),
                (int)(twizzletopMountainMapSizeBaseLarge * checkTeamValue),
                (int)(twizzletopMountainMapSizeBaseHuge * checkTeamValue)};
    }

    /// <summary>
    /// With exactly one player on each of teams 0 and 1, the two players are set facing each other
    /// at 0.15 and 0.85 across the middle row. Every other team layout goes through
    /// placeMapPlayersLinear with fixed values. Starting units and the start-resource constraints
    /// are created only after the positions are set, since both depend on them.
    /// </summary>
    private void placeMapPlayersTwizzletopMountain(int settingFormation,
                                                   int settingMapSize,
                                                   mapLoaderGameModeTypes gameMode)
    {

        if ((RandomMap.GetNumberPlayersOnTeam(0) == 1) && (RandomMap.GetNumberPlayersOnTeam(1) == 1))
        {
            RandomMap.PlacePlayer(1, 0.15f, 0.5f);
            RandomMap.PlacePlayer(2, 0.85f, 0.5f);
        } else
        {

            placeMapPlayersLinear(0.5f,
                                 0.5f,
                                 0.35f,
                                 0.0f,
                                 0.55f,
                                 1.0f,
                                 0.0f,
                                 0.0f);
        }

        PlaceStartingUnits();
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
    }

    /// <summary>
    /// Picks a random terrain of the "Celtic Alps" subtype. The elevation noise is then set, since
    /// it must follow the terrain choice, and the map is filled as land with the base mix. The two
    /// SetMapType calls come last, in that order.
    /// </summary>
    private void setTwizzletopMountainMapTerrain()
    {

        // High Alps terrainSubType
        List<String> terrainSubType = new List<string> { "Celtic Alps" };
        GetRandomTerrain(false, terrainSubType);

        // Need to set elevation AFTER setting terrain!
        RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_RESAMPLE, // Type
                                            0.01f, //	Frequency
                                            7, //	Octaves
                                            0.5f, //	Persistence
                                            6.0f // 	scale
                                            );

        // Set the base/land terrain.
        RandomMap.InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);

        // This bit doesn't really do anything, the water isn't included...
        RandomMap.SetMapType("grass");
        RandomMap.SetMapType("land");

    }
}
