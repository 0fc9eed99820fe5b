/*
 * Builds scenario triggers that change unit stats, grant resources, activate techs and drive a
 * day/night lighting cycle. Most helpers create one trigger, add conditions and effects, bump
 * m_CurrentCTTriggerIndex so the next generated name differs, and return the trigger id.
 * Conditions and effects take no trigger argument, so they attach to whichever trigger was last
 * created or switched to; the toggle helpers rely on this by switching back to triggers made
 * earlier and appending to them. Single-unit overloads wrap the name in a one-element list and
 * forward to the list version.
 */
using System;
using System.Collections.Generic;


public partial class RMScript : RandomMap
{
	/// <summary>
	/// Unlike the other helpers it passes false as the third CreateTrigger argument.
	/// </summary>
	public int UtilsCT_ZeroOutQuestVar(string strQuestVarName) {
		int trigger = CreateTrigger("UtilsCT_ TRIGGERQUESTVAR_" + m_CurrentCTTriggerIndex, true, false);
		TriggerEffect_QuestVarSet(strQuestVarName, 0);
	    	
		m_CurrentCTTriggerIndex++;
		return trigger;
	}
	
	public int UtilsCT_SetMapReveal(bool bShowFog, bool bShowBlackMap) {
		// Both flags reach the effect as bool.ToString text, "True" or "False".
		int trigger = CreateTrigger("UtilsCT_REVEALMAP_" + m_CurrentCTTriggerIndex, true, true);
        TriggerEffect_RenderFogBlackMap(bShowFog.ToString(), bShowBlackMap.ToString());
		m_CurrentCTTriggerIndex++;
		return trigger;
	}	

	/// <summary>
	/// Adds -50 to the PopulationCount field of every listed unit type for the given player; an
	/// empty list still yields a numbered trigger with no effects.
	/// </summary>
	public int UtilsCT_ForcePlayerPopCosts(int nPlayerID, List<string> UnitList) {
		int trigger = CreateTrigger("UtilsCT_FORCEPOPCOSTS_" + m_CurrentCTTriggerIndex, true, true);
		foreach (string unitType in UnitList) {
			TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.PopulationCount, -50);
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}

	/// <summary>
	/// Forwards -1, null, null and -1, which the full overload treats as no unit-count check.
	/// </summary>
	public int UtilsCT_ModifyUnitHealth(int nPlayerID, string strUnitType, float nAdjustment, float nDelay = 0.0f) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitHealth(nPlayerID, unitList, nAdjustment, nDelay, -1, null, null, -1);
	}

	
	public int UtilsCT_ModifyUnitHealth(int nPlayerID, List<string> UnitList, float nAdjustment, float nDelay) {
		return UtilsCT_ModifyUnitHealth(nPlayerID, UnitList, nAdjustment, nDelay, -1, null, null, -1);
	}
	
	public int UtilsCT_ModifyUnitHealth(int nPlayerID, string strUnitType, float nAdjustment, float nDelay, int nChechPlayerID, string strCheckUnit, string Operator, int nCheckCount) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitHealth(nPlayerID, unitList, nAdjustment, nDelay, nChechPlayerID, strCheckUnit, Operator, nCheckCount);
	}	

	/// <summary>
	/// Built with explicit create, switch and activate calls so the delay and check conditions
	/// below land on this trigger.
	/// </summary>
	public int UtilsCT_ModifyUnitHealth(int nPlayerID, List<string> UnitList, float nAdjustment, float nDelay, int nChechPlayerID, string strCheckUnit, string Operator, int nCheckCount) {
		int trigger = RandomMap.CreateTrigger("UtilsCT_UNITHEALTH_" + m_CurrentCTTriggerIndex);
		RandomMap.SwitchToTrigger(trigger);
		RandomMap.SetTriggerActive(true);
		// A positive nDelay becomes a timer condition; 0 or a negative value instead marks the
		// trigger to run immediately.
		if (nDelay>0) {
			TriggerCondition_Timer(nDelay);
		}else{
			RandomMap.SetTriggerRunImmediately(true);
		}
        // The unit-count condition is added only when the check player is above 0, both strings
        // are non-empty and nCheckCount is above 0, so one missing part drops the check entirely.
        if (nChechPlayerID>0 && !string.IsNullOrEmpty(strCheckUnit) && !string.IsNullOrEmpty(Operator) && nCheckCount>0) {
		    TriggerCondition_PlayerUnitCount(nChechPlayerID, strCheckUnit, Operator, nCheckCount);
        }
		foreach (string unitType in UnitList) {
			TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.Hitpoints, nAdjustment);
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}
	
	public int UtilsCT_ModifyUnitSpeed(int nPlayerID, string strUnitType, float nAdjustment) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitSpeed(nPlayerID, unitList, nAdjustment);
	}
	
	/// <summary>
	/// Applies the same nAdjustment to Speed for each listed type, with no delay or condition.
	/// </summary>
	public int UtilsCT_ModifyUnitSpeed(int nPlayerID, List<string> UnitList, float nAdjustment) {
		int trigger = CreateTrigger("UtilsCT_UNITSPEED_" + m_CurrentCTTriggerIndex, true, true);
		foreach (string unitType in UnitList) {
			TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.Speed, nAdjustment);
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}

	public int UtilsCT_ModifyUnitRange(int nPlayerID, string strUnitType, float nAdjustment) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitRange(nPlayerID, unitList, nAdjustment);
	}
	
	public int UtilsCT_ModifyUnitRange(int nPlayerID, List<string> UnitList, float nAdjustment) {
		int trigger = CreateTrigger("UtilsCT_UNITRANGE_" + m_CurrentCTTriggerIndex, true, true);
		foreach (string unitType in UnitList) {
			TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.Range, nAdjustment);
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}
	
	/// <summary>
	/// Melee and ranged wrappers differ only in the bIsMelee flag passed to UtilsCT_ModifyUnitDPS.
	/// </summary>
	public int UtilsCT_ModifyUnitMeleeDPS(int nPlayerID, string strUnitType, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitDPS(nPlayerID, unitList, nVS_BLD, nVS_INF, nVS_ARC, nVS_CAV, true);
	}
	
	public int UtilsCT_ModifyUnitMeleeDPS(int nPlayerID, List<string> UnitList, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV) {
		return UtilsCT_ModifyUnitDPS(nPlayerID, UnitList, nVS_BLD, nVS_INF, nVS_ARC, nVS_CAV, true);
	}
	
	public int UtilsCT_ModifyUnitRangedDPS(int nPlayerID, string strUnitType, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitDPS(nPlayerID, unitList, nVS_BLD, nVS_INF, nVS_ARC, nVS_CAV, false);
	}
	
	public int UtilsCT_ModifyUnitRangedDPS(int nPlayerID, List<string> UnitList, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV) {
		return UtilsCT_ModifyUnitDPS(nPlayerID, UnitList, nVS_BLD, nVS_INF, nVS_ARC, nVS_CAV, false);
	}

	/// <summary>
	/// Applies up to four bonus adjustments to each unit type, choosing Hand fields for melee and
	/// Ranged fields otherwise. A zero argument adds no effect for that target class, so (5, 0, 0,
	/// 0) adds one building-bonus effect per unit. The name includes the player id as well as the
	/// running index.
	/// </summary>
	public int UtilsCT_ModifyUnitDPS(int nPlayerID, List<string> UnitList, float nVS_BLD, float nVS_INF, float nVS_ARC, float nVS_CAV, bool bIsMelee) {
		int trigger = CreateTrigger("UtilsCT_UNITDPS_P" + nPlayerID + "_" + m_CurrentCTTriggerIndex, true, true);
		foreach (string unitType in UnitList) { 
			if (bIsMelee) {
				if (nVS_BLD!=0) {
					TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.HandBonusVsBuilding, nVS_BLD);
				}
				if (nVS_INF!=0) {
					TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.HandBonusVsAbstractInfantry, nVS_INF);
				}
				if (nVS_ARC!=0) {
					TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.HandBonusVsAbstractArcher, nVS_ARC);
				}
				if (nVS_CAV!=0) {
					TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.HandBonusVsAbstractCavalry, nVS_CAV);
				}			
				}else{
				if (nVS_BLD!=0) {
					TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.RangedBonusVsBuilding, nVS_BLD);
				}
				if (nVS_INF!=0) {
					TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.RangedBonusVsAbstractInfantry, nVS_INF);
				}
				if (nVS_ARC!=0) {
					TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.RangedBonusVsAbstractArcher, nVS_ARC);
				}
				if (nVS_CAV!=0) {
					TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.RangedBonusVsAbstractCavalry, nVS_CAV);
				}			
			}
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}
	
	public int UtilsCT_ModifyUnitDPSVsShips(int nPlayerID, string strUnitType, float nVS_SHP, bool isMelee) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitDPSVsShips(nPlayerID, unitList, nVS_SHP, isMelee);
	}

	public int UtilsCT_ModifyUnitDPSVsShips(int nPlayerID, List<string> UnitList, float nVS_SHP, bool isMelee) {
		// Shares the UtilsCT_UNITDPS_P prefix with the other DPS helpers; the running index keeps
		// the names distinct.
		int trigger = CreateTrigger("UtilsCT_UNITDPS_P" + nPlayerID + "_" + m_CurrentCTTriggerIndex, true, true);		
		foreach (string unitType in UnitList) { 
			TriggerEffect_ModifyProtounit(nPlayerID, unitType, (isMelee ? ModifyProtoUnitFields.HandBonusVsShip : ModifyProtoUnitFields.RangedBonusVsShip), nVS_SHP);
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}
	
	public int UtilsCT_ModifyUnitDPSVsVillagers(int nPlayerID, string strUnitType, float nVS_VIL, bool isMelee) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitDPSVsVillagers(nPlayerID, unitList, nVS_VIL, isMelee);
	}
	
	public int UtilsCT_ModifyUnitDPSVsVillagers(int nPlayerID, List<string> UnitList, float nVS_VIL, bool isMelee) {
		// Always runs immediately, with no delay option, and picks the Hand or Ranged villager
		// bonus per isMelee.
		int trigger = RandomMap.CreateTrigger("UtilsCT_UNITDPS_P" + nPlayerID + "_" + m_CurrentCTTriggerIndex);
		RandomMap.SwitchToTrigger(trigger);
		RandomMap.SetTriggerActive(true);
		RandomMap.SetTriggerRunImmediately(true);

		foreach (string unitType in UnitList) { 
			TriggerEffect_ModifyProtounit(nPlayerID, unitType, (isMelee ? ModifyProtoUnitFields.HandBonusVsAbstractVillager : ModifyProtoUnitFields.RangedBonusVsAbstractVillager), nVS_VIL);
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}
	
	public int UtilsCT_ModifyUnitCosts(int nPlayerID, string strUnitType, float nGold, float nWood, float nFood, float nStone) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitCosts(nPlayerID, unitList, nGold, nWood, nFood, nStone);
	}
	
	/// <summary>
	/// Only non-zero cost changes become effects; a call with all four at 0 still creates and
	/// numbers an empty trigger.
	/// </summary>
	public int UtilsCT_ModifyUnitCosts(int nPlayerID, List<string> UnitList, float nGold, float nWood, float nFood, float nStone) {
		int trigger = CreateTrigger("UtilsCT_UNITCOST_" + m_CurrentCTTriggerIndex, true, true);
		foreach (string unitType in UnitList) {
			if (nGold!=0) {
				TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.CostGold, nGold);
			}
			if (nWood!=0) {
				TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.CostWood, nWood);
			}
			if (nFood!=0) {
				TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.CostFood, nFood);
			}
			if (nStone!=0) {
				TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.CostStone, nStone);
			}
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}
	
	public int UtilsCT_ModifyUnitBuildTime(int nPlayerID, string strUnitType, float nAdjustment) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitBuildTime(nPlayerID, unitList, nAdjustment);
	}
	
	public int UtilsCT_ModifyUnitBuildTime(int nPlayerID, List<string> UnitList, float nAdjustment) {
		int trigger = CreateTrigger("UtilsCT_UNITBUILDTIME_" + m_CurrentCTTriggerIndex, true, true);
		foreach (string unitType in UnitList) {
			TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.BuildPoints, nAdjustment);
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}

	public int UtilsCT_ModifyUnitTrainTime(int nPlayerID, string strUnitType, float nAdjustment) {
		List<string> unitList = new List<string>();
		unitList.Add(strUnitType);
		return UtilsCT_ModifyUnitTrainTime(nPlayerID, unitList, nAdjustment);
	}
	
	public int UtilsCT_ModifyUnitTrainTime(int nPlayerID, List<string> UnitList, float nAdjustment) {
		// Same shape as the build-time helper but changes TrainPoints instead of BuildPoints.
		int trigger = CreateTrigger("UtilsCT_UNITTRAINTIME_" + m_CurrentCTTriggerIndex, true, true);
		foreach (string unitType in UnitList) {
			TriggerEffect_ModifyProtounit(nPlayerID, unitType, ModifyProtoUnitFields.TrainPoints, nAdjustment);
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}
	
	/// <summary>
	/// Delay works as in the health helper. Amounts are cast to int, dropping the fraction: 150.9
	/// grants 150, and -0.5 passes the non-zero check but grants 0.
	/// </summary>
	public int UtilsCT_GrantResources(int nPlayerID, float nGold, float nWood, float nFood, float nStone, float nDelay) {
		int trigger = RandomMap.CreateTrigger("UtilsCT_RESOURCES_" + m_CurrentCTTriggerIndex);
		RandomMap.SwitchToTrigger(trigger);
		RandomMap.SetTriggerActive(true);
		if (nDelay>0) {
			TriggerCondition_Timer(nDelay);
		}else{
			RandomMap.SetTriggerRunImmediately(true);
		}
		if (nGold!=0) {
			TriggerEffect_GrantResources(nPlayerID, "gold", (int)(nGold));
		}
		if (nWood!=0) {
			TriggerEffect_GrantResources(nPlayerID, "wood", (int)(nWood));
		}
		if (nFood!=0) {
			TriggerEffect_GrantResources(nPlayerID, "food", (int)(nFood));
		}
		if (nStone!=0) {
			TriggerEffect_GrantResources(nPlayerID, "stone", (int)(nStone));
		}
		m_CurrentCTTriggerIndex++;
		return trigger;
	}	
	
    /// <summary>
    /// Uses the caller's triggerName and does not advance m_CurrentCTTriggerIndex, so the caller
    /// must keep names unique. Tech names missing from dTechList are skipped without error; found
    /// ones are given status 2.
    /// </summary>
    public int UtilsCT_SetTechActive(List<string> TechList, int playerID, string triggerName, float nDelay) {
		int trigger = RandomMap.CreateTrigger(triggerName);
		RandomMap.SwitchToTrigger(trigger);
		RandomMap.SetTriggerActive(true);
		if (nDelay>0) {
			TriggerCondition_Timer(nDelay);
		}else{
			RandomMap.SetTriggerRunImmediately(true);
		}
		foreach (string tech in TechList) {
            if (dTechList.ContainsKey(tech)) {
    			int techID = dTechList[tech];
                TriggerEffect_SetTechStatus(playerID, techID, 2);
            }
		}
        return trigger;
	}
    
    /// <summary>
    /// Creates one trigger per tier start level from nMinLevel to nMaxLevel in steps of
    /// nLevelsPerTier; 1, 10 and 3 give triggers at levels 1, 4, 7 and 10. Each gets a level
    /// condition for every human player and adds the full nDPSBoostPerTier to four bonus fields of
    /// playerID's units. The early return on nLevelsPerTier below 1 is what keeps the loop step
    /// positive.
    /// </summary>
    public void UtilsCT_AddLevelBasedDPSScaling(string uniqueTriggerName, int playerID, List<string> UnitList, int nMinLevel, int nMaxLevel, int nLevelsPerTier, float nDPSBoostPerTier, bool bIsMelee) {
        if (nDPSBoostPerTier==0 || nLevelsPerTier<1) {
            return;
        }
        for (int playerLevelMinForBoost=nMinLevel; playerLevelMinForBoost<=nMaxLevel; playerLevelMinForBoost+=nLevelsPerTier) {
            // Names come from uniqueTriggerName and the level, not the shared index, so two calls
            // need different uniqueTriggerName values.
            CreateTrigger(uniqueTriggerName + "DPSBoostTier" + playerLevelMinForBoost, true, true, false, 2, false, true);
            for (int player=1; player<cNumberPlayers; player++) {
                if (RandomMap.IsPlayerHuman(player)) {
                    TriggerCondition_PlayerLevel(player, ">=", playerLevelMinForBoost);
                }
            }
            for (int k=0; k<UnitList.Count; k++) {
                if (bIsMelee) {
                    TriggerEffect_ModifyProtounit(playerID, UnitList[k], ModifyProtoUnitFields.HandBonusVsBuilding, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[k], ModifyProtoUnitFields.HandBonusVsAbstractInfantry, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[k], ModifyProtoUnitFields.HandBonusVsAbstractArcher, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[k], ModifyProtoUnitFields.HandBonusVsAbstractCavalry, nDPSBoostPerTier);
                }else{
                    TriggerEffect_ModifyProtounit(playerID, UnitList[k], ModifyProtoUnitFields.RangedBonusVsBuilding, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[k], ModifyProtoUnitFields.RangedBonusVsAbstractInfantry, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[k], ModifyProtoUnitFields.RangedBonusVsAbstractArcher, nDPSBoostPerTier);
                    TriggerEffect_ModifyProtounit(playerID, UnitList[k], ModifyProtoUnitFields.RangedBonusVsAbstractCavalry, nDPSBoostPerTier);
                }
            }
        }
    }


	/// <summary>
	/// Builds a +nDPS and a -nDPS trigger and links them into a toggle. The up trigger starts
	/// active and, with nChechPlayerID's population above nCheckCount plus a timer of 11, fires the
	/// down trigger; the down trigger starts inactive and fires the up one when population is below
	/// nCheckCount. A population exactly equal to nCheckCount meets neither condition.
	/// </summary>
	public void UtilsCT_SetDPSPopCheckToggle(float nDPS, List<string> UnitList, int nModPlayerID, int nChechPlayerID, int nCheckCount, bool bIsMelee) {
		float nAdjustmentUp = nDPS;
		float nAdjustmentDown = nDPS * -1;
		
		int dpsModifierUp = UtilsCT_ModifyUnitDPS(nModPlayerID, UnitList, nAdjustmentUp, nAdjustmentUp, nAdjustmentUp, nAdjustmentUp, bIsMelee);
		int dpsModifierDown = UtilsCT_ModifyUnitDPS(nModPlayerID, UnitList, nAdjustmentDown, nAdjustmentDown, nAdjustmentDown, nAdjustmentDown, bIsMelee);

		// Switching is what directs the following conditions and FireEvent to dpsModifierUp rather
		// than to the most recently built trigger.
		RandomMap.SwitchToTrigger(dpsModifierUp);
		RandomMap.SetTriggerActive(true);
	
		TriggerCondition_PlayerPopulation(nChechPlayerID, ">", nCheckCount);
		TriggerCondition_Timer(11);
		TriggerEffect_FireEvent(dpsModifierDown);

		RandomMap.SwitchToTrigger(dpsModifierDown);
		RandomMap.SetTriggerActive(false);
	
		TriggerCondition_PlayerPopulation(nChechPlayerID, "<", nCheckCount);
		TriggerCondition_Timer(11);
		TriggerEffect_FireEvent(dpsModifierUp);
	}
	
	/// <summary>
	/// Same toggle as the DPS version but on Hitpoints: +nHP above nCheckCount, -nHP below. Both
	/// health triggers are built with delay 0, so they already carry the run-immediately flag when
	/// the population and timer conditions are appended.
	/// </summary>
	public void UtilsCT_SetUnitHealthPopCheckToggle(float nHP, List<string> UnitList, int nModPlayerID, int nChechPlayerID, int nCheckCount) {
		float nAdjustmentPos = nHP;
		float nAdjustmentNeg = nHP * -1;
		
		int hpModifierPos = UtilsCT_ModifyUnitHealth(nModPlayerID, UnitList, nAdjustmentPos, 0);
		int hpModifierNeg = UtilsCT_ModifyUnitHealth(nModPlayerID, UnitList, nAdjustmentNeg, 0);

		RandomMap.SwitchToTrigger(hpModifierPos);
		RandomMap.SetTriggerActive(true);
	
		TriggerCondition_PlayerPopulation(nChechPlayerID, ">", nCheckCount);
		TriggerCondition_Timer(11);
		TriggerEffect_FireEvent(hpModifierNeg);

		RandomMap.SwitchToTrigger(hpModifierNeg);
		RandomMap.SetTriggerActive(false);
	
		TriggerCondition_PlayerPopulation(nChechPlayerID, "<", nCheckCount);
		TriggerCondition_Timer(11);
		TriggerEffect_FireEvent(hpModifierPos);
	}	
	
	/// <summary>
	/// Start day/night cycle; a starting setting of 0 or less picks a random one.
	/// </summary>
	/// <example>UtilsCT_StartDayNightCycle(0)</example>
	public void UtilsCT_StartDayNightCycle(int nStartingTOD) {
		UtilsCT_StartDayNightCycle(nStartingTOD, 120.0f, 230.0f, 350.0f);
	}

	/// <summary>
	/// Start day/night cycle; a starting setting of 0 or less picks a random one.
	/// </summary>
	/// <example>UtilsCT_StartDayNightCycle(0, 120, 230, 350)</example>
	public void UtilsCT_StartDayNightCycle(int nStartingTOD, float nHoldStart, float nHoldDay, float nHoldNight) {
		// Only the first call builds the cycle; later calls, whatever their arguments, return
		// here.
		if (m_TODStarted) {
			return;
		}
		m_TODStarted = true;
		
		// 0 or less is replaced by RandInt(1, 4) and anything above 4 is clamped to 4, so positive
		// input reaches the switch as 1 to 4.
		if (nStartingTOD <= 0) {
			nStartingTOD = RandomMap.RandInt(1, 4);
		}
		else if (nStartingTOD > 4) {
			nStartingTOD = 4;
		}

		int CT_START_LIGHTING = RandomMap.CreateTrigger("UtilsCT_SET_StartLighting");
		int CT_SET_MORNING    = RandomMap.CreateTrigger("UtilsCT_SET_Morning");
		int CT_SET_NOON       = RandomMap.CreateTrigger("UtilsCT_SET_Noon");
		int CT_SET_AFTERNOON  = RandomMap.CreateTrigger("UtilsCT_SET_Afternoon");
		int CT_SET_EVENING    = RandomMap.CreateTrigger("UtilsCT_SET_Evening");
		
		// Uses MinoanMorning lighting instead of Morning when the region variable equals "Minoan
		// Crete".
		string MORNING_LIGHTING   = (String.Compare(RandomMap.VariableGet("region", ""), "Minoan Crete") == 0) ? "MinoanMorning" : "Morning";
		string NOON_LIGHTING      = "Noon";
		string AFTERNOON_LIGHTING = "Afternoon";
		string EVENING_LIGHTING   = "Evening";

		// WAIT_SHORT goes with every lighting change; the hold values set how long each phase
		// lasts before the next change.
		float WAIT_SHORT = 19.0f;
		float HOLD_START = nHoldStart;
		float HOLD_DAY   = nHoldDay;
		float HOLD_NIGHT = nHoldNight;

		// 	create morning trig
		RandomMap.SwitchToTrigger(CT_SET_MORNING);
		// The four phase triggers form a ring, morning to noon to afternoon to evening and back,
		// each waiting HOLD_DAY (HOLD_NIGHT for evening), moving lighting to the next phase and
		// firing that phase's trigger. They start inactive and are reached only through FireEvent.
		RandomMap.SetTriggerActive(false);
			TriggerCondition_Timer(HOLD_DAY);
			// Set to use corresponding lighting TOD setting
			TriggerEffect_SetLighting(NOON_LIGHTING, WAIT_SHORT);
			TriggerEffect_FireEvent(CT_SET_NOON);

		// 	create noon trig
		RandomMap.SwitchToTrigger(CT_SET_NOON);
		RandomMap.SetTriggerActive(false);
			TriggerCondition_Timer(HOLD_DAY);
			TriggerEffect_SetLighting(AFTERNOON_LIGHTING, WAIT_SHORT);
			TriggerEffect_FireEvent(CT_SET_AFTERNOON);

		//	create afternoon trig
		RandomMap.SwitchToTrigger(CT_SET_AFTERNOON);
		RandomMap.SetTriggerActive(false);
			TriggerCondition_Timer(HOLD_DAY);
			TriggerEffect_SetLighting(EVENING_LIGHTING, WAIT_SHORT);
			TriggerEffect_FireEvent(CT_SET_EVENING);

		//	create evening trig
		RandomMap.SwitchToTrigger(CT_SET_EVENING);
		RandomMap.SetTriggerActive(false);
			TriggerCondition_Timer(HOLD_NIGHT);
			TriggerEffect_SetLighting(MORNING_LIGHTING, WAIT_SHORT);
			TriggerEffect_FireEvent(CT_SET_MORNING);
		
		// Determine which TOD we should start at (Morning, Noon, etc.)
		string previousTOD = "INVALID";	
		// The start trigger is the only active one; after the optional HOLD_START timer it moves
		// lighting one phase on and enters the ring at that phase. For a start value of 3 the map
		// opens in Afternoon lighting, changes to Evening after HOLD_START, then hands off to
		// CT_SET_EVENING, which waits HOLD_NIGHT before going to morning.
		RandomMap.SwitchToTrigger(CT_START_LIGHTING);
		RandomMap.SetTriggerActive(true);
		if (HOLD_START > 0.0f) {
			TriggerCondition_Timer(HOLD_START);
		}	
		switch (nStartingTOD) {
		case 1:					// Morning
			TriggerEffect_SetLighting(NOON_LIGHTING, WAIT_SHORT);
			TriggerEffect_FireEvent(CT_SET_NOON);
			previousTOD = MORNING_LIGHTING;
			break;
		case 2:					// Noon
			TriggerEffect_SetLighting(AFTERNOON_LIGHTING, WAIT_SHORT);
			TriggerEffect_FireEvent(CT_SET_AFTERNOON);
			previousTOD = NOON_LIGHTING;
			break;
		case 3:					// Afternoon
			TriggerEffect_SetLighting(EVENING_LIGHTING, WAIT_SHORT);
			TriggerEffect_FireEvent(CT_SET_EVENING);
			previousTOD = AFTERNOON_LIGHTING;
			break;
		case 4:					// Evening
			TriggerEffect_SetLighting(MORNING_LIGHTING, WAIT_SHORT);
			TriggerEffect_FireEvent(CT_SET_MORNING);
			previousTOD = EVENING_LIGHTING;
			break;
		}
		
		// Sets the opening lighting to the chosen phase, the one the start trigger advances from.
		RandomMap.SetLightingSet(previousTOD);
	}
}
