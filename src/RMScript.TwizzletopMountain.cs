/*
 * Builds a two-team mountain map in one pass. After shared setup and player placement, it splits
 * the map into a left and a right half and raises a two-tier cliff down the centre, with two small
 * raised tops at its north and south ends. It then fills each half with forest, hunt, predators,
 * mines and berries, mostly tying each kind to a half through area constraints. Order matters:
 * later constraints read areas, classes and object types placed earlier, so moving a step changes
 * what it avoids. The last three methods serve a second layout: one scales map sizes by team size,
 * one places players on a circle, and one picks a terrain.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap {

    /// <summary>
    /// Per-player counts come from mapResourcesTable indexed by settingMapResources. Formation,
    /// size and game mode go only to player placement. The steps below build areas and place
    /// objects in a fixed sequence, and each step relies on what earlier steps have already built.
    /// </summary>
    private void createTwizzletopMountainMapShort(
        RMScript.mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation,
        int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode) {
        createRandomMapClasses();

        // Player areas are later avoided by hunt, predators and dangerous animals. Split-map areas
        // are kept apart from each other. The cliff class is later avoided by hunt and mines.
        Class classPlayerAreas = new Class("player areas class");
        Class classSplitMap = new Class("split map class");
        Class classCliffs = new Class("cliffs class");

        // The distances are positional, and their order is set by the callee. Changing one value
        // changes whichever distance sits at that position, so edit by position rather than by
        // guess.
        createMapConstraints(
            5f,
            cAvoidHillDist,
            10f,
            100f,
            70f,
            50f,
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
            settingMapSize);

        // Used only in playerHuntableConstraints below, for the herds placed near each player.
        Constraint deerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", mClassPlayer, 30f);
        Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", huntableType, 30f);

        // The margin is converted per axis so that both axes keep the same margin in metres on a
        // non-square map. For example, if a conversion yields 0.025, the box spans 0.025 to 0.975
        // on that axis.
        float edgeX = RandomMap.XMetersToFraction(cCliffVsCliffDist);
        float edgeZ = RandomMap.ZMetersToFraction(cCliffVsCliffDist);
        Constraint avoidEdge = new BoxConstraint("vs edge", 0f + edgeX, 0f + edgeZ, 1f - edgeX, 1f - edgeZ);

        // This list is extended and shrunk inside the per-player huntable loop further down, so
        // its contents at any moment depend on that loop.
        List<Constraint> playerHuntableConstraints = new List<Constraint>() {
            mAvoidAll, nearPlayerDeerVsDeer, deerAvoidPlayer, mAvoidWater, mDeerVsTree, avoidEdge
        };

        // The status progress goes from 0.2 here to 1 when generation finishes.
        RandomMap.SetStatusText("", 0.2f);
        // Players must be placed first, because every area and object below that is located by
        // PlayerLocXFraction, PlayerLocZFraction or PlacePerPlayer reads their positions.
        placeMapPlayersTwizzletopMountain(settingFormation, settingMapSize, gameMode);
        placeStartingResources(settingMapResources);

        // Each non-spectator player gets a 1200-tile area centred on their start. It is built at
        // once, so classPlayerAreas is filled before the hunt and predator constraints measure
        // distance to it.
        for (int i = 1; i <= cNumberNonSpectatorPlayers; i++) {
            Area playerArea = new Area("player areas" + i);
            playerArea.SetSize(RandomMap.AreaTilesToFraction(1200), RandomMap.AreaTilesToFraction(1200));
            playerArea.SetLocation(RandomMap.PlayerLocXFraction(i), RandomMap.PlayerLocZFraction(i));
            playerArea.SetCoherence(1f);
            playerArea.AddToClass(classPlayerAreas);
            playerArea.Build();
        }

        Constraint splitMapAvoidCliffs = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5f);
        // The 25 m class spacing keeps the two halves apart, so a central band belongs to neither
        // half.
        Constraint splitMapAvoidEachOther = new ClassDistanceConstraint("split map avoid each other", classSplitMap, 25f);

        // Centred on the left edge at mid-height, so only the part of this half-size area that
        // lies on the map counts. It is defined here but built only by BuildAllAreas below.
        Area teamOneSide = new Area("split map team 1");
        teamOneSide.SetSize(0.5f, 0.5f);
        teamOneSide.SetLocation(0f, 0.5f);
        teamOneSide.SetCoherence(1f);
        teamOneSide.AddConstraint(splitMapAvoidCliffs);
        teamOneSide.AddConstraint(splitMapAvoidEachOther);
        teamOneSide.AddToClass(classSplitMap);

        // Mirror of the team one half, centred on the right edge.
        Area teamTwoSide = new Area("split map team 2");
        teamTwoSide.SetSize(0.5f, 0.5f);
        teamTwoSide.SetLocation(1f, 0.5f);
        teamTwoSide.SetCoherence(1f);
        teamTwoSide.AddConstraint(splitMapAvoidCliffs);
        teamTwoSide.AddConstraint(splitMapAvoidEachOther);
        teamTwoSide.AddToClass(classSplitMap);

        // Builds the two pending halves. This must happen before any AreaConstraint or
        // AreaDistanceConstraint below that refers to teamOneSide or teamTwoSide.
        RandomMap.BuildAllAreas();

        // Lower tier of the central cliff. Its two influence segments run from the centre to z
        // 0.35 and to z 0.65, which stretches the cliff north–south between the two halves. Height
        // is set as relative.
        Area middleCliffLower = new Area("middle cliff lower area");
        middleCliffLower.SetSize(0.25f, 0.25f);
        middleCliffLower.SetLocation(0.5f, 0.5f);
        middleCliffLower.SetCoherence(0.9f);
        middleCliffLower.SetMix(baseMix);
        middleCliffLower.SetCliffType(cliffType);
        middleCliffLower.SetCliffEdge(4, 0.155f, 0f, 1f, 0);
        middleCliffLower.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
        middleCliffLower.SetElevationRelative(true);
        middleCliffLower.AddInfluenceSegment(0.5f, 0.5f, 0.5f, 0.35f);
        middleCliffLower.AddInfluenceSegment(0.5f, 0.5f, 0.5f, 0.65f);
        middleCliffLower.AddToClass(classCliffs);
        middleCliffLower.Build();

        // Upper tier. It is smaller, at 0.08 against 0.25, but has the same centre and segments,
        // so it sits on the lower tier. It carries its own snow terrain with an ice layer, and
        // later constraints use it to mark the summit.
        Area middleCliffUpper = new Area("middle cliff upper area");
        middleCliffUpper.SetSize(0.08f, 0.08f);
        middleCliffUpper.SetLocation(0.5f, 0.5f);
        middleCliffUpper.SetCoherence(0.9f);
        middleCliffUpper.SetCliffType(cliffType);
        middleCliffUpper.SetCliffEdge(1, 1f, 0f, 1f, 0);
        middleCliffUpper.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
        middleCliffUpper.SetElevationRelative(true);
        middleCliffUpper.SetTerrainType("celt\\northernsnow_snow3_df");
        middleCliffUpper.AddTerrainLayer("celt\\snowice01_df", 0f, 5f);
        middleCliffUpper.AddInfluenceSegment(0.5f, 0.5f, 0.5f, 0.35f);
        middleCliffUpper.AddInfluenceSegment(0.5f, 0.5f, 0.5f, 0.65f);
        middleCliffUpper.AddToClass(classCliffs);
        middleCliffUpper.Build();

        // 900-tile areas around each player, smaller than the 1200-tile player areas. They exist
        // only to keep the edge forests out of player bases through treesAvoidPlayers.
        Class treeClass = new Class("tree class");
        for (int i = 1; i <= cNumberNonSpectatorPlayers; i++) {
            Area treeArea = new Area("tree areas" + i);
            treeArea.SetSize(RandomMap.AreaTilesToFraction(900), RandomMap.AreaTilesToFraction(900));
            treeArea.SetLocation(RandomMap.PlayerLocXFraction(i), RandomMap.PlayerLocZFraction(i));
            treeArea.SetCoherence(1f);
            treeArea.AddToClass(treeClass);
            treeArea.Build();
        }

        Constraint treesAvoidPlayers = new ClassDistanceConstraint("trees avoid players", treeClass, 1f);

        // Forest along the left edge. The segments run from mid-height to z 0 and to z 1 along x
        // 0, so the forest spans the whole edge. Coherence 0.5 gives a ragged outline.
        Area teamOneTrees = new Area("team 1 trees");
        teamOneTrees.SetSize(0.097f, 0.097f);
        teamOneTrees.SetLocation(0f, 0.5f);
        teamOneTrees.SetCoherence(0.5f);
        teamOneTrees.SetForestType(forestType);
        teamOneTrees.SetForestDensity(0.28f);
        teamOneTrees.SetForestClumpiness(0.3f);
        teamOneTrees.SetForestUnderbrush(0f);
        teamOneTrees.AddInfluenceSegment(0f, 0.5f, 0f, 0f);
        teamOneTrees.AddInfluenceSegment(0f, 0.5f, 0f, 1f);
        teamOneTrees.AddConstraint(treesAvoidPlayers);
        teamOneTrees.Build();

        // Mirror of the team one forest on the right edge (x 1).
        Area teamTwoTrees = new Area("team 2 trees");
        teamTwoTrees.SetSize(0.097f, 0.097f);
        teamTwoTrees.SetLocation(1f, 0.5f);
        teamTwoTrees.SetCoherence(0.5f);
        teamTwoTrees.SetForestType(forestType);
        teamTwoTrees.SetForestDensity(0.28f);
        teamTwoTrees.SetForestClumpiness(0.33f);
        teamTwoTrees.SetForestUnderbrush(0f);
        teamTwoTrees.AddInfluenceSegment(1f, 0.5f, 1f, 0f);
        teamTwoTrees.AddInfluenceSegment(1f, 0.5f, 1f, 1f);
        teamTwoTrees.AddConstraint(treesAvoidPlayers);
        teamTwoTrees.Build();

        // For each non-spectator index in the loop range, a 40 m maximum distance to the area
        // named "Player"+i is added before the call and removed after it. This keeps each herd
        // near its own player and stops it carrying over to the next player's call.
        for (int i = 1; i < cNumberPlayers; i++) {
            if (!RandomMap.IsPlayerSpectator(i)) {
                AreaMaxDistanceConstraint playerMax = new AreaMaxDistanceConstraint("player max" + i.ToString(), RandomMap.FindArea("Player" + i), 40f);
                playerHuntableConstraints.Add(playerMax);
                createSkirmishHuntables(playerHuntableConstraints, "playerhuntables" + i, 1, suggestedHuntableNum, suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40f), -1f, -1f);
                playerHuntableConstraints.Remove(playerMax);
            }
        }

        // Integer division truncates, so a table value of 6 with 4 players gives 1. The division
        // needs at least one non-spectator player; with zero, C# integer division throws.
        int huntablesPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable) / cNumberNonSpectatorPlayers;
        Constraint huntAvoidSplitCliff = new ClassDistanceConstraint("hunt avoid split cliff", classCliffs, 10f);
        Constraint huntAvoidTrees = new TypeDistanceConstraint("hunt avoid trees", "tree", 10f);
        Constraint huntAvoidPlayers = new ClassDistanceConstraint("hunt avoid players", classPlayerAreas, 20f);
        Constraint huntAvoidHunt = new TypeDistanceConstraint("hunt avoid hunt", huntableType, 50f);
        // Each set stays at least 55 m from the opposite half. Hunt set 1 avoids team two's half
        // and so lands on team one's side, and set 2 does the reverse.
        Constraint huntOneArea = new AreaDistanceConstraint("hunt 1 area", teamTwoSide, 55f);
        Constraint huntTwoArea = new AreaDistanceConstraint("hunt 2 area", teamOneSide, 55f);

        List<Constraint> huntOneConstraints = new List<Constraint>() {
            avoidEdge, huntAvoidSplitCliff, huntAvoidTrees, huntAvoidPlayers, huntAvoidHunt, huntOneArea
        };
        // The loop runs huntablesPerPlayer plus the player count times for each side. With the
        // 6-over-4 example that is 1 + 4 = 5 calls per side, each with a unique name suffix.
        for (int i = 0; i < huntablesPerPlayer + cNumberNonSpectatorPlayers; i++) {
            createSkirmishHuntables(huntOneConstraints, "Huntables 1" + i, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);
        }

        List<Constraint> huntTwoConstraints = new List<Constraint>() {
            avoidEdge, huntAvoidSplitCliff, huntAvoidTrees, huntAvoidPlayers, huntAvoidHunt, huntTwoArea
        };
        for (int i = 0; i < huntablesPerPlayer + cNumberNonSpectatorPlayers; i++) {
            createSkirmishHuntables(huntTwoConstraints, "Huntables 2" + i, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);
        }

        // Same truncating per-player division as for hunt.
        int predatorsPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator) / cNumberNonSpectatorPlayers;
        int dangerousPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable) / cNumberNonSpectatorPlayers;
        Constraint predatorsAvoidCliff = new AreaDistanceConstraint("predators avoid cliff", middleCliffUpper, 8f);
        Constraint predatorsAvoidPlayers = new ClassDistanceConstraint("predators avoid players", classPlayerAreas, cMinePlayerDist);
        Constraint dangerousAvoidCliff = new AreaDistanceConstraint("dangerous avoid cliff", middleCliffUpper, 8f);
        Constraint dangerousAvoidPlayers = new ClassDistanceConstraint("dangerous avoid players", classPlayerAreas, cMinePlayerDist);
        // Unlike hunt, which only keeps away from the far half, predators and dangerous animals
        // are tied to a half by AreaConstraint.
        Constraint predatorsTeamOneSide = new AreaConstraint("predators spawn team 1 side", teamOneSide);
        Constraint predatorsTeamTwoSide = new AreaConstraint("predators spawn team 2 side", teamTwoSide);
        Constraint dangerousTeamOneSide = new AreaConstraint("dangerous spawn team 1 side", teamOneSide);
        Constraint dangerousTeamTwoSide = new AreaConstraint("dangerous spawn team 2 side", teamTwoSide);

        List<Constraint> predatorOneConstraints = new List<Constraint>() {
            predatorsTeamOneSide, predatorsAvoidCliff, predatorsAvoidPlayers, mAvoidAll, mPredatorVsPredator, mPredatorVsForest
        };
        // Team one predators. The count follows the same per-player-plus-player-count formula as
        // hunt.
        for (int i = 0; i < predatorsPerPlayer + cNumberNonSpectatorPlayers; i++) {
            createPredators(predatorOneConstraints, "Predator 1 " + i, 1, 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
        }

        List<Constraint> predatorTwoConstraints = new List<Constraint>() {
            predatorsTeamTwoSide, predatorsAvoidCliff, predatorsAvoidPlayers, mAvoidAll, mPredatorVsPredator, mPredatorVsForest
        };
        // Team two predators, with the same count.
        for (int i = 0; i < predatorsPerPlayer + cNumberNonSpectatorPlayers; i++) {
            createPredators(predatorTwoConstraints, "Predator 2 " + i, 1, 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
        }

        List<Constraint> dangerousOneConstraints = new List<Constraint>() {
            dangerousTeamOneSide, dangerousAvoidCliff, dangerousAvoidPlayers, mAvoidAll, mDangerousVsDangerous, mDangerousVsForest
        };
        // Dangerous animals for team one, tied to teamOneSide and kept 8 m from the summit tier.
        for (int i = 0; i < dangerousPerPlayer + cNumberNonSpectatorPlayers; i++) {
            createDangerousOrHerdables(dangerousOneConstraints, "Dangerous 1 " + i, 1, 0f, 0.5f, 0.5f, 0.5f);
        }

        List<Constraint> dangerousTwoConstraints = new List<Constraint>() {
            dangerousTeamTwoSide, dangerousAvoidCliff, dangerousAvoidPlayers, mAvoidAll, mDangerousVsDangerous, mDangerousVsForest
        };
        // Dangerous animals for team two, with the same count and rules.
        for (int i = 0; i < dangerousPerPlayer + cNumberNonSpectatorPlayers; i++) {
            createDangerousOrHerdables(dangerousTwoConstraints, "Dangerous 2 " + i, 1, 0f, 0.5f, 0.5f, 0.5f);
        }

        // Gold and stone counts use the same truncating division as the other resources.
        int goldPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine) / cNumberNonSpectatorPlayers;
        int stonePerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine) / cNumberNonSpectatorPlayers;
        Constraint minesAvoidCliff = new ClassDistanceConstraint("mines avoid cliff", classCliffs, 10f);
        Constraint minesAvoidHunt = new TypeDistanceConstraint("mines avoid hunt", huntableType, 8f);
        Constraint minesAvoidTrees = new TypeDistanceConstraint("mines avoid trees", "tree", 10f);
        Constraint farMinesTeamOne = new AreaConstraint("far mines team 1", teamOneSide);
        Constraint farMinesTeamTwo = new AreaConstraint("far mines team 2", teamTwoSide);
        Constraint farMinesAvoidUpperCliff = new AreaDistanceConstraint("far mines avoid upper cliff", middleCliffUpper, 8f);
        Constraint goldAvoidGold = new TypeDistanceConstraint("gold avoid gold", "gold", 60f);
        Constraint stoneAvoidStone = new TypeDistanceConstraint("stone avoid stone", "stone", 55f);
        Constraint stoneAvoidGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10f);

        // One gold mine per player in a 56–62 m band, kept off the edge, cliffs and trees.
        ObjectDef closeGold = new ObjectDef("close spawn gold mines");
        closeGold.AddItem("MineGold", 1, 1f);
        closeGold.SetMinDistance(56f);
        closeGold.SetMaxDistance(62f);
        closeGold.AddConstraint(avoidEdge);
        closeGold.AddConstraint(minesAvoidCliff);
        closeGold.AddConstraint(minesAvoidTrees);
        closeGold.PlacePerPlayer(false, 1);

        // Placed after closeGold so stoneAvoidGold already sees those mines and keeps each stone
        // at least 10 m from them.
        ObjectDef closeStone = new ObjectDef("close spawn stone mines");
        closeStone.AddItem("MineStone", 1, 1f);
        closeStone.SetMinDistance(56f);
        closeStone.SetMaxDistance(62f);
        closeStone.AddConstraint(avoidEdge);
        closeStone.AddConstraint(minesAvoidCliff);
        closeStone.AddConstraint(minesAvoidTrees);
        closeStone.AddConstraint(stoneAvoidGold);
        closeStone.PlacePerPlayer(false, 1);

        // Searches from the map centre out to half the map width in metres, and farMinesTeamOne
        // keeps the mines inside team one's half. With 8 in the table and 4 players, this places
        // 8/4 + 4 = 6 mines, each 60 m from other gold.
        ObjectDef farGoldTeamOne = new ObjectDef("far spawn gold mines team 1");
        farGoldTeamOne.AddItem("MineGold", 1, 1f);
        farGoldTeamOne.SetMinDistance(RandomMap.XFractionToMeters(0f));
        farGoldTeamOne.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farGoldTeamOne.AddConstraint(avoidEdge);
        farGoldTeamOne.AddConstraint(farMinesAvoidUpperCliff);
        farGoldTeamOne.AddConstraint(minesAvoidHunt);
        farGoldTeamOne.AddConstraint(minesAvoidTrees);
        farGoldTeamOne.AddConstraint(farMinesTeamOne);
        farGoldTeamOne.AddConstraint(goldAvoidGold);
        farGoldTeamOne.PlaceAtLoc(0, 0.5f, 0.5f, goldPerPlayer + cNumberNonSpectatorPlayers);

        // Mirror for team two's half. It runs after team one's far gold, so goldAvoidGold also
        // spaces it from those mines.
        ObjectDef farGoldTeamTwo = new ObjectDef("far spawn gold mines team 2");
        farGoldTeamTwo.AddItem("MineGold", 1, 1f);
        farGoldTeamTwo.SetMinDistance(RandomMap.XFractionToMeters(0f));
        farGoldTeamTwo.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farGoldTeamTwo.AddConstraint(avoidEdge);
        farGoldTeamTwo.AddConstraint(farMinesAvoidUpperCliff);
        farGoldTeamTwo.AddConstraint(minesAvoidHunt);
        farGoldTeamTwo.AddConstraint(minesAvoidTrees);
        farGoldTeamTwo.AddConstraint(farMinesTeamTwo);
        farGoldTeamTwo.AddConstraint(goldAvoidGold);
        farGoldTeamTwo.PlaceAtLoc(0, 0.5f, 0.5f, goldPerPlayer + cNumberNonSpectatorPlayers);

        // Far stone comes after all gold so that stoneAvoidGold covers both close and far gold
        // mines.
        ObjectDef farStoneTeamOne = new ObjectDef("far spawn stone mines team 1");
        farStoneTeamOne.AddItem("MineStone", 1, 1f);
        farStoneTeamOne.SetMinDistance(RandomMap.XFractionToMeters(0f));
        farStoneTeamOne.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farStoneTeamOne.AddConstraint(avoidEdge);
        farStoneTeamOne.AddConstraint(farMinesAvoidUpperCliff);
        farStoneTeamOne.AddConstraint(minesAvoidHunt);
        farStoneTeamOne.AddConstraint(minesAvoidTrees);
        farStoneTeamOne.AddConstraint(farMinesTeamOne);
        farStoneTeamOne.AddConstraint(stoneAvoidStone);
        farStoneTeamOne.AddConstraint(stoneAvoidGold);
        farStoneTeamOne.PlaceAtLoc(0, 0.5f, 0.5f, stonePerPlayer + cNumberNonSpectatorPlayers);

        // Mirror for team two's half, with the same spacing from stone and gold.
        ObjectDef farStoneTeamTwo = new ObjectDef("far spawn stone mines team 2");
        farStoneTeamTwo.AddItem("MineStone", 1, 1f);
        farStoneTeamTwo.SetMinDistance(RandomMap.XFractionToMeters(0f));
        farStoneTeamTwo.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farStoneTeamTwo.AddConstraint(avoidEdge);
        farStoneTeamTwo.AddConstraint(farMinesAvoidUpperCliff);
        farStoneTeamTwo.AddConstraint(minesAvoidHunt);
        farStoneTeamTwo.AddConstraint(minesAvoidTrees);
        farStoneTeamTwo.AddConstraint(farMinesTeamTwo);
        farStoneTeamTwo.AddConstraint(stoneAvoidStone);
        farStoneTeamTwo.AddConstraint(stoneAvoidGold);
        farStoneTeamTwo.PlaceAtLoc(0, 0.5f, 0.5f, stonePerPlayer + cNumberNonSpectatorPlayers);

        // Straggler trees keep 6 m from the lower cliff tier. The count passed below is the table
        // value itself, without the per-player division used for the other resources.
        Constraint stragglerAvoidMiddleCliff = new AreaDistanceConstraint("straggler avoid middle cliff", middleCliffLower, 6f);
        List<Constraint> stragglerConstraints = new List<Constraint>() {
            mAvoidAll, mAvoidWater, mMediumPlayerConstraint, stragglerAvoidMiddleCliff
        };
        createStragglerTrees(stragglerConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0f, 0.5f, 0.5f, 0.5f);

        // Berry constraints read gold, stone, tree and hunt placements, so this block must stay
        // after mines, forests and hunt.
        int berriesPerPlayer = GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree) / cNumberNonSpectatorPlayers;
        Constraint berriesAvoidBerries = new TypeDistanceConstraint("berries avoid berries", "BerryBush", 40f);
        Constraint berriesAvoidHunt = new TypeDistanceConstraint("berries avoid hunt", huntableType, 12f);
        Constraint berriesAvoidTrees = new TypeDistanceConstraint("berries avoid trees", "tree", 8f);
        Constraint berriesAvoidCliff = new TerrainDistanceConstraint("berries avoid cliff", "Land", false, 8f);
        Constraint berriesAvoidUpperCliff = new AreaDistanceConstraint("berries avoid upper cliff", middleCliffUpper, 10f);
        Constraint berriesAvoidGold = new TypeDistanceConstraint("berries avoid gold", "gold", 8f);
        Constraint berriesAvoidStone = new TypeDistanceConstraint("berries avoid stone", "stone", 8f);
        Constraint farBerriesAvoidBerries = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 60f);
        Constraint farBerriesTeamOne = new AreaConstraint("far berries team 1", teamOneSide);
        Constraint farBerriesTeamTwo = new AreaConstraint("far berries team 2", teamTwoSide);

        // Near-base berries are placed per player in the same 56–62 m band as the close mines.
        // berriesAvoidGold and berriesAvoidStone keep them clear of those mines.
        ObjectDef closeBerries = new ObjectDef("close spawn berry bushes");
        closeBerries.AddItem("BerryBush", 5, 3f);
        closeBerries.SetMinDistance(56f);
        closeBerries.SetMaxDistance(62f);
        closeBerries.AddConstraint(avoidEdge);
        closeBerries.AddConstraint(berriesAvoidBerries);
        closeBerries.AddConstraint(berriesAvoidTrees);
        closeBerries.AddConstraint(berriesAvoidCliff);
        closeBerries.AddConstraint(berriesAvoidUpperCliff);
        closeBerries.AddConstraint(berriesAvoidGold);
        closeBerries.AddConstraint(berriesAvoidStone);
        closeBerries.PlacePerPlayer(false, 2);

        // Far berries use a 60 m spacing between bushes, wider than the 40 m for close berries,
        // and are confined to team one's half.
        ObjectDef farBerriesOne = new ObjectDef("far spawn berry bushes team 1");
        farBerriesOne.AddItem("BerryBush", 5, 3f);
        farBerriesOne.SetMinDistance(RandomMap.XFractionToMeters(0f));
        farBerriesOne.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farBerriesOne.AddConstraint(avoidEdge);
        farBerriesOne.AddConstraint(farBerriesAvoidBerries);
        farBerriesOne.AddConstraint(berriesAvoidHunt);
        farBerriesOne.AddConstraint(berriesAvoidTrees);
        farBerriesOne.AddConstraint(berriesAvoidCliff);
        farBerriesOne.AddConstraint(berriesAvoidUpperCliff);
        farBerriesOne.AddConstraint(berriesAvoidGold);
        farBerriesOne.AddConstraint(berriesAvoidStone);
        farBerriesOne.AddConstraint(farBerriesTeamOne);
        farBerriesOne.PlaceAtLoc(0, 0.5f, 0.5f, berriesPerPlayer + cNumberNonSpectatorPlayers);

        // Mirror for team two's half. It is placed after team one's far berries, so the 60 m
        // spacing also applies across them.
        ObjectDef farBerriesTwo = new ObjectDef("far spawn berry bushes team 2");
        farBerriesTwo.AddItem("BerryBush", 5, 3f);
        farBerriesTwo.SetMinDistance(RandomMap.XFractionToMeters(0f));
        farBerriesTwo.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
        farBerriesTwo.AddConstraint(avoidEdge);
        farBerriesTwo.AddConstraint(farBerriesAvoidBerries);
        farBerriesTwo.AddConstraint(berriesAvoidHunt);
        farBerriesTwo.AddConstraint(berriesAvoidTrees);
        farBerriesTwo.AddConstraint(berriesAvoidCliff);
        farBerriesTwo.AddConstraint(berriesAvoidUpperCliff);
        farBerriesTwo.AddConstraint(berriesAvoidGold);
        farBerriesTwo.AddConstraint(berriesAvoidStone);
        farBerriesTwo.AddConstraint(farBerriesTeamTwo);
        farBerriesTwo.PlaceAtLoc(0, 0.5f, 0.5f, berriesPerPlayer + cNumberNonSpectatorPlayers);

        // The tops sit at z 0.64 and 0.36, just inside the ends of the central cliff's segments at
        // 0.35 and 0.65. Each top is a 0.011 cliff ring with a 0.0045 iced inner tier at the same
        // spot.
        Area topOneNorth = new Area("twizzle top 1 north");
        topOneNorth.SetSize(0.011f, 0.011f);
        topOneNorth.SetLocation(0.5f, 0.64f);
        topOneNorth.SetCoherence(1f);
        topOneNorth.SetCliffType(cliffType);
        topOneNorth.SetCliffEdge(1, 1f, 0f, 1f, 0);
        topOneNorth.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
        topOneNorth.SetElevationRelative(true);
        topOneNorth.Build();

        Area topTwoNorth = new Area("twizzle top 2 north");
        topTwoNorth.SetSize(0.0045f, 0.0045f);
        topTwoNorth.SetLocation(0.5f, 0.64f);
        topTwoNorth.SetCoherence(1f);
        topTwoNorth.SetTerrainType("celt\\snowice01_df");
        topTwoNorth.SetCliffType(cliffType);
        topTwoNorth.SetCliffEdge(1, 1f, 0f, 1f, 0);
        topTwoNorth.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
        topTwoNorth.SetElevationRelative(true);
        topTwoNorth.Build();

        Area topOneSouth = new Area("twizzle top 1 south");
        topOneSouth.SetSize(0.011f, 0.011f);
        topOneSouth.SetLocation(0.5f, 0.36f);
        topOneSouth.SetCoherence(1f);
        topOneSouth.SetCliffType(cliffType);
        topOneSouth.SetCliffEdge(1, 1f, 0f, 1f, 0);
        topOneSouth.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
        topOneSouth.SetElevationRelative(true);
        topOneSouth.Build();

        Area topTwoSouth = new Area("twizzle top 2 south");
        topTwoSouth.SetSize(0.0045f, 0.0045f);
        topTwoSouth.SetLocation(0.5f, 0.36f);
        topTwoSouth.SetCoherence(1f);
        topTwoSouth.SetTerrainType("celt\\snowice01_df");
        topTwoSouth.SetCliffType(cliffType);
        topTwoSouth.SetCliffEdge(1, 1f, 0f, 1f, 0);
        topTwoSouth.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
        topTwoSouth.SetElevationRelative(true);
        topTwoSouth.Build();

        // Minimum and maximum distance of 0 put one fountain exactly at the centre of each top.
        ObjectDef fountain = new ObjectDef("twizzle top fountain");
        fountain.AddItem("Van_Cap_EP_NO_Fountain", 1, 1f);
        fountain.SetMinDistance(0f);
        fountain.SetMaxDistance(0f);
        fountain.PlaceAtLoc(0, 0.5f, 0.64f, 1);
        fountain.PlaceAtLoc(0, 0.5f, 0.36f, 1);

        // Trees stay 1 m from the inner iced tier and 4 m from other trees. Placed inside the
        // outer ring, they form a random count of trees from RandInt(8, 12) around each fountain.
        Constraint topTreesAvoidNorthFountain = new AreaDistanceConstraint("twizzle top trees avoid north fountain area", topTwoNorth, 1f);
        Constraint topTreesAvoidSouthFountain = new AreaDistanceConstraint("twizzle top trees avoid south fountain area", topTwoSouth, 1f);
        Constraint topTreesAvoidTrees = new TypeDistanceConstraint("twizzle top trees avoid trees", "tree", 4f);

        ObjectDef topTreesNorth = new ObjectDef("twizzle top trees north");
        topTreesNorth.AddItem("TreeCeltBare", 1, 1f);
        topTreesNorth.SetMinDistance(0f);
        topTreesNorth.SetMaxDistance(0f);
        topTreesNorth.AddConstraint(topTreesAvoidNorthFountain);
        topTreesNorth.AddConstraint(topTreesAvoidTrees);
        topTreesNorth.PlaceInArea(0, topOneNorth, RandomMap.RandInt(8, 12));

        ObjectDef topTreesSouth = new ObjectDef("twizzle top trees south");
        topTreesSouth.AddItem("TreeCeltBare", 1, 1f);
        topTreesSouth.SetMinDistance(0f);
        topTreesSouth.SetMaxDistance(0f);
        topTreesSouth.AddConstraint(topTreesAvoidSouthFountain);
        topTreesSouth.AddConstraint(topTreesAvoidTrees);
        topTreesSouth.PlaceInArea(0, topOneSouth, RandomMap.RandInt(8, 12));

        // Five snow patches of 40 tiles are built one at a time inside the summit tier. Each stays
        // 8 m from patches already built and holds up to 20 bare trees spaced 2 m apart. No
        // location is set, so the constraints alone decide where each patch goes.
        Class treePatchesClass = new Class("tree patches class");
        Constraint patchesStayInCliffArea = new AreaConstraint("tree patches stay in cliff area", middleCliffUpper);
        Constraint patchAvoidCliff = new TerrainDistanceConstraint("tree patch avoid cliff", "land", false, 7f);
        Constraint patchesAvoidPatches = new ClassDistanceConstraint("tree patches avoid tree patches", treePatchesClass, 8f);
        Constraint patchAvoidTrees = new TypeDistanceConstraint("tree patch avoid trees", "TreeCeltBare", 2f);

        for (int i = 0; i < 5; i++) {
            Area patch = new Area("twizzle top tree patches" + i);
            patch.SetSize(RandomMap.AreaTilesToFraction(40), RandomMap.AreaTilesToFraction(40));
            patch.SetCoherence(0.75f);
            patch.SetTerrainType("celt\\snow03_df");
            patch.AddConstraint(patchesStayInCliffArea);
            patch.AddConstraint(patchAvoidCliff);
            patch.AddConstraint(patchesAvoidPatches);
            patch.AddToClass(treePatchesClass);
            patch.Build();

            ObjectDef patchTrees = new ObjectDef("twizzle top tree patch trees" + i);
            patchTrees.AddItem("TreeCeltBare", 1, 1f);
            patchTrees.SetMinDistance(0f);
            patchTrees.SetMaxDistance(0f);
            patchTrees.AddConstraint(patchAvoidTrees);
            patchTrees.PlaceInArea(0, patch, 20);
        }

        // Marks generation as complete.
        RandomMap.SetStatusText("", 1f);
        RandomMap.Info("Finished generating B02 TwizzletopMountain Map");
    }

    /// <summary>
    /// Team sizes 1 to 4 pick a scale factor, and any other value leaves it at 1.0.
    /// </summary>
    private void setLowlandGrovesMapSizeArray(int maxTeam) {
        float factor = 1.0f;
        switch (maxTeam) {
            case 1:
                factor = lowlandGrovesMapSizeScaleTeamOfOne;
                break;
            case 2:
                factor = lowlandGrovesMapSizeScaleTeamOfTwo;
                break;
            case 3:
                factor = lowlandGrovesMapSizeScaleTeamOfThree;
                break;
            case 4:
                factor = lowlandGrovesMapSizeScaleTeamOfFour;
                break;
            default:
                break;
        }

        // The casts truncate. For example, a base of 301 with factor 1.25 gives 376.25, stored as
        // 376. The entries are ordered small, medium, large, huge.
        mapSizeArray = new[] {
            (int)(lowlandGrovesMapSizeBaseSmall* factor),
            (int)(lowlandGrovesMapSizeBaseMedium* factor),
            (int)(lowlandGrovesMapSizeBaseLarge* factor),
            (int)(lowlandGrovesMapSizeBaseHuge* factor)
        };
    }

    /// <summary>
    /// The team spacing modifier is set before circular placement at a radius of 0.38 on both axes.
    /// Starting units are placed only after players have locations, and the starting resource
    /// constraints are created last.
    /// </summary>
    private void placeMapPlayersLowlandGroves(int settingFormation,
        int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode) {
        RandomMap.SetTeamSpacingModifier(0.8f);
        RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);

        PlaceStartingUnits();

        createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);
    }

    /// <summary>
    /// A random base terrain is picked from three names. GetRandomTerrain runs before
    /// InitializeAsLandWithMix, which initialises the land with baseMix, and then the hill
    /// elevation parameters are applied.
    /// </summary>
    private void setLowlandGrovesMapTerrain() {
        var baseTerrains = new List<string>() {
            "Persian Rock", "Minoan Crete", "Celtic Valley"
        };
        GetRandomTerrain(false,baseTerrains);
        RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_HILL, 0.01f, 7, 0.5f, 6.0f);
        RandomMap.InitializeAsLandWithMix(baseMix, 5.0f, 0);
        RandomMap.SetMapType("grass");

        RandomMap.SetMapType("land");
    }
}
