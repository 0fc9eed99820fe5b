using System.Collections.Generic;
#pragma warning disable

public partial class RMScript : RandomMap
{   
    /// <summary>
    /// Create a single capturable unit, complete with area marked and belligerent units
    /// </summary>
    /// <param name="objectDefName">Unique name that will be associated with this capturable point</param>
    /// <param name="captureUnit">Proto name of the unit that can be captured and converted by player 1 - 4</param>
    /// <param name="captureLocX">Grid position of this capturable unit horizontally on the grid</param>
    /// <param name="captureLocZ">Grid position of this capturable unit vertically on the grid</param>
    /// <param name="mobUnit">Unit to throw incoming at the player army</param>
    /// <param name="mobUnit2">Follow up unit to throw at the player</param>
    /// <param name="mobCount">Count of mobUnit</param>
    /// <param name="mobCount2">Count of mobUnit2</param>
    /// <param name="mobSpread">Distance to spread the mobs from a single point, cluster grouped</param>
    /// <param name="captureDistance">Distance packed units need to be to capture this beacon</param>
    private void createCapturableUnitL(string objectDefName, string captureUnit, float captureLocX, float captureLocZ, string mobUnit, string mobUnit2, 
        int mobCount, int mobCount2, float mobSpread, float captureDistance)
    {
        //Create the unit you want to be capturable
        int capturableUnit = -1;
        ObjectDef miniCampCaptureUnit = new ObjectDef(objectDefName + " capture object");
        miniCampCaptureUnit.AddItem(captureUnit, 1, 1.0f);
        miniCampCaptureUnit.SetMinDistance(0);
        miniCampCaptureUnit.SetMaxDistance(0);
        miniCampCaptureUnit.PlaceAtLoc(0, captureLocX, captureLocZ);
        capturableUnit = miniCampCaptureUnit.GetUnitPlaced(0);
        CreateTrigger(objectDefName + " invulnerability", true, true, false, 4, false, false);
        {
            TriggerCondition_Always();
            TriggerEffect_UnitMakeInvulnerable(capturableUnit, "true");
        }

        //create defensive unit group, make it invulnerable while mobs remain defending it
        //Create enemy units if they're around
        ObjectDef miniCampEnemyUnits = new ObjectDef(objectDefName + " defensive creeps");
        miniCampEnemyUnits.AddItem(mobUnit, mobCount, mobSpread);
        miniCampEnemyUnits.AddItem(mobUnit2, mobCount2, mobSpread);
        miniCampEnemyUnits.SetMinDistance(0);
        miniCampEnemyUnits.SetMaxDistance(0);
        miniCampEnemyUnits.PlaceAtLoc(0, captureLocX, captureLocZ);
        int defensiveUnit = 0;
        int defenseTriggerID = CreateTrigger(objectDefName + " mobs defeated", true, false, false, 4, false, false); // Create this whether or not there are mobs to defeat, so we can activate the removal of invulnerability for convertibles
        SwitchToTrigger(defenseTriggerID);
        {
            if (mobCount + mobCount2 == 0)
            {
                TriggerCondition_Always(); // I implemented this if, because if you only have one mob, where TriggerCondition_IsDead used to take in "defensiveUnit + i", the switch wouldn't happen.
            }
            else
            {
                for (int i = 0; i < mobCount + mobCount2; i++ )
                {
                    defensiveUnit = miniCampEnemyUnits.GetUnitPlaced(i);
                    TriggerCondition_IsDead(defensiveUnit);
                }
            }
        }
        
        //If this unit is capturable...
        int[] capturableTriggers = new int[cNumberNonSpectatorPlayers];
        for (int i = 0; i < cNumberNonSpectatorPlayers; i++ )
        {
            capturableTriggers[i] = CreateTrigger(objectDefName + " capturable " + i, false, false, true, 4, false, false);
            {
                //check if one non-spectator units group is the only group within the unit's location.. if so, convert it over.
                TriggerCondition_Timer(2);
                TriggerCondition_UnitsInArea(capturableUnit, i + 1, "Unit", captureDistance, ">=", 1);
                for (int j = 0; j < cNumberNonSpectatorPlayers; j++)
                {
                    if (i != j)
                    {
                        TriggerCondition_UnitsInArea(capturableUnit, j + 1, "Unit", captureDistance, "<", 1);
                    }
                }
                TriggerEffect_Convert(capturableUnit, i + 1);
                TriggerEffect_FireEvent(capturableTriggers[i]);
                SwitchToTrigger(defenseTriggerID);
                TriggerEffect_FireEvent(capturableTriggers[i]);
            }
        }
        int camp_create_vills = CreateArmy(1, "villsarmy");
        string unitType = UtilsCH_GetPlayerCivUnitBySuffix(1, "Civ_Villager");
        string locationString = GetTriggerLocationString(XFractionToMeters(captureLocX), ZFractionToMeters(0.8f));

        CreateTrigger("createVills", true, true);
        {
            TriggerCondition_IsDead(defensiveUnit);
            TriggerCondition_UnitsOwned(1, capturableUnit); // player 1 captured this camp
            SetTriggerPriority(4);
            TriggerEffect_ArmyDeploy(1, camp_create_vills, unitType, locationString);
        }
        int camp_create_vills2 = CreateArmy(2, "villsarmy2");
        string unitType2 = UtilsCH_GetPlayerCivUnitBySuffix(2, "Civ_Villager");
        string locationString2 = GetTriggerLocationString(XFractionToMeters(captureLocX), ZFractionToMeters(0.8f));

        CreateTrigger("createVills2", true, true);
        {
            TriggerCondition_IsDead(defensiveUnit);
            TriggerCondition_UnitsOwned(2, capturableUnit); // player 2 captured this camp
            SetTriggerPriority(4);
            TriggerEffect_ArmyDeploy(2, camp_create_vills2, unitType2, locationString2);
        }
        int camp_create_vills3 = CreateArmy(3, "villsarmy3");
        string unitType3 = UtilsCH_GetPlayerCivUnitBySuffix(3, "Civ_Villager");
        string locationString3 = GetTriggerLocationString(XFractionToMeters(captureLocX), ZFractionToMeters(0.8f));

        CreateTrigger("createVills3", true, true);
        {
            TriggerCondition_IsDead(defensiveUnit);
            TriggerCondition_UnitsOwned(3, capturableUnit); // player 3 captured this camp
            SetTriggerPriority(4);
            TriggerEffect_ArmyDeploy(3, camp_create_vills3, unitType3, locationString3);
        }
        int camp_create_vills4 = CreateArmy(4, "villsarmy4");
        string unitType4 = UtilsCH_GetPlayerCivUnitBySuffix(4, "Civ_Villager");
        string locationString4 = GetTriggerLocationString(XFractionToMeters(captureLocX), ZFractionToMeters(0.8f));

        CreateTrigger("createVills4", true, true);
        {
            TriggerCondition_IsDead(defensiveUnit);
            TriggerCondition_UnitsOwned(4, capturableUnit); // player 4 captured this camp
            SetTriggerPriority(4);
            TriggerEffect_ArmyDeploy(4, camp_create_vills4, unitType4, locationString4);
        }
    }

    private void setCampLagoonMapSizeArray(int maxTeam)
    {
        float scaleSize = 1.0f; // teams of 5 or larger we keep at no bonus.
        switch (maxTeam)
        {
            case 1: // FFA
                scaleSize = campLagoonMapSizeScaleTeamOfOne;
                break;
            case 2: // duos
                scaleSize = campLagoonMapSizeScaleTeamOfTwo;
                break;
            case 3: // trios
                scaleSize = campLagoonMapSizeScaleTeamOfThree;
                break;
            case 4: // quads
                scaleSize = campLagoonMapSizeScaleTeamOfFour;
                break;
        }

        mapSizeArray = new int[4] {
                (int)(this.campLagoonMapSizeBaseSmall * scaleSize),
                (int)(this.campLagoonMapSizeBaseMedium * scaleSize),
                (int)(this.campLagoonMapSizeBaseLarge * scaleSize),
                (int)(this.campLagoonMapSizeBaseHuge * scaleSize) };
    }

    private void setCampLagoonMapTerrain()
    {
        GetRandomTerrain(true);

        SetMapElevationParameters(ElevationType.ElevTurbulence, 0.01f, 7, 0.5f, 8.0f);
        InitializeAsLandWithMix(baseMix, 5, 0.0f);
        //start with grass
        SetMapType("grass");

        // mark it as land
        SetMapType("land");

        // try to optimize for ai fishing
        SetMapType("AIFishingUseful");
    }

    /// <summary>
    /// Create the details for the smaller campLagoon map.
    /// </summary>
    /// <param name="settingMapType">What type of map this was set to be (authored, or one of the symmetry options)</param>
    /// <param name="mapResourcesTable">The table of how many resources to place per player flat</param>
    /// <param name="settingStartingResources">How many starting resources the players are meant to start with</param>
    /// <param name="settingMapResources">How many resources the map has overall to spawn around, single number that starts with 1</param>
    /// <param name="settingFormation">Formation setting, either team by team formation or goldrush formation.</param>
    /// <param name="settingMapSize">Map size setting, used heavily to determine how many resources to spawn per tier</param>
    /// <param name="gameMode">Game mode setting.</param>
    private void createCampLagoonMapShort(
        mapLoaderMapTypes settingMapType,
        int[,] mapResourcesTable, int settingStartingResources, int settingMapResources,
        int settingFormation, int settingMapSize,
        mapLoaderGameModeTypes gameMode)
    {
        //Create classes
        createRandomMapClasses();        
        createMapConstraints(5.0f, cCliffVsCliffDist, 10.0f, 100.0f, 30, 60.0f, 10.0f, 30.0f, 30, 60, cFishVsFishDist, 0, 60.0f, 30, 60.0f, 30.0f, 10.0f, cPredatorVsPredatorDist, 5.0f, 2.0f, 60, settingMapSize);
        Area middle = new Area("Middle");
        middle.SetLocation(0.5f, 0.5f);
        middle.SetSize(0.0265f, 0.0265f);
        middle.SetCoherence(1.0f);
        middle.Build();
        Constraint avoidMiddle = new AreaDistanceConstraint("Avoid Middle", middle, 20.0f);

        Constraint goldVsStone = new TypeDistanceConstraint("gold v stone", "MineGold", 6.0f);

        //Create New Constraints
        Constraint avoidPlayer30 = new ClassDistanceConstraint("deer avoid player", this.mClassPlayer, 30.0f);
        TypeDistanceConstraint deerVDeer = new TypeDistanceConstraint("near player deer v deer", this.huntableType, 30.0f);

        // Create Constraint Lists

        List <Constraint> forestConstraintsRules = new List<Constraint>() {this.mAvoidAll, mForestVsForest, mForestVsResources, this.mAvoidWater, this.mPlayerConstraint, avoidMiddle
        };
        List<Constraint> forestConstraintsRands = new List<Constraint>() {
                this.mAvoidAll, this.mAvoidCliff, mForestAvoidWater, this.mForestVsForest, this.mMediumPlayerConstraint, avoidMiddle
            };
        List<Constraint> primaryGoldMineConstraints = new List<Constraint>() {
                this.mAvoidAll,this.mMinesAvoidPlayers, this.mGoldVsGold, mAvoidWater, mAvoidForest, avoidMiddle
            };
        List<Constraint> primaryStoneMineConstraints = new List<Constraint>() {
                this.mAvoidAll, mMinesAvoidPlayers, this.mStoneVsStone, this.mAvoidWater, this.mAvoidForest, avoidMiddle, goldVsStone
            };
        List<Constraint> huntableConstraints = new List<Constraint>() { this.mDeerVsDeer, this.mDeerVsGold, this.mDeerVsStone, this.mDeerVsTree, this.mAvoidWater, this.mDeerPlayerGroupingConstraint
             };
        List<Constraint> predatorConstraints = new List<Constraint>() {
                this.mAvoidAll, this.mAvoidWater, this.mPredatorVsPredator, this.mFarPlayerConstraint
            };
        List<Constraint> dangerousConstraints = new List<Constraint>() {
                this.mAvoidAll, this.mAvoidWater, this.mDangerousVsDangerous, this.mFarPlayerConstraint
            };
        List<Constraint> stragglerTreeConstraints = new List<Constraint>() {
                this.mAvoidAll, this.mAvoidWater, this.mMediumPlayerConstraint
            };
        List<Constraint> berryTreeConstraints = new List<Constraint>() {
                this.mAvoidAll, this.mAvoidWater, this.mBerryVsBerry, this.mFarPlayerConstraint, avoidMiddle
            };
        List<Constraint> shoreFishConstraints = new List<Constraint>() {
                this.mFishVsFish, this.mFishNearShore, this.mAvoidLand
            };
        List<Constraint> waterFishConstraints = new List<Constraint>() {
                this.mFishVsFish, this.mAvoidLand
            };

        // Create Starting Objects
        SetStatusText("", 0.3f);
        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
        this.placeMapPlayersNorthSouthFrontline(settingMapSize);
        this.PlaceStartingUnits();
        this.placeStartingResources(settingMapResources);

        SetStatusText("", 0.4f);

        Area farmsArea = new Area("FarmsArea");
        farmsArea.SetWarnFailure(false);
        farmsArea.SetSize(0.05f, 0.05f);
        farmsArea.SetCoherence(1.0f);
        farmsArea.SetLocation(0.5f, 0.5f);
        farmsArea.Build();

        Grouping playerPropGroupingRight = new Grouping("areacliffsR", "Shared_Skirmish\\RomanFarms");
        playerPropGroupingRight.AddToClass(this.playerGroupingClass);
        playerPropGroupingRight.SetRotateUnitOrientations(false);
        playerPropGroupingRight.PlaceAtLoc(0, 0.5f, 0.5f);

        createCapturablePost("RomanArmy", "NPC_PVP_Barbarian_LookoutTower", 0.525f, 0.470f, "Ro_Inf_Legionary", "Ro_Inf_Centurion", 7, 1, 5.0f, 20.0f);

        CreateTrigger("overrideUnits");
        {
            SetTriggerRunImmediately(true);
            TriggerEffect_ModifyProtounit(0, "Ro_Inf_Centurion", ModifyProtoUnitFields.Hitpoints, cHighWoodCount, "Assign");
            TriggerEffect_ModifyProtounit(0, "Ro_Inf_Centurion", ModifyProtoUnitFields.LOS, 10, "Assign");
            TriggerEffect_ModifyProtounit(0, "Ro_Inf_Centurion", ModifyProtoUnitFields.HandAttackHack, 25, "Assign");
            TriggerEffect_ModifyProtounit(0, "Ro_Inf_Centurion", ModifyProtoUnitFields.RangedAttackPierce, 25, "Assign");
            TriggerEffect_ModifyProtounit(0, "Ro_Inf_Legionary", ModifyProtoUnitFields.Hitpoints, 400, "Assign");
            TriggerEffect_ModifyProtounit(0, "Ro_Inf_Legionary", ModifyProtoUnitFields.HandAttackHack, 25, "Assign");
            TriggerEffect_ModifyProtounit(0, "Ro_Inf_Legionary", ModifyProtoUnitFields.LOS, 10, "Assign");
        }

        ////The common portion of the map - common gold mines

        createGoldMine(primaryGoldMineConstraints, "player 1 behind gold", 1, 0.15f, 0.15f,
                    PlayerLocXFraction(GetFirstPlayerOnTeam(0)),
                    PlayerLocZFraction(GetFirstPlayerOnTeam(0)) + ZMetersToFraction(25.0f), mapMineSizes.eMaxMine);
        createGoldMine(primaryGoldMineConstraints, "player 2 behind gold", 1, 0.15f, 0.15f, 
                    PlayerLocXFraction(GetFirstPlayerOnTeam(1)),
                    PlayerLocZFraction(GetFirstPlayerOnTeam(1)) - ZMetersToFraction(25.0f),
                    mapMineSizes.eMaxMine);

        SetStatusText("", 0.5f);
        float oasisTerrainSize = 1.0f;
        if (RandInt(0, 1) == 0)
        {
            createOasis(forestConstraintsRands, "Oasisleft", 0.053f, 0.065f, this.forestType, this.waterType, 0.95f + RandFloat(-0.025f, 0.025f), 0.05f + RandFloat(-0.025f, 0.025f));
            createForest(forestConstraintsRands, "left forest", 1, AreaTilesToFraction(800), AreaTilesToFraction(800), 
                this.forestType, oasisTerrainSize,
                0, 0, 2, 4, 10, 20, 0.375f, 10, 0.05f + RandFloat(-0.05f, 0.05f), 0.95f + RandFloat(-0.05f, 0.05f), false);

            createIslands(null, "ExtraLand1", 1, 0.01f, 0.01f, 4.0f, this.baseMix, 0.45f, 25, 3, ElevationType.ElevNone, 0.01f, 7, 0.5f, 8.0f, 1.0f, 0.9f, 0.1f);
            createCampLagoonMineCluster(null, "islandCluster1", 1, AreaTilesToFraction(169), AreaTilesToFraction(169), 0.9f, 0.1f, 
                2, mapMineSizes.eMaxMine);
        }
        else
        {
            createOasis(forestConstraintsRands, "Oasisright", 0.053f, 0.065f, this.forestType, this.waterType, 0.05f + RandFloat(-0.025f, 0.025f), 0.95f + RandFloat(-0.025f, 0.025f));
            createForest(forestConstraintsRands, "left forest", 1, AreaTilesToFraction(800), AreaTilesToFraction(800), 
                this.forestType, oasisTerrainSize, 
                0, 0, 2, 4, 10, 20, 0.375f, 10, 0.95f + RandFloat(-0.05f, 0.05f), 0.05f + RandFloat(-0.05f, 0.05f), false);

            createIslands(null, "ExtraLand1", 1, 0.01f, 0.01f, 4.0f, this.baseMix, 0.45f, 25, 3, ElevationType.ElevNone, 0.01f, 7, 0.5f, 8.0f, 1.0f, 0.1f, 0.9f);
            createCampLagoonMineCluster(null, "islandCluster1", 1, AreaTilesToFraction(169), AreaTilesToFraction(169), 0.1f, 0.9f,
                2, mapMineSizes.eMaxMine);
        }

        ////Create forests on the map
        int forestCount = this.mapSizeArray[settingMapSize] / (18 - settingMapSize);
        createForest(forestConstraintsRules, "forest", forestCount, AreaTilesToFraction(200 + 25 * settingMapSize), AreaTilesToFraction(350 + 30 * settingMapSize), 
            this.forestType, 1.0f,
            0, 0, 2, 4, 4, 8, 0.5f);

        //Create Huntables

        // Forest Land Areas, then Huntables and trees inside
        for (int i = 1; i <= cNumberNonSpectatorPlayers; i++ )
        {
            // This is the greater area that contains the areas for huntables on the player
            Area huntLocationA = new Area("player hunt area " + i);
            huntLocationA.SetSize(AreaTilesToFraction(1400), AreaTilesToFraction(1400));
            huntLocationA.SetLocation(PlayerLocXFraction(i), PlayerLocZFraction(i));
            huntLocationA.SetCoherence(1.0f);
            huntLocationA.Build();

            Constraint huntLocationANearPlayer = new EdgeMaxDistanceConstraint("player hunt near player " + i, huntLocationA, 1.0f);

            // The direct area that contains the huntable and the trees that will be placed down only in the forest tiles that are here.
            Area huntLocationFC = new Area("player hunt location " + i);
            huntLocationFC.SetSize(AreaTilesToFraction(5), AreaTilesToFraction(5));
            huntLocationFC.SetTerrainType(this.selectedData.ForestTerrainTexture);
            huntLocationFC.SetCoherence(1.0f);
            huntLocationFC.AddConstraint(huntLocationANearPlayer);
            huntLocationFC.AddConstraint(mDeerVsTree);
            huntLocationFC.AddConstraint(mDeerVsGold);
            huntLocationFC.AddConstraint(mDeerVsDeer);
            huntLocationFC.Build();

            float lockXF = 0.0f; 
            float lockZF = 0.0f;
            huntLocationFC.GetLocation(ref lockXF, ref lockZF);

            Area huntLocationF = new Area("player hunt terrain " + i);
            huntLocationF.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
            huntLocationF.SetLocation(lockXF, lockZF);
            huntLocationF.SetTerrainType(this.selectedData.ForestTerrainTexture);
            huntLocationF.SetCoherence(0.6f);
            huntLocationF.Build();

            ObjectDef huntable = new ObjectDef("player hunt " + i);
            huntable.AddItem(this.huntableType, 1, 1.0f);
            huntable.SetCreateHerd(true);
            huntable.PlaceInArea(0, huntLocationF, 6);

            ObjectDef stragglerTrees = new ObjectDef("player hunt trees " + i);
            // Herd of trees!
            stragglerTrees.AddItem(this.selectedData.StragglerTreeType, RandInt(2, 4), 7.0f);
            stragglerTrees.SetCreateHerd(true);
            stragglerTrees.PlaceInArea(0, huntLocationF, 1); // Place one herd of them beside the deer
        }

        ////Resources
        SetStatusText("", 0.75f);

        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryGoldMine), (xDir, zDir, index, count) =>
        createGoldMine(primaryGoldMineConstraints, $"GoldMine Quad: {index}", count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine));
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePrimaryStoneMine), (xDir, zDir, index, count) =>
            createStoneMine(primaryStoneMineConstraints, $"StoneMine Quad: {index}", count, 0f, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir, mapMineSizes.eMaxMine));

        SetStatusText("", 0.8f);
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eHuntable), (xDir, zDir, index, count) =>
createSkirmishHuntables(huntableConstraints, $"Huntables Quad: {index}", count, this.suggestedHuntableNum, this.suggestedHuntableNum + 2, 0.24f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir));

        createPredators(predatorConstraints, "predator", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.ePredator), 1, this.suggestedPredatorNum, 0, 0.5f, 0.5f, 0.5f);
        createDangerousOrHerdables(dangerousConstraints, "dangerous", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eDangerousHuntable), 0, 0.5f, 0.5f, 0.5f);

        SetStatusText("", 0.9f);
        createStragglerTrees(stragglerTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0, 0.5f, 0.5f, 0.5f);
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eBerryTree), (xDir, zDir, index, count) =>
            createBerryTrees(berryTreeConstraints, $"Berry Quad: {index}", count, 5, 0f, 0.25f, 0.5f + 0.25f * xDir, 0.5f + 0.25f * zDir));
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eShoreFish), (xDir, zDir, index, count) =>
        createShoreFish(shoreFishConstraints, "shore fish " + index, count, 0, 0.3f, 0.5f + xDir * 0.25f, 0.5f + zDir * 0.25f));

        // All sides get a set of water fish, with the actual evenness of their placement controlled for by the mapResourcesTable.
        PlaceResourceInQuadrants(GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eFish), (xDir, zDir, index, count) =>
        {
            createWaterFish(waterFishConstraints, "water fishL " + index, count, 0, 0.3f, 0.15f + xDir * 0.25f, 0.85f + zDir * 0.25f);
            createWaterFish(waterFishConstraints, "water fishR " + index, count, 0, 0.3f, 0.85f + xDir * 0.25f, 0.15f + zDir * 0.25f);
        });

        GenerateNuggets("Standard", this.mClassPlayer, this.mQuestTargetClass, this.mClassCliff);

        Info("Finished generating Mountain Crossing Map");
        return;
    }

    /// <summary>
    /// Create a single capturable unit, complete with area marked and belligerent units
    /// </summary>
    /// <param name="objectDefName">Unique name that will be associated with this capturable point</param>
    /// <param name="captureUnit">Proto name of the unit that can be captured and converted by player 1 - 4</param>
    /// <param name="captureLocX">Grid position of this capturable unit horizontally on the grid</param>
    /// <param name="captureLocZ">Grid position of this capturable unit vertically on the grid</param>
    /// <param name="mobUnit">Unit to throw incoming at the player army</param>
    /// <param name="mobUnit2">Follow up unit to throw at the player</param>
    /// <param name="mobCount">Count of mobUnit</param>
    /// <param name="mobCount2">Count of mobUnit2</param>
    /// <param name="mobSpread">Distance to spread the mobs from a single point, cluster grouped</param>
    /// <param name="captureDistance">Distance packed units need to be to capture this beacon</param>
    private void createCapturablePost(string objectDefName, string captureUnit, float captureLocX, float captureLocZ, string mobUnit, string mobUnit2,
        int mobCount, int mobCount2, float mobSpread, float captureDistance)
    {
        //Create the unit you want to be capturable
        int capturableUnit = -1;
        ObjectDef miniCampCaptureUnit = new ObjectDef(objectDefName + " capture object");
        miniCampCaptureUnit.AddItem(captureUnit, 1, 1.0f);
        miniCampCaptureUnit.SetMinDistance(0);
        miniCampCaptureUnit.SetMaxDistance(0);
        miniCampCaptureUnit.PlaceAtLoc(0, captureLocX, captureLocZ);
        capturableUnit = miniCampCaptureUnit.GetUnitPlaced(0);
        CreateTrigger(objectDefName + " invulnerability", true, true, false, 4, false, false);
        {
            TriggerCondition_Always();
            TriggerEffect_UnitMakeInvulnerable(capturableUnit, "true");
        }

        //create defensive unit group, make it invulnerable while mobs remain defending it
        //Create enemy units if they're around
        ObjectDef miniCampEnemyUnits = new ObjectDef(objectDefName + " defensive creeps");
        miniCampEnemyUnits.AddItem(mobUnit, mobCount, mobSpread);
        miniCampEnemyUnits.AddItem(mobUnit2, mobCount2, mobSpread);
        miniCampEnemyUnits.SetMinDistance(0);
        miniCampEnemyUnits.SetMaxDistance(0);
        miniCampEnemyUnits.PlaceAtLoc(0, captureLocX, captureLocZ);
        int defensiveUnit = 0;
        int defenseTriggerID = CreateTrigger(objectDefName + " mobs defeated", true, false, false, 4, false, false); // Create this whether or not there are mobs to defeat, so we can activate the removal of invulnerability for convertibles
        SwitchToTrigger(defenseTriggerID);
        {
            if (mobCount + mobCount2 == 0)
            {
                TriggerCondition_Always(); // I implemented this if, because if you only have one mob, where TriggerCondition_IsDead used to take in "defensiveUnit + i", the switch wouldn't happen.
            }
            else
            {
                for (int i = 0; i < mobCount + mobCount2; i++)
                {
                    defensiveUnit = miniCampEnemyUnits.GetUnitPlaced(i);
                    TriggerCondition_IsDead(defensiveUnit);
                }
            }
        }

        //If this unit is capturable...
        int[] capturableTriggers = new int[cNumberNonSpectatorPlayers];
        for (int i = 0; i < cNumberNonSpectatorPlayers; i++)
        {
            capturableTriggers[i] = CreateTrigger(objectDefName + " capturable " + i, false, false, true, 4, false, false);
            {
                //check if one non-spectator units group is the only group within the unit's location.. if so, convert it over.
                TriggerCondition_Timer(2);
                TriggerCondition_UnitsInArea(capturableUnit, i + 1, "Unit", captureDistance, ">=", 1);
                for (int j = 0; j < cNumberNonSpectatorPlayers; j++)
                {
                    if (i != j)
                    {
                        TriggerCondition_UnitsInArea(capturableUnit, j + 1, "Unit", captureDistance, "<", 1);
                    }
                }
                TriggerEffect_Convert(capturableUnit, i + 1);
                TriggerEffect_FlashUnits(capturableUnit, 0.5f);
                SwitchToTrigger(defenseTriggerID);
                TriggerEffect_FireEvent(capturableTriggers[i]);
            }
        }
    }

    /// <summary>
    /// Copied over from the parent map, should be equivalent. Used to produce groupings of mines that would feel
    /// right in the water regions of campLagoon.
    /// </summary>
    /// <param name="constraints">Constraints, in the form of a list of constraint objects to apply to the location of the mine cluster</param>
    /// <param name="areaName">Region name for the AoM editor, needed to uniquely identify/name the Area that'll be made</param>
    /// <param name="desiredCount">How many of this object should be placed individually as a cluster</param>
    /// <param name="minDistance">Minimum distance the XZ location can be in the map when being generated</param>
    /// <param name="maxDistance">Maximum distance the XZ location can be in the map when being generated</param>
    /// <param name="xLocFraction">Map fraction representing horizontal location</param>
    /// <param name="zLocFraction">Map fraction representing vertical location</param>
    /// <param name="clusterObjects">Number of mines to cluster within a given mine cluster type</param>
    /// <param name="size">Size of the mines, as the mapMineSizes structure</param>
    private void createCampLagoonMineCluster(List<Constraint> constraints, string areaName, int desiredCount, float minDistance, float maxDistance, float xLocFraction, float zLocFraction,
        int clusterObjects, mapMineSizes size)
    {
        for (int i = 0; i < desiredCount; i++)
        {
            Area mineArea = new Area(areaName + i);
            mineArea.SetWarnFailure(false);
            mineArea.SetSize(minDistance, maxDistance);
            mineArea.SetCoherence(1.0f);
            mineArea.AddToClass(this.mClassMineCluster);
            
            if (xLocFraction >= 0 && zLocFraction >= 0)
            { 
                mineArea.SetLocation(xLocFraction, zLocFraction);
            }

            if (constraints != null)
            {
                foreach (Constraint addCons in constraints)
                {
                    mineArea.AddConstraint(addCons);
                }
            }

            if (mineArea.Build())
            {
                ObjectDef stoneMineObj = new ObjectDef(areaName + i + " Stone");
                stoneMineObj.AddItem(stoneMineSizeLookup(size), 1, 0.0f);
                stoneMineObj.PlaceInArea(0, mineArea, clusterObjects);

                ObjectDef goldMineObj = new ObjectDef(areaName + i + " Gold");
                goldMineObj.AddItem(goldMineSizeLookup(size), 1, 0.0f);
                goldMineObj.PlaceInArea(0, mineArea, clusterObjects);
            }
        }
    }

    private void setFourLakesMapSizeArray(int maxTeam)
    {
        float scaleSize = 1.0f; // teams of 5 or larger we keep at no bonus.
        switch (maxTeam)
        {
            case 1: // FFA
                scaleSize = fourLakesMapSizeScaleTeamOfOne;
                break;
            case 2: // duos
                scaleSize = fourLakesMapSizeScaleTeamOfTwo;
                break;
            case 3: // trios
                scaleSize = fourLakesMapSizeScaleTeamOfThree;
                break;
            case 4: // quads
                scaleSize = fourLakesMapSizeScaleTeamOfFour;
                break;
        }

        mapSizeArray = new int[4] {
                (int)(this.fourLakesMapSizeBaseSmall * scaleSize),
                (int)(this.fourLakesMapSizeBaseMedium * scaleSize),
                (int)(this.fourLakesMapSizeBaseLarge * scaleSize),
                (int)(this.fourLakesMapSizeBaseHuge * scaleSize) };
    }

    private void setFourLakesMapTerrain()
    {
        GetRandomTerrain(true);

        SetMapElevationParameters(ElevationType.ElevTurbulence, 0.01f, 7, 0.5f, 8.0f);
        InitializeAsLandWithMix(baseMix, 5, 0.0f);
        //start with grass
        SetMapType("grass");

        // mark it as land
        SetMapType("land");

        // try to optimize for ai fishing
        SetMapType("AIFishingUseful");
    }
}
