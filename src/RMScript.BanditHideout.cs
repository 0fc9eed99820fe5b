/*
 * Generates a two-team skirmish map with two bandit camps on the vertical centre line, then adds a
 * capture-and-reward trigger chain for the right camp. createBanditHideoutMapShort first places
 * players, their base areas and two half-map areas, and builds each half's content against
 * constraints that keep it a set distance from the opposite half. It then places forests, hunt,
 * mines, berries, predators and nuggets, and ends with a trigger that assigns new stats to the two
 * guard unit types. createCapturableUnit places an invulnerable outpost with guards around it. Its
 * triggers chain together: the guards' deaths fire per-player capture checks, a capture converts
 * the outpost, and owning it deploys villagers.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
  /// <summary>
  /// Placement runs in a fixed order. Areas that later constraints measure from are built before
  /// those constraints are used, and anything placed later has to avoid what came before. The
  /// mines, berries and huntables placed late read the two split areas, the base areas, the two
  /// camps and the trees placed before them.
  /// </summary>
  private void createBanditHideoutMapShort(RMScript.mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode)
  {
    // Runs before any constraint or list below, since those lists read member constraints and
    // classes such as mClassPlayer, mAvoidAll and mDeerVsTree.
    this.createRandomMapClasses();
    // Local classes let ClassDistanceConstraints measure from a whole group of areas. playersClass
    // holds the 1200-tile base areas, splitClass holds the two half-map areas and both camps, and
    // treeClassShort holds every forest built in this method.
    Class enemyToEnemyAreaClass = new Class("split cliff class");
    Class playersClass = new Class("player areas class");
    Class splitClass = new Class("split map class");
    Class treeClassShort = new Class("trees class");
    this.createMapConstraints(5f, 15f, 10f, 100f, 30f, 60f, 10f, 30f, 25f, 60f, 21f, 20f, 20f, 35f, 50f, 30f, 10f, 80f, 5f, 2f, 60f, settingMapSize);
    Constraint goldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 8f);
    Constraint deerAvoidPlayer = new ClassDistanceConstraint("deer avoid player", this.mClassPlayer, 30f);
    Constraint nearPlayerDeerVsDeer = new TypeDistanceConstraint("near player deer v deer", this.huntableType, 30f);
    // A 15 m border is converted into map fractions separately for each axis. The box therefore
    // covers everything except that border, and hunt, mines and berries that carry it cannot land
    // within 15 m of any map edge.
    float edgeX = RandomMap.XMetersToFraction(15f);
    float edgeZ = RandomMap.ZMetersToFraction(15f);
    Constraint smallMapCenterSplitConstraint = new BoxConstraint("avoid edge", 0.0f + edgeX, 0.0f + edgeZ, 1f - edgeX, 1f - edgeZ);
    List<Constraint> deerConstraints = new List<Constraint>();
    deerConstraints.Add(this.mDeerVsDeer);
    deerConstraints.Add(this.mDeerVsGold);
    deerConstraints.Add(this.mDeerVsStone);
    deerConstraints.Add(this.mDeerVsTree);
    deerConstraints.Add(this.mAvoidWater);
    deerConstraints.Add(this.mPlayerConstraint);
    List<Constraint> predatorConstraints = new List<Constraint>() { this.mAvoidAll, this.mAvoidWater, this.mPredatorVsPredator, this.mFarPlayerConstraint };
    List<Constraint> dangerousConstraints = new List<Constraint>() { this.mAvoidAll, this.mAvoidWater, this.mDangerousVsDangerous, this.mFarPlayerConstraint};
    List<Constraint> stragglerTreeConstraints = new List<Constraint>() { this.mAvoidAll, this.mAvoidWater, this.mMediumPlayerConstraint };
    // This list is shared by every player in the huntable loop below, where a per-player
    // max-distance constraint is added and then removed again.
    List<Constraint> playerHuntableConstraints = new List<Constraint>() { this.mAvoidAll, nearPlayerDeerVsDeer, deerAvoidPlayer, this.mAvoidWater, this.mDeerVsTree };
    // Progress is reported at 0.3 here and at 0.9 later, with an empty message each time.
    RandomMap.SetStatusText("", 0.3f);
    this.createStartingResourceConstraints(7f, 14f);
    // The player ring is centred on the map, and its radius grows with map size. It is 0.225 plus
    // the fraction for settingMapSize × 5 tiles, so a size of 2 adds the fraction of 10 tiles.
    this.placeMapPlayersStaggered(0.5f, 0.5f, 0.225f + RandomMap.XTilesToFraction(settingMapSize * 5), 0.0f, 0.45f, 0.175f, 0.075f, true, defaultStaggeredOrder, defaultStaggeredOrder, true);
    this.PlaceStartingUnits();
    this.placeStartingResources(settingMapResources);
    // createPlayerForests runs only with three or more players. The two ring forests per player
    // built further down are created at any player count.
    if (this.cNumberNonSpectatorPlayers > 2)
      this.createPlayerForests(settingMapResources, (List<Constraint>) null);
    // One 1200-tile area with coherence 1 is built at each player's start. Joined to playersClass,
    // these areas are what trees (34 m), hunt (20 m), far mines (50 m) and far berries (55 m) keep
    // away from.
    for (int index = 1; index <= this.cNumberNonSpectatorPlayers; ++index)
    {
      Area playerArea = new Area("player areas" + index);
      playerArea.SetSize(RandomMap.AreaTilesToFraction(1200), RandomMap.AreaTilesToFraction(1200));
      playerArea.SetLocation(RandomMap.PlayerLocXFraction(index), RandomMap.PlayerLocZFraction(index));
      playerArea.SetCoherence(1f);
      playerArea.AddToClass(playersClass);
      playerArea.Build();
    }
    // Both half-map areas avoid each other by 25 m, which leaves a neutral band down the middle.
    // They also share a 5 m terrain constraint on "land".
    TerrainDistanceConstraint splitMapAvoidCliffs = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5f);
    ClassDistanceConstraint splitMapAvoidEachOther = new ClassDistanceConstraint("split map avoid each other", splitClass, 25f);
    // The area is centred on the left edge (x 0) and sized at half the map, so it covers the left
    // half. Its twin at x 1 covers the right half.
    Area splitMapTeam1 = new Area("split map team 1");
    splitMapTeam1.SetSize(0.5f, 0.5f);
    splitMapTeam1.SetLocation(0.0f, 0.5f);
    splitMapTeam1.SetCoherence(1f);
    splitMapTeam1.AddConstraint(splitMapAvoidCliffs);
    splitMapTeam1.AddConstraint(splitMapAvoidEachOther);
    splitMapTeam1.AddToClass(splitClass);
    Area splitMapTeam2 = new Area("split map team 2");
    splitMapTeam2.SetSize(0.5f, 0.5f);
    splitMapTeam2.SetLocation(1f, 0.5f);
    splitMapTeam2.SetCoherence(1f);
    splitMapTeam2.AddConstraint(splitMapAvoidCliffs);
    splitMapTeam2.AddConstraint(splitMapAvoidEachOther);
    splitMapTeam2.AddToClass(splitClass);
    // Builds both split areas together after they are configured. The later
    // AreaDistanceConstraints take splitMapTeam1 and splitMapTeam2 as the areas they measure from.
    RandomMap.BuildAllAreas();
    // A small flat-blended pad at (0.5, 0.8), on the centre line between the halves.
    // SetWarnFailure(false) keeps a failed build silent, and joining splitClass makes the pad
    // count with the split areas.
    Area leftCamp = new Area("LeftCamp1");
    leftCamp.SetWarnFailure(false);
    leftCamp.SetSize(0.02f, 0.02f);
    leftCamp.SetElevationType(ElevationType.ElevationNone);
    leftCamp.SetCoherence(0.65f);
    leftCamp.SetSmoothDistance(5);
    leftCamp.SetElevationRelative(true);
    leftCamp.SetHeightBlend(3);
    leftCamp.AddToClass(splitClass);
    leftCamp.SetLocation(0.5f, 0.8f);
    leftCamp.Build();
    // The bandit camp grouping is placed at the same point as the pad, rotated toward that
    // location, with its units' facings rotated along with it.
    Grouping leftBanditCamp = new Grouping("areacliffs", "Shared_Skirmish\\BanditCamp");
    leftBanditCamp.AddToClass(this.playerGroupingClass);
    leftBanditCamp.SetRotationType(GroupingRotationType.RotateToLocation);
    leftBanditCamp.SetRotateUnitOrientations(true);
    leftBanditCamp.PlaceAtLoc(0, 0.5f, 0.8f, 1);
    // The left camp's outpost goes through createCapturableUnitL with the same guard mix and
    // capture radius as the right one: 3 spearmen, 3 clubmen, 5 m spread and 20 m radius.
    this.createCapturableUnitL("OutPostL", "NPC_PVP_Barbarian_LookoutTower", 0.5f, 0.8f, "Npc_Barbarian_Spearman", "Npc_Barbarian_Clubman", 3, 3, 5f, 20f);
    // This mirrors the left camp at (0.5, 0.2), with an area name and a grouping name of its own.
    Area rightCamp = new Area("RightCamp3");
    rightCamp.SetWarnFailure(false);
    rightCamp.SetSize(0.02f, 0.02f);
    rightCamp.SetElevationType(ElevationType.ElevationNone);
    rightCamp.SetCoherence(0.65f);
    rightCamp.SetSmoothDistance(5);
    rightCamp.SetElevationRelative(true);
    rightCamp.SetHeightBlend(3);
    rightCamp.AddToClass(splitClass);
    rightCamp.SetLocation(0.5f, 0.2f);
    rightCamp.Build();
    Grouping rightBanditCamp = new Grouping("areacliffsR", "Shared_Skirmish\\BanditCamp");
    rightBanditCamp.AddToClass(this.playerGroupingClass);
    rightBanditCamp.SetRotationType(GroupingRotationType.RotateToLocation);
    rightBanditCamp.SetRotateUnitOrientations(true);
    rightBanditCamp.PlaceAtLoc(0, 0.5f, 0.2f, 1);
    // The right outpost uses createCapturableUnit, shown below. It gets 3 spearmen and 3 clubmen
    // spread 5 m around the tower, and a 20 m capture radius.
    this.createCapturableUnit("OutPostR", "NPC_PVP_Barbarian_LookoutTower", 0.5f, 0.2f, "Npc_Barbarian_Spearman", "Npc_Barbarian_Clubman", 3, 3, 5f, 20f);
    // All forests in this method carry both 24 m camp constraints, so neither camp gets a forest
    // on top of it.
    AreaDistanceConstraint treesAvoidLeftCamp = new AreaDistanceConstraint("trees avoid LeftCampL", leftCamp, 24f);
    AreaDistanceConstraint treesAvoidRightCamp = new AreaDistanceConstraint("trees avoid RightCamp", rightCamp, 24f);
    // Player forests join treeClassShort themselves, so this 38 m gap also spaces one player's two
    // forests apart from each other.
    ClassDistanceConstraint playerForestAvoidTrees = new ClassDistanceConstraint("player forest avoid trees class", treeClassShort, 38f);
    for (int playerIndex = 1; playerIndex <= this.cNumberNonSpectatorPlayers; ++playerIndex)
    {
      // An 850-tile helper area, centred on the player, with no class and no terrain.
      Area playerForestArea = new Area("player forest area" + playerIndex.ToString());
      playerForestArea.SetSize(RandomMap.AreaTilesToFraction(850), RandomMap.AreaTilesToFraction(850));
      playerForestArea.SetLocation(RandomMap.PlayerLocXFraction(playerIndex), RandomMap.PlayerLocZFraction(playerIndex));
      playerForestArea.SetCoherence(0.8f);
      playerForestArea.Build();
      // Each forest must stay within 18 m of the helper area but at least 1 m outside it. That
      // places the forest in a thin ring just past the helper's edge.
      AreaMaxDistanceConstraint playerForestNearArea = new AreaMaxDistanceConstraint("player forest near area" + playerIndex.ToString(), playerForestArea, 18f);
      AreaDistanceConstraint playerForestAvoidArea = new AreaDistanceConstraint("player forest avoid area" + playerIndex.ToString(), playerForestArea, 1f);
      // Two 160-tile forests per player, with density 1 and no clumping or underbrush.
      for (int forestIndex = 1; forestIndex <= 2; ++forestIndex)
      {
        Area playerForest = new Area("player forest" + playerIndex.ToString() + forestIndex.ToString());
        playerForest.SetSize(RandomMap.AreaTilesToFraction(160), RandomMap.AreaTilesToFraction(160));
        playerForest.SetCoherence(0.75f);
        playerForest.SetForestType(this.forestType);
        playerForest.SetForestDensity(1f);
        playerForest.SetForestClumpiness(0.0f);
        playerForest.SetForestUnderbrush(0.0f);
        playerForest.AddConstraint(playerForestAvoidTrees);
        playerForest.AddConstraint(treesAvoidLeftCamp);
        playerForest.AddConstraint(treesAvoidRightCamp);
        playerForest.AddConstraint(playerForestNearArea);
        playerForest.AddConstraint(playerForestAvoidArea);
        playerForest.AddToClass(treeClassShort);
        playerForest.Build();
      }
    }
    ClassDistanceConstraint treesAvoidTrees = new ClassDistanceConstraint("trees avoid trees class", treeClassShort, 38f);
    ClassDistanceConstraint treesAvoidCliffs = new ClassDistanceConstraint("trees avoid cliff class", enemyToEnemyAreaClass, 24f);
    ClassDistanceConstraint treesAvoidPlayers = new ClassDistanceConstraint("tree avoid players", playersClass, 34f);
    TypeDistanceConstraint treesAvoidHunt = new TypeDistanceConstraint("trees avoid hunt", this.huntableType, 8f);
    // Names are crossed on purpose: trees1Area measures from splitMapTeam2. Team 1 trees must stay
    // 20 m from the right half, so they fall in the left half or the middle band, and trees2Area
    // does the reverse.
    AreaDistanceConstraint trees1Area = new AreaDistanceConstraint("trees 1 area", splitMapTeam2, 20f);
    AreaDistanceConstraint trees2Area = new AreaDistanceConstraint("trees 2 area", splitMapTeam1, 20f);
    // Each pass builds one forest per side, so the loop attempts cNumberNonSpectatorPlayers × 3 +
    // 6 forests on each side. With 4 players that is 18 passes and 36 attempts. Nothing here
    // checks whether a Build placed anything.
    for (int index = 0; index < this.cNumberNonSpectatorPlayers * 3 + 6; ++index)
    {
      Area team1Trees = new Area("team 1 trees" + index);
      team1Trees.SetSize(RandomMap.AreaTilesToFraction(160), RandomMap.AreaTilesToFraction(160));
      team1Trees.SetCoherence(0.55f);
      team1Trees.SetForestType(this.forestType);
      team1Trees.SetForestDensity(1f);
      team1Trees.SetForestClumpiness(0.0f);
      team1Trees.SetForestUnderbrush(0.0f);
      team1Trees.AddConstraint(treesAvoidTrees);
      team1Trees.AddConstraint(treesAvoidCliffs);
      team1Trees.AddConstraint(treesAvoidPlayers);
      team1Trees.AddConstraint(treesAvoidLeftCamp);
      team1Trees.AddConstraint(treesAvoidRightCamp);
      team1Trees.AddConstraint(treesAvoidHunt);
      team1Trees.AddConstraint(trees1Area);
      team1Trees.AddToClass(treeClassShort);
      team1Trees.Build();
      Area team2Trees = new Area("team 2 trees" + index);
      team2Trees.SetSize(RandomMap.AreaTilesToFraction(160), RandomMap.AreaTilesToFraction(160));
      team2Trees.SetCoherence(0.55f);
      team2Trees.SetForestType(this.forestType);
      team2Trees.SetForestDensity(1f);
      team2Trees.SetForestClumpiness(0.0f);
      team2Trees.SetForestUnderbrush(0.0f);
      team2Trees.AddConstraint(treesAvoidTrees);
      team2Trees.AddConstraint(treesAvoidCliffs);
      team2Trees.AddConstraint(treesAvoidPlayers);
      team2Trees.AddConstraint(treesAvoidLeftCamp);
      team2Trees.AddConstraint(treesAvoidRightCamp);
      team2Trees.AddConstraint(treesAvoidHunt);
      team2Trees.AddConstraint(trees2Area);
      team2Trees.AddToClass(treeClassShort);
      team2Trees.Build();
    }
    // Walks player ids 1 to cNumberPlayers − 1 and skips spectators, unlike the other loops, which
    // count 1 to cNumberNonSpectatorPlayers.
    for (int index = 1; index < this.cNumberPlayers; ++index)
    {
      if (!RandomMap.IsPlayerSpectator(index))
      {
        // The base area is looked up by the name "Player" plus the id. The 40 m limit keeps this
        // player's two herds close to home.
        AreaMaxDistanceConstraint playerMaxDistance = new AreaMaxDistanceConstraint("player maxdistance" + index.ToString(), RandomMap.FindArea("Player" + index), 40f);
        playerHuntableConstraints.Add(playerMaxDistance);
        this.createSkirmishHuntables(playerHuntableConstraints, "playerhuntables" + index, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40f), -1f, -1f);
        this.createSkirmishHuntables(playerHuntableConstraints, "playerhuntables2" + index, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40f), -1f, -1f);
        // Removing the temporary constraint stops it piling up in the shared list. Otherwise the
        // next player's herds would also have to lie within 40 m of every earlier player.
        playerHuntableConstraints.Remove(playerMaxDistance);
      }
    }
    // For each player, a herd marker is placed near the rim of a large circle around the base. A
    // forest-texture patch is laid under the marker, and one hunt herd plus a few straggler trees
    // are placed on that patch.
    for (int index = 1; index <= this.cNumberNonSpectatorPlayers; ++index)
    {
      float huntLocX = 0.0f;
      float huntLocZ = 0.0f;
      Area playerHuntArea = new Area("player hunt area " + index);
      playerHuntArea.SetSize(RandomMap.AreaTilesToFraction(1400), RandomMap.AreaTilesToFraction(1400));
      playerHuntArea.SetLocation(RandomMap.PlayerLocXFraction(index), RandomMap.PlayerLocZFraction(index));
      playerHuntArea.SetCoherence(1f);
      playerHuntArea.Build();
      // The marker must lie within 1 m of the 1400-tile area's edge, which puts it on that
      // circle's rim rather than inside it.
      Constraint huntNearPlayer = new EdgeMaxDistanceConstraint("player hunt near player " + index, playerHuntArea, 1f);
      Area playerHuntLocation = new Area("player hunt location " + index);
      playerHuntLocation.SetSize(RandomMap.AreaTilesToFraction(5), RandomMap.AreaTilesToFraction(5));
      playerHuntLocation.SetTerrainType(this.selectedData.ForestTerrainTexture);
      playerHuntLocation.SetCoherence(1f);
      playerHuntLocation.AddConstraint(huntNearPlayer);
      playerHuntLocation.AddConstraint(this.mDeerVsTree);
      playerHuntLocation.AddConstraint(this.mDeerVsGold);
      playerHuntLocation.AddConstraint(this.mDeerVsDeer);
      playerHuntLocation.Build();
      // The marker's position is read back after Build. That position then becomes the centre of
      // the larger 60×80-tile terrain patch.
      playerHuntLocation.GetLocation(ref huntLocX, ref huntLocZ);
      Area playerHuntTerrain = new Area("player hunt terrain " + index);
      playerHuntTerrain.SetSize(RandomMap.AreaTilesToFraction(60), RandomMap.AreaTilesToFraction(80));
      playerHuntTerrain.SetLocation(huntLocX, huntLocZ);
      playerHuntTerrain.SetTerrainType(this.selectedData.ForestTerrainTexture);
      playerHuntTerrain.SetCoherence(0.6f);
      playerHuntTerrain.Build();
      ObjectDef playerHunt = new ObjectDef("player hunt " + index);
      playerHunt.AddItem(this.huntableType, 1, 1f);
      playerHunt.SetCreateHerd(true);
      playerHunt.PlaceInArea(0, playerHuntTerrain, 6);
      ObjectDef playerHuntTrees = new ObjectDef("player hunt trees " + index);
      // A random 2 to 4 straggler trees, spread 7 m, are placed in the same patch as the herd.
      playerHuntTrees.AddItem(this.selectedData.StragglerTreeType, RandomMap.RandInt(2, 4), 7f);
      playerHuntTrees.SetCreateHerd(true);
      playerHuntTrees.PlaceInArea(0, playerHuntTerrain, 1);
    }
    // Integer division truncates. A table value of 5 with 2 players gives 2, and each side's loop
    // below then runs 2 + 2 = 4 times.
    int huntableGroupCount = this.GetResourcePerPlayerFromTable(this.mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable) / this.cNumberNonSpectatorPlayers;
    TerrainDistanceConstraint huntAvoidPondsConstraint = new TerrainDistanceConstraint("hunt avoid ponds", "water", true, 15f);
    TypeDistanceConstraint huntAvoidTrees = new TypeDistanceConstraint("hunt avoid trees", "tree", 10f);
    ClassDistanceConstraint huntAvoidPlayers = new ClassDistanceConstraint("hunt avoid players", playersClass, 20f);
    TypeDistanceConstraint huntAvoidHunt = new TypeDistanceConstraint("hunt avoid hunt", this.huntableType, 45f);
    // Crossed like the tree constraints: hunt1Area keeps left-side hunt 25 m away from the right
    // half.
    AreaDistanceConstraint hunt1Area = new AreaDistanceConstraint("hunt 1 area", splitMapTeam2, 25f);
    AreaDistanceConstraint hunt2Area = new AreaDistanceConstraint("hunt 2 area", splitMapTeam1, 25f);
    // Beyond the side constraint, hunt keeps 45 m from other hunt and 20 m from base areas. It
    // also avoids trees, ponds and the 15 m map border.
    List<Constraint> huntableConstraintsL = new List<Constraint>() { smallMapCenterSplitConstraint, huntAvoidPondsConstraint, huntAvoidTrees, huntAvoidPlayers, huntAvoidHunt, hunt1Area };
    for (int groupIndex = 0; groupIndex < huntableGroupCount + this.cNumberNonSpectatorPlayers; ++groupIndex)
      this.createSkirmishHuntables(huntableConstraintsL, "Huntables 1" + groupIndex, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, 0.5f, -1f, -1f);
    List<Constraint> huntableConstraintsR = new List<Constraint>() { smallMapCenterSplitConstraint, huntAvoidPondsConstraint, huntAvoidTrees, huntAvoidPlayers, huntAvoidHunt, hunt2Area };
    for (int groupIndex = 0; groupIndex < huntableGroupCount + this.cNumberNonSpectatorPlayers; ++groupIndex)
      this.createSkirmishHuntables(huntableConstraintsR, "Huntables 2" + groupIndex, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, 0.5f, -1f, -1f);
    TerrainDistanceConstraint minesAvoidWater = new TerrainDistanceConstraint("mines avoid water", "water", true, 12f);
    TypeDistanceConstraint minesAvoidHunt = new TypeDistanceConstraint("mines avoid hunt", this.huntableType, 8f);
    TypeDistanceConstraint minesAvoidTrees = new TypeDistanceConstraint("mines avoid trees", "tree", 10f);
    ClassDistanceConstraint minesAvoidPlayerAreas = new ClassDistanceConstraint("mines avoid player areas", playersClass, 50f);
    // Far mines must sit 45 m from the opposite half. That is stricter than the 20 m for trees and
    // 25 m for hunt, which pushes far mines deeper into their own side.
    AreaDistanceConstraint farMinesTeam1 = new AreaDistanceConstraint("far mines team 1", splitMapTeam2, 45f);
    AreaDistanceConstraint farMinesTeam2 = new AreaDistanceConstraint("far mines team 2", splitMapTeam1, 45f);
    TypeDistanceConstraint goldAvoidGold = new TypeDistanceConstraint("gold avoid gold", "gold", 62f);
    TypeDistanceConstraint stoneAvoidStone = new TypeDistanceConstraint("stone avoid stone", "stone", 52f);
    // Stone keeps only 10 m from gold, while gold keeps 62 m from gold and stone 52 m from stone.
    TypeDistanceConstraint stoneAvoidGold = new TypeDistanceConstraint("stone avoid gold", "gold", 10f);
    // Every player gets one gold mine in a tight 58–60 m band around their start. No base-area
    // constraint is added here.
    ObjectDef closeGoldMines = new ObjectDef("close spawn gold mines");
    closeGoldMines.AddItem("MineGold", 1, 1f);
    closeGoldMines.SetMinDistance(58f);
    closeGoldMines.SetMaxDistance(60f);
    closeGoldMines.AddConstraint(smallMapCenterSplitConstraint);
    closeGoldMines.AddConstraint(minesAvoidWater);
    closeGoldMines.AddConstraint(minesAvoidTrees);
    closeGoldMines.PlacePerPlayer(false, 1);
    ObjectDef closeStoneMines = new ObjectDef("close spawn stone mines");
    closeStoneMines.AddItem("MineStone", 1, 1f);
    closeStoneMines.SetMinDistance(58f);
    closeStoneMines.SetMaxDistance(60f);
    closeStoneMines.AddConstraint(smallMapCenterSplitConstraint);
    closeStoneMines.AddConstraint(minesAvoidWater);
    closeStoneMines.AddConstraint(minesAvoidTrees);
    // The close stone mine is placed after the close gold mine, so it can keep its 10 m gap from
    // that gold.
    closeStoneMines.AddConstraint(stoneAvoidGold);
    closeStoneMines.PlacePerPlayer(false, 1);
    // The range runs from 0 to half the map width in metres around the centre point, so the mine
    // can land anywhere its side's constraints allow.
    ObjectDef farGoldMinesTeam1 = new ObjectDef("far spawn gold mines team 1");
    farGoldMinesTeam1.AddItem("MineGold", 1, 1f);
    farGoldMinesTeam1.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    farGoldMinesTeam1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    farGoldMinesTeam1.AddConstraint(smallMapCenterSplitConstraint);
    farGoldMinesTeam1.AddConstraint(minesAvoidWater);
    farGoldMinesTeam1.AddConstraint(minesAvoidHunt);
    farGoldMinesTeam1.AddConstraint(minesAvoidTrees);
    farGoldMinesTeam1.AddConstraint(minesAvoidPlayerAreas);
    farGoldMinesTeam1.AddConstraint(farMinesTeam1);
    farGoldMinesTeam1.AddConstraint(goldAvoidGold);
    // Asks for two mines at the map centre spec. Four far mine definitions mean two gold and two
    // stone per side.
    farGoldMinesTeam1.PlaceAtLoc(0, 0.5f, 0.5f, 2);
    ObjectDef farGoldMinesTeam2 = new ObjectDef("far spawn gold mines team 2");
    farGoldMinesTeam2.AddItem("MineGold", 1, 1f);
    farGoldMinesTeam2.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    farGoldMinesTeam2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    farGoldMinesTeam2.AddConstraint(smallMapCenterSplitConstraint);
    farGoldMinesTeam2.AddConstraint(minesAvoidWater);
    farGoldMinesTeam2.AddConstraint(minesAvoidHunt);
    farGoldMinesTeam2.AddConstraint(minesAvoidTrees);
    farGoldMinesTeam2.AddConstraint(minesAvoidPlayerAreas);
    farGoldMinesTeam2.AddConstraint(farMinesTeam2);
    farGoldMinesTeam2.AddConstraint(goldAvoidGold);
    farGoldMinesTeam2.PlaceAtLoc(0, 0.5f, 0.5f, 2);
    ObjectDef farStoneMinesTeam1 = new ObjectDef("far spawn stone mines team 1");
    farStoneMinesTeam1.AddItem("MineStone", 1, 1f);
    farStoneMinesTeam1.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    farStoneMinesTeam1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    farStoneMinesTeam1.AddConstraint(smallMapCenterSplitConstraint);
    farStoneMinesTeam1.AddConstraint(minesAvoidWater);
    farStoneMinesTeam1.AddConstraint(minesAvoidHunt);
    farStoneMinesTeam1.AddConstraint(minesAvoidTrees);
    farStoneMinesTeam1.AddConstraint(minesAvoidPlayerAreas);
    farStoneMinesTeam1.AddConstraint(farMinesTeam1);
    farStoneMinesTeam1.AddConstraint(stoneAvoidStone);
    farStoneMinesTeam1.AddConstraint(stoneAvoidGold);
    farStoneMinesTeam1.PlaceAtLoc(0, 0.5f, 0.5f, 2);
    ObjectDef farStoneMinesTeam2 = new ObjectDef("far spawn stone mines team 2");
    farStoneMinesTeam2.AddItem("MineStone", 1, 1f);
    farStoneMinesTeam2.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    farStoneMinesTeam2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    farStoneMinesTeam2.AddConstraint(smallMapCenterSplitConstraint);
    farStoneMinesTeam2.AddConstraint(minesAvoidWater);
    farStoneMinesTeam2.AddConstraint(minesAvoidHunt);
    farStoneMinesTeam2.AddConstraint(minesAvoidTrees);
    farStoneMinesTeam2.AddConstraint(minesAvoidPlayerAreas);
    farStoneMinesTeam2.AddConstraint(farMinesTeam2);
    farStoneMinesTeam2.AddConstraint(stoneAvoidStone);
    farStoneMinesTeam2.AddConstraint(stoneAvoidGold);
    farStoneMinesTeam2.PlaceAtLoc(0, 0.5f, 0.5f, 2);
    // Predators are spread from the map centre out to a 0.5 fraction, kept off water and away from
    // the far-player constraint.
    this.createPredators(predatorConstraints, "predator", this.GetResourcePerPlayerFromTable(this.mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, this.suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
    this.createDangerousOrHerdables(dangerousConstraints, "dangerous", this.GetResourcePerPlayerFromTable(this.mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), 0.0f, 0.5f, 0.5f, 0.5f);
    RandomMap.SetStatusText("", 0.9f);
    this.createStragglerTrees(stragglerTreeConstraints, "straggler tree", this.GetResourcePerPlayerFromTable(this.mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);
    // Close bushes only keep 40 m from other bushes. Far bushes use the 70 m constraint below, so
    // those clusters sit further apart.
    TypeDistanceConstraint berriesAvoidBerries = new TypeDistanceConstraint("berries avoid berries", "BerryBush", 40f);
    TypeDistanceConstraint berriesAvoidHunt = new TypeDistanceConstraint("berries avoid hunt", this.huntableType, 12f);
    TypeDistanceConstraint berriesAvoidTrees = new TypeDistanceConstraint("berries avoid trees", "tree", 8f);
    TerrainDistanceConstraint berriesAvoidWater = new TerrainDistanceConstraint("berries avoid water", "water", true, 20f);
    TypeDistanceConstraint berriesAvoidGold = new TypeDistanceConstraint("berries avoid gold", "gold", 8f);
    TypeDistanceConstraint berriesAvoidStone = new TypeDistanceConstraint("berries avoid stone", "stone", 8f);
    TypeDistanceConstraint farBerriesAvoidBerries = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 70f);
    ClassDistanceConstraint farBerriesAvoidPlayerAreas = new ClassDistanceConstraint("far berries avoid player areas", playersClass, 55f);
    AreaDistanceConstraint farBerriesTeam1 = new AreaDistanceConstraint("far berries team 1", splitMapTeam2, 40f);
    AreaDistanceConstraint farBerriesTeam2 = new AreaDistanceConstraint("far berries team 2", splitMapTeam1, 40f);
    ObjectDef closeBerryBushes = new ObjectDef("close spawn berry bushes");
    // Each bush placement asks for 5 BerryBush units spread 3 m.
    closeBerryBushes.AddItem("BerryBush", 5, 3f);
    closeBerryBushes.SetMinDistance(56f);
    closeBerryBushes.SetMaxDistance(62f);
    closeBerryBushes.AddConstraint(smallMapCenterSplitConstraint);
    closeBerryBushes.AddConstraint(berriesAvoidBerries);
    closeBerryBushes.AddConstraint(berriesAvoidTrees);
    closeBerryBushes.AddConstraint(berriesAvoidWater);
    closeBerryBushes.AddConstraint(berriesAvoidGold);
    closeBerryBushes.AddConstraint(berriesAvoidStone);
    // One close cluster per player, 56–62 m from each start, without the hunt constraint the far
    // clusters carry.
    closeBerryBushes.PlacePerPlayer(false, 1);
    ObjectDef farBerryBushesTeam1 = new ObjectDef("far spawn berry bushes team 1");
    farBerryBushesTeam1.AddItem("BerryBush", 5, 3f);
    farBerryBushesTeam1.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    farBerryBushesTeam1.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    farBerryBushesTeam1.AddConstraint(smallMapCenterSplitConstraint);
    farBerryBushesTeam1.AddConstraint(farBerriesAvoidBerries);
    farBerryBushesTeam1.AddConstraint(berriesAvoidHunt);
    farBerryBushesTeam1.AddConstraint(berriesAvoidTrees);
    farBerryBushesTeam1.AddConstraint(berriesAvoidWater);
    farBerryBushesTeam1.AddConstraint(berriesAvoidGold);
    farBerryBushesTeam1.AddConstraint(berriesAvoidStone);
    farBerryBushesTeam1.AddConstraint(farBerriesAvoidPlayerAreas);
    farBerryBushesTeam1.AddConstraint(farBerriesTeam1);
    // Each side asks for one far berry cluster per non-spectator player, kept 40 m from the
    // opposite half and 55 m from base areas.
    farBerryBushesTeam1.PlaceAtLoc(0, 0.5f, 0.5f, this.cNumberNonSpectatorPlayers);
    ObjectDef farBerryBushesTeam2 = new ObjectDef("far spawn berry bushes team 2");
    farBerryBushesTeam2.AddItem("BerryBush", 5, 3f);
    farBerryBushesTeam2.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    farBerryBushesTeam2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    farBerryBushesTeam2.AddConstraint(smallMapCenterSplitConstraint);
    farBerryBushesTeam2.AddConstraint(farBerriesAvoidBerries);
    farBerryBushesTeam2.AddConstraint(berriesAvoidHunt);
    farBerryBushesTeam2.AddConstraint(berriesAvoidTrees);
    farBerryBushesTeam2.AddConstraint(berriesAvoidWater);
    farBerryBushesTeam2.AddConstraint(berriesAvoidGold);
    farBerryBushesTeam2.AddConstraint(berriesAvoidStone);
    farBerryBushesTeam2.AddConstraint(farBerriesAvoidPlayerAreas);
    farBerryBushesTeam2.AddConstraint(farBerriesTeam2);
    farBerryBushesTeam2.PlaceAtLoc(0, 0.5f, 0.5f, this.cNumberNonSpectatorPlayers);
    this.GenerateNuggets("Standard", this.mClassPlayer, this.mQuestTargetClass, this.mClassCliff, true);
    // Effect calls attach to the trigger most recently created or switched to, so the protounit
    // effects below belong to this trigger. It is set to run immediately.
    RandomMap.CreateTrigger("overrideCampUnits");
    RandomMap.SetTriggerRunImmediately(true);
    // The "Assign" mode sets each field to the given value. Both guard types get 500 hitpoints, 10
    // LOS and 25 hack attack.
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.Hitpoints, 500f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.LOS, 10f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.HandBonusVsAbstractInfantry, 1f, "Assign");
    // Spearmen get 2 against cavalry and 1 against infantry. Clubmen get the reverse emphasis: 1.5
    // against infantry and 1 against cavalry.
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.HandBonusVsAbstractCavalry, 2f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.HandAttackHack, 25f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.Hitpoints, 500f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.HandBonusVsAbstractInfantry, 1.5f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.HandBonusVsAbstractCavalry, 1f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.HandAttackHack, 25f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.LOS, 10f, "Assign");
    RandomMap.Info("Finished generating Bandit Hideout Map");
  }

  /// <summary>
  /// Builds a neutral capture point and the triggers that guard it. The unit is placed exactly at
  /// the location with 0 m min and max distance, and its placed id drives every condition and
  /// effect below. captureDistance is the radius of the area checks.
  /// </summary>
  private void createCapturableUnit(string objectDefName, string captureUnit, float captureLocX, float captureLocZ, string mobUnit, string mobUnit2, int mobCount, int mobCount2, float mobSpread, float captureDistance)
  {
    ObjectDef captureObject = new ObjectDef(objectDefName + " capture object");
    captureObject.AddItem(captureUnit, 1, 1f);
    captureObject.SetMinDistance(0.0f);
    captureObject.SetMaxDistance(0.0f);
    captureObject.PlaceAtLoc(0, captureLocX, captureLocZ, 1);
    int captureUnitID = captureObject.GetUnitPlaced(0);
    // The invulnerability trigger has an Always condition and makes the tower invulnerable. This
    // stops it being destroyed instead of captured.
    this.CreateTrigger(objectDefName + " invulnerability", true, true, false, 4, false, false);
    this.TriggerCondition_Always();
    this.TriggerEffect_UnitMakeInvulnerable(captureUnitID, "true");
    // Guards of both types are placed exactly at the capture location, spread mobSpread metres.
    // Indices 0 through mobCount + mobCount2 − 1 refer to them in placement order.
    ObjectDef defensiveCreeps = new ObjectDef(objectDefName + " defensive creeps");
    defensiveCreeps.AddItem(mobUnit, mobCount, mobSpread);
    defensiveCreeps.AddItem(mobUnit2, mobCount2, mobSpread);
    defensiveCreeps.SetMinDistance(0.0f);
    defensiveCreeps.SetMaxDistance(0.0f);
    defensiveCreeps.PlaceAtLoc(0, captureLocX, captureLocZ, 1);
    // After the loop below, this holds the id of the last guard placed, index 5 for 3 + 3 guards.
    // It stays 0 when there are no guards. The villager triggers at the end test only this id.
    int mobUnitID = 0;
    // The mobs-defeated trigger gets one IsDead condition per guard. Its effects, added inside the
    // player loop, fire the capture triggers.
    int mobsDefeatedTrigger = this.CreateTrigger(objectDefName + " mobs defeated", true, false, false, 4, false, false);
    RandomMap.SwitchToTrigger(mobsDefeatedTrigger);
    // With no guards there is nothing to wait for, so an Always condition lets the capture checks
    // start at once.
    if (mobCount + mobCount2 == 0)
    {
      this.TriggerCondition_Always();
    }
    else
    {
      for (int index = 0; index < mobCount + mobCount2; ++index)
      {
        mobUnitID = defensiveCreeps.GetUnitPlaced(index);
        this.TriggerCondition_IsDead(mobUnitID);
      }
    }
    // Capture trigger ids are held so each one can refire itself and be fired by the mobs-defeated
    // trigger.
    int[] captureTriggers = new int[this.cNumberNonSpectatorPlayers];
    for (int playerID = 0; playerID < this.cNumberNonSpectatorPlayers; ++playerID)
    {
      // Loop indices are 0-based while player ids start at 1, hence every playerID + 1 below. The
      // trigger is created inactive here and is only started by an event.
      captureTriggers[playerID] = this.CreateTrigger(objectDefName + " capturable " + playerID, false, false, true, 4, false, false);
      this.TriggerCondition_Timer(2f);
      // Every 2 s the trigger checks whether player playerID + 1 has at least one unit within
      // captureDistance. With 2 players, trigger 0 requires player 1 to be present and player 2 to
      // have none nearby.
      this.TriggerCondition_UnitsInArea(captureUnitID, playerID + 1, "Unit", captureDistance, ">=", 1);
      for (int index = 0; index < this.cNumberNonSpectatorPlayers; ++index)
      {
        if (playerID != index)
          this.TriggerCondition_UnitsInArea(captureUnitID, index + 1, "Unit", captureDistance, "<", 1);
      }
      // The tower converts to the player who alone holds the area. The trigger then fires itself
      // again to keep checking, so a later sole occupant can take the tower.
      this.TriggerEffect_Convert(captureUnitID, playerID + 1);
      this.TriggerEffect_FireEvent(captureTriggers[playerID]);
      // CreateTrigger made the capture trigger current. Switching back attaches the next FireEvent
      // to the mobs-defeated trigger, so capture checks start only after the guards fall. Without
      // the switch, the effect would land on the capture trigger again.
      RandomMap.SwitchToTrigger(mobsDefeatedTrigger);
      this.TriggerEffect_FireEvent(captureTriggers[playerID]);
    }
    // Four villager rewards are built for players 1 to 4, whatever cNumberNonSpectatorPlayers is.
    // Each one deploys at the fixed point (0.5, 0.2) in metres, which is not taken from
    // captureLocX/Z.
    int villagerArmy1 = RandomMap.CreateArmy(1, "villsarmyR");
    // The villager type is resolved from player 1's civilization by the "Civ_Villager" suffix, so
    // the reward matches that player's civ.
    string villagerUnit1 = this.UtilsCH_GetPlayerCivUnitBySuffix(1, "Civ_Villager");
    string locationString1 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(0.5f), RandomMap.ZFractionToMeters(0.2f));
    this.CreateTrigger("createVillsR", true, true);
    // The deploy fires once the last guard is dead and player 1 owns the tower. It passes 3 as the
    // deploy count at priority 4.
    this.TriggerCondition_IsDead(mobUnitID);
    this.TriggerCondition_UnitsOwned(1, captureUnitID);
    RandomMap.SetTriggerPriority(4);
    this.TriggerEffect_ArmyDeploy(1, villagerArmy1, villagerUnit1, locationString1, 3, "false");
    // The same reward for player 2, with its own army and trigger name.
    int villagerArmy2 = RandomMap.CreateArmy(2, "villsarmyR2");
    string villagerUnit2 = this.UtilsCH_GetPlayerCivUnitBySuffix(2, "Civ_Villager");
    string locationString2 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(0.5f), RandomMap.ZFractionToMeters(0.2f));
    this.CreateTrigger("createVillsR2", true, true);
    this.TriggerCondition_IsDead(mobUnitID);
    this.TriggerCondition_UnitsOwned(2, captureUnitID);
    RandomMap.SetTriggerPriority(4);
    this.TriggerEffect_ArmyDeploy(2, villagerArmy2, villagerUnit2, locationString2, 3, "false");
    // The same reward for player 3.
    int villagerArmy3 = RandomMap.CreateArmy(3, "villsarmyR3");
    string villagerUnit3 = this.UtilsCH_GetPlayerCivUnitBySuffix(3, "Civ_Villager");
    string locationString3 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(0.5f), RandomMap.ZFractionToMeters(0.2f));
    this.CreateTrigger("createVillsR3", true, true);
    this.TriggerCondition_IsDead(mobUnitID);
    this.TriggerCondition_UnitsOwned(3, captureUnitID);
    RandomMap.SetTriggerPriority(4);
    this.TriggerEffect_ArmyDeploy(3, villagerArmy3, villagerUnit3, locationString3, 3, "false");
    // The same reward for player 4, the last of the four ids this method covers.
    int villagerArmy4 = RandomMap.CreateArmy(4, "villsarmyR4");
    string villagerUnit4 = this.UtilsCH_GetPlayerCivUnitBySuffix(4, "Civ_Villager");
    string locationString4 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(0.5f), RandomMap.ZFractionToMeters(0.2f));
    this.CreateTrigger("createVillsR4", true, true);
    this.TriggerCondition_IsDead(mobUnitID);
    this.TriggerCondition_UnitsOwned(4, captureUnitID);
    RandomMap.SetTriggerPriority(4);
    this.TriggerEffect_ArmyDeploy(4, villagerArmy4, villagerUnit4, locationString4, 3, "false");
  }
}
