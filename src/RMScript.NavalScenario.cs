/*
 * Builds a water map of islands: the map size table is scaled by team size, the whole map starts
 * as water, each non-spectator player gets a fixed-size island with forests and a mine cluster,
 * and then neutral islands, animals, trees, berries and fish are placed. createNavalScenarioMap
 * drives the run and calls the other methods in a set order. createNavalPlayerIslands fills
 * navalPlayerIslands, which placeNavalScenarioTreesOnIslands later reads by index, so player
 * islands must be built before their forests. createNavalScenarioIsland seeds its spacing check
 * with the player start positions, so neutral islands keep away from players as well as from each
 * other.
 */
using System.Collections.Generic;
using System.Linq;

using Vector = RMScript.Vector<float>;
using InfluenceSegment = RMScript.InfluenceSegment;
using PlayerFormations = RMScript.ePlayerFormations;
using MapMineSizes = RMScript.mapMineSizes;
using MapLoaderMapTypes = RMScript.mapLoaderMapTypes;
using QuadrantPlacement = RMScript.QuadrantPlacement;

/// <summary>
/// The primary class for the Dueling Islands map type.
/// </summary>
public partial class RMScript : RandomMap
{
    #region methods

    /// <summary>
    /// Fills mapSizeArray with four sizes, small to huge, each being the base size times a scale
    /// chosen by team size. A maxTeam outside 1 to 4 keeps the scale at 1.0, so the base sizes are
    /// used unchanged.
    /// </summary>
    void setNavalMapSizeArray(int maxTeam)
    {
        float navalMapSizeScale = 1.0f;
        switch(maxTeam)
        {
            case 1:
                navalMapSizeScale = navalMapSizeScaleTeamOfOne;
                break;
            case 2:
                navalMapSizeScale = navalMapSizeScaleTeamOfTwo;
                break;
            case 3:
                navalMapSizeScale = navalMapSizeScaleTeamOfThree;
                break;
            case 4:
                navalMapSizeScale = navalMapSizeScaleTeamOfFour;
                break;
            default:
                break;
        }

        // The cast to int truncates each product, so a scaled size of 1234.9 becomes 1234.
        mapSizeArray = new int[] { (int)(navalMapSizeBaseSmall * navalMapSizeScale), (int)(navalMapSizeBaseMedium * navalMapSizeScale),
            (int)(navalMapSizeBaseLarge * navalMapSizeScale), (int)(navalMapSizeBaseHuge * navalMapSizeScale) };
    }

    /// <summary>
    /// Picks random terrain, sets ridge elevation, fills the map with waterType and then adds the
    /// map type tags, one call per tag.
    /// </summary>
    void setNavalScenarioMapTerrain()
    {
        GetRandomTerrain(true, null);

        // Terrain
        SetMapElevationParameters(ElevationType.ELEVATION_RIDGE, 0.01f, 5, 0.5f, 4.0f);
        // The whole map begins as water; land appears only where island areas are later built over
        // it.
        InitializeAsWater(waterType, 4.0f, 1.0f);

        // Map info
        SetMapType("water");
        SetMapType("AIFishingUseful");
        SetMapType("AITransportRequired");
    }

    /// <summary>
    /// Runs the full generation in order: classes and constraints, player placement and islands,
    /// starting resources, player forests and mines, neutral islands, then wildlife, trees, berries
    /// and fish. settingMapSize widens the spacing and grows the islands. settingMapResources
    /// selects the row of mapResourcesTable used for every per-player count.
    /// </summary>
    void createNavalScenarioMap(MapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingMapSize)
    {
        createRandomMapClasses();

        // Create constraints
        createMapConstraints(5.0f, 35.0f, 10.0f, 100.0f, 70.0f, 60.0f, 10.0f,
            30.0f, 40.0f, 60.0f, 25.0f, 0.0f, 30.0f, 50.0f, 20.0f, 25.0f, 10.0f, 80.0f, 5.0f, 2.0f, 20.0f, settingMapSize);

        // Custom Constraints
        Constraint islandsAvoidLand = new TerrainDistanceConstraint("Islands avoid land", "Land", true, 40.0f);
        // Islands keep at least 50 from anything in mClassIsland, which holds the player islands
        // and each neutral island once it is built, and 40 from land terrain.
        Constraint islandsAvoidIsland = new ClassDistanceConstraint("Islands avoid island", mClassIsland, 50);

        // Avoid lists
        List<Constraint> islandConstraints = new List<Constraint> { islandsAvoidLand, islandsAvoidIsland };

        List<Constraint> primaryGoldMineConstraints = new List<Constraint> { mAvoidAll, mMinesAvoidPlayers, mGoldVsGold, mAvoidWater };
        List<Constraint> primaryStoneMineConstraints = new List<Constraint> { mAvoidAll, mMinesAvoidPlayers,
            mStoneVsStone, mAvoidWater };

        // The land animal, tree and berry lists all carry mAvoidWater; the fish lists below use
        // mAvoidLand instead.
        List<Constraint> huntableConstraints = new List<Constraint> { mDeerVsDeer, mDeerVsGold, mDeerVsStone,
            mDeerVsTree, mAvoidWater, mDeerPlayerGroupingConstraint };
        List<Constraint> predatorConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mPredatorVsPredator,
            mPredatorVsForest, mFarPlayerConstraint };
        List<Constraint> dangerousHerdableConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mDangerousVsDangerous,
            mDangerousVsForest, mDeerPlayerGroupingConstraint };
        List<Constraint> strayTreeConstraint = new List<Constraint> { mAvoidAll, mAvoidWater, mMediumPlayerConstraint };
        List<Constraint> berryConstraints = new List<Constraint> { mAvoidAll, mAvoidWater, mBerryVsBerry,
            mBerryVsForest, mFarPlayerConstraint };

        // Shore fish differ from open-water fish only by mFishNearShore.
        List<Constraint> shoreFishConstraints = new List<Constraint> { mFishVsFish, mFishNearShore, mAvoidLand };
        List<Constraint> waterFishConstraints = new List<Constraint> { mFishVsFish, mAvoidLand };

        SetStatusText("", 0.3f);

        // Player placement
        placeMapPlayersCircular(0.5f - (0.05f * settingMapSize), 0.30f, 0.3125f, 0.0f);
        // Player areas come from the circular placement above, so that placement has to run first.
        CreatePlayerAreas(mClassPlayer, 100, false);

        // Create player islands
        for (int cp = 1; cp < cNumberPlayers; cp++)
        {
            // Spectators get no island. The same skip appears in every player loop, which keeps
            // island order equal to the order of non-spectator players.
            if (IsPlayerSpectator(cp) == true)
            {
                continue;
            }

            // Island size grows by 250 tiles per map size step, so size 2 gives 3900 tiles. Min
            // and max are equal, so every player island gets the same target size.
            float sizeofIsland = AreaTilesToFraction(3400 + (settingMapSize * 250));
            createNavalPlayerIslands("Island Player" + cp, sizeofIsland, sizeofIsland, 0.5f, PlayerLocXFraction(cp), PlayerLocZFraction(cp));
        }

        // Create player resources
        createStartingResourceConstraints(7f, 14.0f);
        placeStartingResources(settingMapResources);

        SetStatusText("", 0.5f);

        // totalPlayers counts only non-spectators and serves as the index into navalPlayerIslands.
        // This works because the islands were added in this same player order, with the same
        // skips.
        int totalPlayers = 0;
        for (int cp = 1; cp < cNumberPlayers; cp++)
        {
            if(IsPlayerSpectator(cp) == true)
            {
                continue;
            }

            // The gold mine count for this resource setting is passed on and decides how many
            // mines the player's cluster gets.
            placeNavalScenarioTreesOnIslands(cp, totalPlayers, mapResourcesTable[settingMapResources, (int)(mapResourceTypes.ePrimaryGoldMine)]);
            totalPlayers++;
        }

        // With map size 2, five neutral islands of 1000 to 1600 tiles each are requested next.
        SetStatusText("", 0.6f);

        // Create islands
        createNavalScenarioIsland(islandConstraints, "Islands",
            3 + settingMapSize, AreaTilesToFraction(1000), AreaTilesToFraction(1600));

        createSkirmishHuntables(huntableConstraints, "huntables", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.eHuntable)), suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, 0.5f, 0.5f);
        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.ePredator)), 1, suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
        createDangerousOrHerdables(dangerousHerdableConstraints, "dangerous",
            GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.eDangerousHuntable)), 0.0f, 0.5f, 0.5f, 0.5f);

        SetStatusText("", 0.8f);

        createStragglerTrees(strayTreeConstraint, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.eStragglerTree)), 0.0f, 0.5f, 0.5f, 0.5f);
        createBerryTrees(berryConstraints, "BerryBush", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.eBerryTree)), 4, 0.0f, 0.5f, 0.5f, 0.5f);
        // Shore fish are split across quadrants. Each call centres its placement at 0.5 plus a
        // quarter of the direction, so a direction of (1, -1) gives (0.75, 0.25).
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.eShoreFish)), new QuadrantPlacement(
            (float xDir, float zDir, int index, int count) => { createShoreFish(shoreFishConstraints, $"shore fish {index}", count, 0f, 0.25f, 0.5f + (xDir * 0.25f), 0.5f + (zDir * 0.25f)); }));
        // Open-water fish use the same quadrant centres but without the shore constraint.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources,
            (int)(mapResourceTypes.eFish)), new QuadrantPlacement(
            (float xDir, float zDir, int index, int count) => { createWaterFish(waterFishConstraints, $"water fish {index}", count, 0f, 0.25f, 0.5f + (xDir * 0.25f), 0.5f + (zDir * 0.25f)); }));


        Info("Finished generating Dueling Islands Map");
    }

    /// <summary>
    /// Builds one land area at base height 5.75 (neutral islands use 4.75) and records it in
    /// navalPlayerIslands, so forests can later be made as its child areas.
    /// </summary>
    void createNavalPlayerIslands(string islandName, float minFraction, float maxFraction, float coherence,
        float xLocFraction, float zLocFraction)
    {
        Area playerIslandArea = new Area(islandName);
        playerIslandArea.SetSize(minFraction, maxFraction);
        playerIslandArea.SetBaseHeight(5.75f);
        playerIslandArea.SetMix(baseMix);
        // A negative fraction on either axis skips SetLocation entirely, leaving the area without
        // an explicit location.
        if(xLocFraction >= 0.0f && zLocFraction >= 0.0f)
        {
            playerIslandArea.SetLocation(xLocFraction, zLocFraction);
        }
        playerIslandArea.SetElevationType(ElevationType.ELEVATION_NONE);
        playerIslandArea.SetElevationNoiseParams(0.02f, 7, 0.65f, 8.0f, 1.0f);
        playerIslandArea.SetCoherence(coherence);
        playerIslandArea.SetSmoothDistance(25);
        playerIslandArea.AddToClass(mClassIsland);
        playerIslandArea.SetHeightBlend(3);
        playerIslandArea.Build();

        navalPlayerIslands.Add(playerIslandArea);
    }

    /// <summary>
    /// Builds five forest child areas inside the player's island, then one mine cluster at the
    /// player's start. index must be the player's position among non-spectators, matching the order
    /// in which the islands were added.
    /// </summary>
    void placeNavalScenarioTreesOnIslands(int playerID, int index, int mines)
    {
        for (int i = 0; i < 5; i++)
        {
            Area areaToUse = navalPlayerIslands[index].CreateChildArea("Island Player Forest" + playerID + i);
            // Warnings are off, so a forest that cannot be placed is dropped without a warning.
            areaToUse.SetWarnFailure(false);
            areaToUse.SetSize(AreaTilesToFraction(175), AreaTilesToFraction(225));
            areaToUse.SetForestType(forestType);
            areaToUse.SetForestDensity(0.25f);
            areaToUse.SetForestClumpiness(0.5f);
            areaToUse.SetForestUnderbrush(0.0f);
            areaToUse.SetMinBlobs(0);
            areaToUse.SetMaxBlobs(0);
            areaToUse.SetMinBlobDistance(4.0f);
            areaToUse.SetMaxBlobDistance(6.0f);
            areaToUse.SetCoherence(0.25f);
            areaToUse.SetSmoothDistance(5);
            areaToUse.AddConstraint(mMediumPlayerConstraint);
            areaToUse.Build();
        }

        // The cluster receives mines - 1 mines, so a table value of 3 gives 2.
        createMineCluster(null, "Island Player Cluster" + playerID, 1, AreaTilesToFraction(2500), AreaTilesToFraction(3000),
            PlayerLocXFraction(playerID), PlayerLocZFraction(playerID), mines - 1, MapMineSizes.eMaxMine);
    }

    /// <summary>
    /// Places up to desiredIslandCount islands at random spots, trying to keep each more than 0.3
    /// from player starts and from earlier islands. Each island that builds gets three forests, one
    /// gold mine and one stone mine, all centred on it. Creation stops early after five failed
    /// builds.
    /// </summary>
    void createNavalScenarioIsland(List<Constraint> constraints, string islandName, int desiredIslandCount, float minFraction, float maxFraction)
    {
        int failures = 0;

        // Keep stone mines apart from gold mines on the islands
        Constraint goldVsStone = new TypeDistanceConstraint("gold v stone island", "MineGold", 6.0f);

        // Record location of player islands
        List<Vector> foundLocations = new List<Vector>();
        // Player starts are seeded into the list, so new islands are tested against them as well
        // as against each other.
        for (int i = 1; i < cNumberPlayers; i++)
        {
            if(IsPlayerSpectator(i) == true)
            {
                continue;
            }

            foundLocations.Add(new Vector { X = PlayerLocXFraction(i), Z = PlayerLocZFraction(i) });
        }

        // Create islands
        for (int i = 0; i < desiredIslandCount; i++)
        {
            Area areaToUse = new Area(islandName + i);
            areaToUse.SetWarnFailure(false);
            areaToUse.SetSize(minFraction, maxFraction);
            areaToUse.SetBaseHeight(4.75f);
            areaToUse.SetMix(baseMix);

            // Generate island position, try until the distance from the others is large enough
            Vector foundVec;
            int count = 0;
            // Up to 100 random tries are made. If none clears 0.3 from every recorded point, the
            // last candidate is used anyway.
            do 
            {
                // Candidates are drawn between 0.1 and 0.9 on each axis.
                foundVec = new Vector { X = RandFloat(0.1f, 0.9f), Z = RandFloat(0.1f, 0.9f) };
                // TrueForAll returns true for an empty list, so with no recorded points the first
                // candidate is kept.
                if(foundLocations.TrueForAll(v => VectorDistance(foundVec, v) > 0.3f))
                {
                    break;
                }
                count++;
            } while(count < 100);
            areaToUse.SetLocation(foundVec.X, foundVec.Z);

            areaToUse.SetElevationType(ElevationType.ELEVATION_NONE);
            areaToUse.SetElevationNoiseParams(0.02f, 7, 0.65f, 0.0f, 1.0f);
            areaToUse.SetCoherence(0.45f);
            areaToUse.SetSmoothDistance(25);
            areaToUse.AddToClass(mClassIsland);
            areaToUse.SetHeightBlend(3);

            if (constraints != null)
            {
                foreach (Constraint constraint in constraints)
                {
                    areaToUse.AddConstraint(constraint);
                }
            }

            bool buildResult = areaToUse.Build();
            // A failed build is not added to foundLocations, so later islands may still use its
            // spot.
            if (buildResult == false)
            {
                failures++;
            }
            else
            {
                // Only built islands join foundLocations and count against later spacing checks.
                foundLocations.Add(foundVec);

                // Forest
                for (int cp = 0; cp < 3; cp++)
                {
                    Area forestArea = areaToUse.CreateChildArea(islandName + cp + i + "forest");
                    forestArea.SetWarnFailure(false);
                    forestArea.SetSize(AreaTilesToFraction(125), AreaTilesToFraction(145));
                    forestArea.SetForestType(forestType);
                    forestArea.SetForestDensity(0.45f);
                    forestArea.SetForestClumpiness(1.0f);
                    forestArea.SetForestUnderbrush(0.0f);
                    forestArea.SetMinBlobs(1);
                    forestArea.SetMaxBlobs(2);
                    forestArea.SetMinBlobDistance(4.0f);
                    forestArea.SetMaxBlobDistance(6.0f);
                    forestArea.SetCoherence(0.5f);
                    forestArea.SetSmoothDistance(5);
                    forestArea.Build();
                }

                // Resources
                float x = 0.0f, z = 0.0f;
                // The mines are centred on the island location as read back from the built area.
                areaToUse.GetLocation(ref x, ref z);

                // A new list is made for each island, so adding goldVsStone below affects only
                // this island's stone mine.
                List<Constraint> goldMineConstraints = new List<Constraint> { mAvoidAll, mAvoidWater,
                    mAvoidForest };

                // Gold
                createGoldMine(goldMineConstraints, islandName + i + "gold", 1, 0.0f, minFraction, x, z, MapMineSizes.eMaxMine);
                // This is added after the gold is placed, so only the stone mine is held 6 away
                // from gold mines.
                goldMineConstraints.Add(goldVsStone);

                // Stone
                createStoneMine(goldMineConstraints, islandName + i + "stone", 1, 0.0f, minFraction, x, z, MapMineSizes.eMaxMine);
            }

            // Five failures end the loop even if fewer islands than desired have been made.
            if (failures >= 5)
            {
                break;
            }
        }
    }
    #endregion // methods
}
