/*
 * Builds a two-team map with a snowy biome, plus a smaller general layout whose players stand
 * along the left and right edges. Map sizes come from base values scaled by the largest team size.
 * createTundraMapShort runs in a fixed order: it places players, then builds player areas,
 * mirrored cliff-and-forest lines, edge rivers, per-player hunts, half-map areas, fish, fixed NPC
 * buildings, forests, mines, quadrant resources and towers. Later steps depend on earlier ones.
 * Player areas and hunts read player positions, and the forest constraints refer to the half-map
 * areas and to the NPC anchor areas built just before them. The tiny set mirrors the same size,
 * placement and terrain steps.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    #region Tundra Map

    #region Set Map Size

    /// <summary>
    /// Picks a scale factor for the largest team size and applies it to the four base sizes. Only
    /// team sizes 1 to 4 have a case; 0, or any size above 4, keeps the scale at 1.0, so the base
    /// sizes are used unchanged. Each product is cast to int, which drops any fraction: a base of
    /// 250 with a scale of 1.5 gives 375, and 375.9 would also give 375.
    /// </summary>
    private void setTundraMapSizeArray(int maxTeam)
    {
        float mapSizeScale = 1.0f;

        switch (maxTeam)
        {
            case 1: mapSizeScale = tundraMapSizeScaleTeamOfOne; break;
            case 2: mapSizeScale = tundraMapSizeScaleTeamOfTwo; break;
            case 3: mapSizeScale = tundraMapSizeScaleTeamOfThree; break;
            case 4: mapSizeScale = tundraMapSizeScaleTeamOfFour; break;
        }

        // Replaces the whole shared mapSizeArray on every call. Entries are ordered small, medium,
        // large, huge, so index 0 is always the small size.
        mapSizeArray = new int[4]{
            (int)(tundraMapSizeBaseSmall * mapSizeScale),
            (int)(tundraMapSizeBaseMedium * mapSizeScale),
            (int)(tundraMapSizeBaseLarge * mapSizeScale),
            (int)(tundraMapSizeBaseHuge * mapSizeScale)
        };
    }

    #endregion

    #region Player Placement

    private void placeMapPlayersTundra(int settingFormation, int settingMapSize,
        mapLoaderGameModeTypes gameMode)
    {
        // The two calls differ only in the fourth argument. It is 0.265 when exactly two
        // non-spectators play, and 0.245 for every other count, including one player or three and
        // more.
        if (cNumberNonSpectatorPlayers == 2)
        {
            placeMapPlayersStaggered(0.5f, 0.5f, 0.000f, 0.265f, 0.4f, 0.175f, 0.000f, true, defaultStaggeredOrder, defaultStaggeredOrder, true);
        }
        else
        {
            placeMapPlayersStaggered(0.5f, 0.5f, 0.000f, 0.245f, 0.4f, 0.175f, 0.000f, true, defaultStaggeredOrder, defaultStaggeredOrder, true);
        }

        // Starting units go down only after the staggered placement has fixed player positions.
        // The starting-resource constraints (7.0 plus the shared gold-versus-stone distance) are
        // created after that, so they follow the units.
        PlaceStartingUnits();
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
    }
    #endregion

    #region Terrain Creation

    private void setTundraMapTerrain()
    {
        // The list limits the random terrain choice to the single biome named here.
        // GetRandomTerrain runs before baseMix is read below and before forestType, cliffType and
        // waterType are read in createTundraMapShort.
        List<String> allowedBiomes = new List<String>();
        allowedBiomes.Add("Northern Tundra");
        GetRandomTerrain(false, allowedBiomes);

        // Uses hill elevation with the numeric parameters given here. The tiny terrain setup makes
        // no elevation call.
        SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 6f);
        // Fills the map with land using baseMix; the 5.0 here differs from the 10.0 used for the
        // tiny map. Both SetMapType calls that follow are made, one with "grass" and then one with
        // "land".
        InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
        SetMapType("grass");
        SetMapType("land");
    }
    #endregion

    // The actual map is created here
    private void createTundraMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable,
        int settingStartingResources,
        int settingMapResources,
        int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        #region Classes

        // Shared classes are created first; the classes below are local to this map and are passed
        // to the areas and constraints by reference.
        createRandomMapClasses();
        Class l111SplitCliffClass = new Class("split cliff class");
        // Collects the 750-tile area built around each player. Forests keep 7 m from this class
        // and far mines keep 50 m from it.
        Class player1AreaClass = new Class("player areas class");
        // Both half-map areas join this class, and the 25 m class constraint between them keeps
        // the two halves from touching.
        Class splitMapClass = new Class("split map class");
        // The four fixed forests beside the central cliffs join this class before the forest loop
        // runs. The 40 m forest-versus-forest constraint therefore also keeps the looped forests
        // away from them.
        Class forestsClass = new Class("trees class");

        Class teamcliff = new Class("cliff");
        Class huntClass = new Class("hunt areas class");
        Class pondClass = new Class("ponds class");
        Class cliffsClass = new Class("cliffs class");

        #endregion

        #region Constraints

        #region Setup Constraints

        // CreateEqualDistanceConstraints
        createMapConstraints(
            5.0f,                   // MinWater2WaterDist
            cAvoidHillDist,         // MinWater2LandDist
            10.0f,                  // MinGoldDist
            100f,                   // MinGoldHardConstraintDist
            70.0f,                  // minGoldDistToWater
            50.0f,                  // MinStoneDist
            10.0f,                  // MinStoneHardConstraintDist
            30.0f,                  // minStoneDistToWater
            30f,                    // MinTreeDist
            50f,                    // MinForestDist
            24.0f,                  // avoidLand
            10f,                    // avoidForest
            60f,                    // avoidHunt
            cAvoidHillDist,         // avoidHill
            75f,                    // avoidHuntCoherent
            25f,                    // avoidDanger
            10f,                    // avoidBerry
            cPredatorVsPredatorDist,// avoidPredator
            5f,                    // avoidTreasure
            2f,                    // avoidEnemy
            75.0f,                  // MinShallows,
            settingMapSize);

        #region Variations:

        //Gold vs Stone
        Constraint mGoldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6f);

        //Fish avoid the shore
        Constraint mFishAvoidShoreConstraint = new TerrainDistanceConstraint("fish Avoid Shore", "Land",
            true, 6f);

        //Hunt Constraints
        Constraint mDeerAvoidPlayerConstraint = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30);
        // Used only by the per-player hunt list below: it keeps those herds 30 m from other
        // huntables.
        Constraint mDeerVsDeerClosePlayers = new TypeDistanceConstraint("near player deer v deer", huntableType, 30);

        // The 10 m margin is converted separately along x and z, so the box stays 10 m from every
        // edge on both axes. For example, on a map 200 m across, 10 m is 0.05, and the box spans
        // 0.05 to 0.95.
        float cMinCliffToEdge = 10f;
        float cMinCliff2Edge2 = XMetersToFraction(cMinCliffToEdge);
        float cMinCliff2Edge3 = ZMetersToFraction(cMinCliffToEdge);
        Constraint mMinCliffToEdge =
            new BoxConstraint("forest v edge", 0.0f + cMinCliff2Edge2, 0.0f + cMinCliff2Edge3,
            1.0f - cMinCliff2Edge2, 1.0f - cMinCliff2Edge3);
        // Adds a 4 m buffer to the inset box. The box is referenced only in splitfishConstraint.
        mMinCliffToEdge.SetBufferDistance(4.0f);

        // Same inset box as above, built from cCliffVsCliffDist. It is used by the per-player
        // hunts and by the close gold and stone mines.
        float cMinCliff2Vill2 = XMetersToFraction(cCliffVsCliffDist);
        float cMinCliff2Vill3 = ZMetersToFraction(cCliffVsCliffDist);
        Constraint mMinCliff2Vill =
            new BoxConstraint("vs edge", 0.0f + cMinCliff2Vill2, 0.0f + cMinCliff2Vill3,
            1f - cMinCliff2Vill2, 1f - cMinCliff2Vill3);

        //Grouping constraints
        List<Constraint> deerPlayerGroupingConstraints = new List<Constraint>();
        deerPlayerGroupingConstraints.Add(mFarPlayerConstraint);
        deerPlayerGroupingConstraints.Add(mCliffVscliff);

        List<Constraint> treeCliffGroupingConstraints = new List<Constraint>();
        treeCliffGroupingConstraints.Add(mCliffVscliff);
        treeCliffGroupingConstraints.Add(mFarPlayerConstraint);

        List<Constraint> treegoldGroupingConstraints = new List<Constraint>();
        treegoldGroupingConstraints.Add(mCliffVscliff);
        treegoldGroupingConstraints.Add(mFarPlayerConstraint);

        List<Constraint> splitfishConstraint = new List<Constraint>();
        splitfishConstraint.Add(mAvoidAll);
        splitfishConstraint.Add(mForestAvoidWater);
        splitfishConstraint.Add(mAvoidCliff);
        splitfishConstraint.Add(mBigForestVsBigForest);
        splitfishConstraint.Add(mForestVsResources);
        splitfishConstraint.Add(mForestPlayerGroupingConstraint);
        splitfishConstraint.Add(mPlayerConstraint);
        splitfishConstraint.Add(mMinCliffToEdge);

        List<Constraint> splitforestConstraint = new List<Constraint>();
        splitforestConstraint.Add(mAvoidAll);
        splitforestConstraint.Add(mForestAvoidCliff);
        splitforestConstraint.Add(mForestAvoidWater);
        splitforestConstraint.Add(mForestVsForest);
        splitforestConstraint.Add(mForestVsResources);
        splitforestConstraint.Add(mPlayerConstraint);
        splitforestConstraint.Add(mAvoidCliff);
        // Constraint list for the quadrant gold mines. It keeps them away from players, other
        // gold, water, cliffs and forest.
        List<Constraint> primaryGoldMineConstraints = new List<Constraint>()
                                                          {
                                                              mAvoidAll,
                                                              mMinesAvoidPlayers,
                                                              mGoldVsGold,
                                                              mAvoidWater,
                                                              mShortAvoidCliff,
                                                              mAvoidForest
                                                          };

        // The stone list matches the gold list plus mGoldVsStone, which keeps stone 6 m from any
        // MineGold object.
        List<Constraint> primaryStoneMineConstraints = new List<Constraint>()
                                                           {
                                                               mAvoidAll,
                                                               mMinesAvoidPlayers,
                                                               mStoneVsStone,
                                                               mAvoidWater,
                                                               mShortAvoidCliff,
                                                               mGoldVsStone,
                                                               mAvoidForest
                                                           };

        // Applied to the quadrant huntables. Unlike the other lists, it has no mAvoidAll.
        List<Constraint> huntableConstraints = new List<Constraint>()
                                                   {
                                                       mDeerVsDeer,
                                                       mDeerVsGold,
                                                       mDeerVsStone,
                                                       mDeerVsTree,
                                                       mAvoidWater,
                                                       mShortAvoidCliff,
                                                       mDeerPlayerGroupingConstraint
                                                   };
        List<Constraint> berryPredatorConstraints = new List<Constraint>()
                                                        {
                                                            mAvoidAll,
                                                            mAvoidWater,
                                                            mPredatorVsPredator,
                                                            mPredatorVsForest,
                                                            mFarPlayerConstraint,
                                                            mShortAvoidCliff
                                                        };
        List<Constraint> dangerousHuntableConstraints = new List<Constraint>()
                                                            {
                                                                mAvoidAll,
                                                                mAvoidWater,
                                                                mDangerousVsDangerous,
                                                                mDangerousVsForest,
                                                                mFarPlayerConstraint,
                                                                mShortAvoidCliff
                                                            };
        List<Constraint> berryTreeConstraints = new List<Constraint>()
                                                    {
                                                        mAvoidAll,
                                                        mAvoidWater,
                                                        mBerryVsBerry,
                                                        mBerryVsForest,
                                                        mFarPlayerConstraint,
                                                        mShortAvoidCliff
                                                    };
        List<Constraint> cliffcliffConstraints = new List<Constraint>();
        cliffcliffConstraints.Add(mAvoidAll);
        cliffcliffConstraints.Add(mPlayerConstraint);
        cliffcliffConstraints.Add(mAvoidCliff);
        // Base list for the hunts placed near each player. The loop below briefly appends a
        // per-player maximum-distance constraint to this same list.
        List<Constraint> huntablegoldConstraints = new List<Constraint>()
                                                       {
                                                           mAvoidAll,
                                                           mDeerVsDeerClosePlayers,
                                                           mDeerAvoidPlayerConstraint,
                                                           mAvoidWater,
                                                           mDeerVsTree,
                                                           mMinCliff2Vill
                                                       };

        // Fish must keep apart from other fish, off the map edge, and 6 m from Land terrain.
        List<Constraint> fishConstraints = new List<Constraint>()
                                               {
                                                   mFishVsFish,
                                                   mFishAvoidEdgeOfMap,
                                                   mFishAvoidShoreConstraint
                                               };

        #endregion

        #endregion

        #endregion
        #region Map Setup
        // Progress is reported with empty text at 0.2, 0.4, 0.6, 0.8, 0.9 and 1.0 as the build
        // moves through its stages.
        SetStatusText("", 0.2f);

        // Must run before the player-area loop and the hunt loop, because both read player
        // locations.
        placeMapPlayersTundra(settingFormation, settingMapSize, gameMode);

        placeStartingResources(settingMapResources);
        #endregion



        #region Player 1 classNameor Nomad Areas

        // Builds one fully coherent 750-tile area at each player index from 1 to the non-spectator
        // count, centred on that player's location.
        for (int p = 1; p <= cNumberNonSpectatorPlayers; p++)
        {
            Area l111PlayerArea = new Area("player areas" + p);
            l111PlayerArea.SetSize(AreaTilesToFraction(750), AreaTilesToFraction(750));
            l111PlayerArea.SetLocation(PlayerLocXFraction(p), PlayerLocZFraction(p));
            l111PlayerArea.SetCoherence(1.0f);
            l111PlayerArea.AddToClass(player1AreaClass);
            l111PlayerArea.Build();
        }
        #endregion

        #region Cliffs

        // Multiplier applied to one createCliffs argument (mod * 6). At 1 it leaves the value at
        // 6.
        float mod = 1f;

        // Create team 1 cliffs
        {
            // Team 1's side gets a cliff along z = 0.4 from x 0.35 to 0.65, centred at (0.5, 0.4).
            // Its forest follows z = 0.35, on the far side of the cliff from the map centre.
            List<InfluenceSegment> team1CliffIs = new List<InfluenceSegment>();

            team1CliffIs.Clear();
            team1CliffIs.Add(new InfluenceSegment(0.35f, 0.4f, 0.65f, 0.4f));
            createCliffs(null, "cliff team 1", 1, 0.02f, 0.022f, cliffType, 1, 1.0f, 0f, 1f, 0, 0, 0, 3, 6f, 0.85f, 5, mod * 6, 0.0f, 5.0f, true,
                baseMix, 0.5f, 0.4f, false, team1CliffIs);

            Area l111ForestArea = new Area("forest team 1");
            l111ForestArea.SetSize(0.011250f, 0.011250f);
            l111ForestArea.SetLocation(0.5f, 0.35f);
            l111ForestArea.SetCoherence(0.85f);
            l111ForestArea.SetForestType(forestType);
            l111ForestArea.SetForestDensity(1.0f);
            l111ForestArea.SetForestClumpiness(0.0f);
            l111ForestArea.SetForestUnderbrush(0.0f);
            l111ForestArea.AddInfluenceSegment(0.35f, 0.35f, 0.65f, 0.35f);
            l111ForestArea.AddToClass(forestsClass);
            l111ForestArea.Build();
        }

        {
            // Mirror of the block above about z = 0.5: the cliff runs along z = 0.6 and the forest
            // along z = 0.65.
            List<InfluenceSegment> team2CliffIs = new List<InfluenceSegment>();

            team2CliffIs.Clear();
            team2CliffIs.Add(new InfluenceSegment(0.35f, 0.6f, 0.65f, 0.6f));
            createCliffs(null, "cliff team 2", 1, 0.02f, 0.022f, cliffType, 1, 1.0f, 0f, 1f, 0, 0, 0, 3, 6f, 0.85f, 5, mod * 6, 0.0f, 5.0f, true,
                baseMix, 0.5f, 0.6f, false, team2CliffIs);

            Area l111ForestArea = new Area("north forest");
            l111ForestArea.SetSize(0.011250f, 0.011250f);
            l111ForestArea.SetLocation(0.5f, 0.65f);
            l111ForestArea.SetCoherence(0.85f);
            l111ForestArea.SetForestType(forestType);
            l111ForestArea.SetForestDensity(1.0f);
            l111ForestArea.SetForestClumpiness(0.0f);
            l111ForestArea.SetForestUnderbrush(0.0f);
            l111ForestArea.AddInfluenceSegment(0.35f, 0.65f, 0.65f, 0.65f);
            l111ForestArea.AddToClass(forestsClass);
            l111ForestArea.Build();
        }

        {
            // Short vertical cliff near the left edge at x = 0.08, running from z 0.35 to 0.65.
            // Its size range (0.016 to 0.018) is smaller than that of the central cliffs. Towers
            // later sit at both of its ends.
            List<InfluenceSegment> team1CliffIs = new List<InfluenceSegment>();

            team1CliffIs.Clear();
            team1CliffIs.Add(new InfluenceSegment(0.08f, 0.35f, 0.08f, 0.65f));
            createCliffs(null, "cliff team 11", 1, 0.016f, 0.018f, cliffType, 1, 1.0f, 0f, 1f, 0, 0, 0, 3, 6f, 0.85f, 5, mod * 6, 0.0f, 5.0f, true,
                baseMix, 0.08f, 0.5f, false, team1CliffIs);
        }
        {
            // Mirror of the left edge cliff, at x = 0.92.
            List<InfluenceSegment> team2CliffIs = new List<InfluenceSegment>();

            team2CliffIs.Clear();
            team2CliffIs.Add(new InfluenceSegment(0.92f, 0.35f, 0.92f, 0.65f));
            createCliffs(null, "cliff team 22", 1, 0.016f, 0.018f, cliffType, 1, 1.0f, 0f, 1f, 0, 0, 0, 3, 6f, 0.85f, 5, mod * 6, 0.0f, 5.0f, true,
                baseMix, 0.92f, 0.5f, false, team2CliffIs);
        }

        #endregion

        //Course River
        SetStatusText("", 0.4f);
        {
            // The "top" start and end points share z = 0.03, and the "bottom" ones share z = 0.97.
            // Each list therefore holds one horizontal segment across the full width, from x = 0
            // to x = 1.
            float topRiverStartX = 0.0f;
            float topRiverStartY = 0.03f;
            float bottomRiverStartX = 1.0f;
            float bottomRiverStartY = 0.03f;
            float topRiverEndX = 0.0f;
            float topRiverEndY = 0.97f;
            float bottomRiverEndX = 1.0f;
            float bottomRiverEndY = 0.97f;

            List<InfluenceSegment> topRiverIS = new List<InfluenceSegment>();
            topRiverIS.Add(new InfluenceSegment(topRiverStartX, topRiverStartY, bottomRiverStartX, bottomRiverStartY));
            List<InfluenceSegment> bottomRiverIS = new List<InfluenceSegment>();
            bottomRiverIS.Add(new InfluenceSegment(topRiverEndX, topRiverEndY, bottomRiverEndX, bottomRiverEndY));
            float riverWidth = 2.65f;

            // The river named "Bottom River" is built from topRiverIS at z = 0.03, and "Top River"
            // from bottomRiverIS at z = 0.97. Both use the same 2.65 width.
            createRiver(null, "Bottom River", 0.09f, 0.09f, waterType, 3, 0.75f, 25, 0.5f, 0.03f, topRiverIS, null, riverWidth);
            createRiver(null, "Top River", 0.09f, 0.09f, waterType, 3, 0.75f, 25, 0.5f, 0.97f, bottomRiverIS, null, riverWidth);
        }

        #region Hunts

        // Walks player indices 1 to cNumberPlayers - 1 and skips spectators. Each remaining player
        // gets one group of 8 to 10 huntables.
        for (int p = 1; p < cNumberPlayers; p++)
        {
            if (!IsPlayerSpectator(p))
            {
                // Keeps this player's herd within 40 m of the area named "Player" plus the index.
                Constraint farExceptPlayerConstraint = new AreaMaxDistanceConstraint("player max" + p.ToString(),
                    FindArea("Player" + p), 40f);
                huntablegoldConstraints.Add(farExceptPlayerConstraint);
                createSkirmishHuntables(huntablegoldConstraints, "playerhuntables" + p, 1,
                    8, 10,
                    RandomMap.XMetersToFraction(40.0f), -1.0f, -1.0f);
                // Removing the constraint after each call keeps it from reaching later players.
                // Without this, the list would keep every earlier player's 40 m limit, and a later
                // herd would have to sit near all of those players at once.
                huntablegoldConstraints.Remove(farExceptPlayerConstraint);
            }
        }

        #endregion

        #region Split map

        // The two half-map areas are given the same terrain and class constraints. Both are
        // centred on the left (x = 0) and right (x = 1) edges at mid height.
        Constraint mSplitmapcliffConstraint = new TerrainDistanceConstraint(
            "split map avoid cliffs", "land", false, 5);
        Constraint mSplitmapclassConstraint = new ClassDistanceConstraint("split map avoid each other",
            splitMapClass, 25);

        Area l111Splitmap1 = new Area("split map team 1");
        l111Splitmap1.SetSize(0.5f, 0.5f);
        l111Splitmap1.SetLocation(0.0f, 0.5f);
        l111Splitmap1.SetCoherence(1.0f);
        l111Splitmap1.AddConstraint(mSplitmapcliffConstraint);
        l111Splitmap1.AddConstraint(mSplitmapclassConstraint);
        l111Splitmap1.AddToClass(splitMapClass);

        Area l111Splitmap2 = new Area("split map team 2");
        l111Splitmap2.SetSize(0.5f, 0.5f);
        l111Splitmap2.SetLocation(1.0f, 0.5f);
        l111Splitmap2.SetCoherence(1.0f);
        l111Splitmap2.AddConstraint(mSplitmapcliffConstraint);
        l111Splitmap2.AddConstraint(mSplitmapclassConstraint);
        l111Splitmap2.AddToClass(splitMapClass);
        #endregion


        // Called after the half-map areas are set up. Neither half gets its own Build call, unlike
        // the areas before it.
        BuildAllAreas();

        #region Fish

        // Each call asks for 4 + 4 × (non-spectators) fish, so four players give 20 per call and
        // 40 in all. The two calls differ only in the fifth argument, 1 for "Top Fish" and 0 for
        // "Bottom Fish".
        createWaterFish(fishConstraints, "Top Fish", 4 + 4 * cNumberNonSpectatorPlayers, 0f, 0.5f, 1f, 0.5f);
        createWaterFish(fishConstraints, "Bottom Fish", 4 + 4 * cNumberNonSpectatorPlayers, 0f, 0.5f, 0f, 0.5f);

        #endregion
               
        SetStatusText("", 0.6f);

        #region Other
        // Min and max distance of 0 make each object sit exactly at the fraction given to
        // PlaceAtLoc; here that is a fountain at the map centre.
        ObjectDef fountain11Def = new ObjectDef("fountain11");
        fountain11Def.AddItem("Van_Cap_EP_NO_Fountain", 1);
        fountain11Def.SetMinDistance(0.0f);
        fountain11Def.SetMaxDistance(0.0f);
        fountain11Def.PlaceAtLoc(0, 0.5f, 0.5f, 1);

        // One barracks is placed near each side edge at mid height. Three war leaders are then
        // placed close to each barracks.
        ObjectDef rax11 = new ObjectDef("rax11");
        rax11.AddItem("Npc_Barbarian_Barracks", 1);
        rax11.SetMinDistance(0);
        rax11.SetMaxDistance(0);
        rax11.PlaceAtLoc(0, 0.972f, 0.5f, 1);
        rax11.PlaceAtLoc(0, 0.02f, 0.5f, 1);
        ObjectDef warLeader = new ObjectDef("warleader");
        warLeader.AddItem("Npc_PVP_Barbarian_Warleader", 1);
        warLeader.SetMinDistance(0.0f);
        warLeader.SetMaxDistance(0.0f);
        warLeader.PlaceAtLoc(0, 0.968f, 0.48f, 1);
        warLeader.PlaceAtLoc(0, 0.975f, 0.48f, 1);
        warLeader.PlaceAtLoc(0, 0.968f, 0.53f, 1);

        // barb units
        warLeader.PlaceAtLoc(0, 0.015f, 0.48f, 1);
        warLeader.PlaceAtLoc(0, 0.022f, 0.48f, 1);
        warLeader.PlaceAtLoc(0, 0.015f, 0.53f, 1);

        // These small areas and the middle one are built only to serve as anchors. Forests keep 5
        // m from each side anchor and 50 m from the centre anchor, which keeps the ground around
        // the fountain clear.
        Area l111Rax11 = new Area("areaRax11");
        l111Rax11.SetLocation(0.972f, 0.5f);
        l111Rax11.SetSize(0.005f, 0.005f);
        l111Rax11.SetCoherence(1);
        l111Rax11.Build();

        Area l111Rax22 = new Area("areaRax22");
        l111Rax22.SetLocation(0.028f, 0.5f);
        l111Rax22.SetSize(0.005f, 0.005f);
        l111Rax22.SetCoherence(1);
        l111Rax22.Build();

        //middle 1

        Area l111middle1 = new Area("middle1");
        l111middle1.SetLocation(0.5f, 0.5f);
        l111middle1.SetSize(0.005f, 0.005f);
        l111middle1.SetCoherence(1);
        l111middle1.Build();

        #endregion

        #region Forest

        Constraint mForestAvoidForest = new ClassDistanceConstraint("trees avoid trees class",
            forestsClass, 40);
        Constraint mForestAvoidPlayer = new ClassDistanceConstraint("tree avoid players",
            player1AreaClass, 7);
        Constraint mForestAvoidHunt = new TypeDistanceConstraint("trees avoid hunt",
            huntableType, 7);
        Constraint mForestAvoidRax1 = new AreaDistanceConstraint("treesAvoidRax1", l111Rax11, 5);
        Constraint mForestAvoidRax2 = new AreaDistanceConstraint("treesAvoidRax2", l111Rax22, 5);
        Constraint mForestAvoidMiddle = new AreaDistanceConstraint("treesAvoidMiddle", l111middle1, 50);
        // Crosses the halves: team 1 forests avoid the right half area and team 2 forests avoid
        // the left one, so each team's forests stay on their own side.
        Constraint mForestAvoid1Area = new AreaDistanceConstraint("trees 1 area", l111Splitmap2,
            cCliffVsCliffDist);
        Constraint mForestAvoid2Area = new AreaDistanceConstraint("trees 2 area", l111Splitmap1,
            cCliffVsCliffDist);

        // Each pass builds one forest per team, giving 2 × (12 + 2 × non-spectators) forests. For
        // four players that is 20 passes and 40 forests. No location is set, so the constraints
        // listed are what steer where each forest goes.
        for (int i = 1; i <= (12 + 2 * cNumberNonSpectatorPlayers); i++)
        {
            Area l111ForestTeam1 = new Area("team 111 trees" + i);
            l111ForestTeam1.SetSize(AreaTilesToFraction(250), AreaTilesToFraction(350));
            l111ForestTeam1.SetCoherence(0.7f);
            l111ForestTeam1.SetForestType(forestType);
            l111ForestTeam1.SetForestDensity(1.0f);
            l111ForestTeam1.SetForestClumpiness(0.0f);
            l111ForestTeam1.SetForestUnderbrush(0.0f);
            l111ForestTeam1.AddConstraint(mForestAvoidForest);
            l111ForestTeam1.AddConstraint(mForestAvoidPlayer);
            l111ForestTeam1.AddConstraint(mForestAvoidHunt);
            l111ForestTeam1.AddConstraint(mForestAvoid1Area);
            l111ForestTeam1.AddConstraint(mAvoidWater);
            l111ForestTeam1.AddConstraint(mShortAvoidCliff);
            l111ForestTeam1.AddConstraint(mForestAvoidRax1);
            l111ForestTeam1.AddConstraint(mForestAvoidRax2);
            l111ForestTeam1.AddConstraint(mForestAvoidMiddle);
            l111ForestTeam1.AddToClass(forestsClass);
            l111ForestTeam1.Build();

            Area l111ForestTeam2 = new Area("team 222 trees" + i);
            l111ForestTeam2.SetSize(AreaTilesToFraction(250), AreaTilesToFraction(350));
            l111ForestTeam2.SetCoherence(0.7f);
            l111ForestTeam2.SetForestType(forestType);
            l111ForestTeam2.SetForestDensity(1.0f);
            l111ForestTeam2.SetForestClumpiness(0.0f);
            l111ForestTeam2.SetForestUnderbrush(0.0f);
            l111ForestTeam2.AddConstraint(mForestAvoidForest);
            l111ForestTeam2.AddConstraint(mForestAvoidPlayer);
            l111ForestTeam2.AddConstraint(mForestAvoidHunt);
            l111ForestTeam2.AddConstraint(mForestAvoid2Area);
            l111ForestTeam2.AddConstraint(mAvoidWater);
            l111ForestTeam2.AddConstraint(mShortAvoidCliff);
            l111ForestTeam2.AddConstraint(mForestAvoidRax1);
            l111ForestTeam2.AddConstraint(mForestAvoidRax2);
            l111ForestTeam2.AddConstraint(mForestAvoidMiddle);
            l111ForestTeam2.AddToClass(forestsClass);
            l111ForestTeam2.Build();
        }
        #endregion

        #region Mines and Resources
        SetStatusText("", 0.80f);

        // The close mines below are placed only when there are fewer than five non-spectators.
        if (cNumberNonSpectatorPlayers < 5)
        {

            Constraint mFarMineConstraint = new TerrainDistanceConstraint("mines avoid water", "water", 
                true, 5);
            Constraint mMineAvoidHunt = new TypeDistanceConstraint("mines avoid hunt",
                huntableType, 8);
            Constraint mMineAvoidForest = new TypeDistanceConstraint("mines avoid trees",
                "tree", 10);
            Constraint mMineAvoidPlayerAreas = new ClassDistanceConstraint("mines avoid player areas",
                player1AreaClass, 50);
            Constraint mfarFromteam1 = new AreaDistanceConstraint("far mines team 1", l111Splitmap2,
                cMinePlayerDist);
            Constraint mfarFromteam2 = new AreaDistanceConstraint("far mines team 2", l111Splitmap1,
                cMinePlayerDist);
            Constraint mFarGoldConstraint = new TypeDistanceConstraint("gold avoid gold", "gold", 50);
            Constraint mFarStoneConstraint = new TypeDistanceConstraint("stone avoid stone", "stone", 5);
            Constraint mFarStoneGoldConstraint = new TypeDistanceConstraint("stone avoid gold", "gold", 10);

            // One gold mine is placed per player, 60 to 63 m away. It must also stay inside the
            // cliff box, away from water, 10 m from trees and off cliffs.
            ObjectDef closeGoldDef = new ObjectDef("close spawn gold mines");
            closeGoldDef.AddItem("MineGold", 1, 1f);
            closeGoldDef.SetMinDistance(60);
            closeGoldDef.SetMaxDistance(63);
            closeGoldDef.AddConstraint(mMinCliff2Vill);
            closeGoldDef.AddConstraint(mFarMineConstraint);
            closeGoldDef.AddConstraint(mMineAvoidForest);
            closeGoldDef.AddConstraint(mShortAvoidCliff);
            closeGoldDef.PlacePerPlayer(false, 1);

            //Place close spawn stone
            ObjectDef closeStoneDef = new ObjectDef("close spawn stone mines");
            closeStoneDef.AddItem("MineStone", 1, 1f);
            closeStoneDef.SetMinDistance(60);
            closeStoneDef.SetMaxDistance(63);
            closeStoneDef.AddConstraint(mMinCliff2Vill);
            closeStoneDef.AddConstraint(mFarMineConstraint);
            closeStoneDef.AddConstraint(mMineAvoidForest);
            closeStoneDef.AddConstraint(mFarStoneGoldConstraint);
            closeStoneDef.AddConstraint(mShortAvoidCliff);
            closeStoneDef.PlacePerPlayer(false, 1);
        }

        #region Primary Resources

        // The per-player count comes from the resource table for the chosen setting. The delegate
        // turns each quadrant direction into a centre at 0.5 ± 0.25, so directions (1, -1) give
        // (0.75, 0.25).
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
            delegate (float xDir, float zDir, int index, int count)
            {
                createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), 2,
                    0, 0.2f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
            } );

        // With more than four non-spectators, a second pass of gold runs over the same quadrant
        // centres, passing 4 instead of 2 as the third argument.
        if (cNumberNonSpectatorPlayers > 4)
        {
            PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
                (int)mapResourceTypes.ePrimaryGoldMine),
                delegate (float xDir, float zDir, int index, int count)
                {
                    createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), 4,
                        0, 0.2f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
                } );
        }

        // Stone uses the same quadrant centres as gold, together with the stone constraint list.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)mapResourceTypes.ePrimaryStoneMine),
            delegate (float xDir, float zDir, int index, int count)
            {
                createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index),
                    2, 0, 0.2f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
            } );
        #endregion

        #region Critters
        // Huntable herds size themselves from suggestedHuntableNum to suggestedHuntableNum + 2 in
        // each quadrant.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)mapResourceTypes.eHuntable),
            delegate (float xDir, float zDir, int index, int count)
            {
                createSkirmishHuntables(huntableConstraints, string.Format("Huntables Quad: {0}", index),
                    1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.225f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
            } );
        // Only this delegate passes its count argument through; the other quadrant delegates
        // ignore count.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)mapResourceTypes.eDangerousHuntable),
            delegate (float xDir, float zDir, int index, int count)
            {
                createDangerousOrHerdables(dangerousHuntableConstraints, string.Format("Dangerous Quad: {0}", index),
                    count, 0, 0.25f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
            } );
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)mapResourceTypes.eBerryTree),
            delegate (float xDir, float zDir, int index, int count)
            {
                createBerryTrees(berryTreeConstraints, string.Format("Berry Quad: {0}", index),
                    1, 5, 0, 0.25f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir);
            } );

        // Predators are not split into quadrants. One call takes the table count and places them
        // around the map centre (0.5, 0.5).
        createPredators(berryPredatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);
        #endregion

        #endregion
        SetStatusText("", 0.9f);

        #region Towers
        // Lookout towers stand at both ends of the two edge cliffs, at x 0.08 and 0.92 and z 0.35
        // and 0.65.
        ObjectDef tower1 = new ObjectDef("tower1");
        tower1.AddItem("NPC_PVP_Barbarian_LookoutTower", 1);
        tower1.SetMinDistance(0);
        tower1.SetMaxDistance(0);
        tower1.PlaceAtLoc(0, 0.92f, 0.35f, 1);
        tower1.PlaceAtLoc(0, 0.92f, 0.65f, 1);
        tower1.PlaceAtLoc(0, 0.08f, 0.35f, 1);
        tower1.PlaceAtLoc(0, 0.08f, 0.65f, 1);

        #endregion

        SetStatusText("", 1.0f);
        Info("Finished generating B02 Tundra Map");
    }
    #region tiny Map Size

    /// <summary>
    /// Same scaling rule as the tundra size array, using the tiny base and scale values. Team sizes
    /// outside 1 to 4 keep the unscaled base sizes.
    /// </summary>
    private void setTinyMapSizeArray(int maxTeam)
    {
        float mapSizeScale = 1.0f;

        switch (maxTeam)
        {
            case 1: mapSizeScale = tinyMapSizeScaleTeamOfOne; break;
            case 2: mapSizeScale = tinyMapSizeScaleTeamOfTwo; break;
            case 3: mapSizeScale = tinyMapSizeScaleTeamOfThree; break;
            case 4: mapSizeScale = tinyMapSizeScaleTeamOfFour; break;
        }

        mapSizeArray = new int[4]{
            (int)(tinyMapSizeBaseSmall * mapSizeScale),
            (int)(tinyMapSizeBaseMedium * mapSizeScale),
            (int)(tinyMapSizeBaseLarge * mapSizeScale),
            (int)(tinyMapSizeBaseHuge * mapSizeScale)
        };
    }
    #endregion

    #region Player Placement

    private void placeMapPlayersTiny(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        // The z offsets shrink the placement line from both ends for team sizes 2, 3 and 4 (0.25,
        // 0.225 and 0.133). Any other size keeps an offset of 0, so the line spans the full edge.
        SetTeamSpacingModifier(1.00f);

        float offsetTop = 0.000f;
        float offsetBottom = 0.000f;

        if (GetNumberPlayersOnTeam(0) == 2)
        {
            offsetTop = 0.25f;
        }
        if (GetNumberPlayersOnTeam(1) == 2)
        {
            offsetBottom = 0.25f;
        }

        if (GetNumberPlayersOnTeam(0) == 3)
        {
            offsetTop = 0.225f;
        }
        if (GetNumberPlayersOnTeam(1) == 3)
        {
            offsetBottom = 0.225f;
        }

        if (GetNumberPlayersOnTeam(0) == 4)
        {
            offsetTop = 0.133f;
        }
        if (GetNumberPlayersOnTeam(1) == 4)
        {
            offsetBottom = 0.133f;
        }

        // A lone team 0 player is placed on a line at x = 5 m from the left edge, from z 0.5 to
        // 0.75. Larger teams span offsetTop to 1 − offsetTop; a team of two, for example, spans z
        // 0.25 to 0.75.
        if (GetNumberPlayersOnTeam(0) == 1)
        {
            SetPlacementTeam(0);
            PlacePlayersLine(
                0f + XMetersToFraction(5),
                0.5f,
                0f + XMetersToFraction(5),
                0.75f, 0f, 0f);
        }
        else
        {
            SetPlacementTeam(0);
            PlacePlayersLine(
                0f + XMetersToFraction(5),
                0f + offsetTop,
                0f + XMetersToFraction(5),
                1f - offsetTop, 0f, 0f);
        }

        // Team 1 stands 5 m from the right edge. Its line runs from 1 − offsetBottom down to
        // offsetBottom, the opposite direction to team 0. Team 1 is placed only if it has a single
        // player or GetFirstPlayerOnTeam(1) is not −1.
        if (GetNumberPlayersOnTeam(1) == 1)
        {
            SetPlacementTeam(1);
            PlacePlayersLine(
                1f - XMetersToFraction(5),
                0.5f,
                1f - XMetersToFraction(5),
                0.75f, 0f, 0f);
        }
        else if (GetFirstPlayerOnTeam(1) != -1)
        {
            SetPlacementTeam(1);
            PlacePlayersLine(
                1f - XMetersToFraction(5),
                1f - offsetBottom,
                1f - XMetersToFraction(5),
                0f + offsetBottom, 0f, 0f);
        }
        // Starting units and their resource constraints follow placement, in the same order as the
        // tundra placement.
        PlaceStartingUnits();
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
    }
    #endregion

    #region Terrain Creation

    private void setTinyMapTerrain()
    {
        // Set the map size and about of targeted available land.
        SetMapSize(cPredatorVsPredatorDist, (cNumberNonSpectatorPlayers * 40));
        // Passing true and no biome list leaves the terrain choice open. The second SetMapSize
        // argument grows by 40 per non-spectator, for example 160 for four players.
        GetRandomTerrain(true);
        InitializeAsLandWithMix(baseMix, 10.0f, 0.0f);
        SetMapType("grass");
        SetMapType("land");
    }

    #endregion

    #endregion

}
