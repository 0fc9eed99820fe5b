using System.Collections.Generic;

public partial class RMScript : RandomMap
{
  private void createBanditHideoutMapShort(RMScript.mapLoaderMapTypes settingMapType, int[,] mapResourcesTable, int settingStartingResources, int settingMapResources, int settingFormation, int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode)
  {
    this.createRandomMapClasses();
    Class enemyToEnemyAreaClass = new Class("split cliff class");
    Class playersClass = new Class("player areas class");
    Class splitClass = new Class("split map class");
    Class treeClassShort = new Class("trees class");
    this.createMapConstraints(5f, 15f, 10f, 100f, 30f, 60f, 10f, 30f, 25f, 60f, 21f, 20f, 20f, 35f, 50f, 30f, 10f, 80f, 5f, 2f, 60f, settingMapSize);
    Constraint d1 = (Constraint) new TypeDistanceConstraint("gold v stone", "MineGold", 8f);
    Constraint d2 = (Constraint) new ClassDistanceConstraint("deer avoid player", this.mClassPlayer, 30f);
    Constraint d3 = (Constraint) new TypeDistanceConstraint("near player deer v deer", this.huntableType, 30f);
    float edgeX = RandomMap.XMetersToFraction(15f);
    float edgeZ = RandomMap.ZMetersToFraction(15f);
    Constraint smallMapCenterSplitConstraint = (Constraint) new BoxConstraint("avoid edge", 0.0f + edgeX, 0.0f + edgeZ, 1f - edgeX, 1f - edgeZ);
    List<Constraint> constraintList1 = new List<Constraint>();
    constraintList1.Add(this.mDeerVsDeer);
    constraintList1.Add(this.mDeerVsGold);
    constraintList1.Add(this.mDeerVsStone);
    constraintList1.Add(this.mDeerVsTree);
    constraintList1.Add(this.mAvoidWater);
    constraintList1.Add(this.mPlayerConstraint);
    List<Constraint> constraintList2 = new List<Constraint>() { this.mAvoidAll, this.mAvoidWater, this.mPredatorVsPredator, this.mFarPlayerConstraint };
    List<Constraint> constraintList3 = new List<Constraint>() { this.mAvoidAll, this.mAvoidWater, this.mDangerousVsDangerous, this.mFarPlayerConstraint};
    List<Constraint> constraintList4 = new List<Constraint>() { this.mAvoidAll, this.mAvoidWater, this.mMediumPlayerConstraint };
    List<Constraint> constraintList5 = new List<Constraint>() { this.mAvoidAll, d3, d2, this.mAvoidWater, this.mDeerVsTree };
    RandomMap.SetStatusText("", 0.3f);
    this.createStartingResourceConstraints(7f, 14f);
    this.placeMapPlayersStaggered(0.5f, 0.5f, 0.225f + RandomMap.XTilesToFraction(settingMapSize * 5), 0.0f, 0.45f, 0.175f, 0.075f, true, defaultStaggeredOrder, defaultStaggeredOrder, true);
    this.PlaceStartingUnits();
    this.placeStartingResources(settingMapResources);
    if (this.cNumberNonSpectatorPlayers > 2)
      this.createPlayerForests(settingMapResources, (List<Constraint>) null);
    for (int index = 1; index <= this.cNumberNonSpectatorPlayers; ++index)
    {
      Area area = new Area("player areas" + (object) index);
      area.SetSize(RandomMap.AreaTilesToFraction(1200), RandomMap.AreaTilesToFraction(1200));
      area.SetLocation(RandomMap.PlayerLocXFraction(index), RandomMap.PlayerLocZFraction(index));
      area.SetCoherence(1f);
      area.AddToClass(playersClass);
      area.Build();
    }
    TerrainDistanceConstraint distanceConstraint1 = new TerrainDistanceConstraint("split map avoid cliffs", "land", false, 5f);
    ClassDistanceConstraint distanceConstraint2 = new ClassDistanceConstraint("split map avoid each other", splitClass, 25f);
    Area area1 = new Area("split map team 1");
    area1.SetSize(0.5f, 0.5f);
    area1.SetLocation(0.0f, 0.5f);
    area1.SetCoherence(1f);
    area1.AddConstraint((Constraint) distanceConstraint1);
    area1.AddConstraint((Constraint) distanceConstraint2);
    area1.AddToClass(splitClass);
    Area area2 = new Area("split map team 2");
    area2.SetSize(0.5f, 0.5f);
    area2.SetLocation(1f, 0.5f);
    area2.SetCoherence(1f);
    area2.AddConstraint((Constraint) distanceConstraint1);
    area2.AddConstraint((Constraint) distanceConstraint2);
    area2.AddToClass(splitClass);
    RandomMap.BuildAllAreas();
    Area area3 = new Area("LeftCamp1");
    area3.SetWarnFailure(false);
    area3.SetSize(0.02f, 0.02f);
    area3.SetElevationType(ElevationType.ElevationNone);
    area3.SetCoherence(0.65f);
    area3.SetSmoothDistance(5);
    area3.SetElevationRelative(true);
    area3.SetHeightBlend(3);
    area3.AddToClass(splitClass);
    area3.SetLocation(0.5f, 0.8f);
    area3.Build();
    Grouping grouping1 = new Grouping("areacliffs", "Shared_Skirmish\\BanditCamp");
    grouping1.AddToClass(this.playerGroupingClass);
    grouping1.SetRotationType(GroupingRotationType.RotateToLocation);
    grouping1.SetRotateUnitOrientations(true);
    grouping1.PlaceAtLoc(0, 0.5f, 0.8f, 1);
    this.createCapturableUnitL("OutPostL", "NPC_PVP_Barbarian_LookoutTower", 0.5f, 0.8f, "Npc_Barbarian_Spearman", "Npc_Barbarian_Clubman", 3, 3, 5f, 20f);
    Area area4 = new Area("RightCamp3");
    area4.SetWarnFailure(false);
    area4.SetSize(0.02f, 0.02f);
    area4.SetElevationType(ElevationType.ElevationNone);
    area4.SetCoherence(0.65f);
    area4.SetSmoothDistance(5);
    area4.SetElevationRelative(true);
    area4.SetHeightBlend(3);
    area4.AddToClass(splitClass);
    area4.SetLocation(0.5f, 0.2f);
    area4.Build();
    Grouping grouping2 = new Grouping("areacliffsR", "Shared_Skirmish\\BanditCamp");
    grouping2.AddToClass(this.playerGroupingClass);
    grouping2.SetRotationType(GroupingRotationType.RotateToLocation);
    grouping2.SetRotateUnitOrientations(true);
    grouping2.PlaceAtLoc(0, 0.5f, 0.2f, 1);
    this.createCapturableUnit("OutPostR", "NPC_PVP_Barbarian_LookoutTower", 0.5f, 0.2f, "Npc_Barbarian_Spearman", "Npc_Barbarian_Clubman", 3, 3, 5f, 20f);
    AreaDistanceConstraint distanceConstraint3 = new AreaDistanceConstraint("trees avoid LeftCampL", area3, 24f);
    AreaDistanceConstraint distanceConstraint4 = new AreaDistanceConstraint("trees avoid RightCamp", area4, 24f);
    ClassDistanceConstraint distanceConstraint5 = new ClassDistanceConstraint("player forest avoid trees class", treeClassShort, 38f);
    for (int index1 = 1; index1 <= this.cNumberNonSpectatorPlayers; ++index1)
    {
      Area area5 = new Area("player forest area" + index1.ToString());
      area5.SetSize(RandomMap.AreaTilesToFraction(850), RandomMap.AreaTilesToFraction(850));
      area5.SetLocation(RandomMap.PlayerLocXFraction(index1), RandomMap.PlayerLocZFraction(index1));
      area5.SetCoherence(0.8f);
      area5.Build();
      AreaMaxDistanceConstraint distanceConstraint = new AreaMaxDistanceConstraint("player forest near area" + index1.ToString(), area5, 18f);
      AreaDistanceConstraint distanceConstraint6 = new AreaDistanceConstraint("player forest avoid area" + index1.ToString(), area5, 1f);
      for (int index2 = 1; index2 <= 2; ++index2)
      {
        Area area6 = new Area("player forest" + index1.ToString() + index2.ToString());
        area6.SetSize(RandomMap.AreaTilesToFraction(160), RandomMap.AreaTilesToFraction(160));
        area6.SetCoherence(0.75f);
        area6.SetForestType(this.forestType);
        area6.SetForestDensity(1f);
        area6.SetForestClumpiness(0.0f);
        area6.SetForestUnderbrush(0.0f);
        area6.AddConstraint((Constraint) distanceConstraint5);
        area6.AddConstraint((Constraint) distanceConstraint3);
        area6.AddConstraint((Constraint) distanceConstraint4);
        area6.AddConstraint((Constraint) distanceConstraint);
        area6.AddConstraint((Constraint) distanceConstraint6);
        area6.AddToClass(treeClassShort);
        area6.Build();
      }
    }
    ClassDistanceConstraint distanceConstraint6_1 = new ClassDistanceConstraint("trees avoid trees class", treeClassShort, 38f);
    ClassDistanceConstraint distanceConstraint7 = new ClassDistanceConstraint("trees avoid cliff class", enemyToEnemyAreaClass, 24f);
    ClassDistanceConstraint distanceConstraint8 = new ClassDistanceConstraint("tree avoid players", playersClass, 34f);
    TypeDistanceConstraint distanceConstraint9 = new TypeDistanceConstraint("trees avoid hunt", this.huntableType, 8f);
    AreaDistanceConstraint distanceConstraint10 = new AreaDistanceConstraint("trees 1 area", area2, 20f);
    AreaDistanceConstraint distanceConstraint11 = new AreaDistanceConstraint("trees 2 area", area1, 20f);
    for (int index = 0; index < this.cNumberNonSpectatorPlayers * 3 + 6; ++index)
    {
      Area area5 = new Area("team 1 trees" + (object) index);
      area5.SetSize(RandomMap.AreaTilesToFraction(160), RandomMap.AreaTilesToFraction(160));
      area5.SetCoherence(0.55f);
      area5.SetForestType(this.forestType);
      area5.SetForestDensity(1f);
      area5.SetForestClumpiness(0.0f);
      area5.SetForestUnderbrush(0.0f);
      area5.AddConstraint((Constraint) distanceConstraint6_1);
      area5.AddConstraint((Constraint) distanceConstraint7);
      area5.AddConstraint((Constraint) distanceConstraint8);
      area5.AddConstraint((Constraint) distanceConstraint3);
      area5.AddConstraint((Constraint) distanceConstraint4);
      area5.AddConstraint((Constraint) distanceConstraint9);
      area5.AddConstraint((Constraint) distanceConstraint10);
      area5.AddToClass(treeClassShort);
      area5.Build();
      Area area6 = new Area("team 2 trees" + (object) index);
      area6.SetSize(RandomMap.AreaTilesToFraction(160), RandomMap.AreaTilesToFraction(160));
      area6.SetCoherence(0.55f);
      area6.SetForestType(this.forestType);
      area6.SetForestDensity(1f);
      area6.SetForestClumpiness(0.0f);
      area6.SetForestUnderbrush(0.0f);
      area6.AddConstraint((Constraint) distanceConstraint6_1);
      area6.AddConstraint((Constraint) distanceConstraint7);
      area6.AddConstraint((Constraint) distanceConstraint8);
      area6.AddConstraint((Constraint) distanceConstraint3);
      area6.AddConstraint((Constraint) distanceConstraint4);
      area6.AddConstraint((Constraint) distanceConstraint9);
      area6.AddConstraint((Constraint) distanceConstraint11);
      area6.AddToClass(treeClassShort);
      area6.Build();
    }
    for (int index = 1; index < this.cNumberPlayers; ++index)
    {
      if (!RandomMap.IsPlayerSpectator(index))
      {
        AreaMaxDistanceConstraint distanceConstraint = new AreaMaxDistanceConstraint("player maxdistance" + index.ToString(), RandomMap.FindArea("Player" + (object) index), 40f);
        constraintList5.Add((Constraint) distanceConstraint);
        this.createSkirmishHuntables(constraintList5, "playerhuntables" + (object) index, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40f), -1f, -1f);
        this.createSkirmishHuntables(constraintList5, "playerhuntables2" + (object) index, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40f), -1f, -1f);
        constraintList5.Remove((Constraint) distanceConstraint);
      }
    }
    for (int index = 1; index <= this.cNumberNonSpectatorPlayers; ++index)
    {
      float huntLocX = 0.0f;
      float huntLocZ = 0.0f;
      Area area5 = new Area("player hunt area " + (object) index);
      area5.SetSize(RandomMap.AreaTilesToFraction(1400), RandomMap.AreaTilesToFraction(1400));
      area5.SetLocation(RandomMap.PlayerLocXFraction(index), RandomMap.PlayerLocZFraction(index));
      area5.SetCoherence(1f);
      area5.Build();
      Constraint constraint = (Constraint) new EdgeMaxDistanceConstraint("player hunt near player " + (object) index, area5, 1f);
      Area area6 = new Area("player hunt location " + (object) index);
      area6.SetSize(RandomMap.AreaTilesToFraction(5), RandomMap.AreaTilesToFraction(5));
      area6.SetTerrainType(this.selectedData.ForestTerrainTexture);
      area6.SetCoherence(1f);
      area6.AddConstraint(constraint);
      area6.AddConstraint(this.mDeerVsTree);
      area6.AddConstraint(this.mDeerVsGold);
      area6.AddConstraint(this.mDeerVsDeer);
      area6.Build();
      area6.GetLocation(ref huntLocX, ref huntLocZ);
      Area area7 = new Area("player hunt terrain " + (object) index);
      area7.SetSize(RandomMap.AreaTilesToFraction(60), RandomMap.AreaTilesToFraction(80));
      area7.SetLocation(huntLocX, huntLocZ);
      area7.SetTerrainType(this.selectedData.ForestTerrainTexture);
      area7.SetCoherence(0.6f);
      area7.Build();
      ObjectDef objectDef1 = new ObjectDef("player hunt " + (object) index);
      objectDef1.AddItem(this.huntableType, 1, 1f);
      objectDef1.SetCreateHerd(true);
      objectDef1.PlaceInArea(0, area7, 6);
      ObjectDef objectDef2 = new ObjectDef("player hunt trees " + (object) index);
      objectDef2.AddItem(this.selectedData.StragglerTreeType, RandomMap.RandInt(2, 4), 7f);
      objectDef2.SetCreateHerd(true);
      objectDef2.PlaceInArea(0, area7, 1);
    }
    int huntableGroupCount = this.GetResourcePerPlayerFromTable(this.mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable) / this.cNumberNonSpectatorPlayers;
    TerrainDistanceConstraint huntAvoidPondsConstraint = new TerrainDistanceConstraint("hunt avoid ponds", "water", true, 15f);
    TypeDistanceConstraint distanceConstraint12 = new TypeDistanceConstraint("hunt avoid trees", "tree", 10f);
    ClassDistanceConstraint distanceConstraint13 = new ClassDistanceConstraint("hunt avoid players", playersClass, 20f);
    TypeDistanceConstraint distanceConstraint14 = new TypeDistanceConstraint("hunt avoid hunt", this.huntableType, 45f);
    AreaDistanceConstraint distanceConstraint15 = new AreaDistanceConstraint("hunt 1 area", area2, 25f);
    AreaDistanceConstraint distanceConstraint16 = new AreaDistanceConstraint("hunt 2 area", area1, 25f);
    List<Constraint> huntableConstraintsL = new List<Constraint>() { smallMapCenterSplitConstraint, huntAvoidPondsConstraint, distanceConstraint12, distanceConstraint13, distanceConstraint14, distanceConstraint15 };
    for (int index1 = 0; index1 < huntableGroupCount + this.cNumberNonSpectatorPlayers; ++index1)
      this.createSkirmishHuntables(huntableConstraintsL, "Huntables 1" + (object) index1, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, 0.5f, -1f, -1f);
    List<Constraint> huntableConstraintsR = new List<Constraint>() { smallMapCenterSplitConstraint, huntAvoidPondsConstraint, distanceConstraint12, distanceConstraint13, distanceConstraint14, distanceConstraint16 };
    for (int index1 = 0; index1 < huntableGroupCount + this.cNumberNonSpectatorPlayers; ++index1)
      this.createSkirmishHuntables(huntableConstraintsR, "Huntables 2" + (object) index1, 1, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, 0.5f, -1f, -1f);
    TerrainDistanceConstraint distanceConstraint17 = new TerrainDistanceConstraint("mines avoid water", "water", true, 12f);
    TypeDistanceConstraint distanceConstraint18 = new TypeDistanceConstraint("mines avoid hunt", this.huntableType, 8f);
    TypeDistanceConstraint distanceConstraint19 = new TypeDistanceConstraint("mines avoid trees", "tree", 10f);
    ClassDistanceConstraint distanceConstraint20 = new ClassDistanceConstraint("mines avoid player areas", playersClass, 50f);
    AreaDistanceConstraint distanceConstraint21 = new AreaDistanceConstraint("far mines team 1", area2, 45f);
    AreaDistanceConstraint distanceConstraint22 = new AreaDistanceConstraint("far mines team 2", area1, 45f);
    TypeDistanceConstraint distanceConstraint23 = new TypeDistanceConstraint("gold avoid gold", "gold", 62f);
    TypeDistanceConstraint distanceConstraint24 = new TypeDistanceConstraint("stone avoid stone", "stone", 52f);
    TypeDistanceConstraint distanceConstraint25 = new TypeDistanceConstraint("stone avoid gold", "gold", 10f);
    ObjectDef objectDef3 = new ObjectDef("close spawn gold mines");
    objectDef3.AddItem("MineGold", 1, 1f);
    objectDef3.SetMinDistance(58f);
    objectDef3.SetMaxDistance(60f);
    objectDef3.AddConstraint(smallMapCenterSplitConstraint);
    objectDef3.AddConstraint(distanceConstraint17);
    objectDef3.AddConstraint(distanceConstraint19);
    objectDef3.PlacePerPlayer(false, 1);
    ObjectDef objectDef4 = new ObjectDef("close spawn stone mines");
    objectDef4.AddItem("MineStone", 1, 1f);
    objectDef4.SetMinDistance(58f);
    objectDef4.SetMaxDistance(60f);
    objectDef4.AddConstraint(smallMapCenterSplitConstraint);
    objectDef4.AddConstraint(distanceConstraint17);
    objectDef4.AddConstraint(distanceConstraint19);
    objectDef4.AddConstraint(distanceConstraint25);
    objectDef4.PlacePerPlayer(false, 1);
    ObjectDef objectDef5 = new ObjectDef("far spawn gold mines team 1");
    objectDef5.AddItem("MineGold", 1, 1f);
    objectDef5.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    objectDef5.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    objectDef5.AddConstraint(smallMapCenterSplitConstraint);
    objectDef5.AddConstraint(distanceConstraint17);
    objectDef5.AddConstraint(distanceConstraint18);
    objectDef5.AddConstraint(distanceConstraint19);
    objectDef5.AddConstraint(distanceConstraint20);
    objectDef5.AddConstraint(distanceConstraint21);
    objectDef5.AddConstraint(distanceConstraint23);
    objectDef5.PlaceAtLoc(0, 0.5f, 0.5f, 2);
    ObjectDef objectDef6 = new ObjectDef("far spawn gold mines team 2");
    objectDef6.AddItem("MineGold", 1, 1f);
    objectDef6.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    objectDef6.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    objectDef6.AddConstraint(smallMapCenterSplitConstraint);
    objectDef6.AddConstraint(distanceConstraint17);
    objectDef6.AddConstraint(distanceConstraint18);
    objectDef6.AddConstraint(distanceConstraint19);
    objectDef6.AddConstraint(distanceConstraint20);
    objectDef6.AddConstraint(distanceConstraint22);
    objectDef6.AddConstraint(distanceConstraint23);
    objectDef6.PlaceAtLoc(0, 0.5f, 0.5f, 2);
    ObjectDef objectDef7 = new ObjectDef("far spawn stone mines team 1");
    objectDef7.AddItem("MineStone", 1, 1f);
    objectDef7.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    objectDef7.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    objectDef7.AddConstraint(smallMapCenterSplitConstraint);
    objectDef7.AddConstraint(distanceConstraint17);
    objectDef7.AddConstraint(distanceConstraint18);
    objectDef7.AddConstraint(distanceConstraint19);
    objectDef7.AddConstraint(distanceConstraint20);
    objectDef7.AddConstraint(distanceConstraint21);
    objectDef7.AddConstraint(distanceConstraint24);
    objectDef7.AddConstraint(distanceConstraint25);
    objectDef7.PlaceAtLoc(0, 0.5f, 0.5f, 2);
    ObjectDef objectDef8 = new ObjectDef("far spawn stone mines team 2");
    objectDef8.AddItem("MineStone", 1, 1f);
    objectDef8.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    objectDef8.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    objectDef8.AddConstraint(smallMapCenterSplitConstraint);
    objectDef8.AddConstraint(distanceConstraint17);
    objectDef8.AddConstraint(distanceConstraint18);
    objectDef8.AddConstraint(distanceConstraint19);
    objectDef8.AddConstraint(distanceConstraint20);
    objectDef8.AddConstraint(distanceConstraint22);
    objectDef8.AddConstraint(distanceConstraint24);
    objectDef8.AddConstraint(distanceConstraint25);
    objectDef8.PlaceAtLoc(0, 0.5f, 0.5f, 2);
    this.createPredators(constraintList2, "predator", this.GetResourcePerPlayerFromTable(this.mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, this.suggestedPredatorNum, 0.0f, 0.5f, 0.5f, 0.5f);
    this.createDangerousOrHerdables(constraintList3, "dangerous", this.GetResourcePerPlayerFromTable(this.mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), 0.0f, 0.5f, 0.5f, 0.5f);
    RandomMap.SetStatusText("", 0.9f);
    this.createStragglerTrees(constraintList4, "straggler tree", this.GetResourcePerPlayerFromTable(this.mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0.0f, 0.5f, 0.5f, 0.5f);
    TypeDistanceConstraint distanceConstraint26 = new TypeDistanceConstraint("berries avoid berries", "BerryBush", 40f);
    TypeDistanceConstraint distanceConstraint27 = new TypeDistanceConstraint("berries avoid hunt", this.huntableType, 12f);
    TypeDistanceConstraint distanceConstraint28 = new TypeDistanceConstraint("berries avoid trees", "tree", 8f);
    TerrainDistanceConstraint distanceConstraint29 = new TerrainDistanceConstraint("berries avoid water", "water", true, 20f);
    TypeDistanceConstraint distanceConstraint30 = new TypeDistanceConstraint("berries avoid gold", "gold", 8f);
    TypeDistanceConstraint distanceConstraint31 = new TypeDistanceConstraint("berries avoid stone", "stone", 8f);
    TypeDistanceConstraint distanceConstraint32 = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 70f);
    ClassDistanceConstraint distanceConstraint33 = new ClassDistanceConstraint("far berries avoid player areas", playersClass, 55f);
    AreaDistanceConstraint distanceConstraint34 = new AreaDistanceConstraint("far berries team 1", area2, 40f);
    AreaDistanceConstraint distanceConstraint35 = new AreaDistanceConstraint("far berries team 2", area1, 40f);
    ObjectDef objectDef9 = new ObjectDef("close spawn berry bushes");
    objectDef9.AddItem("BerryBush", 5, 3f);
    objectDef9.SetMinDistance(56f);
    objectDef9.SetMaxDistance(62f);
    objectDef9.AddConstraint(smallMapCenterSplitConstraint);
    objectDef9.AddConstraint(distanceConstraint26);
    objectDef9.AddConstraint(distanceConstraint28);
    objectDef9.AddConstraint(distanceConstraint29);
    objectDef9.AddConstraint(distanceConstraint30);
    objectDef9.AddConstraint(distanceConstraint31);
    ObjectDef objectDef10 = new ObjectDef("far spawn berry bushes team 1");
    objectDef10.AddItem("BerryBush", 5, 3f);
    objectDef10.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    objectDef10.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    objectDef10.AddConstraint(smallMapCenterSplitConstraint);
    objectDef10.AddConstraint(distanceConstraint32);
    objectDef10.AddConstraint(distanceConstraint27);
    objectDef10.AddConstraint(distanceConstraint28);
    objectDef10.AddConstraint(distanceConstraint29);
    objectDef10.AddConstraint(distanceConstraint30);
    objectDef10.AddConstraint(distanceConstraint31);
    objectDef10.AddConstraint(distanceConstraint33);
    objectDef10.AddConstraint(distanceConstraint34);
    objectDef10.PlaceAtLoc(0, 0.5f, 0.5f, this.cNumberNonSpectatorPlayers);
    ObjectDef objectDef11 = new ObjectDef("far spawn berry bushes team 2");
    objectDef11.AddItem("BerryBush", 5, 3f);
    objectDef11.SetMinDistance(RandomMap.XFractionToMeters(0.0f));
    objectDef11.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
    objectDef11.AddConstraint(smallMapCenterSplitConstraint);
    objectDef11.AddConstraint(distanceConstraint32);
    objectDef11.AddConstraint(distanceConstraint27);
    objectDef11.AddConstraint(distanceConstraint28);
    objectDef11.AddConstraint(distanceConstraint29);
    objectDef11.AddConstraint(distanceConstraint30);
    objectDef11.AddConstraint(distanceConstraint31);
    objectDef11.AddConstraint(distanceConstraint33);
    objectDef11.AddConstraint(distanceConstraint35);
    objectDef11.PlaceAtLoc(0, 0.5f, 0.5f, this.cNumberNonSpectatorPlayers);
    this.GenerateNuggets("Standard", this.mClassPlayer, this.mQuestTargetClass, this.mClassCliff, true);
    RandomMap.CreateTrigger("overrideCampUnits");
    RandomMap.SetTriggerRunImmediately(true);
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.Hitpoints, 500f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.LOS, 10f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.HandBonusVsAbstractInfantry, 1f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.HandBonusVsAbstractCavalry, 2f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Spearman", RMScript.ModifyProtoUnitFields.HandAttackHack, 25f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.Hitpoints, 500f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.HandBonusVsAbstractInfantry, 1.5f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.HandBonusVsAbstractCavalry, 1f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.HandAttackHack, 25f, "Assign");
    this.TriggerEffect_ModifyProtounit(0, "Npc_Barbarian_Clubman", RMScript.ModifyProtoUnitFields.LOS, 10f, "Assign");
    RandomMap.Info("Finished generating Bandit Hideout Map");
  }

  private void createCapturableUnit(string objectDefName, string captureUnit, float captureLocX, float captureLocZ, string mobUnit, string mobUnit2, int mobCount, int mobCount2, float mobSpread, float captureDistance)
  {
    ObjectDef objectDef1 = new ObjectDef(objectDefName + " capture object");
    objectDef1.AddItem(captureUnit, 1, 1f);
    objectDef1.SetMinDistance(0.0f);
    objectDef1.SetMaxDistance(0.0f);
    objectDef1.PlaceAtLoc(0, captureLocX, captureLocZ, 1);
    int captureUnitID = objectDef1.GetUnitPlaced(0);
    this.CreateTrigger(objectDefName + " invulnerability", true, true, false, 4, false, false);
    this.TriggerCondition_Always();
    this.TriggerEffect_UnitMakeInvulnerable(captureUnitID, "true");
    ObjectDef objectDef2 = new ObjectDef(objectDefName + " defensive creeps");
    objectDef2.AddItem(mobUnit, mobCount, mobSpread);
    objectDef2.AddItem(mobUnit2, mobCount2, mobSpread);
    objectDef2.SetMinDistance(0.0f);
    objectDef2.SetMaxDistance(0.0f);
    objectDef2.PlaceAtLoc(0, captureLocX, captureLocZ, 1);
    int mobUnitID = 0;
    int mobsDefeatedTrigger = this.CreateTrigger(objectDefName + " mobs defeated", true, false, false, 4, false, false);
    RandomMap.SwitchToTrigger(mobsDefeatedTrigger);
    if (mobCount + mobCount2 == 0)
    {
      this.TriggerCondition_Always();
    }
    else
    {
      for (int index = 0; index < mobCount + mobCount2; ++index)
      {
        mobUnitID = objectDef2.GetUnitPlaced(index);
        this.TriggerCondition_IsDead(mobUnitID);
      }
    }
    int[] captureTriggers = new int[this.cNumberNonSpectatorPlayers];
    for (int playerID = 0; playerID < this.cNumberNonSpectatorPlayers; ++playerID)
    {
      captureTriggers[playerID] = this.CreateTrigger(objectDefName + " capturable " + (object) playerID, false, false, true, 4, false, false);
      this.TriggerCondition_Timer(2f);
      this.TriggerCondition_UnitsInArea(captureUnitID, playerID + 1, "Unit", captureDistance, ">=", 1);
      for (int index = 0; index < this.cNumberNonSpectatorPlayers; ++index)
      {
        if (playerID != index)
          this.TriggerCondition_UnitsInArea(captureUnitID, index + 1, "Unit", captureDistance, "<", 1);
      }
      this.TriggerEffect_Convert(captureUnitID, playerID + 1);
      this.TriggerEffect_FireEvent(captureTriggers[playerID]);
      RandomMap.SwitchToTrigger(mobsDefeatedTrigger);
      this.TriggerEffect_FireEvent(captureTriggers[playerID]);
    }
    int villagerArmy1 = RandomMap.CreateArmy(1, "villsarmyR");
    string villagerUnit1 = this.UtilsCH_GetPlayerCivUnitBySuffix(1, "Civ_Villager");
    string locationString1 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(0.5f), RandomMap.ZFractionToMeters(0.2f));
    this.CreateTrigger("createVillsR", true, true);
    this.TriggerCondition_IsDead(mobUnitID);
    this.TriggerCondition_UnitsOwned(1, captureUnitID);
    RandomMap.SetTriggerPriority(4);
    this.TriggerEffect_ArmyDeploy(1, villagerArmy1, villagerUnit1, locationString1, 3, "false");
    int villagerArmy2 = RandomMap.CreateArmy(2, "villsarmyR2");
    string villagerUnit2 = this.UtilsCH_GetPlayerCivUnitBySuffix(2, "Civ_Villager");
    string locationString2 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(0.5f), RandomMap.ZFractionToMeters(0.2f));
    this.CreateTrigger("createVillsR2", true, true);
    this.TriggerCondition_IsDead(mobUnitID);
    this.TriggerCondition_UnitsOwned(2, captureUnitID);
    RandomMap.SetTriggerPriority(4);
    this.TriggerEffect_ArmyDeploy(2, villagerArmy2, villagerUnit2, locationString2, 3, "false");
    int villagerArmy3 = RandomMap.CreateArmy(3, "villsarmyR3");
    string villagerUnit3 = this.UtilsCH_GetPlayerCivUnitBySuffix(3, "Civ_Villager");
    string locationString3 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(0.5f), RandomMap.ZFractionToMeters(0.2f));
    this.CreateTrigger("createVillsR3", true, true);
    this.TriggerCondition_IsDead(mobUnitID);
    this.TriggerCondition_UnitsOwned(3, captureUnitID);
    RandomMap.SetTriggerPriority(4);
    this.TriggerEffect_ArmyDeploy(3, villagerArmy3, villagerUnit3, locationString3, 3, "false");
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
