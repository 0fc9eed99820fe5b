/*
 * Builds the Coastal random map in one pass: it creates the shared classes and constraints, places
 * players and their starting resources, cuts a lake across the centre, then adds hills, forests,
 * mines, food, fish and nuggets. Constraint lists are assembled first and handed to the later
 * placement calls, so each placement sees only the rules in its own list. Ranked and unranked PvP
 * add corner avoidance areas to the mine lists and make the two corner forests fully dense. Steps
 * run in a fixed order because later ones depend on earlier ones, such as player areas existing
 * before the per-player huntables look them up by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vector = RMScript.Vector<float>;
using InfluenceSegment = RMScript.InfluenceSegment;
using PlayerFormations = RMScript.ePlayerFormations;
using MapMineSizes = RMScript.mapMineSizes;
using MapLoaderMapTypes = RMScript.mapLoaderMapTypes;
using MapLoaderGameModeTypes = RMScript.mapLoaderGameModeTypes;
using QuadrantPlacement = RMScript.QuadrantPlacement;

/// <summary>
/// The primary class for the Coastal map type.
/// </summary>
public partial class RMScript : RandomMap
{
    #region methods

    /// <summary>
    /// settingMapResources is passed with a mapResourceTypes index to GetResourcePerPlayerFromTable
    /// for every per-player count below, and settingMapSize indexes mapSizeArray and scales the
    /// small forest sizes.
    /// </summary>
    void createCoastalMapShort(MapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, MapLoaderGameModeTypes gameMode)
    {
        createRandomMapClasses();


        createMapConstraints(5.0f, 35.0f, 10.0f, 20.0f, 70.0f, 100.0f, 10.0f, 30.0f, 60.0f, 60.0f, 20.0f, 45.0f, 60.0f, cAvoidHillDist, 60.0f, 40.0f, 10.0f, 80.0f, 5.0f, 2.0f, 60.0f, settingMapSize);

        // Custom Constraints?
        Constraint botAvoidsAll = new TerrainDistanceConstraint("small forest avoid water", "Land", false, 15.0f);

        // Keeps each new stone mine at least 6 from any gold-mine object; only the primary stone
        // list uses it, and gold mines are placed first so there is gold to keep away from.
        Constraint goldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);

        // These two make up avoidPlayerMax together with a per-player maximum-distance constraint
        // added in the huntable loop: deer stay 30 from player-class objects and 30 from each
        // other.
        Constraint deerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30);
        Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30);




        // Avoidance list
        List<Constraint> avoidPlayer = new List<Constraint>{ mAvoidAll, mPlayerConstraint };
        // Hills avoid water and keep a medium distance from players, so they are created after the
        // lake.
        List<Constraint> avoidNearPlayer = new List<Constraint>{ mAvoidHills, mAvoidWater, mMediumPlayerConstraint };

        // Big forests keep the far player distance and avoid other big forests; small forests use
        // the medium player distance, plus botAvoidsAll built above.
        List<Constraint> forestConstraints = new List<Constraint> { mAvoidAll, mForestAvoidWater, mBigForestVsBigForest, mForestVsResources, mFarPlayerConstraint };
        List<Constraint> smallForestConstraints = new List<Constraint> { mAvoidAll, botAvoidsAll, mAvoidWater,
            mForestVsForest, mForestVsResources, mMediumPlayerConstraint };

        // Mine lists stay plain List instances so the PvP branch below can append the corner
        // avoidance constraints to them before any mine is placed.
        List<Constraint> primaryGoldMineConstraints = new List<Constraint> { mAvoidAll, mAvoidForest, mMinesAvoidPlayers,
            mGoldVsGold, mAvoidWater };
        List<Constraint> primaryStoneMineConstraints = new List<Constraint> { mAvoidAll, mAvoidForest, mMinesAvoidPlayers,
            mStoneVsStone, mAvoidWater, goldVsStone };

        List<Constraint> huntableConstraints = new List<Constraint> { mAvoidAll, mDeerVsDeer, mDeerVsGold, mDeerVsStone,
            mDeerVsTree, mAvoidWater, mDeerPlayerGroupingConstraint };
        List<Constraint> predatorConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mPredatorVsPredator,
            mPredatorVsForest, mFarPlayerConstraint };
        List<Constraint> dangerousHerdableConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mDangerousVsDangerous,
            mDangerousVsForest, mDeerPlayerGroupingConstraint };
        List<Constraint> strayTreeConstraint = new List<Constraint> { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };
        List<Constraint> berryConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mBerryVsBerry,
            mBerryVsForest, mFarPlayerConstraint };

        // Shore fish must also stay near the shore; open-water fish only avoid land and each
        // other.
        List<Constraint> shoreFishConstraints = new List<Constraint> { mFishVsFish, mFishNearShore, mAvoidLand };
        List<Constraint> waterFishConstraints = new List<Constraint> { mFishVsFish, mAvoidLand };
        // Shared by every player's huntable call; the loop below adds that player's own
        // maximum-distance constraint only for the length of one call.
        List<Constraint> avoidPlayerMax = new List<Constraint> { mAvoidAll, nearPlayerDeerVsDeer, deerAvoidPlayer, mAvoidWater, mDeerVsTree };

        // In ranked and unranked PvP, square areas are built at the (0,0) and (1,1) corners, and
        // every primary gold and stone mine must keep 5 away from them. The square side is 0.075
        // of the map with two fighting players and 0.05 with more; these are the same points the
        // bottom and top forests get as their last two arguments.
        if (gameMode == MapLoaderGameModeTypes.eUnrankedPvP || gameMode == MapLoaderGameModeTypes.eRankedPvP)
        {
            float distance = 0.075f;
            if (cNumberNonSpectatorPlayers > 2)
            {
                distance = 0.05f;
            }

            Area bottomMineAvoidArea = new Area("avoid bottom mine");
            bottomMineAvoidArea.SetLocation(0.0f, 0.0f);
            bottomMineAvoidArea.SetSize(distance, distance);
            bottomMineAvoidArea.SetCoherence(1.0f);
            bottomMineAvoidArea.Build();

            Area topMineAvoidArea = new Area("avoid top mine");
            topMineAvoidArea.SetLocation(1.0f, 1.0f);
            topMineAvoidArea.SetSize(distance, distance);
            topMineAvoidArea.SetCoherence(1.0f);
            topMineAvoidArea.Build();

            Constraint mineAvoidTop = new AreaDistanceConstraint("mines avoid top", topMineAvoidArea, 5.0f);
            Constraint mineAvoidBottom = new AreaDistanceConstraint("mines avoid bottom", bottomMineAvoidArea, 5.0f);

            primaryGoldMineConstraints.Add(mineAvoidTop);
            primaryGoldMineConstraints.Add(mineAvoidBottom);

            primaryStoneMineConstraints.Add(mineAvoidTop);
            primaryStoneMineConstraints.Add(mineAvoidBottom);
        }

        // The second argument grows at each stage (0.3, 0.4, 0.6, 0.7, 0.8) as generation moves
        // on.
        SetStatusText("", 0.3f);

        // Player placement
        if (gameMode == MapLoaderGameModeTypes.eFFAPvP)
        {
            // Free-for-all uses four fixed slots, each 0.375 from the centre along one axis; every
            // other mode uses the kings-and-vassals north-to-south formation.
            PlacePlayer(1, 0.125f, 0.5f);
            PlacePlayer(2, 0.875f, 0.5f);
            PlacePlayer(3, 0.5f, 0.125f);
            PlacePlayer(4, 0.5f, 0.875f);
        }
        else
        {
            PlacePlayersInFormation(PlayerFormations.eKingsVassalsNorthToSouth, settingMapSize);
        }

        // Player areas are made only after every player has a position, and the huntable loop
        // later finds them through FindArea("Player" + cp).
        CreatePlayerAreas(mClassPlayer, 100, false, false);

        // Create constraints and place starting resources
        createStartingResourceConstraints(7f, 14.0f);
        // Starting resources come after the starting-resource constraints just created, so these
        // two calls stay in this order.
        placeStartingResources(settingMapResources);

        SetStatusText("", 0.4f);

        // River
        List<InfluenceSegment> riverInfluence = new List<InfluenceSegment>();
        // A single influence segment from (0.585, 0.415) to (0.415, 0.585) has its midpoint at
        // (0.5, 0.5) and runs perpendicular to the line joining the (0,0) and (1,1) corners. The
        // lake avoids everything in avoidPlayer and is built before the hills, forests and
        // resources whose lists avoid water.
        riverInfluence.Add(new InfluenceSegment(0.585f, 0.415f, 0.415f, 0.585f));
        createRiver(avoidPlayer, "lake", 0.125f, 0.15f, waterType, 
            4.0f, 0.5f, 25,
            0.5f, 0.5f, riverInfluence, null, 0.0f);

        SetStatusText("", 0.6f);

        // Hills
        createHills(avoidNearPlayer, "hill", 15, 200, 500, 0.7f, 0.9f, 5, 10,
            2, 4, 5.0f, 20.0f, 2.0f, 4.0f, 6.0f, 2);

        // Forest
        float bottomTopForestDensity = 0.5f;
        // Corner forest density goes from 0.5 to 1.0 in the same PvP modes that add the corner
        // mine-avoid areas.
        if (gameMode == MapLoaderGameModeTypes.eUnrankedPvP || gameMode == MapLoaderGameModeTypes.eRankedPvP)
        {
            bottomTopForestDensity = 1.0f;
        }

        // One 800-tile forest each, at the (0,0) and (1,1) corners given by the last two
        // arguments.
        createForest(smallForestConstraints, "bottom forest",
            1, AreaTilesToFraction(800), AreaTilesToFraction(800), forestType, bottomTopForestDensity, 0.0f, 0.0f,
            2, 4, 10.0f, 20.0f, 0.375f, 10, 0.0f, 0.0f);
        createForest(smallForestConstraints, "top forest",
            1, AreaTilesToFraction(800), AreaTilesToFraction(800), forestType, bottomTopForestDensity, 0.0f, 0.0f,
            2, 4, 10.0f, 20.0f, 0.375f, 10, 1.0f, 1.0f);

        // Per player huntables
        for (int cp = 1; cp < cNumberPlayers; cp++)
        {
            // cp starts at 1 and stops before cNumberPlayers; spectator slots get no huntables.
            if (IsPlayerSpectator(cp) == true)
            {
                continue;
            }

            // Keeps this player's huntables within 40 of its own player area.
            AreaMaxDistanceConstraint amdc = new AreaMaxDistanceConstraint("player max" + cp,
                FindArea("Player" + cp), 40);

            // Added just for this call and removed right after, so the next player's huntables are
            // not also bound to this player's area.
            avoidPlayerMax.Add(amdc);
            createSkirmishHuntables(avoidPlayerMax, "playerhuntables" + cp, 1, suggestedHuntableNum, suggestedHuntableNum + 2, XMetersToFraction(40), -1f, -1f);
            avoidPlayerMax.Remove(amdc);
        }

        // Big forests
        for (int i = 0; i < 8; i++)
        {
            // Eight forests whose last two arguments are drawn with x between 0 and 0.5 and z
            // between 0.5 and 1, and eight more from the mirrored ranges, so big forests fall in
            // the two quadrants off the corner-to-corner diagonal. Math.Min caps the size range at
            // 0.0125 and 0.02 of the map when 1600 and 2500 tiles would be larger.
            createForest(forestConstraints, "bigForest Left" + i,
                1, Math.Min(0.0125f, AreaTilesToFraction(1600)), Math.Min(0.02f, AreaTilesToFraction(2500)), forestType, 1.0f, 0.0f, 0.0f,
                2, 2, 5.0f, 20.0f, 0.4f, 4, RandFloat(0.0f, 0.5f), RandFloat(0.5f, 1.0f));
        }

        for (int i = 0; i < 8; i++)
        {
            createForest(forestConstraints, "bigForest Right" + i,
                1, Math.Min(0.0125f, AreaTilesToFraction(1600)), Math.Min(0.02f, AreaTilesToFraction(2500)), forestType, 1.0f, 0.0f, 0.0f,
                2, 2, 5.0f, 20.0f, 0.4f, 4, RandFloat(0.5f, 1.0f), RandFloat(0.0f, 0.5f));
        }

        // Other trees
        int smallForestTotalCount = mapSizeArray[settingMapSize] / (20 - (settingMapSize * 2));
        // The count is mapSizeArray[settingMapSize] divided by 20 - 2 * settingMapSize in integer
        // division, so size index 0 divides by 20 and 3 by 14; each forest spans 115 + 15s to 150
        // + 20s tiles, e.g. 145 to 190 for s = 2.
        createForest(smallForestConstraints, "smallForest",
            smallForestTotalCount, AreaTilesToFraction(115 + (15 * settingMapSize)), AreaTilesToFraction(150 + (20 * settingMapSize)), forestType, 0.6f, 0.0f, 0.0f,
            2, 4, 5.0f, 20.0f, 0.15f, 4);

        SetStatusText("", 0.7f);

        // Gold and Stone mines
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)(mapResourceTypes.ePrimaryGoldMine)), new QuadrantPlacement(
        (float xDir, float zDir, int index, int count) => { createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0f, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), MapMineSizes.eMaxMine); }));
        // Both mine types use the same quadrant scheme: each callback centres its mines at 0.5 +
        // 0.25 * xDir and 0.5 + 0.25 * zDir, so xDir 1 and zDir -1 gives (0.75, 0.25), and the
        // callback's count is passed straight to the mine call.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)(mapResourceTypes.ePrimaryStoneMine)), new QuadrantPlacement(
        (float xDir, float zDir, int index, int count) => { createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0f, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir), MapMineSizes.eMaxMine); }));

        SetStatusText("", 0.8f);

        // Huntables
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)(mapResourceTypes.eHuntable)), new QuadrantPlacement(
        (float xDir, float zDir, int index, int count) => { createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, suggestedHuntableNum, suggestedHuntableNum + 2, 0.24f, 0.5f + (0.25f * xDir), 0.5f + (0.25f * zDir)); }));

        // Other huntables
        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.ePredator)), 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
        
        // Predators, dangerous animals, straggler trees and berry bushes are not split by
        // quadrant; each gets its count straight from the table.
        createDangerousOrHerdables(dangerousHerdableConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.eDangerousHuntable)), 0.0f, 0.5f, 0.5f,0.5f);
        createStragglerTrees(strayTreeConstraint, "straggler tree",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)(mapResourceTypes.eStragglerTree)), 0.0f);
        createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.eBerryTree)), 6, 0.0f, 0.5f, 0.5f, 0.5f);

        // Water creatures
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)(mapResourceTypes.eShoreFish)), new QuadrantPlacement(
        (float xDir, float zDir, int index, int count) => { createShoreFish(shoreFishConstraints, $"shore fish {index}", count, 0f, 0.25f, 0.5f + (xDir * 0.25f), 0.5f + (zDir * 0.25f)); }));
        // Fish reuse the quadrant centres, with 0.25 in place of the 0.24 used for mines and
        // huntables.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)(mapResourceTypes.eFish)), new QuadrantPlacement(
        (float xDir, float zDir, int index, int count) => { createWaterFish(waterFishConstraints, $"water fish {index}", count, 0f, 0.25f, 0.5f + (xDir * 0.25f), 0.5f + (zDir * 0.25f)); }));

        // Done
        GenerateNuggets("Standard", mClassPlayer, mQuestTargetClass, mClassCliff, true);
        // Logged only once every placement step above, nuggets included, has returned.
        Info("Finished generating Coastal Map");
    }

    #endregion // methods
}
