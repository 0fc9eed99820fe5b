public partial class RMScript : RandomMap
{
    // The map loader's start, which the engine calls to generate the map chosen in the lobby
    public void GenerateMap()
    {
        // The settings object is built from the skirmish team count and the player slots per team.
        // getMapLoaderSettings later walks its aiSettings grid by settingNumTeams and
        // settingNumPlayersPerTeam, and every later step of GenerateMap reads its choices from
        // this one object.
        RMScript.mapLoaderSettings settings = new RMScript.mapLoaderSettings(cNumberSkirmishTeams, cNumberSkirmishPlayerSlotsPerTeam);
        // Must run before anything below reads settings. It reads each lobby variable, then
        // replaces the random options for map type, size, resources, starting resources and age
        // cap with concrete rolls, so every later step sees a real index and never the random
        // option itself.
        this.getMapLoaderSettings(settings);
        // The stored integer is already the looked-up map type value, not the dropdown index,
        // because getMapLoaderSettings passed the dropdown through skirmishMapTypes. Casting it
        // once here lets the size, terrain, resources and builder switches below all dispatch on
        // the same enum value.
        RMScript.mapLoaderMapTypes settingMapType = (RMScript.mapLoaderMapTypes)settings.settingMapType;
        // The skirmish flag is set before any map-specific size, terrain or builder code runs, so
        // it is already in place for everything those calls do.
        this.isMapSkirmish = true;
        // The size table has to be filled before the next line indexes it. The chosen map type
        // picks its own table through its size setter; types with no case fall back to the default
        // four sizes.
        this.setMapSizeArray(settingMapType);
        // The same table entry is used for both dimensions, so the map is always square.
        // settingMapSize is 0 to 3 once the random option is resolved, so mapSizeArray must hold
        // an entry for each of those indices. Example: the default table with settingMapSize 2
        // gives SetMapSize(600, 600).
        RandomMap.SetMapSize(this.mapSizeArray[settings.settingMapSize], this.mapSizeArray[settings.settingMapSize]);
        // Terrain setup comes after sizing and before the builder, so the builder works on a map
        // that already has its dimensions and base terrain.
        this.setMapTerrain(settingMapType);
        // The table is stored in the field rather than in a local. For a map type with no table of
        // its own, getMapResourcesTable returns this same field, so the assignment leaves the
        // field holding what it held before.
        this.mapResourcesTable = this.getMapResourcesTable(settingMapType);
        // Main build step: the builder for the map type receives the resources table and the
        // resolved lobby choices. The game mode integer is cast to its enum here. Some builders
        // take only part of this list; setMapTypeMapLoader drops the rest for them.
        this.setMapTypeMapLoader(settingMapType, this.mapResourcesTable, settings.settingStartingResources, settings.settingMapResources, settings.settingFormation, settings.settingMapSize, (RMScript.mapLoaderGameModeTypes)settings.settingGameMode);
        // Runs after the builder, so the quest target objects are placed onto a finished map, with
        // cQuestTargetConstraintDist passed as the constraint distance.
        this.PlaceExternalObjects(this.mQuestTargetClass, cQuestTargetConstraintDist);
        // Only the three known reveal options change anything; any other value makes setMapReveal
        // do nothing, which leaves the reveal as it was.
        this.setMapReveal((RMScript.mapRevealOptions)settings.settingMapReveal);
        // Only the town hall and wonder choices are matched explicitly. Every other value,
        // including ones outside the enum, falls through to the kill-all setup, so some victory
        // condition is always configured.
        switch ((RMScript.mapLoaderVictoryConditions)settings.settingVictoryCondition)
        {
            case RMScript.mapLoaderVictoryConditions.eVictoryTownHallsDestroyed:
                // Each victory setter receives the full settings object plus its own skirmish
                // quest ID constant. When changing a victory mode, keep each ID paired with its
                // setter.
                this.setTownCenterVictorySettings(settings, constSkirmishQuestTownCenterVictoryID);
                break;
            case RMScript.mapLoaderVictoryConditions.eVictoryWonder:
                // The wonder setup follows the same pattern, with its own quest ID.
                this.setWonderVictorySettings(settings, constSkirmishQuestWonderVictoryID);
                break;
            default:
                // Fallback for every unmatched victory value, so a bad or unset dropdown still
                // yields a kill-all game and never one without a victory rule.
                this.setAllUnitsVictorySettings(settings, constSkirmishQuestKillAllVictoryID);
                break;
        }
        // Runs after the victory setup and before the per-player age caps are applied.
        this.unlockTechsAndBuffAI(settings);
        // Starts at 1, so player 0 never gets an age cap from this loop. Spectators are skipped
        // inside it.
        for (int index = 1; index < this.cNumberPlayers; ++index)
        {
            // The lobby value is offset by 2 before it is applied. Example: settingAgeCap 1 gives
            // a cap of 3. An unset variable reads as 4 and gives 6. A lobby value of 3 was already
            // rerolled to 0 to 2 and gives 2 to 4.
            if (!RandomMap.IsPlayerSpectator(index))
                this.UtilsCH_SetAgeCap(index, settings.settingAgeCap + 2);
        }
        // Set up last, once the players, victory rules and age caps are in place.
        this.StartAIResignManager();
    }

    /// <summary>
    /// Writes one trigger per player that passes randomly rolled tuning values to that player's AI
    /// through named AI function calls. Which names are sent depends on the player's team, the AI
    /// ID and the AI strategy read from the lobby.
    /// </summary>
    private void createTriggersForRandomNumbers(int playerID, RMScript.mapLoaderAISettings ai)
    {
        // Switching to the new trigger makes the settings and effects below attach to it. The
        // player ID in the name gives each player a distinct trigger.
        RandomMap.SwitchToTrigger(RandomMap.CreateTrigger("AI Random Numbers " + playerID));
        // This applies to the current trigger, which is why the switch above must come first.
        RandomMap.SetTriggerRunImmediately(true);
        // The roll is shifted down by 9, so the value sent can be negative. A roll of 4 sends -5,
        // and a roll of 12 sends 3.
        int towerCount = RandomMap.RandInt(0, 15) - 9;
        this.TriggerEffect_AIFunc(playerID, "skirmishRandomTowerCount", towerCount);
        // Rolled with no offset, unlike the tower count above.
        int attackDelay = RandomMap.RandInt(0, 90);
        this.TriggerEffect_AIFunc(playerID, "skirmishRandomAttackDelay", attackDelay);
        // Only players on team 0 get the human-ally delay. Team 0 is also the team the resign
        // manager leaves out and the one getMapLoaderSettings does not count among AI opponents.
        if (RandomMap.GetPlayerTeam(playerID) == 0)
        {
            int humanCount = 0;
            // This loop starts at 0, unlike the other player loops in this file, so player 0 is
            // counted if the engine reports it as human.
            for (int index = 0; index < this.cNumberPlayers; ++index)
            {
                if (RandomMap.IsPlayerHuman(index))
                    ++humanCount;
            }
            // The upper bound grows by 60 for each human. Two humans give RandInt(0, 120); with no
            // humans the call is RandInt(0, 0).
            int humanAllyAttackDelay = RandomMap.RandInt(0, 60 * humanCount);
            this.TriggerEffect_AIFunc(playerID, "skirmishRandomHumanAllyAttackDelay", humanAllyAttackDelay);
        }
        // IDs 0 and 2 get four unit biases, IDs 1, 3 and 6 get a secondary focus, and ID 4 gets
        // three smaller biases. Any other ID sends nothing here, including the -1 that
        // getMapLoaderSettings stores when the lobby variable is unset.
        switch (ai.settingAIID)
        {
            case 0:
            case 2:
                // Each of the four biases is rolled independently from 0 to 50, so they need not
                // add up to anything.
                this.TriggerEffect_AIFunc(playerID, "skirmishRandomInfantryBias", RandomMap.RandInt(0, 50));
                this.TriggerEffect_AIFunc(playerID, "skirmishRandomCavalryBias", RandomMap.RandInt(0, 50));
                this.TriggerEffect_AIFunc(playerID, "skirmishRandomRangedBias", RandomMap.RandInt(0, 50));
                this.TriggerEffect_AIFunc(playerID, "skirmishRandomSiegeBias", RandomMap.RandInt(0, 50));
                break;
            case 1:
            case 3:
            case 6:
                // A single value from 0 to 2, sent only for these three IDs.
                this.TriggerEffect_AIFunc(playerID, "skirmishRandomSecondaryFocus", RandomMap.RandInt(0, 2));
                break;
            case 4:
                // Narrower range than IDs 0 and 2, and no siege bias is sent for this ID.
                this.TriggerEffect_AIFunc(playerID, "skirmishRandomInfantryBias", RandomMap.RandInt(0, 15));
                this.TriggerEffect_AIFunc(playerID, "skirmishRandomCavalryBias", RandomMap.RandInt(0, 15));
                this.TriggerEffect_AIFunc(playerID, "skirmishRandomRangedBias", RandomMap.RandInt(0, 15));
                break;
        }
        // Checked after the ID switch. For IDs 0, 2 and 4 the same bias names are therefore sent a
        // second time, rolled from 0 to 200. This branch also sends priest bias and strategy
        // values that no ID case sends.
        if (ai.settingAIStrategy == 4)
        {
            this.TriggerEffect_AIFunc(playerID, "skirmishRandomInfantryBias", RandomMap.RandInt(0, 200));
            this.TriggerEffect_AIFunc(playerID, "skirmishRandomCavalryBias", RandomMap.RandInt(0, 200));
            this.TriggerEffect_AIFunc(playerID, "skirmishRandomRangedBias", RandomMap.RandInt(0, 200));
            this.TriggerEffect_AIFunc(playerID, "skirmishRandomSiegeBias", RandomMap.RandInt(0, 200));
            // The priest bias uses a far smaller range than the unit biases, and the strategy
            // value is rolled from 0 to 3.
            this.TriggerEffect_AIFunc(playerID, "skirmishRandomPriestBias", RandomMap.RandInt(0, 10));
            this.TriggerEffect_AIFunc(playerID, "skirmishRandomStrategy", RandomMap.RandInt(0, 3));
        }
        // The total resource pool is 250 plus a roll of 0 to 150.
        int totalAmount = 250 + RandomMap.RandInt(0, 150);
        // The pool is split in sequence: each draw is bounded by what the earlier draws left, and
        // stone takes the remainder, so the four amounts add up to totalAmount. Example: total
        // 300, food 120, wood drawn within 0 to 180 as 100, gold within 0 to 80 as 30, stone gets
        // 50.
        int foodAmount = RandomMap.RandInt(0, totalAmount);
        int woodAmount = RandomMap.RandInt(0, totalAmount - foodAmount);
        int goldAmount = RandomMap.RandInt(0, totalAmount - foodAmount - woodAmount);
        // No roll for stone. It is zero whenever the earlier draws used up the whole pool.
        int stoneAmount = totalAmount - foodAmount - woodAmount - goldAmount;
        this.TriggerEffect_AIFunc(playerID, "skirmishRandomFoodAmount", foodAmount);
        this.TriggerEffect_AIFunc(playerID, "skirmishRandomWoodAmount", woodAmount);
        this.TriggerEffect_AIFunc(playerID, "skirmishRandomGoldAmount", goldAmount);
        this.TriggerEffect_AIFunc(playerID, "skirmishRandomStoneAmount", stoneAmount);
    }

    /// <summary>
    /// Creates the RESIGN_MANAGER trigger, conditioned on the quest variable SkirmishComplete being
    /// above 0, and adds a resignHandler AI call for each player from 1 up who is not on team 0.
    /// </summary>
    private void StartAIResignManager()
    {
        CreateTrigger("RESIGN_MANAGER", true, false);
        // Any positive value of SkirmishComplete meets this condition. It stays unmet while the
        // variable is 0 or negative.
        TriggerCondition_QuestVarCheck("SkirmishComplete", ">", 0);
        // Starts at 1, so player 0 is never given a resign handler. Team 0 players are skipped
        // inside the loop.
        for (int index = 1; index < this.cNumberPlayers; ++index)
        {
            if (RandomMap.GetPlayerTeam(index) != 0)
                this.TriggerEffect_AIFunc(index, "resignHandler", -1);
        }
    }

    /// <summary>
    /// Fills settings from lobby variables in a fixed order: global dropdowns, the count of team 1
    /// players, the per-AI slots, then rerolls for the random options. The second argument of each
    /// VariableGet is the value used when the variable is unset.
    /// </summary>
    private void getMapLoaderSettings(RMScript.mapLoaderSettings settings)
    {
        // The dropdown index goes through skirmishMapTypes, so settingMapType holds the map type
        // value itself. An unset variable reads index 0, the first entry of that array.
        settings.settingMapType = (int)this.skirmishMapTypes[RandomMap.VariableGet("Settings-MapTypeDropdown", 0)];
        settings.settingMapSize = RandomMap.VariableGet("Settings-MapSizeDropdown", 0);
        settings.settingMapResources = RandomMap.VariableGet("Settings-MapResourcesDropdown", 0);
        settings.settingStartingResources = RandomMap.VariableGet("Settings-StartingResourcesDropdown", 0);
        settings.settingVictoryCondition = RandomMap.VariableGet("Settings-VictoryConditionDropdown", 0);
        settings.settingAIAllies = RandomMap.VariableGet("Settings-NumAIOnPlayerTeam", 0);
        // Read from Settings-StartUnitsDropdown but stored as the age cap. Unlike the other
        // dropdowns it defaults to 4, and GenerateMap applies this value plus 2 as the cap.
        settings.settingAgeCap = RandomMap.VariableGet("Settings-StartUnitsDropdown", 4);
        settings.settingMapReveal = RandomMap.VariableGet("Settings-FogOfWarDropdown", 0);
        settings.settingNumPlayersHumanTeam = RandomMap.VariableGet("Settings-NumHumanTeamPlayers", 0);
        // Counts players on team 1 from player 1 upward. The count is added to whatever
        // settingAIOpponents held when settings was built, so the field is only correct when the
        // count starts at zero.
        for (int index = 1; index < this.cNumberPlayers; ++index)
        {
            if (RandomMap.GetPlayerTeam(index) == 1)
                ++settings.settingAIOpponents;
        }
        RandomMap.Info("Number of AI Opponents is: " + settings.settingAIOpponents);
        // num is reset for each team and advances with slotIndex, so it always equals slotIndex.
        // The variable names are 1-based: team 0 slot 0 reads T1AI1Name, and team 1 slot 2 reads
        // T2AI3Name.
        int num = 0;
        for (int teamIndex = 0; teamIndex < settings.settingNumTeams; ++teamIndex)
        {
            num = 0;
            for (int slotIndex = 0; slotIndex < settings.settingNumPlayersPerTeam; ++slotIndex)
            {
                // Unset slots keep "invalid" as the name and -1 for civ, difficulty, focus,
                // strategy and ID. An ID of -1 matches none of the cases in
                // createTriggersForRandomNumbers.
                settings.aiSettings[teamIndex, slotIndex].settingAIName = RandomMap.VariableGet(string.Format("T{0}AI{1}Name", teamIndex + 1, num + 1), "invalid");
                settings.aiSettings[teamIndex, slotIndex].settingAICiv = RandomMap.VariableGet(string.Format("T{0}AI{1}Civ", teamIndex + 1, num + 1), -1);
                settings.aiSettings[teamIndex, slotIndex].settingAIDifficulty = RandomMap.VariableGet(string.Format("T{0}AI{1}Difficulty", teamIndex + 1, num + 1), -1);
                settings.aiSettings[teamIndex, slotIndex].settingAIFocus = RandomMap.VariableGet(string.Format("T{0}AI{1}Focus", teamIndex + 1, num + 1), -1);
                settings.aiSettings[teamIndex, slotIndex].settingAIStrategy = RandomMap.VariableGet(string.Format("T{0}AI{1}Strategy", teamIndex + 1, num + 1), -1);
                settings.aiSettings[teamIndex, slotIndex].settingAIID = RandomMap.VariableGet(string.Format("T{0}AI{1}ID", teamIndex + 1, num + 1), -1);
                ++num;
                // The log line covers name, civ, difficulty, focus and strategy, but not the AI
                // ID.
                RandomMap.Info("FETCHED DATA: AI Name:[" + settings.aiSettings[teamIndex, slotIndex].settingAIName + "], AI CIV:[" + settings.aiSettings[teamIndex, slotIndex].settingAICiv + "], AI Difficulty:[" + settings.aiSettings[teamIndex, slotIndex].settingAIDifficulty + "], AI Focus:[" + settings.aiSettings[teamIndex, slotIndex].settingAIFocus + "], AI Strategy:[" + settings.aiSettings[teamIndex, slotIndex].settingAIStrategy + "] ");
            }
        }
        // Random options are resolved only after the raw values and AI slots are read. When the
        // looked-up map type is 44, it is replaced by a roll over skirmishMapTypes with Length - 2
        // as the top index. The comparison is on the looked-up value, not the dropdown index.
        if (settings.settingMapType == 44)
            settings.settingMapType = (int)this.skirmishMapTypes[RandomMap.RandInt(0, this.skirmishMapTypes.Length - 2)];
        // Size option 4 is rerolled to 0 to 3, the indices GenerateMap uses into mapSizeArray.
        // With the default table that gives 250, 400, 600 or 800.
        if (settings.settingMapSize == 4)
            settings.settingMapSize = RandomMap.RandInt(0, 3);
        // Resources option 3 is rerolled to 0 to 2. Other values pass through unchanged.
        if (settings.settingMapResources == 3)
            settings.settingMapResources = RandomMap.RandInt(0, 2);
        // Starting resources option 4 is rerolled to 0 to 3.
        if (settings.settingStartingResources == 4)
            settings.settingStartingResources = RandomMap.RandInt(0, 3);
        // Age cap option 3 is rerolled to 0 to 2. The unset default of 4 is not touched here and
        // passes through to GenerateMap.
        if (settings.settingAgeCap == 3)
            settings.settingAgeCap = RandomMap.RandInt(0, 2);
        // Logged after the rerolls, so the log shows the rolled values. Age cap, victory condition
        // and reveal are not part of this line.
        RandomMap.Info("FETCHED DATA: StartingResources:[" + settings.settingStartingResources + "], MapType:[" + settings.settingMapType + "], MapSize:[" + settings.settingMapSize + "], MapResources:[" + settings.settingMapResources + "], AI Allies:[" + settings.settingAIAllies + "] ");
    }

    /// <summary>
    /// Maps the three reveal options onto the two flags of UtilsCT_SetMapReveal.
    /// </summary>
    private void setMapReveal(RMScript.mapRevealOptions settingMapReveal)
    {
        // Each option clears one more flag: standard passes both as true, NoBlackMap clears the
        // second, and NoBlackmapNoFog clears both. Any other value makes no call at all.
        switch (settingMapReveal)
        {
            case RMScript.mapRevealOptions.eMapRevealStandard:
                this.UtilsCT_SetMapReveal(true, true);
                break;
            case RMScript.mapRevealOptions.eMapRevealNoBlackMap:
                this.UtilsCT_SetMapReveal(true, false);
                break;
            case RMScript.mapRevealOptions.eMapRevealNoBlackmapNoFog:
                this.UtilsCT_SetMapReveal(false, false);
                break;
        }
    }

    //7 set size array
    private void setMapSizeArray(
    RMScript.mapLoaderMapTypes settingMapType)
    {
        // The larger of teams 0 and 1 decides the size, so teams of 3 and 2 pass 3 to every size
        // setter. Players on any other team are not counted.
        int numberPlayersOnTeam = System.Math.Max(RandomMap.GetNumberPlayersOnTeam(0), RandomMap.GetNumberPlayersOnTeam(1));
        // Several map types reach size setters under other names: EqualFooting uses the Baseline
        // setter, WoodlandMaze uses Maze, MountainCrossing uses XMountain, DuelingIslands uses
        // Naval, BanditCanyon uses Canyon and SwampPass uses Swamp.
        switch (settingMapType)
        {
            case RMScript.mapLoaderMapTypes.eOasisMapType:
                this.setOasisMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eBlackForestMapType:
                this.setBlackForestMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eShelteredPassMapType:
                this.setShelteredPassMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eBigIslandMapType:
                this.setBigIslandMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eCoastalMapType:
                this.setCoastalMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eArabiaMapType:
                this.setArabiaMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eEqualFootingMapType:
                this.setBaselineMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eWoodlandMazeMapType:
                this.setMazeMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eTreasureIslandMapType:
                this.setTreasureIslandMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eMountainCrossingMapType:
                this.setXMountainMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eSwampPassMapType:
                this.setSwampMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eKingOfTheHillMapType:
                this.setKingOfTheHillMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eFertileValleyMapType:
                this.setFertileValleyMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eDuelingIslandsMapType:
                this.setNavalMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eGoldRushMapType:
                this.setGoldRushMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eWetlandsMapType:
                this.setWetlandsMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eBanditCanyonMapType:
                this.setCanyonMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eNoMansLandMapType:
                this.setNoMansLandMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eResourceWarMapType:
                this.setResourceWarMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eHighlandsMapType:
                this.setHighlandsMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eGreatLakeMapType:
                this.setGreatLakeMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eMarshlandsMapType:
                this.setMarshlandsMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.ePersianQuarriesMapType:
                this.setPersianQuarriesMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eWildwoodsMapType:
                this.setWildwoodsMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eBabylonianBasinMapType:
                this.setBabylonianBasinMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eSavannahMapType:
                this.setSavannahMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eNewInlandMapType:
                this.setNewInlandMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eTwizzletopMountainMapType:
                this.setTwizzletopMountainMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eLowlandGrovesMapType:
                this.setLowlandGrovesMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eWateringHoleMapType:
                this.setWateringHoleMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eGhostLakeMapType:
                this.setGhostLakeMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eTundraMapType:
                this.setTundraMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eTinyMapType:
                this.setTinyMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eConnectedRiversMapType:
                this.setConnectedRiversMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eAcropolisMapType:
                this.setAcropolisMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eBanditHideoutMapType:
                this.setBanditHideoutMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eCampLagoonMapType:
                this.setCampLagoonMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eFourLakesMapType:
                this.setFourLakesMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eHillFortMapType:
                this.setHillFortMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eOverpassMapType:
                this.setOverpassMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eRiverNileMapType:
                this.setRiverNileMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eSpiralValleyMapType:
                this.setSpiralValleyMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eTeutoburgForestMapType:
                this.setTeutoburgForestMapSizeArray(numberPlayersOnTeam);
                break;
            case RMScript.mapLoaderMapTypes.eGrasslandsMapType:
                this.setGrasslandsMapSizeArray(numberPlayersOnTeam);
                break;
            // Fallback for a map type with no case. It is the only branch here that assigns
            // mapSizeArray directly.
            default:
                // Four sizes, one per settingMapSize index 0 to 3, independent of team size. For
                // example, index 1 gives a 400 by 400 map.
                this.mapSizeArray = new int[4]
                {
          250,
          400,
          600,
          800
                };
                break;
        }
    }

    /// <summary>
    /// Applies the base terrain for the resolved map type. It covers the same types as the size
    /// switch, with no default case, so an unmatched type gets no terrain call.
    /// </summary>
    private void setMapTerrain(
    RMScript.mapLoaderMapTypes settingMapType)
    {
        // As in the size switch, some setters use other names: EqualFooting uses Baseline,
        // WoodlandMaze uses Maze, MountainCrossing uses XMountain, DuelingIslands uses
        // NavalScenario and BanditCanyon uses Canyon. Here SwampPass keeps its full name.
        switch (settingMapType)
        {
            case RMScript.mapLoaderMapTypes.eOasisMapType:
                this.setOasisMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eBlackForestMapType:
                this.setBlackForestMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eArabiaMapType:
                this.setArabiaMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eBigIslandMapType:
                this.setBigIslandMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eCoastalMapType:
                this.setCoastalMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eShelteredPassMapType:
                this.setShelteredPassMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eEqualFootingMapType:
                this.setBaselineMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eWoodlandMazeMapType:
                this.setMazeMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eTreasureIslandMapType:
                this.setTreasureIslandMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eMountainCrossingMapType:
                this.setXMountainMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eSwampPassMapType:
                this.setSwampPassMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eKingOfTheHillMapType:
                this.setKingOfTheHillMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eFertileValleyMapType:
                this.setFertileValleyMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eDuelingIslandsMapType:
                this.setNavalScenarioMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eGoldRushMapType:
                this.setGoldRushMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eWetlandsMapType:
                this.setWetlandsMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eBanditCanyonMapType:
                this.setCanyonMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eNoMansLandMapType:
                this.setNoMansLandMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eResourceWarMapType:
                this.setResourceWarMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eHighlandsMapType:
                this.setHighlandsMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eGreatLakeMapType:
                this.setGreatLakeMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eMarshlandsMapType:
                this.setMarshlandsMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.ePersianQuarriesMapType:
                this.setPersianQuarriesMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eWildwoodsMapType:
                this.setWildwoodsMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eBabylonianBasinMapType:
                this.setBabylonianBasinMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eSavannahMapType:
                this.setSavannahMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eNewInlandMapType:
                this.setNewInlandMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eTwizzletopMountainMapType:
                this.setTwizzletopMountainMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eLowlandGrovesMapType:
                this.setLowlandGrovesMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eWateringHoleMapType:
                this.setWateringHoleMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eGhostLakeMapType:
                this.setGhostLakeMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eTundraMapType:
                this.setTundraMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eTinyMapType:
                this.setTinyMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eConnectedRiversMapType:
                this.setConnectedRiversMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eAcropolisMapType:
                this.setAcropolisMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eBanditHideoutMapType:
                this.setBanditHideoutMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eCampLagoonMapType:
                this.setCampLagoonMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eFourLakesMapType:
                this.setFourLakesMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eHillFortMapType:
                this.setHillFortMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eOverpassMapType:
                this.setOverpassMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eRiverNileMapType:
                this.setRiverNileMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eSpiralValleyMapType:
                this.setSpiralValleyMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eTeutoburgForestMapType:
                this.setTeutoburgForestMapTerrain();
                break;
            case RMScript.mapLoaderMapTypes.eGrasslandsMapType:
                this.setGrasslandsMapTerrain();
                break;
        }
    }

    /// <summary>
    /// Hands the resolved lobby choices to the builder for the map type. With no default case, an
    /// unmatched type builds nothing.
    /// </summary>
    private void setMapTypeMapLoader(
    RMScript.mapLoaderMapTypes settingMapType,
    int[,] mapResourcesTable,
    int settingStartingResources,
    int settingMapResources,
    int settingFormation,
    int settingMapSize,
    RMScript.mapLoaderGameModeTypes settingGameMode)
    {
        // Parameter lists differ by builder. BlackForest, EqualFooting, WoodlandMaze,
        // KingOfTheHill, FertileValley, GoldRush, NoMansLand and ResourceWar take no game mode.
        // BigIsland, DuelingIslands and Highlands take neither formation nor game mode. A new
        // setting has to be threaded through each builder that should use it.
        switch (settingMapType)
        {
            case RMScript.mapLoaderMapTypes.eOasisMapType:
                this.createOasisMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eBlackForestMapType:
                this.createBlackForestMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eArabiaMapType:
                this.createArabiaMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eBigIslandMapType:
                this.createBigIslandMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eCoastalMapType:
                this.createCoastalMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eShelteredPassMapType:
                this.createShelteredPassMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eEqualFootingMapType:
                this.createBaselineMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eWoodlandMazeMapType:
                this.createMazeMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eTreasureIslandMapType:
                this.createTreasureIslandMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eMountainCrossingMapType:
                this.createXMountainMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eSwampPassMapType:
                this.createSwampPassMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eKingOfTheHillMapType:
                this.createKingOfTheHillMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eFertileValleyMapType:
                this.createFertileValleyMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eDuelingIslandsMapType:
                // Dueling Islands is built by the naval scenario builder, matching the Naval size
                // setter and NavalScenario terrain setter.
                this.createNavalScenarioMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eGoldRushMapType:
                this.createGoldRushMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eWetlandsMapType:
                this.createWetlandsMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eBanditCanyonMapType:
                this.createCanyonMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eNoMansLandMapType:
                this.createNoMansLandMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eResourceWarMapType:
                this.createResourceWarMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eHighlandsMapType:
                this.createHighlandsMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingMapSize);
                break;
            case RMScript.mapLoaderMapTypes.eGreatLakeMapType:
                this.createGreatLakeMap(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eMarshlandsMapType:
                this.createMarshlandsMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.ePersianQuarriesMapType:
                this.createPersianQuarriesMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eWildwoodsMapType:
                this.createWildwoodsMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eBabylonianBasinMapType:
                this.createBabylonianBasinMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eSavannahMapType:
                this.createSavannahMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eNewInlandMapType:
                this.createNewInlandMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eTwizzletopMountainMapType:
                this.createTwizzletopMountainMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eLowlandGrovesMapType:
                this.createLowlandGrovesMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eWateringHoleMapType:
                this.createWateringHoleMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eGhostLakeMapType:
                this.createGhostLakeMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eTundraMapType:
                this.createTundraMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eTinyMapType:
                this.createTinyMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eConnectedRiversMapType:
                this.createConnectedRiversMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eAcropolisMapType:
                this.createAcropolisMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eBanditHideoutMapType:
                this.createBanditHideoutMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eCampLagoonMapType:
                this.createCampLagoonMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eFourLakesMapType:
                this.createFourLakesMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eHillFortMapType:
                this.createHillFortMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eOverpassMapType:
                this.createOverpassMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eRiverNileMapType:
                this.createRiverNileMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eSpiralValleyMapType:
                this.createSpiralValleyMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eTeutoburgForestMapType:
                this.createTeutoburgForestMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
            case RMScript.mapLoaderMapTypes.eGrasslandsMapType:
                this.createGrasslandsMapShort(settingMapType, mapResourcesTable, settingStartingResources, settingMapResources, settingFormation, settingMapSize, settingGameMode);
                break;
        }
    }

    // The resources table of each map type, whose columns follow mapResourceTypes
    private int[,] getMapResourcesTable(RMScript.mapLoaderMapTypes settingMapType)
    {
        // Each case returns the field's array reference itself, so the builder and every later
        // reader of mapResourcesTable share that array with the per-map field. The default returns
        // the current mapResourcesTable, so GenerateMap's assignment leaves the field unchanged
        // for an unlisted type.
        switch (settingMapType)
        {
            case RMScript.mapLoaderMapTypes.eOasisMapType: return this.oasisMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eCoastalMapType: return this.coastalMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eBlackForestMapType: return this.blackForestMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eEqualFootingMapType: return this.baselineMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eBigIslandMapType: return this.bigIslandMapResourcesTable;
            // Dueling Islands reads the naval table, and EqualFooting above reads the baseline
            // table, following the same renaming as the size and terrain setters.
            case RMScript.mapLoaderMapTypes.eDuelingIslandsMapType: return this.navalMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eTreasureIslandMapType: return this.treasureIslandMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eShelteredPassMapType: return this.shelteredPassMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eMountainCrossingMapType: return this.xMountainMapResourcesTable;
            // King of the Hill reads kothMapResourcesTable, and Mountain Crossing above reads
            // xMountainMapResourcesTable.
            case RMScript.mapLoaderMapTypes.eKingOfTheHillMapType: return this.kothMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eBanditCanyonMapType: return this.canyonMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eArabiaMapType: return this.arabiaMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eWoodlandMazeMapType: return this.mazeMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eWetlandsMapType: return this.wetlandsMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eFertileValleyMapType: return this.fertileValleyMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eGoldRushMapType: return this.goldRushMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eNoMansLandMapType: return this.noMansLandMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eResourceWarMapType: return this.resourceWarMapResourcesTable;
            // Swamp Pass reads swampMapResourcesTable, matching the Swamp size setter name and not
            // the SwampPass terrain setter name.
            case RMScript.mapLoaderMapTypes.eSwampPassMapType: return this.swampMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eHighlandsMapType: return this.highlandsMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eGreatLakeMapType: return this.greatLakeMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eMarshlandsMapType: return this.marshlandsMapResourcesTable;
            case RMScript.mapLoaderMapTypes.ePersianQuarriesMapType: return this.persianQuarriesMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eWildwoodsMapType: return this.wildwoodsMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eBabylonianBasinMapType: return this.babylonianBasinMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eSavannahMapType: return this.savannahMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eNewInlandMapType: return this.newInlandMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eTwizzletopMountainMapType: return this.twizzletopMountainMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eLowlandGrovesMapType: return this.lowlandGrovesMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eWateringHoleMapType: return this.wateringHoleMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eGhostLakeMapType: return this.ghostLakeMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eTundraMapType: return this.tundraMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eTinyMapType: return this.tinyMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eConnectedRiversMapType: return this.connectedRiversMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eAcropolisMapType: return this.acropolisMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eBanditHideoutMapType: return this.banditHideoutMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eCampLagoonMapType: return this.campLagoonMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eFourLakesMapType: return this.fourLakesMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eHillFortMapType: return this.hillFortMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eOverpassMapType: return this.overpassMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eRiverNileMapType: return this.riverNileMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eSpiralValleyMapType: return this.spiralValleyMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eTeutoburgForestMapType: return this.teutoburgForestMapResourcesTable;
            case RMScript.mapLoaderMapTypes.eGrasslandsMapType: return this.grasslandsMapResourcesTable;
            default: return this.mapResourcesTable;
        }
    }
}
