/*
 * Generates a marshland map between two rivers, plus setup helpers for a Persian Quarries map.
 * createMarshlandsMapShort builds its constraint fields first, then the constraint lists, then two
 * rivers near the left and right map edges. It then places players, extra villagers and starting
 * resources, followed by top and bottom forests, huntables, quadrant mines, predators, trees,
 * nuggets and fish. Players must be placed before the per-player areas and locations read later.
 * The Persian Quarries helpers scale the map-size table by the largest team, place two teams in
 * opposite arcs, and lay down a hilly land terrain.
 */
using System.Collections.Generic;
using System.Linq;

public partial class RMScript : RandomMap
{
//  =================================================
//  Map Functions
//  =================================================
    ////////////////////////////////////////////////
    void createMarshlandsMapShort(mapLoaderMapTypes settingMapType, int [,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        # region classesAndConstraints

        // Classes come first; the call on the next line fills fields such as mAvoidAll,
        // mFarPlayerConstraint and mFishVsFish, which every constraint list below reads.
        createRandomMapClasses();

        // These distances are positional, so their order must match createMapConstraints;
        // settingMapSize is passed last so the constraints can scale with the map.
        createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 100.0f, 70.0f, 60.0f, 10.0f, 30.0f, 30.0f, 50.0f, 24.0f, 10.0f, 60.0f, cAvoidHillDist, 75.0f, 25.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 75.0f, settingMapSize);

        // Keeps stone 6 m from any MineGold object; only the primary stone list below uses it.
        Constraint avoidResources = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);

        // Keeps fish at least 6 m from Land terrain; it is used only in fishVsFishConstraints.
        Constraint avoidLandEdge = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f);

        # endregion
        # region createRivers

        //  ============= createRivers =====================

        // Create bottom north-south river
        createRiver(null, "Bottom River", 0.125f, 0.125f, waterType, 3.0f, 0.75f, 25, 0.05f, 0.5f,
           new List<InfluenceSegment>
         {
             new InfluenceSegment(0.05f, 0, 0.05f, 1),  // Top segment
         }, null, 2.65f
        );

        // Create top north-south river
        createRiver(null, "Top River", 0.125f, 0.125f, waterType, 3.0f, 0.75f, 25, 0.95f, 0.5f,
           new List<InfluenceSegment>
         {
             new InfluenceSegment(0.95f, 0, 0.95f, 1),  // Top segment
         }, null, 2.65f
        );


        #endregion
        #region startingDeer

        // Start with deer
        Constraint extraStartAvoidance = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30.0f);
        // This and the constraint above both work at 30 m and appear only in
        // startingDeerConstraints, so starting deer stay clear of players and of each other.
        Constraint extraStartAvoidHuntables = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);
        #endregion

        #region badConstraints
        // lets keep stuff away from map edges
            // forests
        float edgeOffsetX = RandomMap.XMetersToFraction(10.0f);
        // Converts 10 m separately for X and Z, since one metre can be a different fraction on
        // each axis.
        float edgeOffsetZ = RandomMap.ZMetersToFraction(10.0f);
        // The box spans the map minus 10 m on every side, so anything bound by it stays inside
        // that inner rectangle.
        Constraint avoidOurEdges = new BoxConstraint("forest v edge", 0.0f+edgeOffsetX, 0.0f+edgeOffsetZ, 1.0f-edgeOffsetX, 1.0f-edgeOffsetZ);
        avoidOurEdges.SetBufferDistance(4.0f);

        #endregion
        #region constraintSets
        List<Constraint> longPlayerClassConstraints = new List <Constraint>();
        longPlayerClassConstraints.Add(mFarPlayerConstraint);
        longPlayerClassConstraints.Add(mCliffVscliff);

        List<Constraint> primaryConstraints = new List<Constraint>();
        primaryConstraints.Add(mCliffVscliff);
        primaryConstraints.Add(mFarPlayerConstraint);

        primaryConstraints.Add(mCliffVscliff);
        primaryConstraints.Add(mFarPlayerConstraint);

        List<Constraint> secondaryConstraints = new List<Constraint>();
        secondaryConstraints.Add(mAvoidAll);
        secondaryConstraints.Add(mForestAvoidWater);
        secondaryConstraints.Add(mAvoidCliff);
        secondaryConstraints.Add(mBigForestVsBigForest);
        secondaryConstraints.Add(mForestVsResources);
        secondaryConstraints.Add(mForestPlayerGroupingConstraint);
        secondaryConstraints.Add(mPlayerConstraint);
        secondaryConstraints.Add(avoidOurEdges);

        List<Constraint> forestConstraints = new List <Constraint>
                                             {
                                                 mAvoidAll, mForestAvoidCliff, mForestAvoidWater, mForestVsForest, mForestVsResources,
                                                 mPlayerConstraint, mAvoidCliff
                                             };
        // The gold list is extended later, once with mFarPlayerConstraint after players are placed
        // and possibly with a PvP box.
        List<Constraint> primaryGoldMineConstraints = new List <Constraint>
                                                      {
                                                          mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mShortAvoidCliff, mAvoidForest,
                                                      };

        // Unlike the gold list, the stone list carries avoidResources, which keeps stone off gold.
        List<Constraint> primaryStoneMineConstraints = new List <Constraint>
                                                       {
                                                           mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mShortAvoidCliff, avoidResources, mAvoidForest,
                                                       };

        // Used by the random top and bottom huntable strips; this list has no mAvoidAll.
        List<Constraint> huntablesVsPlayerConstraints = new List<Constraint>
                                                        {
                                                            mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mShortAvoidCliff, mDeerPlayerGroupingConstraint
                                                        };

        List<Constraint> predatorConstraints = new List<Constraint>
                                               {
                                                   mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint,  mShortAvoidCliff
                                               };

        List<Constraint> dangerousHuntableConstraints = new List<Constraint>
                                                        {
                                                            mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint, mShortAvoidCliff
                                                        };

        List<Constraint> stragglerTreeConstraints = new List<Constraint>
                                                    {
                                                        mAvoidAll, mAvoidWater, mMediumPlayerConstraint
                                                    };

        List<Constraint> berryConstraints = new List<Constraint>
                                            {
                                                mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint, mShortAvoidCliff
                                            };
        List<Constraint> startingUnitConstraints = new List<Constraint>
                                                   {
                                                       mAvoidAll, mPlayerConstraint, mAvoidCliff
                                                   };

        // For each player, a per-player area limit is added to this list and then removed again
        // before the next player.
        List<Constraint> startingDeerConstraints = new List<Constraint>
                                                   {
                                                       mAvoidAll, extraStartAvoidHuntables, extraStartAvoidance, mAvoidWater, mDeerVsTree
                                                   };

        List<Constraint> fishVsFishConstraints = new List<Constraint>
                                                 {
                                                     mFishVsFish, mFishAvoidEdgeOfMap, avoidLandEdge
                                                 };

        #endregion

        #region placePlayersAndResources

        // Progress is reported in steps, 0.3, 0.6, 0.7 and 0.8, across the build.
        RandomMap.SetStatusText("", 0.3f);
        // Players are placed first because villagers, starting resources and the "Player" areas
        // below depend on player locations.
        placeMapPlayersMarshlands(settingFormation, settingMapSize, gameMode);
        // playerLocID runs from 1 through cNumberNonSpectatorPlayers inclusive.
        for (int playerLocID = 1; playerLocID < (cNumberNonSpectatorPlayers + 1); playerLocID++)
        {
            // The player id is appended so that each definition gets its own name.
            ObjectDef extraStartingVillagers = new ObjectDef("two extra starting villagers" + playerLocID);

            extraStartingVillagers.AddItem(UtilsCH_GetVillager(playerLocID), 2, 3.0f);

            extraStartingVillagers.SetMinDistance(1.0f);
            extraStartingVillagers.SetMaxDistance(1);

            // The two villagers go 10 m toward lower X from the player's location, at the same Z.
            extraStartingVillagers.PlaceAtLoc(playerLocID, RandomMap.PlayerLocXFraction(playerLocID) - XMetersToFraction(10.0f), RandomMap.PlayerLocZFraction(playerLocID), 1);
        }
        createPlayerForests(settingMapResources, null);
        // Added here so that only the later primary gold mines avoid players, after the gold list
        // was built.
        primaryGoldMineConstraints.Add(mFarPlayerConstraint);
        placeStartingResources(settingMapResources);

        // The box applies only with at most two players in a ranked or unranked PvP mode.
        if (cNumberNonSpectatorPlayers <= 2)
        {
            if (gameMode == mapLoaderGameModeTypes.eRankedPvP || gameMode == mapLoaderGameModeTypes.eUnrankedPvP)
            {
                // X spans 0.001 to 0.99 and Z spans the two teams' first players' Z positions;
                // with players at Z 0.2 and 0.8, mines are held between those rows.
                Constraint pvpConstraintM = new BoxConstraint("avoid z edges", 0.001f, RandomMap.PlayerLocZFraction(RandomMap.GetFirstPlayerOnTeam(0)) , 0.99f, RandomMap.PlayerLocZFraction(RandomMap.GetFirstPlayerOnTeam(1)) );
                primaryGoldMineConstraints.Add(pvpConstraintM);
                primaryStoneMineConstraints.Add(pvpConstraintM);
            }
        }

        #endregion
        #region createForests

        //  ============= createForests =====================

        RandomMap.SetStatusText("", 0.6f);

        // Integer division; for example, an entry of 170 at map size 1 gives 170 / 17 = 10
        // forests, split 5 top and 5 bottom.
        int forestNum = mapSizeArray[settingMapSize]/(18-settingMapSize);
        //lets make forests
        int tryNum = 0;
        int g = 0;
        float forestSizeModifier = 1.0f;
        // top forests
        float fMinX, fMaxX;
        int f = 0;
        // A failed forest decrements i to retry the same slot, but only 100 failures are allowed
        // per half, after which failed slots are skipped.
        for (int i=0; i<forestNum/2; i++)
        {
            // forests on the top
            fMinX = RandomMap.RandFloat(0.0f, 1.0f);
            // For top forests, fMaxX is drawn from 1 − fMinX to 1, so fMinX + fMaxX ≥ 1; for
            // example, fMinX 0.3 gives an fMaxX between 0.7 and 1.0.
            fMaxX = RandomMap.RandFloat(1.0f-fMinX,1.0f);
            if (tryNum < 100)
            {
                // The area grows 20 tiles per map-size step; at size 2 it ranges from 165 to 290
                // tiles.
                if (!createSingleForest(forestConstraints, "Forest top " + f, RandomMap.AreaTilesToFraction(125+20*settingMapSize), RandomMap.AreaTilesToFraction(250+20*settingMapSize), forestType, forestSizeModifier, 0.0f, 0.0f, 2, 4, 5.0f, 20.0f, 0.15f, 4, fMinX, fMaxX))
                {
                    i--;
                    tryNum++;
                }
            }
            // f advances on failures too, so forest names can skip numbers.
            f++;
            g++;
        }
        // bottom forests
        tryNum=0;
        int i1=0;
        g=0;
        // Bottom forests mirror the top loop, with their own retry budget and names numbered from
        // g.
        for (int i=0; i<forestNum/2; i++)
        {
            // forests on the bottom
            fMinX = RandomMap.RandFloat(0.0f, 1.0f);
            // Here fMaxX is drawn from 0 to 1 − fMinX, so fMinX + fMaxX ≤ 1; for example, fMinX
            // 0.3 gives an fMaxX between 0 and 0.7.
            fMaxX = RandomMap.RandFloat(0.0f,1.0f-fMinX);
            if (tryNum < 100)
            {
                if (!createSingleForest(forestConstraints, "Forest bottom " + g, RandomMap.AreaTilesToFraction(125+20*settingMapSize), RandomMap.AreaTilesToFraction(250+20*settingMapSize), forestType, forestSizeModifier, 0.0f, 0.0f, 2, 4, 5.0f, 20.0f, 0.15f, 4, fMinX, fMaxX))
                {
                    i--;
                    tryNum++;
                }
            }
            g++;
        }
        #endregion
        #region Huntables

        // ================= createHuntables ==============================

        // skirmish Huntables
        for(int p = 1; p<cNumberPlayers; p++)
        {
            // Spectators get no starting herd.
            if (IsPlayerSpectator(p) == false)
            {
                // Holds this herd within 40 m of the area named "Player" plus the player number.
                AreaMaxDistanceConstraint playerAreaMax = new AreaMaxDistanceConstraint("player max"+p.ToString(), FindArea("Player"+p), 40.0f);

                startingDeerConstraints.Add(playerAreaMax);

                createSkirmishHuntables(startingDeerConstraints, "playerhuntables" + p, 1, suggestedHuntableNum, suggestedHuntableNum+2, RandomMap.XMetersToFraction(40.0f), -1.0f, -1.0f);
                // Removing the limit matters: otherwise later herds would also have to sit within
                // 40 m of every earlier player's area.
                startingDeerConstraints.Remove(playerAreaMax);
            }
        }

       RandomMap.SetStatusText("", 0.7f);

       // GOLD
        // gold mines
            // primary
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine),
                             delegate(float xDir, float zDir, int index, int count) {
                                 // With an xDir or zDir of −1 or 1, the centre lands at 0.25 or
                                 // 0.75 on that axis, which puts one centre in each quadrant.
                                 createGoldMine(primaryGoldMineConstraints, string.Format("GoldMine Quad: {0}", index), count, 0, 0.24f, 0.50f + 0.25f * xDir, 0.50f + 0.25f * zDir, mapMineSizes.eMaxMine);
                             }
                            );
        // STONE
            // primary
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine),
                             delegate(float xDir, float zDir, int index, int count) {
                                 createStoneMine(primaryStoneMineConstraints, string.Format("StoneMine Quad: {0}", index), count, 0, 0.24f, 0.50f + 0.25f * xDir, 0.50f + 0.25f * zDir, mapMineSizes.eMaxMine);
                             });

       RandomMap.SetStatusText("", 0.8f);

       fMinX = 0.0f;
       tryNum = 0;
       // nup is the per-player huntable count from the resource table for this resource setting.
       int nup = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable);
       g=0;
       // Each half gets nup/2 minus the player count; for example, nup 10 with 2 players gives 3
       // top and 3 bottom, and a negative result runs no passes.
       for (int i=0; i<(nup/2)-cNumberNonSpectatorPlayers; i++)
       {
           // one set on top
           fMinX = RandomMap.RandFloat(0.0f, 1.0f);
           fMaxX = RandomMap.RandFloat(1.0f-fMinX,1.0f);
           if (tryNum < 100)
           {
               // A return of 0 counts as a failure and retries the slot, within a budget of 100
               // failures.
               if (createSkirmishHuntables(huntablesVsPlayerConstraints, "Huntables top " + g, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0, fMinX, fMaxX) == 0)
               {
                   i--;
                   tryNum++;
               }
           }
           g++;
       }

        tryNum=0;
        fMinX = 0.0f;
        i1 = 0;
        for (int i=0; i<(nup/2)-cNumberNonSpectatorPlayers; i++)
        {
            // one set on bottom
            fMinX = RandomMap.RandFloat(0.0f, 1.0f);
            // As with the forests, the bottom pairs keep fMinX + fMaxX ≤ 1 while the top pairs
            // keep it ≥ 1.
            fMaxX = RandomMap.RandFloat(0.0f,1.0f-fMinX);
            if (tryNum < 100)
            {
                if (createSkirmishHuntables(huntablesVsPlayerConstraints, "Huntables bottom " + i1, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0, fMinX, fMaxX) == 0)
                {
                    i--;
                    tryNum++;
                }
            }
            i1++;
        }

        // Distant Patches
        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator),
            1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);

        // Dangerous
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable),
                             delegate(float xDir, float zDir, int index, int count) {
                                // Dangerous huntables reuse the quadrant centres that the mines
                                // use, with the same 0.24 value.
                                createDangerousOrHerdables(dangerousHuntableConstraints,
                                                       string.Format("Dangerous Huntables Quad: {0}", index),
                                                       count, 0.0f, 0.24f, 0.5f + 0.25f * xDir, 0.50f + 0.25f * zDir);
                             }
                            );


       #endregion
        #region createMinesTreesAndFish
        // ================= createMinesTreesAndFish ==============================

        // TREES
            // stragglers
        //  ============= createStragglerTrees =====================

        createStragglerTrees(stragglerTreeConstraints, "straggler tree",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree),
            0.0f, 0.5f, 0.5f, 0.5f);
            // berryBushes
        createBerryTrees(berryConstraints, "BerryBush",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree),
            4, 0.0f, 0.5f, 0.5f, 0.5f);

            // place nuggets
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);

        // FISH
        createWaterFish(fishVsFishConstraints, "Top Fish", 4 + 3*cNumberNonSpectatorPlayers, 0.0f, 0.5f, 1.0f, 0.5f);
        // Each river side gets 4 + 3 per player, so 10 fish each with 2 players; the two calls
        // differ only in the third argument, 1.0 versus 0.0.
        createWaterFish(fishVsFishConstraints, "Bottom Fish", 4 + 3*cNumberNonSpectatorPlayers, 0.0f, 0.5f, 0.0f, 0.5f);

        #endregion
        RandomMap.Info("Finished generating B02 Marshlands Map");
    }

//  =================================================
//  Persian Quarries
//  =================================================
    private void setPersianQuarriesMapSizeArray(int maxTeam)
    {
        float settingAreaScale = 1.0f;
        switch (maxTeam)
        {
            case 1:
            {
                settingAreaScale = persianQuarriesMapSizeScaleTeamOfOne;
                break;
            }
            case 2:
            {
                settingAreaScale = persianQuarriesMapSizeScaleTeamOfTwo;
                break;
            }
            case 3:
            {
                settingAreaScale = persianQuarriesMapSizeScaleTeamOfThree;
                break;
            }
            case 4:
            {
                settingAreaScale = persianQuarriesMapSizeScaleTeamOfFour;
                break;
            }
        }

        // Each base size is scaled and then truncated by the int cast; for example, a base of 100
        // with a scale of 1.25 gives 125. The four entries are indexed by map-size setting.
        mapSizeArray = new int[4] {  (int)(persianQuarriesMapSizeBaseSmall*settingAreaScale),
                                    (int)(persianQuarriesMapSizeBaseMedium*settingAreaScale),
                                    (int)(persianQuarriesMapSizeBaseLarge*settingAreaScale),
                                    (int)(persianQuarriesMapSizeBaseHuge*settingAreaScale),
                                  };
    }

    /// <summary>
    /// Team 0's placement section always starts half a turn before team 1's, so the teams face each
    /// other; larger player counts widen the section, from 0.05 with two players to 0.17 above six.
    /// Each team's SetPlacementTeam and SetPlacementSection must precede its PlacePlayersCircular
    /// call.
    /// </summary>
    private void placeMapPlayersPersianQuarries(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        # region 2players
        // set 1v1
        if (cNumberNonSpectatorPlayers == 2)
        {
            // if map size is is small, place players on light Y axis
            RandomMap.SetTeamSpacingModifier(0.7f);
            RandomMap.SetPlacementTeam(0);
            RandomMap.SetPlacementSection(0.25f, 0.30f);
            RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);

            RandomMap.SetPlacementTeam(1);
            RandomMap.SetPlacementSection(0.75f, 0.80f);
            RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);
        }
        #endregion
        # region smallmap
        // if map size is is small, place players on light Y axis
        else if (cNumberNonSpectatorPlayers <= 4)
        {
            RandomMap.SetTeamSpacingModifier(0.7f);
            RandomMap.SetPlacementTeam(0);
            RandomMap.SetPlacementSection(0.20f, 0.30f);
            RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);

            RandomMap.SetPlacementTeam(1);
            RandomMap.SetPlacementSection(0.70f, 0.80f);
            RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);
        }
        #endregion
        #region medmap
        else if (cNumberNonSpectatorPlayers <= 6)
        {
            RandomMap.SetTeamSpacingModifier(1.0f);
            RandomMap.SetPlacementTeam(0);
            RandomMap.SetPlacementSection(0.185f, 0.315f);
            RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);

            RandomMap.SetPlacementTeam(1);
            RandomMap.SetPlacementSection(0.685f, 0.815f);
            RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);
        }
        #endregion
        #region largemap
        else
        {
            RandomMap.SetTeamSpacingModifier(1.0f);
            RandomMap.SetPlacementTeam(0);
            RandomMap.SetPlacementSection(0.165f, 0.335f);
            RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);

            RandomMap.SetPlacementTeam(1);
            RandomMap.SetPlacementSection(0.665f, 0.835f);
            RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);
        }
        #endregion

        // define areas
    	CreatePlayerAreas(mClassPlayer, 100, false, false);
        // Runs after CreatePlayerAreas, once every player has a location and an area.
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
    }

    private void setPersianQuarriesMapTerrain()
    {
        List<string> altType = new List<string>( new string [] {"Persian Rock"});
        // Picks the base terrain, with "Persian Rock" passed as the alternate list.
        GetRandomTerrain(false, altType);

        RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_HILLS, 0.01f, 7, 0.5f, 4.0f);
        // The elevation parameters are set before the map is initialized as land using baseMix.
        RandomMap.InitializeAsLandWithMix(baseMix, 5, 0);
        RandomMap.SetMapType("grass");
        RandomMap.SetMapType("land");
    }
}
