/*
 * Builds the Lowland Groves random map in one pass. It sets up constraints, places players and
 * their starting resources, then splits the map into two team halves and fills them with forests,
 * hunts, predators, dangerous animals, mines, berries and straggler trees. Most features use a
 * probe-then-build pattern: a 10-tile area is built at a random point under spacing constraints,
 * and only if that Build succeeds is the real forest or hunt built at the same point. The areas
 * and classes built earlier (playerAreaClass, treeClass, huntClass, team1Area, team2Area) are what
 * later steps measure against, so the order of the steps matters. Most per-side counts are a
 * resource-table value divided by the player count, plus one per player, placed once in each half.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    //
    // Lowland Groves Map Code
    //


    // B02 LowlandGroves

    private void createLowlandGrovesMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, 
                                             int settingMapResources, int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
    {
        //
        // Create Classes
        //

        //Forest areas
        createRandomMapClasses();

        //Split cliff map class
        Class splitCliffClass = new Class("split cliff class");

        //Player areas
        Class playerAreaClass = new Class("player areas class");

        //Split map areas
        Class splitClass = new Class("split map class");

        //Tree areas
        Class treeClass = new Class("trees class");

        //Hunt areas
        Class huntClass = new Class("hunt areas class");

        //
        // Create Constraints
        //

        createMapConstraints(5.0f, cAvoidHillDist, 10.0f, 100.0f, 70.0f, 60.0f, 10.0f, 30.0f, 30.0f, 50.0f, 24.0f, 10.0f, 60.0f,
                                cAvoidHillDist, 75.0f, 25f, 10f, cPredatorVsPredatorDist, 5.0f, 2.0f, 75.0f, settingMapSize);

        // A distance constraint to make sure mines are not near other mines.
        Constraint mGoldVsStoneConstraint = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);

        // A distance constraint to keep fish away from edge of water.
        Constraint mFishAvoidShoreConstraint = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6.0f);

        // A distance constraint to keep deer away from players.
        Constraint mNearPlayerDeerVsPlayerConstraint = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 24.0f);

        // A distance constraint to keep player objects away from other huntable animals.
        Constraint mNearPlayerDeerVsDeerConstraint = new TypeDistanceConstraint("near player deer v deer", huntableType, 30.0f);

        // An area constraint to keep forest in park room.
        Constraint mForestVsEdgeConstraint = new BoxConstraint("forest v edge", 0.0f + RandomMap.XMetersToFraction(10f), 0.0f + RandomMap.ZMetersToFraction(10f),
                                                                                    1.0f - RandomMap.XMetersToFraction(10f), 1.0f - RandomMap.ZMetersToFraction(10f));
        // Gives the edge box a 4.0 buffer distance on top of its inset, which is the fraction
        // equivalent of 10 meters on each side.
        mForestVsEdgeConstraint.SetBufferDistance(4.0f);

        // split player areas constraint
        Constraint vsEdge = new BoxConstraint("vs edge", 0.0f + RandomMap.XMetersToFraction(cCliffVsCliffDist), 0.0f + RandomMap.ZMetersToFraction(cCliffVsCliffDist),
                                                                1.0f - RandomMap.XMetersToFraction(cCliffVsCliffDist), 1.0f - RandomMap.ZMetersToFraction(cCliffVsCliffDist));

        // These lists hold references to constraint objects, so one object can appear in several
        // lists, as mCliffVscliff and mFarPlayerConstraint do here.
        List<Constraint> splitPlayerConstraint = new List<Constraint>(){mFarPlayerConstraint, mCliffVscliff};
        List<Constraint> forestConstraint = new List<Constraint>(){mCliffVscliff, mFarPlayerConstraint};
        List<Constraint> stragglerConstraint = new List<Constraint>(){mCliffVscliff, mFarPlayerConstraint};


        List<Constraint> goldVsStoneStonesConstraints =
        new List<Constraint>(){mAvoidAll, mForestAvoidWater, mAvoidCliff, mBigForestVsBigForest, mForestVsResources, mForestPlayerGroupingConstraint, mPlayerConstraint, mForestVsEdgeConstraint};
        List<Constraint> goldVsStoneStraggler =
        new List<Constraint>(){mAvoidAll, mForestAvoidCliff, mForestAvoidWater, mForestVsForest, mForestVsResources, mPlayerConstraint, mAvoidCliff};
        List<Constraint> goldVsStoneGoldMinesConstraints =
        new List<Constraint>(){mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater, mShortAvoidCliff, mAvoidForest};
        List<Constraint> goldVsStoneStoneMinesConstraints =
        new List<Constraint>(){mAvoidAll, mMinesAvoidPlayers, mStoneVsStone, mAvoidWater, mShortAvoidCliff, mGoldVsStoneConstraint, mAvoidForest};
        List<Constraint> goldVsStoneDeerConstraints =
        new List<Constraint>(){mDeerVsDeer, mDeerVsGold, mDeerVsStone, mDeerVsTree, mAvoidWater, mShortAvoidCliff, mDeerPlayerGroupingConstraint};
        List<Constraint> goldVsStonePredatorConstraints =
        new List<Constraint>(){mAvoidAll, mAvoidWater, mPredatorVsPredator, mPredatorVsForest, mFarPlayerConstraint, mShortAvoidCliff};
        List<Constraint> goldVsStoneDangerousConstraints =
        new List<Constraint>(){mAvoidAll, mAvoidWater, mDangerousVsDangerous, mDangerousVsForest, mFarPlayerConstraint, mShortAvoidCliff};
        // Passed to createStragglerTrees at the very end; it combines mAvoidAll, mAvoidWater and
        // mMediumPlayerConstraint.
        List<Constraint> goldVsStoneStragglerConstraints =
        new List<Constraint>(){mAvoidAll, mAvoidWater, mMediumPlayerConstraint};
        List<Constraint> goldVsStoneBerryBushConstraints =
        new List<Constraint>(){mAvoidAll, mAvoidWater, mBerryVsBerry, mBerryVsForest, mFarPlayerConstraint, mShortAvoidCliff};
        

        List<Constraint> splitSpawnPredatorsConstraints =
        new List<Constraint>(){mAvoidAll, mPlayerConstraint, mAvoidCliff};
        List<Constraint> splitSpawnHuntablesConstraints =
        new List<Constraint>(){mAvoidAll, mNearPlayerDeerVsDeerConstraint, mNearPlayerDeerVsPlayerConstraint,
                                               mAvoidWater, mDeerVsTree, vsEdge};
        List<Constraint> fishConstraints =
        new List<Constraint>(){mFishVsFish, mFishAvoidEdgeOfMap, mFishAvoidShoreConstraint};


        // indicate main task in UI status text area
        RandomMap.SetStatusText("", 0.2f);

        // place players in the map
        placeMapPlayersLowlandGroves(settingFormation, settingMapSize, gameMode);

        // place starting resources
        placeStartingResources(settingMapResources);

        goldVsStoneGoldMinesConstraints.Add(mFarPlayerConstraint);

        // Players are numbered from 1 to cNumberNonSpectatorPlayers inclusive, the same range
        // every per-player loop below uses.
        for (int p = 1; p <= cNumberNonSpectatorPlayers; p++)
        {
            Area playerArea = new Area("player areas" + p);
            // Each player area covers 750 tiles around that player's start location. Its
            // playerAreaClass footprint is what forest probes, forests, predators, dangerous
            // animals and close mines later keep their distance from, so it must exist before any
            // of them.
            playerArea.SetSize(RandomMap.AreaTilesToFraction(750), RandomMap.AreaTilesToFraction(750));
            // The player locations read here depend on placeMapPlayersLowlandGroves having run
            // first.
            playerArea.SetLocation(RandomMap.PlayerLocXFraction(p), RandomMap.PlayerLocZFraction(p));
            playerArea.SetCoherence(1.0f);
            playerArea.AddToClass(playerAreaClass);
            playerArea.Build();
        }

        // create split map
        Constraint splitCliffConstraint = new TerrainDistanceConstraint("split map avoid cliffs", "land",
                                                                         false, 5.0f);
        // Both halves carry this constraint through splitClass, so whichever half is built second
        // must stay 25 away from the first. splitCliffConstraint is shared by both halves as well.
        Constraint splitMapConstraint = new ClassDistanceConstraint("split map avoid each other", splitClass,
                                                                     25.0f);

        Area team1Area = new Area("split map team 1");
        // Unlike the other areas, this size is given directly as a map fraction (0.5), not as a
        // tile count converted by AreaTilesToFraction.
        team1Area.SetSize(0.5f, 0.5f);
        team1Area.SetCoherence(1.0f);
        team1Area.AddConstraint(splitCliffConstraint);
        team1Area.AddConstraint(splitMapConstraint);
        // No location has been set on either half yet. One of the orientation branches below must
        // set it before the areas are built.
        team1Area.AddToClass(splitClass);

        Area team2Area = new Area("split map team 2");
        team2Area.SetSize(0.5f, 0.5f);
        team2Area.SetCoherence(1.0f);
        team2Area.AddConstraint(splitCliffConstraint);
        team2Area.AddConstraint(splitMapConstraint);
        team2Area.AddToClass(splitClass);

        // Chooses the axis of the split. In each branch the two centres are point reflections of
        // each other through the map centre (0.5, 0.5), so the halves start from opposite sides.
        int splitMapOrientation = RandInt(1, 3);
        if(splitMapOrientation == 1)
        {
            // Orientation 1: the halves are centred on the midpoints of the two edges that face
            // each other along Z.
            team1Area.SetLocation(0.5f, 1.0f);
            team2Area.SetLocation(0.5f, 0.0f);
        }
        if(splitMapOrientation == 2)
        {
            // Orientation 2: the halves are centred on opposite corners, which gives a diagonal
            // split.
            team1Area.SetLocation(0.0f, 1.0f);
            team2Area.SetLocation(1.0f, 0.0f);
        }
        if(splitMapOrientation == 3)
        {
            // Orientation 3: the halves are centred on the midpoints of the two edges that face
            // each other along X.
            team1Area.SetLocation(0.0f, 0.5f);
            team2Area.SetLocation(1.0f, 0.5f);
        }

        // now build all the areas for real (player and split)
        RandomMap.BuildAllAreas();

        // first set of forests - big ones
        int numForestAreas = 4;

        // locX and locZ carry the random probe point over to the real forest built at the same
        // spot. Each later pass resets them before it starts.
        float locX = 0.0f;
        float locZ = 0.0f;
        // failCount counts consecutive failed probes for the current slot. It resets on every
        // success and whenever a slot is given up.
        int failCount = 0;

        // Probe rules for big forests: stay 65 from any treeClass area, stay inside a box inset by
        // the fraction equivalent of 65 meters, and stay 30 from player areas. The probe never
        // joins treeClass, so spacing between probes comes only from the forests built at earlier
        // probe points.
        Constraint temporaryAreaConstraint = new ClassDistanceConstraint("temp areas avoid temp areas", treeClass, 65f);
        Constraint temporaryBoxConstraint = new BoxConstraint("temp areas avoid edge", 0.0f + RandomMap.XMetersToFraction(65f), 0.0f + RandomMap.ZMetersToFraction(65f),
                                                                    1.0f - RandomMap.XMetersToFraction(65f), 1.0f - RandomMap.ZMetersToFraction(65f));
        Constraint temporaryPlayerConstraint = new ClassDistanceConstraint("temp areas avoid players", playerAreaClass, 30f);

        // The forest itself has looser rules than its probe: 40 from treeClass and 1 from player
        // areas. A 1400-tile forest can therefore grow closer to other forests and players than
        // its centre was allowed to be.
        Constraint tempForestVsTempForest = new ClassDistanceConstraint("forests big avoid forests", treeClass, 40f);
        Constraint tempForestVsPlayer = new ClassDistanceConstraint("forests big avoid players", playerAreaClass, 1f);

        // Both counters rise by one each pass, so f2 - f1 stays at numForestAreas - 1 until the
        // body bumps f1 once more on a success or a give-up. For example, with 4 the gap goes 3,
        // 2, 1, 0, -1, and the loop ends after the fourth such event no matter how many failed
        // probes came between. f1 grows every pass, which keeps area names unique.
        for(int f1 = 1, f2 = numForestAreas;
                f1 <= f2;
                f1 += 1, f2 += 1)
        {
            // The candidate centre can be anywhere from 0 to 1 on both axes. The constraints, not
            // this draw, keep it off edges and away from players.
            locX = RandomMap.RandFloat(0.0f, 1.0f);
            locZ = RandomMap.RandFloat(0.0f, 1.0f);

            Area temporaryArea = new Area("temp areas location" + f1);
            // A 10-tile probe. If its Build returns false, this point is rejected.
            temporaryArea.SetSize(RandomMap.AreaTilesToFraction(10), RandomMap.AreaTilesToFraction(10));
            temporaryArea.SetCoherence(1.0f);
            temporaryArea.SetLocation(locX, locZ);
            temporaryArea.AddConstraint(temporaryAreaConstraint);
            temporaryArea.AddConstraint(temporaryBoxConstraint);
            temporaryArea.AddConstraint(temporaryPlayerConstraint);

            // On failure the loop simply draws a new point. The loop step still advances f1, but
            // that only renames the next probe and does not count toward the total.
            if (temporaryArea.Build() == false)
            {
                failCount += 1;
                // After 250 consecutive failures the slot is abandoned. The extra f1 increment
                // counts it like a success, so this pass can end with fewer than numForestAreas
                // forests.
                if(failCount == 250)
                {
                    Info("failCount reached max");
                    f1 += 1;
                    failCount = 0;
                }
            }
            else
            {
                Info("Building area " + f1 + " " + f2);
                Area forestsThatAvoidEachOther = new Area("forests big" + f1);
                // The real forest is 1400 tiles, centred on the accepted probe point.
                forestsThatAvoidEachOther.SetSize(RandomMap.AreaTilesToFraction(1400), RandomMap.AreaTilesToFraction(1400));
                forestsThatAvoidEachOther.SetLocation(locX, locZ);
                forestsThatAvoidEachOther.SetCoherence(0.95f);
                forestsThatAvoidEachOther.SetForestType(forestType);
                forestsThatAvoidEachOther.SetForestDensity(0.8f);
                forestsThatAvoidEachOther.SetForestClumpiness(0f);
                forestsThatAvoidEachOther.SetForestUnderbrush(0f);
                forestsThatAvoidEachOther.SetMinBlobs(4);
                // Min and max blobs are both 4, so each big forest has four blobs, placed 10 to 18
                // apart.
                forestsThatAvoidEachOther.SetMaxBlobs(4);
                forestsThatAvoidEachOther.SetMinBlobDistance(10f);
                forestsThatAvoidEachOther.SetMaxBlobDistance(18f);
                forestsThatAvoidEachOther.AddConstraint(tempForestVsTempForest);
                forestsThatAvoidEachOther.AddConstraint(tempForestVsPlayer);
                // Joining treeClass makes later forest probes and forests in all three passes, and
                // the hunt probes, keep their distance from this forest.
                forestsThatAvoidEachOther.AddToClass(treeClass);
                forestsThatAvoidEachOther.Build();

                // This extra increment is what moves the loop toward its end, and failCount
                // restarts for the next forest.
                f1 += 1;
                failCount = 0;
            }
        }

        // second set of forests, +2 per player
        int numForestAreas1 = 6 + 2 * cNumberNonSpectatorPlayers;
        // Second pass: 6 plus 2 per player medium forests. With 4 players that is 14, placed by
        // the same probe-then-build loop.
        locX = 0.0f;
        locZ = 0.0f;
        failCount = 0;

        // These probes avoid treeClass by 55 and player areas by cCliffVsCliffDist. Unlike the
        // big-forest probes they have no edge box.
        Constraint temporaryArea1Constraint = new ClassDistanceConstraint("temp areas 2 avoid temp areas", treeClass, 55f);
        Constraint temporaryPlayer1Constraint = new ClassDistanceConstraint("temp areas 2 avoid players", playerAreaClass, cCliffVsCliffDist);
        // The medium forest itself keeps cAvoidHillDist from treeClass and 1 from player areas.
        Constraint tempForest1VsTempForest = new ClassDistanceConstraint("forests avoid forests", treeClass, cAvoidHillDist);
        Constraint tempForest1VsPlayer = new ClassDistanceConstraint("forests avoid players", playerAreaClass, 1f);

        // Same counting scheme as the first pass: it ends after numForestAreas1 successes or
        // 250-failure give-ups.
        for(int f3 = 1, f4 = numForestAreas1;
                f3 <= f4;
                f3 += 1, f4 += 1)
        {
            locX = RandomMap.RandFloat(0.0f, 1.0f);
            locZ = RandomMap.RandFloat(0.0f, 1.0f);

            Area temporaryArea1 = new Area("temp areas 2 location" + f3);
            temporaryArea1.SetSize(RandomMap.AreaTilesToFraction(10), RandomMap.AreaTilesToFraction(10));
            temporaryArea1.SetCoherence(1.0f);
            temporaryArea1.SetLocation(locX, locZ);
            temporaryArea1.AddConstraint(temporaryArea1Constraint);
            temporaryArea1.AddConstraint(temporaryPlayer1Constraint);

            if (temporaryArea1.Build() == false)
            {
                failCount += 1;
                if(failCount == 250)
                {
                    Info("failCount reached max");
                    f3 += 1;
                    failCount = 0;
                }
            }
            else
            {
                Info("Building area " + f3 + " " + f4);
                Area forestsThatAvoidEachOther1 = new Area("forests" + f3);
                // 700 tiles, half the size of the big forests. Blob spacing runs from 6 to
                // cStartingResourcesGoldVsStone.
                forestsThatAvoidEachOther1.SetSize(RandomMap.AreaTilesToFraction(700), RandomMap.AreaTilesToFraction(700));
                forestsThatAvoidEachOther1.SetLocation(locX, locZ);
                forestsThatAvoidEachOther1.SetCoherence(0.95f);
                forestsThatAvoidEachOther1.SetForestType(forestType);
                forestsThatAvoidEachOther1.SetForestDensity(0.8f);
                forestsThatAvoidEachOther1.SetForestClumpiness(0f);
                forestsThatAvoidEachOther1.SetForestUnderbrush(0f);
                forestsThatAvoidEachOther1.SetMinBlobs(4);
                forestsThatAvoidEachOther1.SetMaxBlobs(4);
                forestsThatAvoidEachOther1.SetMinBlobDistance(6f);
                forestsThatAvoidEachOther1.SetMaxBlobDistance(cStartingResourcesGoldVsStone);
                forestsThatAvoidEachOther1.AddConstraint(tempForest1VsTempForest);
                forestsThatAvoidEachOther1.AddConstraint(tempForest1VsPlayer);
                forestsThatAvoidEachOther1.AddToClass(treeClass);
                forestsThatAvoidEachOther1.Build();

                f3 += 1;
                failCount = 0;
            }
        }

        // third set of forests - small ones
        int numForestAreas2 = 6 + 2 * cNumberNonSpectatorPlayers;
        // Third pass: another 6 plus 2 per player forests of only 120 tiles, with the tightest
        // probe spacing (32 from treeClass, 5 from player areas).
        locX = 0.0f;
        locZ = 0.0f;
        failCount = 0;

        Constraint temporaryArea2Constraint = new ClassDistanceConstraint("temp areas 3 avoid temp areas", treeClass, 32f);
        Constraint temporaryPlayer2Constraint = new ClassDistanceConstraint("temp areas 3 avoid players", playerAreaClass, 5f);
        // Small forests keep 30 from treeClass and 1 from player areas. Their blob spacing matches
        // the medium pass.
        Constraint tempForest2VsTempForest = new ClassDistanceConstraint("forests small avoid forests", treeClass, 30f);
        Constraint tempForest2VsPlayer = new ClassDistanceConstraint("forests small avoid players", playerAreaClass, 1f);

        // Same fixed-gap counting as the forest loops above, with f5 and f6.
        for(int f5 = 1, f6 = numForestAreas2;
                f5 <= f6;
                f5 += 1, f6 += 1)
        {
            locX = RandomMap.RandFloat(0.0f, 1.0f);
            locZ = RandomMap.RandFloat(0.0f, 1.0f);

            Area temporaryArea2 = new Area("temp areas 3 location" + f5);
            temporaryArea2.SetSize(RandomMap.AreaTilesToFraction(10), RandomMap.AreaTilesToFraction(10));
            temporaryArea2.SetCoherence(1.0f);
            temporaryArea2.SetLocation(locX, locZ);
            temporaryArea2.AddConstraint(temporaryArea2Constraint);
            temporaryArea2.AddConstraint(temporaryPlayer2Constraint);

            if (temporaryArea2.Build() == false)
            {
                failCount += 1;
                if(failCount == 250)
                {
                    Info("failCount reached max");
                    f5 += 1;
                    failCount = 0;
                }
            }
            else
            {
                Info("Building area " + f5 + " " + f6);
                Area forestsThatAvoidEachOther2 = new Area("forests small" + f5);
                forestsThatAvoidEachOther2.SetSize(RandomMap.AreaTilesToFraction(120), RandomMap.AreaTilesToFraction(120));
                forestsThatAvoidEachOther2.SetLocation(locX, locZ);
                forestsThatAvoidEachOther2.SetCoherence(0.95f);
                forestsThatAvoidEachOther2.SetForestType(forestType);
                forestsThatAvoidEachOther2.SetForestDensity(0.8f);
                forestsThatAvoidEachOther2.SetForestClumpiness(0f);
                forestsThatAvoidEachOther2.SetForestUnderbrush(0f);
                forestsThatAvoidEachOther2.SetMinBlobs(4);
                forestsThatAvoidEachOther2.SetMaxBlobs(4);
                forestsThatAvoidEachOther2.SetMinBlobDistance(6f);
                forestsThatAvoidEachOther2.SetMaxBlobDistance(cStartingResourcesGoldVsStone);
                forestsThatAvoidEachOther2.AddConstraint(tempForest2VsTempForest);
                forestsThatAvoidEachOther2.AddConstraint(tempForest2VsPlayer);
                forestsThatAvoidEachOther2.AddToClass(treeClass);
                forestsThatAvoidEachOther2.Build();

                f5 += 1;
                failCount = 0;
            }
        }


        // define huntable areas for player side
        for(int p = 1; p <= cNumberNonSpectatorPlayers; p++)
        {
            // Player hunt areas are 950 tiles around each start, wider than the 750-tile player
            // areas. The next loop looks them up by FindArea with the name "player hunt area" + p,
            // so the two strings must match.
            Area playerHuntArea = new Area("player hunt area" + p);
            playerHuntArea.SetSize(RandomMap.AreaTilesToFraction(950), RandomMap.AreaTilesToFraction(950));
            playerHuntArea.SetLocation(RandomMap.PlayerLocXFraction(p), RandomMap.PlayerLocZFraction(p));
            playerHuntArea.SetCoherence(1.0f);
            // huntClass marks these footprints so the map-wide hunt probes can stay cAvoidHillDist
            // away from them.
            playerHuntArea.AddToClass(huntClass);
            playerHuntArea.Build();
        }


        // hunt areas close to the player hunt areas
        locX = 0.0f;
        locZ = 0.0f;
        failCount = 0;

        // Probes for player-side hunts keep 10 from treeClass. The hunt area built afterwards
        // keeps 2 from objects of type "tree" through tempArea3Hunt.
        Constraint tempArea3Constraint = new ClassDistanceConstraint("temp areas 4 avoid forests", treeClass, 10f);
        Constraint tempArea3Hunt = new TypeDistanceConstraint("hunt area avoid trees", "tree", 2f);

        // Places one hunt per player, ending after cNumberNonSpectatorPlayers successes or
        // give-ups with the same fixed-gap counting as the forest loops.
        for(int f7 = 1, temp = cNumberNonSpectatorPlayers; f7 <= temp; f7 += 1, temp += 1)
        {
            locX = RandomMap.RandFloat(0.0f, 1.0f);
            locZ = RandomMap.RandFloat(0.0f, 1.0f);

            Area temporaryArea3 = new Area("temp areas 4 location" + f7);
            temporaryArea3.SetSize(RandomMap.AreaTilesToFraction(10), RandomMap.AreaTilesToFraction(10));
            temporaryArea3.SetCoherence(1.0f);
            temporaryArea3.SetLocation(locX, locZ);
            temporaryArea3.AddConstraint(tempArea3Constraint);

            // n is the gap temp - f7, which shrinks only on a success or a give-up. oppositePlayer
            // therefore steps 1, 2, ..., P: with 4 players n is 3, 2, 1, 0 and the target is
            // player 1, 2, 3, 4. Retries after a failure keep the same target.
            int n = temp - f7;
            int oppositePlayer = cNumberNonSpectatorPlayers - n;

            // Together with the next constraint, the probe must be at least 1.0 from that player's
            // hunt area and no more than 5.0 from it, which is a thin band around its edge.
            Constraint playerAreaDist1 = new AreaDistanceConstraint("temp areas 4 avoid hunt area" + f7, FindArea("player hunt area" + oppositePlayer), 1.0f);
            Constraint playerAreaDist2 = new AreaMaxDistanceConstraint("temp areas 4 near hunt area" + f7, FindArea("player hunt area" + oppositePlayer), 5.0f);

            temporaryArea3.AddConstraint(playerAreaDist1);
            temporaryArea3.AddConstraint(playerAreaDist2);

            if (temporaryArea3.Build() == false)
            {
                failCount += 1;
                // A random point anywhere on the map seldom lands in that thin band. This loop
                // therefore allows 5000 consecutive failures per player, against 250 elsewhere,
                // before skipping that player's hunt.
                if(failCount == 5000)
                {
                    Info("failCount reached max");
                    f7 += 1;
                    failCount = 0;
                }
            }
            else
            {
                Info("Building hunt area " + f7 + " " + temp);
                // Herd of single huntable items. The amount placed comes from the PlaceInArea call
                // below: two more than suggestedHuntableNum.
                ObjectDef cowBerry = new ObjectDef("hunt animals" + f7);
                cowBerry.AddItem(selectedData.HuntableType, 1, 1f);
                cowBerry.SetCreateHerd(true);

                ObjectDef playerTreesr = new ObjectDef("hunt trees" + f7);
                // RandInt(1, 3) is drawn once per hunt, so the tree count is fixed for this hunt's
                // definition.
                playerTreesr.AddItem(selectedData.StragglerTreeType, RandInt(1, 3), 5f);
                playerTreesr.SetCreateHerd(true);

                Area playerHunt = new Area("hunt area" + f7);
                // The hunt patch gets the forest terrain texture. It joins no class, so later
                // spacing against it relies on the huntable animals placed in it.
                playerHunt.SetSize(RandomMap.AreaTilesToFraction(60), RandomMap.AreaTilesToFraction(80));
                playerHunt.SetLocation(locX, locZ);
                playerHunt.SetTerrainType(selectedData.ForestTerrainTexture);
                playerHunt.SetCoherence(0.6f);
                playerHunt.SetSmoothDistance(3);
                playerHunt.SetConstraintBufferParameters(3.0f, 0.3f, 0.7f);
                playerHunt.AddConstraint(tempArea3Hunt);

                // Built before the PlaceInArea calls that fill it with animals and trees.
                playerHunt.Build();
                cowBerry.PlaceInArea(0, playerHunt, suggestedHuntableNum + 2);
                playerTreesr.PlaceInArea(0, playerHunt, 1);

                f7 += 1;
                failCount = 0;
            }
        }


        // hunt areas spread over the map, one set per team side
        int numberMapHunts = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable) / cNumberNonSpectatorPlayers;
        // Map-wide hunts use integer division of the per-player table value by the player count,
        // and each half then gets that many plus one per player. For example, a value of 7 with 4
        // players gives 7 / 4 = 1, so each half needs 1 + 4 = 5 hunts.
        locX = 0.0f;
        locZ = 0.0f;
        failCount = 0;

        Constraint tempArea4Constraint = new ClassDistanceConstraint("temp areas 5 avoid forests", treeClass, 10f);
        // Keeps map hunts cAvoidHillDist from the player hunt footprints in huntClass.
        Constraint tempArea4PlayerHuntConstraint = new ClassDistanceConstraint("temp areas 5 avoid player hunt areas", huntClass, cAvoidHillDist);
        // Stays 60 from any huntable animal. Each success places animals before the next probe, so
        // this spaces map hunts from each other and from the player-side hunts.
        Constraint tempArea4HuntConstraint = new TypeDistanceConstraint("temp areas 5 avoid hunt", huntableType, 60f);
        // Edge box inset by the fraction equivalent of 20 meters on each side.
        Constraint tempArea4BoxConstraint = new BoxConstraint("temp areas 5 avoid edge", 0.0f + RandomMap.XMetersToFraction(20f), 0.0f + RandomMap.ZMetersToFraction(20f),
                                                                    1.0f - RandomMap.XMetersToFraction(20f), 1.0f - RandomMap.ZMetersToFraction(20f));
        // Stays at least 30 from team2Area, which keeps this first set on team 1's side.
        Constraint tempArea4SideConstraint = new AreaDistanceConstraint("hunt 1 area", team2Area, 30f);
        // Shared by both map-hunt loops.
        Constraint mapHuntVsTrees = new TypeDistanceConstraint("map hunt area avoid trees", "tree", 2f);

        // Ends after numberMapHunts + cNumberNonSpectatorPlayers successes or 250-failure
        // give-ups.
        for(int h1 = 1, h2 = numberMapHunts + cNumberNonSpectatorPlayers; h1 <= h2; h1 += 1, h2 += 1)
        {
            locX = RandomMap.RandFloat(0.0f, 1.0f);
            locZ = RandomMap.RandFloat(0.0f, 1.0f);

            Area temporaryArea4 = new Area("temp areas 5 location" + h1);
            temporaryArea4.SetSize(RandomMap.AreaTilesToFraction(10), RandomMap.AreaTilesToFraction(10));
            temporaryArea4.SetCoherence(1.0f);
            temporaryArea4.SetLocation(locX, locZ);
            temporaryArea4.AddConstraint(tempArea4Constraint);
            temporaryArea4.AddConstraint(tempArea4PlayerHuntConstraint);
            temporaryArea4.AddConstraint(tempArea4HuntConstraint);
            temporaryArea4.AddConstraint(tempArea4BoxConstraint);
            temporaryArea4.AddConstraint(tempArea4SideConstraint);

            if (temporaryArea4.Build() == false)
            {
                failCount += 1;
                if(failCount == 250)
                {
                    Info("failCount reached max");
                    h1 += 1;
                    failCount = 0;
                }
            }
            else
            {
                Info("Building map hunt area " + h1 + " " + h2);
                ObjectDef mapHunt1Animals = new ObjectDef("hunt 1 animals map" + h1);
                mapHunt1Animals.AddItem(selectedData.HuntableType, 1, 1f);
                mapHunt1Animals.SetCreateHerd(true);

                ObjectDef mapHunt1Trees = new ObjectDef("hunt 1 trees map" + h1);
                mapHunt1Trees.AddItem(selectedData.StragglerTreeType, RandInt(1, 3), 5f);
                mapHunt1Trees.SetCreateHerd(true);

                Area mapHunt1Area = new Area("hunt 1 area map" + h1);
                mapHunt1Area.SetSize(RandomMap.AreaTilesToFraction(60), RandomMap.AreaTilesToFraction(80));
                mapHunt1Area.SetLocation(locX, locZ);
                mapHunt1Area.SetTerrainType(selectedData.ForestTerrainTexture);
                mapHunt1Area.SetCoherence(0.6f);
                mapHunt1Area.SetSmoothDistance(3);
                mapHunt1Area.SetConstraintBufferParameters(3.0f, 0.3f, 0.7f);
                mapHunt1Area.AddConstraint(mapHuntVsTrees);

                mapHunt1Area.Build();
                // Map hunts use suggestedHuntableNum plus RandInt(1, 2), while player-side hunts
                // use a fixed +2.
                mapHunt1Animals.PlaceInArea(0, mapHunt1Area, suggestedHuntableNum + RandInt(1, 2));
                mapHunt1Trees.PlaceInArea(0, mapHunt1Area, 1);

                h1 += 1;
                failCount = 0;
            }
        }

        locX = 0.0f;
        locZ = 0.0f;
        failCount = 0;

        Constraint tempArea5Constraint = new ClassDistanceConstraint("temp areas 6 avoid forests", treeClass, 10f);
        Constraint tempArea5PlayerHuntConstraint = new ClassDistanceConstraint("temp areas 6 avoid player hunt areas", huntClass, cAvoidHillDist);
        Constraint tempArea5HuntConstraint = new TypeDistanceConstraint("temp areas 6 avoid hunt", huntableType, 60f);
        Constraint tempArea5BoxConstraint = new BoxConstraint("temp areas 6 avoid edge", 0.0f + RandomMap.XMetersToFraction(20f), 0.0f + RandomMap.ZMetersToFraction(20f),
                                                                    1.0f - RandomMap.XMetersToFraction(20f), 1.0f - RandomMap.ZMetersToFraction(20f));
        // Mirror of the previous loop. This set keeps 30 from team1Area, so it fills team 2's side
        // with the same target count.
        Constraint tempArea5SideConstraint = new AreaDistanceConstraint("hunt 2 area", team1Area, 30f);

        for(int h3 = 1, h4 = numberMapHunts + cNumberNonSpectatorPlayers; h3 <= h4; h3 += 1, h4 += 1)
        {
            locX = RandomMap.RandFloat(0.0f, 1.0f);
            locZ = RandomMap.RandFloat(0.0f, 1.0f);

            Area temporaryArea5 = new Area("temp areas 6 location" + h3);
            temporaryArea5.SetSize(RandomMap.AreaTilesToFraction(10), RandomMap.AreaTilesToFraction(10));
            temporaryArea5.SetCoherence(1.0f);
            temporaryArea5.SetLocation(locX, locZ);
            temporaryArea5.AddConstraint(tempArea5Constraint);
            temporaryArea5.AddConstraint(tempArea5PlayerHuntConstraint);
            temporaryArea5.AddConstraint(tempArea5HuntConstraint);
            temporaryArea5.AddConstraint(tempArea5BoxConstraint);
            temporaryArea5.AddConstraint(tempArea5SideConstraint);

            if (temporaryArea5.Build() == false)
            {
                failCount += 1;
                if(failCount == 250)
                {
                    Info("failCount reached max");
                    h3 += 1;
                    failCount = 0;
                }
            }
            else
            {
                Info("Building map hunt area " + h3 + " " + h4);
                ObjectDef mapHunt2Animals = new ObjectDef("hunt 2 animals map" + h3);
                mapHunt2Animals.AddItem(selectedData.HuntableType, 1, 1f);
                mapHunt2Animals.SetCreateHerd(true);

                ObjectDef mapHunt2Trees = new ObjectDef("hunt 2 trees map" + h3);
                mapHunt2Trees.AddItem(selectedData.StragglerTreeType, RandInt(1, 3), 5f);
                mapHunt2Trees.SetCreateHerd(true);

                Area mapHunt2Area = new Area("hunt 2 area map" + h3);
                mapHunt2Area.SetSize(RandomMap.AreaTilesToFraction(60), RandomMap.AreaTilesToFraction(80));
                mapHunt2Area.SetLocation(locX, locZ);
                mapHunt2Area.SetTerrainType(selectedData.ForestTerrainTexture);
                mapHunt2Area.SetCoherence(0.6f);
                mapHunt2Area.SetSmoothDistance(3);
                mapHunt2Area.SetConstraintBufferParameters(3.0f, 0.3f, 0.7f);
                mapHunt2Area.AddConstraint(mapHuntVsTrees);

                mapHunt2Area.Build();
                mapHunt2Animals.PlaceInArea(0, mapHunt2Area, suggestedHuntableNum + RandInt(1, 2));
                mapHunt2Trees.PlaceInArea(0, mapHunt2Area, 1);

                h3 += 1;
                failCount = 0;
            }
        }


        // create predator/dangerous animals on each team side

        int numberPredatorsTeam1 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator) / cNumberNonSpectatorPlayers; // suggestedPredatorNum
        // Predator and dangerous counts use the same integer division by player count. Each side
        // then gets that many plus one per player: a value of 2 with 2 players gives 1 + 2 = 3 per
        // side.
        int numberDangerousTeam1 = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable) / cNumberNonSpectatorPlayers; // suggestedDangerousNum

        // Predators and dangerous animals keep cMinePlayerDist from player areas.
        Constraint predatorsVsPlayersConstraint = new ClassDistanceConstraint("predators avoid players", playerAreaClass, cMinePlayerDist);
        Constraint dangerousVsPlayersConstraint = new ClassDistanceConstraint("dangerous avoid players", playerAreaClass, cMinePlayerDist);

        // These AreaConstraints keep each spawn inside one team half. There is a separate object
        // for each side and each kind of animal.
        Constraint predatorsSpawnTeam1Constraint = new AreaConstraint("predators spawn team 1 side", team1Area);
        Constraint predatorsSpawnTeam2Constraint = new AreaConstraint("predators spawn team 2 side", team2Area);
        Constraint dangerousSpawnTeam1Constraint = new AreaConstraint("dangerous spawn team 1 side", team1Area);
        Constraint dangerousSpawnTeam2Constraint = new AreaConstraint("dangerous spawn team 2 side", team2Area);

        // predators
        List<Constraint> predatorsConstraints1r = new List<Constraint>(){predatorsSpawnTeam1Constraint, predatorsVsPlayersConstraint, mAvoidAll, mPredatorVsPredator,
                                                                   mPredatorVsForest};
        // i counts calls and j only names them. Both start at 0 and rise together, so names such
        // as "Predator 1 0" and "Predator 1 1" are unique within a side, and the side number
        // separates them from team 2's.
        int i = 0;
        int j = 0;
        while(i < numberPredatorsTeam1 + cNumberNonSpectatorPlayers)
        {
            // Every call passes the same arguments, so the groups differ only in name.
            createPredators(predatorsConstraints1r, "Predator 1 " + j, 1, 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
            i += 1;
            j += 1;
        }

        // Second side: the same count, with constraints pointing at team2Area. i and j are reset,
        // so names restart at 0 under the "Predator 2 " prefix.
        List<Constraint> predatorsConstraints2r = new List<Constraint>(){predatorsSpawnTeam2Constraint, predatorsVsPlayersConstraint, mAvoidAll, mPredatorVsPredator,
                                                                   mPredatorVsForest};
        i = 0;
        j = 0;
        while(i < numberPredatorsTeam1 + cNumberNonSpectatorPlayers)
        {
            createPredators(predatorsConstraints2r, "Predator 2 " + j, 1, 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
            i += 1;
            j += 1;
        }

        // dangerous animals
        List<Constraint> dangerousConstraints1r = new List<Constraint>(){dangerousSpawnTeam1Constraint, dangerousVsPlayersConstraint, mAvoidAll, mDangerousVsDangerous,
                                                                   mDangerousVsForest};
        // Dangerous animals follow the same two-sided pattern through createDangerousOrHerdables.
        i = 0;
        j = 0;
        while(i < numberDangerousTeam1 + cNumberNonSpectatorPlayers)
        {
            createDangerousOrHerdables(dangerousConstraints1r, "Dangerous 1 " + j, 1, 0.0f, 0.5f, 0.5f, 0.5f);
            i += 1;
            j += 1;
        }

        List<Constraint> dangerousConstraints2r = new List<Constraint>(){dangerousSpawnTeam2Constraint, dangerousVsPlayersConstraint, mAvoidAll, mDangerousVsDangerous,
                                                                   mDangerousVsForest};
        i = 0;
        j = 0;
        while(i < numberDangerousTeam1 + cNumberNonSpectatorPlayers)
        {
            createDangerousOrHerdables(dangerousConstraints2r, "Dangerous 2 " + j, 1, 0.0f, 0.5f, 0.5f, 0.5f);
            i += 1;
            j += 1;
        }

        // create resources

        int numberGoldTeam1r = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine) / cNumberNonSpectatorPlayers; // suggestedGoldNumSplitMap
        // Gold and stone counts are the table value divided by the player count. Each half
        // receives that many plus one per player.
        int numberStoneTeam1r = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine) / cNumberNonSpectatorPlayers; // suggestedStoneNumSplitMap

        // putting gold and stone in game, along with berry bushes

        Constraint minesVsHuntConstraint = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8.0f);
        Constraint minesVsTreesConstraint = new TypeDistanceConstraint("mines avoid trees", "tree", 10.0f);
        Constraint farMinesTeam1Constraint = new AreaConstraint("far mines team 1", team1Area);
        Constraint farMinesTeam2Constraint = new AreaConstraint("far mines team 2", team2Area);
        // Close mines keep 12 from player areas and use the 56 to 62 min and max distances set on
        // their definitions.
        Constraint closeMinesVsPlayersConstraint = new ClassDistanceConstraint("close mines avoid players", playerAreaClass, 12.0f);
        // Far gold avoids gold by 75, far stone avoids stone by 65, and stone keeps 10 from gold.
        // Both halves share these objects, so team 2 mines also keep their distance from team 1
        // mines near the split.
        Constraint vsGoldAvoidGoldConstraint = new TypeDistanceConstraint("gold avoid gold", "gold", 75.0f);
        Constraint vsStoneAvoidStoneConstraint = new TypeDistanceConstraint("stone avoid stone", "stone", 65.0f);
        Constraint vsStoneAvoidGoldConstraint = new TypeDistanceConstraint("stone avoid gold", "gold", 10.0f);

        ObjectDef closeSpawnGoldr = new ObjectDef("close spawn gold mines");
        closeSpawnGoldr.AddItem("MineGold", 1, 1f);
        closeSpawnGoldr.SetMinDistance(56.0f);
        closeSpawnGoldr.SetMaxDistance(62.0f);
        closeSpawnGoldr.AddConstraint(vsEdge);
        closeSpawnGoldr.AddConstraint(minesVsTreesConstraint);
        closeSpawnGoldr.AddConstraint(closeMinesVsPlayersConstraint);
        // One close gold mine per player. It is placed before the stone, so
        // vsStoneAvoidGoldConstraint on the stone can take it into account.
        closeSpawnGoldr.PlacePerPlayer(false, 1);

        ObjectDef closeSpawnStoner = new ObjectDef("close spawn stone mines");
        closeSpawnStoner.AddItem("MineStone", 1, 1f);
        closeSpawnStoner.SetMinDistance(56.0f);
        closeSpawnStoner.SetMaxDistance(62.0f);
        closeSpawnStoner.AddConstraint(vsEdge);
        closeSpawnStoner.AddConstraint(minesVsTreesConstraint);
        closeSpawnStoner.AddConstraint(closeMinesVsPlayersConstraint);
        // Only stone carries the gold-avoidance rule, which relies on gold being placed first.
        closeSpawnStoner.AddConstraint(vsStoneAvoidGoldConstraint);
        closeSpawnStoner.PlacePerPlayer(false, 1);

        ObjectDef farSpawnGoldr = new ObjectDef("far spawn gold mines team 1");
        farSpawnGoldr.AddItem("MineGold", 1, 1f);
        // A min of 0 and a max of half the map width in meters around (0.5, 0.5) allow any spot
        // within that radius of the centre. farMinesTeam1Constraint then limits it to team 1's
        // half.
        farSpawnGoldr.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farSpawnGoldr.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farSpawnGoldr.AddConstraint(vsEdge);
        farSpawnGoldr.AddConstraint(minesVsHuntConstraint);
        farSpawnGoldr.AddConstraint(minesVsTreesConstraint);
        farSpawnGoldr.AddConstraint(farMinesTeam1Constraint);
        farSpawnGoldr.AddConstraint(vsGoldAvoidGoldConstraint);
        // For example, a table value of 4 with 2 players gives 4 / 2 + 2 = 4 gold mines on this
        // side.
        farSpawnGoldr.PlaceAtLoc(0, 0.5f, 0.5f, numberGoldTeam1r + cNumberNonSpectatorPlayers);

        // Team 2 gold is identical except for farMinesTeam2Constraint.
        ObjectDef farSpawnGoldr1 = new ObjectDef("far spawn gold mines team 2");
        farSpawnGoldr1.AddItem("MineGold", 1, 1f);
        farSpawnGoldr1.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farSpawnGoldr1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farSpawnGoldr1.AddConstraint(vsEdge);
        farSpawnGoldr1.AddConstraint(minesVsHuntConstraint);
        farSpawnGoldr1.AddConstraint(minesVsTreesConstraint);
        farSpawnGoldr1.AddConstraint(farMinesTeam2Constraint);
        farSpawnGoldr1.AddConstraint(vsGoldAvoidGoldConstraint);
        farSpawnGoldr1.PlaceAtLoc(0, 0.5f, 0.5f, numberGoldTeam1r + cNumberNonSpectatorPlayers);

        ObjectDef farSpawnStoner = new ObjectDef("far spawn stone mines team 1");
        farSpawnStoner.AddItem("MineStone", 1, 1f);
        farSpawnStoner.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farSpawnStoner.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farSpawnStoner.AddConstraint(vsEdge);
        farSpawnStoner.AddConstraint(minesVsHuntConstraint);
        farSpawnStoner.AddConstraint(minesVsTreesConstraint);
        farSpawnStoner.AddConstraint(farMinesTeam1Constraint);
        farSpawnStoner.AddConstraint(vsStoneAvoidStoneConstraint);
        farSpawnStoner.AddConstraint(vsStoneAvoidGoldConstraint);
        // Far stone uses the same count formula as far gold, per side.
        farSpawnStoner.PlaceAtLoc(0, 0.5f, 0.5f, numberStoneTeam1r + cNumberNonSpectatorPlayers);

        ObjectDef farSpawnStoner1 = new ObjectDef("far spawn stone mines team 2");
        farSpawnStoner1.AddItem("MineStone", 1, 1f);
        farSpawnStoner1.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farSpawnStoner1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farSpawnStoner1.AddConstraint(vsEdge);
        farSpawnStoner1.AddConstraint(minesVsHuntConstraint);
        farSpawnStoner1.AddConstraint(minesVsTreesConstraint);
        farSpawnStoner1.AddConstraint(farMinesTeam2Constraint);
        farSpawnStoner1.AddConstraint(vsStoneAvoidStoneConstraint);
        farSpawnStoner1.AddConstraint(vsStoneAvoidGoldConstraint);
        farSpawnStoner1.PlaceAtLoc(0, 0.5f, 0.5f, numberStoneTeam1r + cNumberNonSpectatorPlayers);


        // and berry bushes
        int cBerryNumberr = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree) / cNumberNonSpectatorPlayers; // suggestedBerriesNum

        // constraints
        Constraint vsBerryBerryDistConstraint = new TypeDistanceConstraint("berries avoid berries", "BerryBush", cMinePlayerDist);
        // Berries keep 12 from huntables and 8 from trees, gold and stone. Hunts and mines are
        // placed earlier, so these checks see them.
        Constraint vsBerryHuntDistConstraint = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12.0f);
        Constraint vsBerryTreeDistConstraint = new TypeDistanceConstraint("berries avoid trees", "tree", 8.0f);
        Constraint vsBerryGoldDistConstraint = new TypeDistanceConstraint("berries avoid gold", "gold", 8.0f);
        Constraint vsBerryStoneDistConstraint = new TypeDistanceConstraint("berries avoid stone", "stone", 8.0f);

        // Far berries avoid other berries by 70, wider than the cMinePlayerDist used for close
        // berries.
        Constraint vsFarBerryBerryDistConstraint = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 70.0f);
        Constraint vsFarBerryTeam1BoxConstraint = new AreaConstraint("far berries team 1", team1Area);
        Constraint vsFarBerryTeam2BoxConstraint = new AreaConstraint("far berries team 2", team2Area);

        ObjectDef closeSpawnBerryr = new ObjectDef("close spawn berry bushes");
        // Each placement of this definition adds 5 BerryBush items.
        closeSpawnBerryr.AddItem("BerryBush", 5, 3f);
        closeSpawnBerryr.SetMinDistance(56.0f);
        closeSpawnBerryr.SetMaxDistance(62.0f);
        closeSpawnBerryr.AddConstraint(vsEdge);
        closeSpawnBerryr.AddConstraint(vsBerryBerryDistConstraint);
        closeSpawnBerryr.AddConstraint(vsBerryTreeDistConstraint);
        closeSpawnBerryr.AddConstraint(vsBerryGoldDistConstraint);
        closeSpawnBerryr.AddConstraint(vsBerryStoneDistConstraint);
        // Two close berry groups per player, at 56 to 62 like the close mines. They are placed
        // after the mines, so the gold and stone spacing applies.
        closeSpawnBerryr.PlacePerPlayer(false, 2);

        ObjectDef farSpawnBerryr = new ObjectDef("far spawn berry bushes team 1");
        farSpawnBerryr.AddItem("BerryBush", 5, 3f);
        farSpawnBerryr.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farSpawnBerryr.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farSpawnBerryr.AddConstraint(vsEdge);
        farSpawnBerryr.AddConstraint(vsFarBerryBerryDistConstraint);
        farSpawnBerryr.AddConstraint(vsBerryHuntDistConstraint);
        farSpawnBerryr.AddConstraint(vsBerryTreeDistConstraint);
        farSpawnBerryr.AddConstraint(vsBerryGoldDistConstraint);
        farSpawnBerryr.AddConstraint(vsBerryStoneDistConstraint);
        farSpawnBerryr.AddConstraint(vsFarBerryTeam1BoxConstraint);
        // Places cBerryNumberr + cNumberNonSpectatorPlayers groups, kept inside team 1's half by
        // vsFarBerryTeam1BoxConstraint.
        farSpawnBerryr.PlaceAtLoc(0, 0.5f, 0.5f, cBerryNumberr + cNumberNonSpectatorPlayers);

        ObjectDef farSpawnBerryr1 = new ObjectDef("far spawn berry bushes team 2");
        farSpawnBerryr1.AddItem("BerryBush", 5, 3f);
        farSpawnBerryr1.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
        farSpawnBerryr1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farSpawnBerryr1.AddConstraint(vsEdge);
        farSpawnBerryr1.AddConstraint(vsFarBerryBerryDistConstraint);
        farSpawnBerryr1.AddConstraint(vsBerryHuntDistConstraint);
        farSpawnBerryr1.AddConstraint(vsBerryTreeDistConstraint);
        farSpawnBerryr1.AddConstraint(vsBerryGoldDistConstraint);
        farSpawnBerryr1.AddConstraint(vsBerryStoneDistConstraint);
        farSpawnBerryr1.AddConstraint(vsFarBerryTeam2BoxConstraint);
        // Team 2's berries use the same count and constraints, but are kept inside team2Area.
        farSpawnBerryr1.PlaceAtLoc(0, 0.5f, 0.5f, cBerryNumberr + cNumberNonSpectatorPlayers);

        // stragglers
        int cStragglerNumberr = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree); // suggestedStragglerNum
        // The straggler count is the table's per-player value used as is, without the division by
        // player count applied to the other counts.
        createStragglerTrees(goldVsStoneStragglerConstraints, "straggler tree", cStragglerNumberr, 0.0f, 0.5f, 0.5f, 0.5f);

        // Progress is set to 1.0 only after every placement step has run.
        RandomMap.SetStatusText("", 1.0f);
        Info("Finished generating B02 LowlandGroves Map");
    }
}
