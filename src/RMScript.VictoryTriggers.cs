/*
 * Builds the victory and defeat triggers for random-map quests. Each method creates one named
 * trigger, attaches conditions and effects through the TriggerCondition_ and TriggerEffect_
 * helpers, and returns the trigger id. Those helpers take no trigger id, so each method calls them
 * right after RandomMap.CreateTrigger. m_CurrentVCTriggerIndex is shared by all three methods: it
 * suffixes every trigger name and goes up once per call. In both victory triggers, a quest
 * variable is checked to be below 1 and then set to 1, which keeps the trigger from completing
 * again.
 */
using System;
using System.Collections.Generic;


public partial class RMScript : RandomMap
{

	/// <summary>
	/// Notifies when nPlayerIdx has no town center and no villagers left, as long as neither
	/// strVarNameFinished nor strVarName has reached 1.
	/// </summary>
	public int UtilsVC_PlayerDefeatedTownCenterVillagerNotificationTrigger(string strVarName, string strVarNameFinished, int nPlayerIdx, bool bDemo) {		
		int trigger = RandomMap.CreateTrigger("UtilsVC_PLAYERDEFEATEDTOWNVILLAGERMSGTRIGGER_" + m_CurrentVCTriggerIndex);

		int team = RandomMap.GetPlayerTeam(nPlayerIdx);
		TriggerCondition_QuestVarCheck(strVarNameFinished, "<", 1);
		TriggerCondition_QuestVarCheck(strVarName, "<", 1);
		TriggerCondition_PlayerUnitCount(nPlayerIdx, "AbstractTownCenter", "==", 0);
		TriggerCondition_PlayerUnitCount(nPlayerIdx, "UnitTypeVillager1", "==", 0);
		// Only teams 0 and 1 get a popup; a player on any other team gets a trigger with no popup
		// effect.
		if (team == 0) {
			TriggerEffect_PopupText("AdvisorSeated", "{63584}", 0.5f, 0.25f);
		}
		else if (team == 1) {
			TriggerEffect_PopupText("AdvisorSeated", "{63585}", 0.5f, 0.25f);
		}

		// strVarName is set only in demo mode, so otherwise nothing here makes its own guard
		// condition false.
		if (bDemo) {
			TriggerEffect_QuestVarSet(strVarName, 1);
		}		

		// Example: with the index at 3 this trigger is named ..._3, and the next call to any of
		// these methods uses 4.
		m_CurrentVCTriggerIndex++;
		return trigger;
	}

	public int UtilsVC_SetKillTownCenterVillagerVictoryTrigger(bool bSetVictory, string strEndingProtip, int nTeamVictorIdx, string strQuestVarName, string strQuestObjectiveName, int nQuestID, List<GlobalChallengeQuest> challengeQuestList = null) {		
		int trigger = RandomMap.CreateTrigger("UtilsVC_KILLTOWNCENTERVILLAGERVICTORYTRIGGER_" + m_CurrentVCTriggerIndex);
		
		// Player 0 is skipped; each player from 1 to cNumberPlayers - 1 who is outside
		// nTeamVictorIdx adds both zero-count conditions.
		for (int playerIdx = 1; playerIdx < cNumberPlayers; playerIdx++) {
			int team = RandomMap.GetPlayerTeam(playerIdx);
			if (team != nTeamVictorIdx) {
				TriggerCondition_PlayerUnitCount(playerIdx, "AbstractTownCenter", "==", 0);
				TriggerCondition_PlayerUnitCount(playerIdx, "UnitTypeVillager1", "==", 0);
			}
		}
		
		TriggerCondition_QuestVarCheck(strQuestVarName, "<", 1);
				
		if (bSetVictory) {
			TriggerEffect_QuestObjectiveComplete(nQuestID, strQuestObjectiveName);
			// Achievements hook into random map challenges
			if (challengeQuestList != null) {
				// A challenge whose mStrObjectiveNames is null is skipped; otherwise every one of
				// its objectives is completed and logged.
				foreach (RMScript.GlobalChallengeQuest challenge in challengeQuestList) {
					if (challenge.mStrObjectiveNames != null) {
						foreach (String objName in challenge.mStrObjectiveNames) {
							TriggerEffect_QuestObjectiveComplete(challenge.mQuestID, objName);
							RandomMap.Info("UtilsVC_SetKillTownCenterVillagerVictoryTrigger Achievement win set ID" + challenge.mQuestID + " Obj " + objName );
						}
					}
				}
			}
		}
		else{
			// One fail effect is added per non-victor player, all for the same objective; with
			// players 1 to 4 and two of them on the victor team, two identical effects are added.
			for (int playerIdx = 1; playerIdx < cNumberPlayers; playerIdx++) {
				int team = RandomMap.GetPlayerTeam(playerIdx);
				if (team != nTeamVictorIdx) {
					TriggerEffect_QuestObjectiveFail(nQuestID, strQuestObjectiveName);
				}
			}
		}

		// The variable is set in both branches, so the guard condition above stops this trigger
		// after it has run.
		TriggerEffect_QuestVarSet(strQuestVarName, 1);
									
		if (!string.IsNullOrEmpty(strEndingProtip)) {
			TriggerEffect_ShowProtip(strEndingProtip);
		}

		m_CurrentVCTriggerIndex++;
		return trigger;
	}
	
	public int UtilsVC_SetWonderVictoryTrigger(bool bSetVictory, string strEndingProtip, int nTeamVictorIdx, int nPlayerIdx, string strQuestVarName, string strQuestObjectiveName, int nQuestID, List<GlobalChallengeQuest> challengeQuestList = null, List<int> globalTriggerIDList = null) {				
		int trigger = RandomMap.CreateTrigger("UtilsVC_WONDERTRIGGER_" + m_CurrentVCTriggerIndex); 
		
		int team = RandomMap.GetPlayerTeam(nPlayerIdx);
		// If nPlayerIdx is not on the victor team, no wonder condition is added and only the quest
		// var guard remains.
		if (team == nTeamVictorIdx) {
			TriggerCondition_PlayerUnitCount(nPlayerIdx, "UnitTypeBldgWonder", ">=", 1);
			RandomMap.Info("Set wonder condition for player" + nPlayerIdx);
		}
		
		TriggerCondition_QuestVarCheck(strQuestVarName, "<", 1);
				
		// The popup follows the team of nPlayerIdx, not nTeamVictorIdx.
		if (team == 0) {
			TriggerEffect_PopupText("AdvisorSeated", "{63590}", 0.5f, 0.25f);
		}
		else if (team == 1) {
			TriggerEffect_PopupText("AdvisorSeated", "{63591}", 0.5f, 0.25f);
		}
	
		if (bSetVictory) {
			TriggerEffect_QuestObjectiveComplete(nQuestID, strQuestObjectiveName);
			List<int> teamIdxList = new List<int>();
			List<int> nonTeamIdxList = new List<int>();
			RandomMap.Info("Set bSetVictory status");
			for (int playerIdx = 1; playerIdx < cNumberPlayers; playerIdx++) {
				// team is reused here, so after this loop it no longer holds the team of
				// nPlayerIdx.
				team = RandomMap.GetPlayerTeam(playerIdx);
				if (team == nTeamVictorIdx) {
					teamIdxList.Add(playerIdx);
				}
				else{
					nonTeamIdxList.Add(playerIdx);
				}
			}            

			// Achievements hook into random map challenges
			if (challengeQuestList != null) {
				foreach (RMScript.GlobalChallengeQuest challenge in challengeQuestList) {
					if (challenge.mStrObjectiveNames != null) {
						foreach (String objName in challenge.mStrObjectiveNames) {
							TriggerEffect_QuestObjectiveComplete(challenge.mQuestID, objName);
							RandomMap.Info("UtilsVC_SetWonderVictoryTrigger Achievement win set ID" + challenge.mQuestID + " Obj " + objName );
						}
					}
				}
			}

			// Call any potential global triggers
			if (globalTriggerIDList != null) {
				// Each listed trigger id becomes its own fire-event effect, in list order.
				foreach (int globalTriggerID in globalTriggerIDList) {
					TriggerEffect_FireEvent(globalTriggerID);
				}
			}
		}
		else{
			for (int playerIdx = 1; playerIdx < cNumberPlayers; playerIdx++) {
				team = RandomMap.GetPlayerTeam(playerIdx);
				if (team != nTeamVictorIdx) {
					TriggerEffect_QuestObjectiveFail(nQuestID, strQuestObjectiveName);
				}
			}
		}

		TriggerEffect_QuestVarSet(strQuestVarName, 1);
		
		if (!string.IsNullOrEmpty(strEndingProtip)) {
			TriggerEffect_ShowProtip(strEndingProtip);
		}
	
		m_CurrentVCTriggerIndex++;
		return trigger;
	}
}
