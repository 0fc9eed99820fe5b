/*
 * Sets up skirmish win and loss triggers for three modes: kill all, town center and wonder. It
 * attaches challenge, achievement and repeatable quests to them, and strengthens AI opponents.
 * Each victory setup follows the same steps. It creates per-player "Player<i>Defeated"
 * notification triggers, then fills the quest lists. It then builds one kill trigger per team-1
 * player from that player's repeatable quests. Last, it creates a team-0 victory trigger and a
 * team-1 loss trigger, zeroing the shared "SkirmishComplete" quest variable before each one.
 * unlockTechsAndBuffAI matches each AI player to its team's next filled aiSettings slot and calls
 * enhanceAIPlayer, which ends by calling addAdvisorsToAI.
 */
using System;
using System.Collections.Generic;
using static RandomMap;
public partial class RMScript : RandomMap
{
  /// <summary>
  /// Builds one repeatable-quest list per AI opponent, in slot order from 0 to settingAIOpponents -
  /// 1, reading slot i from row 1 of aiSettings. The victory setups index these lists by their
  /// count of team-1 players seen so far. So they rely on there being at least one list per team-1
  /// player.
  /// </summary>
  void SetGlobalQuestObjectives(mapLoaderSettings settings, List<List<GlobalChallengeQuest>> challengeQuestsIndividual)
  {
    for(int i = 0; i < settings.settingAIOpponents; i++)
    {
      List<GlobalChallengeQuest> currentIndQuests = new List<GlobalChallengeQuest>();
      // The empty list is added first so the calls below can reach it as
      // challengeQuestsIndividual[i]. That index only matches while the outer list starts empty,
      // as it does in all three callers here.
      challengeQuestsIndividual.Add(currentIndQuests);
      // Higher difficulties get extra quests ahead of the common five. Difficulty 4 ends with 9
      // quests (6 to 9, then 1 to 5), difficulty 3 with 7, and any other value with 5.
      if(settings.aiSettings[1,i].settingAIDifficulty == 4)
      {
        AddChallengeQuest(constSkirmishGlobalQuestID6, "DEFEATENEMY", challengeQuestsIndividual[i]);
        AddChallengeQuest(constSkirmishGlobalQuestID7, "DEFEATENEMY", challengeQuestsIndividual[i]);
        AddChallengeQuest(constSkirmishGlobalQuestID8, "DEFEATENEMY", challengeQuestsIndividual[i]);
        AddChallengeQuest(constSkirmishGlobalQuestID9, "DEFEATENEMY", challengeQuestsIndividual[i]);
      }
      else if(settings.aiSettings[1,i].settingAIDifficulty == 3)
      {
        AddChallengeQuest(constSkirmishGlobalQuestID6, "DEFEATENEMY", challengeQuestsIndividual[i]);
        AddChallengeQuest(constSkirmishGlobalQuestID7, "DEFEATENEMY", challengeQuestsIndividual[i]);
      }
      // Every opponent gets quests 1 to 5, whatever its difficulty.
      AddChallengeQuest(constSkirmishGlobalQuestID1, "DEFEATENEMY", challengeQuestsIndividual[i]);
      AddChallengeQuest(constSkirmishGlobalQuestID2, "DEFEATENEMY", challengeQuestsIndividual[i]);
      AddChallengeQuest(constSkirmishGlobalQuestID3, "DEFEATENEMY", challengeQuestsIndividual[i]);
      AddChallengeQuest(constSkirmishGlobalQuestID4, "DEFEATENEMY", challengeQuestsIndividual[i]);
      AddChallengeQuest(constSkirmishGlobalQuestID5, "DEFEATENEMY", challengeQuestsIndividual[i]);
    }
  }

  /// <summary>
  /// Sets up the kill-all mode. Outside the demo quest it wires challenge quests into the team-0
  /// victory and per-opponent kill triggers. In both cases it finishes with the team-1 loss
  /// trigger.
  /// </summary>
  void setAllUnitsVictorySettings(mapLoaderSettings settings, int questID)
  {
    // Stays null except for the demo quest, and is passed to both the victory and the loss
    // trigger.
    string victorySoundCue = null;
    // Counts the team-1 players handled so far. It is the shared index into
    // repeatableGlobalQuests, killAllVictoryTriggerIDs and challengeQuestsIndividual.
    int hitsFoundIndividual = 0;
    if(questID == constSkirmishDemoQuestID)
    {
      victorySoundCue = "TIP_B02_DemoEnd";
    }

    if(questID != constSkirmishDemoQuestID)
    {
      List<GlobalChallengeQuest> challengeQuests = new List<GlobalChallengeQuest>();
      List<GlobalChallengeQuest> challengeQuestsIndividual = new List<GlobalChallengeQuest>();
      List<List<GlobalChallengeQuest>> repeatableGlobalQuests = new List<List<GlobalChallengeQuest>>();
      List<int> killAllVictoryTriggerIDs = new List<int>();

      // Player indexes start at 1. Each player's notification trigger is keyed by the same
      // "Player<i>Defeated" name that CreateKillTrigger uses below.
      for(int i = 1; i < cNumberPlayers; i++)
      {
        UtilsVC_PlayerDefeatedKillAllNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, false);
      }

      // Shared quests go into challengeQuests, while SetAchievementsAllPersonalities fills the
      // per-opponent list instead. The repeatable quests come back as one list per opponent.
      SetSkirmishOneOnOneQuests(settings, challengeQuests);
      SetAchievementAllMaps(settings, challengeQuests);
      SetAchievementBringItOn(settings, challengeQuests);
      SetAchievementHelpFromFriends(settings, challengeQuests);
      SetAchievementsAllPersonalities(settings, challengeQuestsIndividual);
      SetAchievementAllVictoryConditions(settings, challengeQuests);
      SetGlobalQuestObjectives(settings, repeatableGlobalQuests);

      Info("Challenge Quest Count " + challengeQuests.Count);
      Info("Repeatable Quest Count " + repeatableGlobalQuests.Count);
      Info("Individual Quest Count " + challengeQuestsIndividual.Count);

      // Reset before building the triggers that count toward this variable. The same reset is
      // repeated before each later victory or loss trigger.
      UtilsCT_ZeroOutQuestVar("SkirmishComplete");
      for(int i = 1; i < cNumberPlayers; i++)
      {
        // Only team-1 players get a per-player kill trigger and an individual quest.
        if(GetPlayerTeam(i) == 1)
        {      
          // The ID is appended in the same order as the counter, so its index equals
          // hitsFoundIndividual.
          killAllVictoryTriggerIDs.Add(CreateKillTrigger("Player" + i + "Defeated", repeatableGlobalQuests[hitsFoundIndividual]));
          GlobalChallengeQuest currentIndividualChallengeQuest = null;
          if(challengeQuestsIndividual != null && challengeQuestsIndividual.Count > 0)
          {
            // Falls back to null when there are fewer individual quests than team-1 players. For
            // example, with 2 individual quests, the third team-1 player gets none.
            currentIndividualChallengeQuest = (hitsFoundIndividual < challengeQuestsIndividual.Count)?challengeQuestsIndividual[hitsFoundIndividual]:null;
          }
          // An ID was added just above for this same index, so this lookup always succeeds in this
          // loop and -1 is not used here.
          int currentVictoryTriggerID = (hitsFoundIndividual < killAllVictoryTriggerIDs.Count)?killAllVictoryTriggerIDs[hitsFoundIndividual]:-1;
          UtilsVC_SetKillAllVictoryTriggerIndividual(0, i, "SkirmishComplete", currentVictoryTriggerID, currentIndividualChallengeQuest);
          hitsFoundIndividual++;
        }
      }

      // A single team-0 victory trigger carries the shared challengeQuests. The per-player
      // triggers above carry the individual ones.
      UtilsVC_SetKillAllVictoryTrigger(true, victorySoundCue, 0, "SkirmishComplete", "VICTORY", questID, challengeQuests);
    }
    else
    {
      // The demo quest passes true to the notification triggers and sets the victory trigger up
      // without any quest lists.
      for(int i = 1; i < cNumberPlayers; i++)
      {
        UtilsVC_PlayerDefeatedKillAllNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, true);
      }
      UtilsCT_ZeroOutQuestVar("SkirmishComplete");
      UtilsVC_SetKillAllVictoryTrigger(true, victorySoundCue, 0, "SkirmishComplete", "VICTORY", questID);
    }

    // Runs for both branches: team 1 (third argument 1) gets the LOSS trigger with the same sound
    // cue.
    UtilsCT_ZeroOutQuestVar("SkirmishComplete");
    UtilsVC_SetKillAllVictoryTrigger(false, victorySoundCue, 1, "SkirmishComplete", "LOSS", questID);
  }

  /// <summary>
  /// Same flow as the kill-all setup. The difference is that defeat is tracked through town-center
  /// notification and victory triggers.
  /// </summary>
  void setTownCenterVictorySettings(mapLoaderSettings settings, int questID)
  {
    string victorySoundCue = null;
    int hitsFoundIndividual = 0;
    if(questID == constSkirmishDemoQuestID)
    {
      victorySoundCue = "TIP_B02_DemoEnd";
    }

    if(questID != constSkirmishDemoQuestID)
    {
      List<GlobalChallengeQuest> challengeQuests = new List<GlobalChallengeQuest>();
      List<GlobalChallengeQuest> challengeQuestsIndividual = new List<GlobalChallengeQuest>();
      List<List<GlobalChallengeQuest>> repeatableGlobalQuests = new List<List<GlobalChallengeQuest>>();
      List<int> townCenterVictoryTriggerIDs = new List<int>();
      
      for(int i = 1; i < cNumberPlayers; i++)
      {
        // These notifications are keyed by "Player<i>Defeated", the same variable name given to
        // the per-player trigger further down.
        UtilsVC_PlayerDefeatedTownCenterNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, false);
      }

      SetSkirmishOneOnOneQuests(settings, challengeQuests);
      SetAchievementAllMaps(settings, challengeQuests);
      SetAchievementBringItOn(settings, challengeQuests);
      SetAchievementHelpFromFriends(settings, challengeQuests);
      SetAchievementsAllPersonalities(settings, challengeQuestsIndividual);
      SetAchievementAllVictoryConditions(settings, challengeQuests);
      SetGlobalQuestObjectives(settings, repeatableGlobalQuests);

      Info("Challenge Quest Count" + challengeQuests.Count);
      Info("Repeatable Quest Count " + repeatableGlobalQuests.Count);
      Info("Individual Quest Count " + challengeQuestsIndividual.Count);

      UtilsCT_ZeroOutQuestVar("SkirmishComplete");
      for(int i = 1; i < cNumberPlayers; i++)
      {
        if(GetPlayerTeam(i) == 1)
        {          
          // Appended in team-1 order, so the lookup just below always finds this player's ID.
          townCenterVictoryTriggerIDs.Add(CreateKillTrigger("Player" + i + "Defeated", repeatableGlobalQuests[hitsFoundIndividual]));
          GlobalChallengeQuest currentIndividualChallengeQuest = null;
          if(challengeQuestsIndividual != null && challengeQuestsIndividual.Count > 0)
          {
            currentIndividualChallengeQuest = (hitsFoundIndividual < challengeQuestsIndividual.Count)?challengeQuestsIndividual[hitsFoundIndividual]:null;
          }
          int currentVictoryTriggerID = (hitsFoundIndividual < townCenterVictoryTriggerIDs.Count)?townCenterVictoryTriggerIDs[hitsFoundIndividual]:-1;
          // Unlike the kill-all version, this call also receives the player's defeated-variable
          // name.
          UtilsVC_SetTownCenterVictoryTriggerIndividual(0, i, "SkirmishComplete", "Player" + i + "Defeated", currentVictoryTriggerID, currentIndividualChallengeQuest);
          hitsFoundIndividual++;
        }
      }

      UtilsVC_SetTownCenterVictoryTrigger(true, victorySoundCue, 0, "SkirmishComplete", "VICTORY", questID, challengeQuests);
    }
    else
    {
      for(int i = 1; i < cNumberPlayers; i++)
      {
        UtilsVC_PlayerDefeatedTownCenterNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, true);
      }
      UtilsCT_ZeroOutQuestVar("SkirmishComplete");
      UtilsVC_SetTownCenterVictoryTrigger(true, victorySoundCue, 0, "SkirmishComplete", "VICTORY", questID);
    }

    UtilsCT_ZeroOutQuestVar("SkirmishComplete");
    // The loss trigger for team 1 is built in both branches, after resetting the shared variable
    // again.
    UtilsVC_SetTownCenterVictoryTrigger(false, victorySoundCue, 1, "SkirmishComplete", "LOSS", questID);
  }

  /// <summary>
  /// Sets up the wonder mode. Every player gets a wonder notification. Team 0 can also be defeated
  /// through the town-center/villager path, and team 1 through the kill-all path. Victory can come
  /// from a team-0 wonder or from killing every team-1 player. Loss can come from a team-1 wonder
  /// or from team 0's town-center/villager defeat.
  /// </summary>
  void setWonderVictorySettings(mapLoaderSettings settings, int questID)
  {
    // Re-read from GetPlayerTeam in every loop below rather than cached.
    int       team;
    string victorySoundCue = null;
    int hitsFoundIndividual = 0;
    if(questID == constSkirmishDemoQuestID)
    {
      victorySoundCue = "TIP_B02_DemoEnd";
    }

    if(questID != constSkirmishDemoQuestID)
    {
      List<GlobalChallengeQuest> challengeQuests = new List<GlobalChallengeQuest>();
      List<GlobalChallengeQuest> challengeQuestsIndividual = new List<GlobalChallengeQuest>();
      List<List<GlobalChallengeQuest>> repeatableGlobalQuests = new List<List<GlobalChallengeQuest>>();
      List<int> killAllVictoryTriggerIDs = new List<int>();
      
      for(int i = 1; i < cNumberPlayers; i++)
      {
        team = GetPlayerTeam(i);            
        // Both teams get a wonder notification. The second, team-specific notification sets how
        // that player can otherwise be defeated.
        UtilsVC_BuildWonderNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, false);

        if(team == 0)
        {
          UtilsVC_PlayerDefeatedTownCenterVillagerNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, false);
        }
        else if(team == 1)
        {
          UtilsVC_PlayerDefeatedKillAllNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, false);
        }
      }

      SetSkirmishOneOnOneQuests(settings, challengeQuests);
      SetAchievementAllMaps(settings, challengeQuests);
      SetAchievementBringItOn(settings, challengeQuests);
      SetAchievementHelpFromFriends(settings, challengeQuests);
      SetAchievementsAllPersonalities(settings, challengeQuestsIndividual);
      SetAchievementAllVictoryConditions(settings, challengeQuests);
      SetGlobalQuestObjectives(settings, repeatableGlobalQuests);
      
      Info("Challenge Quest Count" + challengeQuests.Count);
      Info("Repeatable Quest Count " + repeatableGlobalQuests.Count);
      Info("Individual Quest Count " + challengeQuestsIndividual.Count);

      // Kill triggers for all team-1 players are created in a pass of their own. The team-0 wonder
      // triggers in the next loop take the complete killAllVictoryTriggerIDs list.
      for(int i = 1; i < cNumberPlayers; i++)
      {
        team = GetPlayerTeam(i);
        if(team == 1)
        {
          killAllVictoryTriggerIDs.Add(CreateKillTrigger("Player" + i + "Defeated", repeatableGlobalQuests[hitsFoundIndividual]));
          hitsFoundIndividual++;
        }
      }
      // Reset so the per-player pass below indexes the parallel lists from 0 again.
      hitsFoundIndividual = 0;

      UtilsCT_ZeroOutQuestVar("SkirmishComplete");
      for(int i = 1; i < cNumberPlayers; i++)
      {
        team = GetPlayerTeam(i);
        if(team == 0)
        {
          // Each team-0 player gets its own wonder victory trigger, carrying both the shared
          // challenge quests and every kill-trigger ID.
          UtilsVC_SetWonderVictoryTrigger(true, victorySoundCue, 0, i, "SkirmishComplete", "VICTORY", questID, challengeQuests, killAllVictoryTriggerIDs);
        }
        else if(team == 1)
        {
          // Team-1 players only have their defeated variable reset in this loop.
          UtilsCT_ZeroOutQuestVar("Player" + i + "Defeated");
        }
      }

      UtilsCT_ZeroOutQuestVar("SkirmishComplete");
      for(int i = 1; i < cNumberPlayers; i++)
      {
        team = GetPlayerTeam(i);
        if(team == 1)
        {
          // Same pairing as in the kill-all mode: the n-th team-1 player gets the n-th individual
          // quest and kill-trigger ID, or null and -1 when the list is shorter.
          GlobalChallengeQuest currentIndividualChallengeQuest = null;
          if( challengeQuestsIndividual != null && challengeQuestsIndividual.Count > 0)
          {
            currentIndividualChallengeQuest = (hitsFoundIndividual < challengeQuestsIndividual.Count)?challengeQuestsIndividual[hitsFoundIndividual]:null;
          }
          int currentVictoryTriggerID = (hitsFoundIndividual < killAllVictoryTriggerIDs.Count)?killAllVictoryTriggerIDs[hitsFoundIndividual]:-1;
          UtilsVC_SetKillAllVictoryTriggerIndividual(0, i, "SkirmishComplete", currentVictoryTriggerID, currentIndividualChallengeQuest);
          hitsFoundIndividual++;
        }
      }

      UtilsVC_SetKillAllVictoryTrigger(true, victorySoundCue, 0, "SkirmishComplete", "VICTORY", questID, challengeQuests);
    }
    else
    {
      // The demo branch builds the same notifications and wonder victory triggers as above, but
      // without quest lists or kill-trigger IDs.
      for(int i = 1; i < cNumberPlayers; i++)
      {
        team = GetPlayerTeam(i);          
        UtilsVC_BuildWonderNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, true);

        if(team == 0)
        {
          UtilsVC_PlayerDefeatedTownCenterVillagerNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, true);
        }
        else if(team == 1)
        {
          UtilsVC_PlayerDefeatedKillAllNotificationTrigger("Player" + i + "Defeated", "SkirmishComplete", i, true);
        }
      }

      UtilsCT_ZeroOutQuestVar("SkirmishComplete");
      for(int i = 1; i < cNumberPlayers; i++)
      {
        team = GetPlayerTeam(i);
        if(team == 0)
        {
          UtilsVC_SetWonderVictoryTrigger(true, victorySoundCue, 0, i, "SkirmishComplete", "VICTORY", questID);
        }
      }

      UtilsCT_ZeroOutQuestVar("SkirmishComplete");
      UtilsVC_SetKillAllVictoryTrigger(true, victorySoundCue, 0, "SkirmishComplete", "VICTORY", questID);
    }

    UtilsCT_ZeroOutQuestVar("SkirmishComplete");
    // Each team-1 player gets a wonder-based LOSS trigger for team 0, built in both branches.
    for(int i = 1; i < cNumberPlayers; i++)
    {
      team = GetPlayerTeam(i);
      if(team == 1)
      {
        UtilsVC_SetWonderVictoryTrigger(false, victorySoundCue, 1, i, "SkirmishComplete", "LOSS", questID);
      }
    }

    UtilsCT_ZeroOutQuestVar("SkirmishComplete");
    // The final loss condition for team 0 uses the town-center/villager trigger, matching the
    // defeat path given to team-0 players above.
    UtilsVC_SetKillTownCenterVillagerVictoryTrigger(false, victorySoundCue, 1, "SkirmishComplete", "LOSS", questID);
  }

  /// <summary>
  /// Unlocks techs and adjusts wonder costs and build times per player. It links every AI to a
  /// shared "AllHumansAge4" trigger that starts that AI's wonder build timer. Each AI is paired
  /// with the next filled aiSettings slot of its team and then enhanced.
  /// </summary>
  void unlockTechsAndBuffAI(mapLoaderSettings settings)
  {
    // Each human on team 0 adds an age-4 tech-status condition to this trigger. Each AI adds an
    // effect to it.
    int ageCheckTrigger = CreateTrigger("AllHumansAge4");
    // With settingStartingResources of 1 this is 0, so enhanceAIPlayer skips its high-resource
    // camp, houses and town-center health bonus.
    int highResources = settings.settingStartingResources - 1;
    // Separate cursors into aiSettings row 0 (team 0) and row 1 (team 1). Each advances
    // independently as players of that team are met.
    int currentPlayerSettingsTeam1Iterator = 0;
    int currentPlayerSettingsTeam2Iterator = 0;
    // Player IDs run from 1 to cNumberNonGaiaPlayers inclusive.
    for(int i = 1; i <= cNumberNonGaiaPlayers; i++) 
    {
      mapLoaderAISettings currentPlayerSettings;
      if(GetPlayerTeam(i) == 0)
      {
        if(IsPlayerHuman(i))
        {  
          // Humans get the full tech unlock with a much costlier wonder than AIs: 4000 in three
          // cost fields here against 1000 for AI players.
          UtilsCH_FullTechUnlock(i, 4, false);
          UtilsCT_ModifyUnitCosts(i, UtilsCH_GetWonder(i), 4000.0f, 4000.0f, 0.0f, 4000.0f);
          UtilsCT_ModifyUnitBuildTime(i, UtilsCH_GetWonder(i), 1800.0f);                
          // A human on team 0 uses up one team-0 slot position, so the next team-0 AI starts
          // reading after it.
          currentPlayerSettingsTeam1Iterator++;
          // Other setup calls create triggers of their own, so the shared trigger is made current
          // again before adding to it.
          SwitchToTrigger(ageCheckTrigger);
          TriggerCondition_TechStatusEquals(i, UtilsCH_GetAgeTechID(i, 4), 2);
        }
        else
        {   
          UtilsCH_FullUnitUnlock(i, 4, true);
          UtilsCH_DisableRamsEnableLater(i, 720.0f);
          UtilsCT_ModifyUnitCosts(i, UtilsCH_GetWonder(i), 1000.0f, 1000.0f, 0.0f, 1000.0f);
          UtilsCT_ModifyUnitBuildTime(i, UtilsCH_GetWonder(i), 2400.0f);              
          // Skips slots whose civ is -1. If all remaining slots up to index 3 are empty, the loop
          // stops on index 3 with the cursor at 4, and that slot is still used.
          do
          {              
            currentPlayerSettings = settings.aiSettings[0, currentPlayerSettingsTeam1Iterator];
            Info("*********team1currentslot is " + currentPlayerSettingsTeam1Iterator);
            currentPlayerSettingsTeam1Iterator++;
          }while(currentPlayerSettings.settingAICiv == -1 && currentPlayerSettingsTeam1Iterator < 4);
          if(currentPlayerSettingsTeam1Iterator <= 4)
          {
            enhanceAIPlayer(i, currentPlayerSettings, highResources);
            createTriggersForRandomNumbers(i, currentPlayerSettings);
          }
          SwitchToTrigger(ageCheckTrigger);
          // Waits less at higher difficulty. Difficulty 2 passes 300 - 60 = 240, and difficulty 4
          // passes 180.
          TriggerEffect_AIFunc(i, "skirmishStartWonderBuildTimer", 300 - currentPlayerSettings.settingAIDifficulty * 30);
        }
      }
      else
      {
        UtilsCH_FullUnitUnlock(i, 4, true);
        UtilsCH_DisableRamsEnableLater(i, 720.0f);
        UtilsCT_ModifyUnitCosts(i, UtilsCH_GetWonder(i), 1000.0f, 1000.0f, 0.0f, 1000.0f);
        UtilsCT_ModifyUnitBuildTime(i, UtilsCH_GetWonder(i), 1800.0f);              
        do
        {            
          currentPlayerSettings = settings.aiSettings[1, currentPlayerSettingsTeam2Iterator];
          Info("*********team2currentslot is " + currentPlayerSettingsTeam2Iterator);
          currentPlayerSettingsTeam2Iterator++;
        }while(currentPlayerSettings.settingAICiv == -1 && currentPlayerSettingsTeam2Iterator < 4);
        if(currentPlayerSettingsTeam2Iterator <= 4)
        {
          enhanceAIPlayer(i, currentPlayerSettings, highResources);
          createTriggersForRandomNumbers(i, currentPlayerSettings);
        }
        SwitchToTrigger(ageCheckTrigger);
        // Team-1 AIs get a shorter wait: 120 - 20 × difficulty, so 40 at difficulty 4.
        TriggerEffect_AIFunc(i, "skirmishStartWonderBuildTimer", 120 - currentPlayerSettings.settingAIDifficulty * 20);
        // A per-player fallback trigger fires after 1680 - 180 × difficulty, for example 960 at
        // difficulty 4. It then calls the same AI function with 5.
        CreateTrigger("Player" + i.ToString() + "MinWonderTime");
        TriggerCondition_Timer(1680 - currentPlayerSettings.settingAIDifficulty * 180);
        TriggerEffect_AIFunc(i, "skirmishStartWonderBuildTimer", 5);
      }
    }
  }

  /// <summary>
  /// Applies difficulty-scaled bonuses to one AI player. Team-1 players also get high-resource
  /// extras and a starting guard army. Every AI above difficulty 2 gets faster building and
  /// training. Every AI above difficulty 0 gets timed tech upgrades and advisors.
  /// </summary>
  private void enhanceAIPlayer(int playerID, mapLoaderAISettings ai, int highResources)
  {
    float playerLocX = PlayerLocXFraction(playerID);
    float playerLocZ = PlayerLocZFraction(playerID);
    if(GetPlayerTeam(playerID) == 1)
    {
      if (highResources > 0)
      {
        List<Constraint> mCampConstraints = new List<Constraint>();
        mCampConstraints.Add(mAvoidAll);
        // For example, difficulty 2 with highResources 1 gives (2 + 1) × 4 × 1 = 12.
        int quantity = ((ai.settingAIDifficulty + 1) * (4 * highResources));
        // Difficulty 4 places two camps, and any other difficulty places one.
        int loopNumber = ai.settingAIDifficulty == 4 ? 2 : 1;
        for(int i = 0; i < loopNumber; i++)
        {              
          // Each camp gets its own variable, suffixed with the player ID and the loop index, which
          // the trigger below sets to end that camp.
          string var = "END_FREE_UNITS_" + playerID.ToString() + i.ToString();
          UtilsCA_MakeCampAtLoc(playerID, UtilsCH_GetCivFactory_INF01(playerID), UtilsCH_GetSkirmishHighResourcesUnit(playerID), 0, 5, null, mClassSpawner, playerLocX, playerLocZ, null, 0, 0, false, var, quantity, mCampConstraints, cCliffVsCliffDist, 20);
          int observeTriggerDepenTech = UtilsCH_GetAgeTechID(playerID, 2);
          TriggerCondition_TechStatusEquals(playerID, observeTriggerDepenTech, 2);
          // Fires after a 300 timer and with the player at pop cap, then sets that camp's variable
          // to 1.
          CreateTrigger("SET_END_VARIABLE_" + playerID.ToString() + i.ToString(), true);
          TriggerCondition_Timer(300);
          TriggerCondition_PlayerAtPopCap(playerID);
          TriggerEffect_QuestVarSet(var, 1);
        }
        ObjectDef startingHouses = new ObjectDef("High Resources Houses Player " + playerID.ToString());
        startingHouses.AddItem(UtilsCH_GetHouse(playerID), 4, 5);
        startingHouses.SetMinDistance(10.0f);
        startingHouses.SetMaxDistance(10.0f);
        startingHouses.AddConstraint(mAvoidAll);
        startingHouses.PlaceAtLoc(playerID, playerLocX, playerLocZ, 1);
        // Scales with difficulty: difficulty 3 passes 3750, and difficulty 0 passes 0.
        UtilsCT_ModifyUnitHealth(playerID, UtilsCH_GetTownCenter(playerID), 1250.0f * ai.settingAIDifficulty);
      }
      string unitChallengeGuardTypeKey;
      // Maps focus to a guard-unit tier: 1 gives tier 2, 2 gives tier 4, 3 gives tier 3, and any
      // other value gives tier 1.
      switch(ai.settingAIFocus)
      {
        case 1:
          unitChallengeGuardTypeKey = UtilsCH_GetSkirmishGuardUnit(playerID, 2);
          break;
        case 2:          
          unitChallengeGuardTypeKey = UtilsCH_GetSkirmishGuardUnit(playerID, 4);
          break; 
        case 3:
          unitChallengeGuardTypeKey = UtilsCH_GetSkirmishGuardUnit(playerID, 3);
          break;
        default:
          unitChallengeGuardTypeKey = UtilsCH_GetSkirmishGuardUnit(playerID, 1);
          break;    
      }
      ObjectDef startingArmy = new ObjectDef("Starting Army Player " + playerID.ToString());
      // The count argument grows with difficulty, from 1 at difficulty 0 to 5 at difficulty 4.
      startingArmy.AddItem(unitChallengeGuardTypeKey, ai.settingAIDifficulty + 1, 4);
      startingArmy.SetMinDistance(10.0f);
      startingArmy.SetMaxDistance(10.0f);
      startingArmy.AddConstraint(mAvoidAll);
      startingArmy.PlaceAtLoc(playerID, playerLocX, playerLocZ, 1);
    }
    // Civ 22 has one storehouse unit forbidden and another storehouse's food and wood costs
    // lowered by 40 each.
    if(ai.settingAICiv == 22)
    {
      CreateTrigger("Modify Ox Carts" + playerID, true, true);
      TriggerEffect_ForbidAndDisableUnit(playerID, UtilsCH_GetPlayerCivUnitBySuffix(playerID, "Bldg_StoreHouse"));
      TriggerEffect_ModifyProtounit(playerID, UtilsCH_GetStoreHouse(playerID), ModifyProtoUnitFields.CostFood, -40.0f);
      TriggerEffect_ModifyProtounit(playerID, UtilsCH_GetStoreHouse(playerID), ModifyProtoUnitFields.CostWood, -40.0f);
    }
    // Applied to every AI player, on either team.
    UtilsCT_ModifyUnitDPSVsVillagers(playerID, UtilsCH_GetTownCenter(playerID), cCliffVsCliffDist, false);
    if(ai.settingAIDifficulty > 2)
    {
      if(GetPlayerTeam(playerID) == 1)
      {
        ObjectDef bonusVillagers02Player = new ObjectDef("Bonus Villagers Player "+playerID);
        // Difficulty 3 adds 1 for the count argument, and difficulty 4 adds 2.
        bonusVillagers02Player.AddItem(UtilsCH_GetVillager(playerID), ai.settingAIDifficulty - 2, 4);
        bonusVillagers02Player.SetMinDistance(10.0f);
        bonusVillagers02Player.SetMaxDistance(10.0f);
        bonusVillagers02Player.AddConstraint(mAvoidAll);
        bonusVillagers02Player.PlaceAtLoc(playerID, playerLocX, playerLocZ, 1);
      }

      List<string> allFactories = new List<string>();
      allFactories.Add(UtilsCH_GetCivFactory_INF01(playerID));
      allFactories.Add(UtilsCH_GetCivFactory_INF02(playerID));
      allFactories.Add(UtilsCH_GetCivFactory_ARC01(playerID));
      allFactories.Add(UtilsCH_GetCivFactory_CAV01(playerID));
      allFactories.Add(UtilsCH_GetCivFactory_NAV01(playerID));
      allFactories.Add(UtilsCH_GetCivFactory_SIE01(playerID));   
      allFactories.Add(UtilsCH_GetCivFactory_SPC01(playerID)); 
      List<string> uniqueFactories = new List<string>();

      // Several getters can return the same building for a civ. Removing duplicates keeps the
      // build-time cut from being applied twice to one building.
      foreach (string entry in allFactories)
      {
        if(!uniqueFactories.Contains(entry))
        {
          uniqueFactories.Add(entry);
        }
      }
      // The reductions grow by difficulty above 2. Difficulty 4 takes 15 off factories and 54 off
      // the fort.
      UtilsCT_ModifyUnitBuildTime(playerID, uniqueFactories, -7.5f * (ai.settingAIDifficulty - 2));    
      UtilsCT_ModifyUnitBuildTime(playerID, UtilsCH_GetCivFactory_FORT(playerID), -27.0f * (ai.settingAIDifficulty - 2));

      UtilsCT_ModifyUnitTrainTime(playerID, UtilsCH_GetInfantryMilitaryUnits(playerID), -1.5f * (ai.settingAIDifficulty - 2));
      UtilsCT_ModifyUnitTrainTime(playerID, UtilsCH_GetArcheryMilitaryUnits(playerID), -1.25f * (ai.settingAIDifficulty - 2));
      UtilsCT_ModifyUnitTrainTime(playerID, UtilsCH_GetCavalryMilitaryUnits(playerID), -2.0f * (ai.settingAIDifficulty - 2));
      UtilsCT_ModifyUnitTrainTime(playerID, UtilsCH_GetSiegeMilitaryUnits(playerID), -3.0f * (ai.settingAIDifficulty - 2));
      UtilsCT_ModifyUnitTrainTime(playerID, UtilsCH_GetSpecialMilitaryUnits(playerID), -2.0f * (ai.settingAIDifficulty - 2));
      UtilsCT_ModifyUnitTrainTime(playerID, UtilsCH_GetVillager(playerID), -2.0f * (ai.settingAIDifficulty - 2));
    }
    // Difficulty 0 gets no tech upgrades and no advisors.
    if(ai.settingAIDifficulty == 0)
    {
      return;
    }
    TechLevelSet familyTech = new TechLevelSet();
    familyTech.ECO_TechLevel = 2;
    familyTech.SPC_TechLevel = 4;
    // The delay argument falls with difficulty: 90 at difficulty 1 and 0 at difficulty 4.
    UtilsCH_UpgradeTech(playerID, familyTech, 120 - ai.settingAIDifficulty * 30);

    // The break drops higher ages at low difficulty. Difficulty 1 upgrades ages 2 and 3 and breaks
    // at 4, since 1 < 2. Difficulty 2 and above upgrade all three.
    for(int i = 2; i <= 4; i++)
    {
      if(ai.settingAIDifficulty < (i - 2))
      {
        break;
      }
      // The level set is one below the age, and the delay is 70 - 10 × difficulty, for example 40
      // at difficulty 3.
      UtilsCH_UpgradeTech(playerID, new TechLevelSet(i-1), i, 70 - ai.settingAIDifficulty * 10);
    }

    if(ai.settingAIDifficulty >= 3)
    {
      // The top tech level at age 4 is added for difficulty 3 (delay 240) and difficulty 4 (delay
      // 180).
      UtilsCH_UpgradeTech(playerID, new TechLevelSet(4), 4, (ai.settingAIDifficulty == 3)?240:180);
    }

    addAdvisorsToAI(playerID, ai);
  }
  /// <summary>
  /// Picks the advisor names by settingAIID. For IDs 1, 3, 4, 6 and 7 the civ also counts. Every
  /// branch yields exactly four names, and unknown IDs fall back to the ID 0 list.
  /// </summary>
  private void addAdvisorsToAI(int playerID, mapLoaderAISettings ai)
  {
    if(ai.settingAIDifficulty == 0)
    {
      return;
    }
    List<string> defaultAdvisors = new List<string>();
    
    switch(ai.settingAIID)
    {
      case 0:
      default:
        defaultAdvisors.Add("Advisor_Thutmose");
        defaultAdvisors.Add("Advisor_Agape");
        defaultAdvisors.Add("Advisor_Sophia");
        defaultAdvisors.Add("Advisor_Zephyros");
        break;
      case 1:
        defaultAdvisors.Add("Advisor_Kleon");    
        defaultAdvisors.Add("Advisor_Hermolaos");
        switch(ai.settingAICiv)
        {
          case 1:
          default:
            defaultAdvisors.Add("Advisor_Sophia");
            defaultAdvisors.Add("AdvisorUniqueUnitHetairoi");
            break;
          case 3:
            defaultAdvisors.Add("AdvisorUniqueUnitNomadCavalry");
            defaultAdvisors.Add("AdvisorUniqueUnitEliteEle");
            break;
          case 8:
            defaultAdvisors.Add("Advisor_Sophia");
            defaultAdvisors.Add("Advisor_Zephyros");
            break;
          case 6:
            defaultAdvisors.Add("AdvisorUniqueUnitHeadHunter");
            defaultAdvisors.Add("Advisor_Zephyros");
            break;
        }
        break;
      case 2:
        defaultAdvisors.Add("Advisor_Erastos");
        defaultAdvisors.Add("Advisor_Panhsj");
        defaultAdvisors.Add("Advisor_Stephanos");
        defaultAdvisors.Add("Advisor_Xanthe");
        break;
      case 3:
        defaultAdvisors.Add("Advisor_Thutmose");
        defaultAdvisors.Add("Advisor_Gaiana");
        switch(ai.settingAICiv)
        {
          case 1:
          default:
            defaultAdvisors.Add("Advisor_Sophia");
            defaultAdvisors.Add("Advisor_Zephyros");
            break;
          case 3:
            defaultAdvisors.Add("AdvisorUniqueUnitNomadArcher");
            defaultAdvisors.Add("Advisor_Sekhet");
            break;
          case 8:
            defaultAdvisors.Add("AdvisorUniqueUnitMountedArcher");
            defaultAdvisors.Add("AdvisorUniqueUnitScythedChariot");
            break;
          case 6:
            defaultAdvisors.Add("AdvisorUniqueUnitGaesatae");
            defaultAdvisors.Add("AdvisorUniqueUnitWarChariot");
            break;
        }
        break;
      case 4:
        defaultAdvisors.Add("Advisor_Thutmose");
        defaultAdvisors.Add("Advisor_Niall");
        defaultAdvisors.Add("Advisor_Onesiphoros");
        if(ai.settingAICiv == 1)
        {
          defaultAdvisors.Add("AdvisorUniqueUnitHelepolis");
        }
        else
        {
          defaultAdvisors.Add("Advisor_Zephyros");
        }
        break;
      case 5:
        defaultAdvisors.Add("Advisor_Thutmose");
        defaultAdvisors.Add("Advisor_Horus");
        defaultAdvisors.Add("Advisor_Ammon");
        defaultAdvisors.Add("Advisor_Tryphon");
        break;
      case 6:
        defaultAdvisors.Add("Advisor_Thutmose");
        defaultAdvisors.Add("Advisor_Kyginus");
        switch(ai.settingAICiv)
        {
          case 1: 
            defaultAdvisors.Add("AdvisorUniqueUnitPhalanx");
            defaultAdvisors.Add("Advisor_Lionidas");
            break;
          case 3:
            defaultAdvisors.Add("AdvisorUniqueUnitNomadSwordmen");
            defaultAdvisors.Add("AdvisorUniqueUnitKhopesh");
            break;
          case 8:
            defaultAdvisors.Add("AdvisorUniqueUnitKardaka");
            defaultAdvisors.Add("Advisor_Zephyros");
            break;
          default:
            defaultAdvisors.Add("Advisor_Sophia");
            defaultAdvisors.Add("Advisor_Vercingetorix");
            break;
        }

        break;
      case 7:
        defaultAdvisors.Add("Advisor_Kleon");
        defaultAdvisors.Add("Advisor_Niall");
        switch(ai.settingAICiv)
        {
          case 1: 
            defaultAdvisors.Add("Advisor_Sophia");
            defaultAdvisors.Add("Advisor_Zephyros");
            break;
          case 3:
            defaultAdvisors.Add("Advisor_Amunet");
            defaultAdvisors.Add("Advisor_Tawaret");
            break;
          case 6:
            defaultAdvisors.Add("Advisor_Cartimandua");
            defaultAdvisors.Add("Advisor_Zephyros");
            break;
          default:
            defaultAdvisors.Add("Advisor_Sophia");
            defaultAdvisors.Add("Advisor_Zephyros");
            break;
        }
        break;
    }
    // Difficulty is passed along with the four names.
    UtilsCH_AddAdvisors(playerID, defaultAdvisors, ai.settingAIDifficulty);
  }
}
