/*
 * Unlocks units and technologies for a player from per-civilization tables, lists unit names for a
 * player's civ, and builds chains of game triggers that run enemy attack waves. Each lookup maps
 * the player's civ name to an index in m_CivNameArray and joins table entries to the civ prefix,
 * and an unknown civ mostly falls back to index 0. The trigger builders attach conditions and
 * effects to whichever trigger was created or switched to last. They link triggers by having one
 * fire another's event. All attack triggers share the quest variables ATTACK_COMPLETE and
 * ATTACK_TROOPS_TOTAL: every deploy adds to the total, and deploys and return moves only run while
 * ATTACK_COMPLETE is 0.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {
	/// <summary>
	/// Enables one civ's units and techs for a player up to nAgeCap, putting all unit effects on
	/// one new trigger. DesiredCivArrayIndex picks the civ table. When it differs from the player's
	/// own civ, the player's whole roster is first forbidden and the alt-civ tech helpers are used.
	/// Entries whose minimum age exceeds nAgeCap are skipped, nStartAge only drives the final
	/// upgrade pass, and the bool flags drop fort advisors, Palintonons or upgrade techs.
	/// </summary>
	public void UtilsCH_BulkTechUnlock(int PlayerID, int DesiredCivArrayIndex, int nStartAge, int nAgeCap, bool bSkipAdvisorUnits, bool bSkipPalintonons, bool bSkipUpgrades)
	{
        string playerCiv = GetPlayerCiv(PlayerID);
		// LastIndexOf gives -1 when the civ name is not in m_CivNameArray, and that -1 differs
		// from any non-negative desired index, so such a player takes the alt-civ path below.
		int playerCivArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);

		//Prevent Issues.
		if(playerCivArrayIndex != DesiredCivArrayIndex)
		{
			// Clearing the roster first means only the desired civ's entries added below end up
			// enabled.
			UtilsCH_ForbidAllUnits(PlayerID);
			UtilsCH_DisableAllTech(PlayerID);
		}

		// A negative desired index falls back to the player's own index, or to 0 otherwise. The
		// later comparisons still use the original DesiredCivArrayIndex, not this assigned one.
		int nAssignedCivArrayIndex = DesiredCivArrayIndex;
		if(nAssignedCivArrayIndex < 0)
		{
			if(playerCivArrayIndex > 0)
			{
				Info("UtilsCH_BulkTechUnlock: Invalid DesiredCivArrayIndex Passed in... Defaulting to PlayerCivArrayIndex");
				nAssignedCivArrayIndex = playerCivArrayIndex;
			}
			else
			{
				Info("UtilsCH_BulkTechUnlock: Invalid CivArrayIndex... Forcing to Value 0");
				nAssignedCivArrayIndex = 0;
			}
		}

		// All three tables need an entry for the index. On a missing one the method returns before
		// any trigger is created, though the forbid step above may already have run.
		if(m_CUSTOM_UNITS[nAssignedCivArrayIndex] == null)
		{
			Info("UtilsCH UtilsCH_BulkTechUnlock: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+nAssignedCivArrayIndex+"]");
			return;
		}
		if(m_MILITARY_UNITS[nAssignedCivArrayIndex] == null)
		{
			Info("UtilsCH UtilsCH_BulkTechUnlock: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+nAssignedCivArrayIndex+"]");
			return;
		}
		if(m_MILITARY_FACTORIES[nAssignedCivArrayIndex] == null)
		{
			Info("UtilsCH UtilsCH_BulkTechUnlock: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex["+nAssignedCivArrayIndex+"]");
			return;
		}

		// The name holds the player and a running counter, and the counter is bumped right after
		// so the next call gets a distinct name. The unlock effects below attach to this trigger.
		string TriggerName = "UtilsCH_BULKUNLOCK_P" + PlayerID + "_" + m_CurrentCHTriggerIndex;
		CreateTrigger(TriggerName, true, true);
		m_CurrentCHTriggerIndex++;
		
		//Common Techs
		foreach(KeyValuePair<string, int> pair in m_COMMON_UNITS)
		{
			// The value is the entry's minimum age: with nAgeCap 2, an entry of 3 is skipped and
			// entries of 1 or 2 are unlocked.
			if(pair.Value > nAgeCap)
			{
				continue;
			}
			//This is to avoid issues in MPC civs. With no shipping crates, boat spawning is a little different
			//The civ storehouse does the same thing for us.
			if(nAssignedCivArrayIndex == 5 && IsPlayerHuman(PlayerID) && pair.Key == "Bldg_StoreHouse")
			{
				continue;
			}

			// Table keys carry no civ prefix, so each is joined to the prefix of the assigned
			// index rather than the player's own civ.
			string pUnitName = m_CivPrefixArray[nAssignedCivArrayIndex] + pair.Key;
			TriggerEffect_UnforbidAndEnableUnit(PlayerID, pUnitName);
		}

		//Custom Techs
		foreach(KeyValuePair<string, int> pair in m_CUSTOM_UNITS[nAssignedCivArrayIndex])
		{
			if(pair.Value > nAgeCap)
			{
				continue;
			}

			string pUnitName = m_CivPrefixArray[nAssignedCivArrayIndex] + pair.Key;
			TriggerEffect_UnforbidAndEnableUnit(PlayerID, pUnitName);
		}

		//Military Techs
		bool AddedFortAdvisorTech3 = false;
		// These flags let at most one fort advisor of age 3 and one of age 4 be unlocked; advisors
		// with any other MinAge are never unlocked here.
		bool AddedFortAdvisorTech4 = false;
		foreach(UnitTechInfo civUnit in m_MILITARY_UNITS[nAssignedCivArrayIndex])
		{
			if(civUnit.MinAge > nAgeCap)
			{
				continue;
			}

			// Entries of any subtype other than PALI or FORT are always unlocked once they are
			// within the age cap.
			if(civUnit.SubType == FactorySubType.PALI)
			{
				if(!bSkipPalintonons)
				{
					string pUnitName = m_CivPrefixArray[nAssignedCivArrayIndex] + civUnit.UnitType;
					TriggerEffect_UnforbidAndEnableUnit(PlayerID, pUnitName);
				}
			}
			else if(civUnit.SubType == FactorySubType.FORT)
			{
				if(!civUnit.IsAdvisor)
				{
					string pUnitName = m_CivPrefixArray[nAssignedCivArrayIndex] + civUnit.UnitType;
					TriggerEffect_UnforbidAndEnableUnit(PlayerID, pUnitName);
				}
				else
				{
					if(!bSkipAdvisorUnits)
					{
						if(civUnit.MinAge == 3 && !AddedFortAdvisorTech3)
						{
							AddedFortAdvisorTech3 = true;
							string pUnitName = m_CivPrefixArray[nAssignedCivArrayIndex] + civUnit.UnitType;
							TriggerEffect_UnforbidAndEnableUnit(PlayerID, pUnitName);
						}
						if(civUnit.MinAge == 4 && !AddedFortAdvisorTech4)
						{
							AddedFortAdvisorTech4 = true;
							string pUnitName = m_CivPrefixArray[nAssignedCivArrayIndex] + civUnit.UnitType;
							TriggerEffect_UnforbidAndEnableUnit(PlayerID, pUnitName);
						}
					}
				}
			}
			else
			{
				string pUnitName = m_CivPrefixArray[nAssignedCivArrayIndex] + civUnit.UnitType;
				TriggerEffect_UnforbidAndEnableUnit(PlayerID, pUnitName);
			}
		}

		// With nAgeCap 4 all three techs become obtainable, with 3 only 399 and 398, with 2 only
		// 398, and with 1 none.
		if(nAssignedCivArrayIndex == 1) //Ottomans
		{
			if(nAgeCap > 3)
			{
				TriggerEffect_SetTechStatus(PlayerID, 400,  m_TechStatusObtainable);
			}
			if(nAgeCap > 2)
			{
				TriggerEffect_SetTechStatus(PlayerID, 399,  m_TechStatusObtainable);
			}
			if(nAgeCap > 1)
			{
				TriggerEffect_SetTechStatus(PlayerID, 398,  m_TechStatusObtainable);
			}
		}
		else if(nAssignedCivArrayIndex == 2) //Russians
		{
			if(nAgeCap > 2 && IsPlayerHuman(PlayerID))
			{
				//This is technically the correct unit, and the map designers should have handled it, but
				//we can't be sure that they did. We only include it for human players to prevent the
				//AI from causing too many issues due to extra treasures.
				string pUnitName = m_CivPrefixArray[nAssignedCivArrayIndex] + "Bldg_GoldMine";
				TriggerEffect_UnforbidAndEnableUnit(PlayerID, pUnitName);
			}
			// Needs nAgeCap of at least 2, and unlike the gold mine it also applies to AI players.
			if(nAgeCap > 1)
			{
				TriggerEffect_SetTechStatus(PlayerID, 985,  m_TechStatusActive);
			}
		}
		else if(nAssignedCivArrayIndex == 6) //Swedish
		{
			if(nAgeCap > 2 && IsPlayerHuman(PlayerID))
			{
				//This is technically the correct tech, and the map designers should have handled it, but
				//we can't be sure that they did. We only include it for human players to prevent the
				//AI from causing too many issues due to extra treasures.
				TriggerEffect_SetTechStatus(PlayerID, 1600,  m_TechStatusActive);
			}
		}
		
		//Setting Walls here.
		if(playerCivArrayIndex == DesiredCivArrayIndex)
		{
			UtilsCH_SetWallsEnabled(PlayerID, nAssignedCivArrayIndex, true);
		}

		//Now we need to make our TechLevelSet
		TechLevelSet targetTechLevels = new TechLevelSet();
		targetTechLevels.PlayerAge = nAgeCap;
		targetTechLevels.TOW_TechLevel = nAgeCap;
		targetTechLevels.WAL_TechLevel = nAgeCap;
		targetTechLevels.ECO_TechLevel = nAgeCap;
		targetTechLevels.ARM_TechLevel = nAgeCap;
		targetTechLevels.HAL_TechLevel = nAgeCap;
		targetTechLevels.INF_TechLevel = nAgeCap;
		targetTechLevels.ARC_TechLevel = nAgeCap;
		targetTechLevels.CAV_TechLevel = nAgeCap;
		targetTechLevels.NAV_TechLevel = nAgeCap;
		targetTechLevels.SIE_TechLevel = nAgeCap;
		targetTechLevels.SPC_TechLevel = nAgeCap;

		//Common Techs
		if(playerCivArrayIndex != DesiredCivArrayIndex)
		{
			// bSkipUpgrades swaps in the auto-granted-only variant of the unlock helper.
			if(bSkipUpgrades)
			{
				UtilsCH_UnlockAutoGrantedTechAsAltCiv(PlayerID, targetTechLevels, 0.0f, nAssignedCivArrayIndex, false);
			}
			else
			{
				UtilsCH_UnlockTechAsAltCiv(PlayerID, targetTechLevels, 0.0f, nAssignedCivArrayIndex, false);
			}

			//Need to Update for technologies that have their own upgrades, so we only want that in this case.
			if(nStartAge > 1)
			{
				// Only PlayerAge is filled in, so this pass is driven by nStartAge alone; a start
				// age of 1 or lower skips it.
				TechLevelSet upTechLevels = new TechLevelSet();
				upTechLevels.PlayerAge = nStartAge;
				UtilsCH_UpgradeTechAsAltCiv(PlayerID, upTechLevels, 0.0f, nAssignedCivArrayIndex, false);
			}
		}
		else
		{
			if(bSkipUpgrades)
			{
				UtilsCH_UnlockAutoGrantedTech(PlayerID, targetTechLevels, 0.0f, false);
			}
			else
			{
				UtilsCH_UnlockTech(PlayerID, targetTechLevels, 0.0f, false); 
			}

			//Need to Update for technologies that have their own upgrades, so we only want that in this case.
			if(nStartAge > 1)
			{
				TechLevelSet upTechLevels = new TechLevelSet();
				upTechLevels.PlayerAge = nStartAge;
				UtilsCH_UpgradeTech(PlayerID, upTechLevels, 0.0f); 
			}
		}
	}
    /// <summary>
    /// Builds the prefixed names of the player's military units that fall into the flagged
    /// categories, matched by case-sensitive substrings of the unit type. The else-if chain tests
    /// infantry, archers, cavalry, siege, special and ships in that order, so each unit is added at
    /// most once. It goes under the first flagged test it passes. Returns null when the civ has no
    /// military table.
    /// </summary>
    public List<string> UtilsCH_GetDisallowedUnits(int PlayerID, bool bOptionalRestrictInf, bool bOptionalRestrictArc, bool bOptionalRestrictCav, bool bOptionalRestrictShp, bool bOptionalRestrictSpc, bool bOptionalRestrictSie)
	{
		List<string> Units = new List<string>();
        string playerCiv = RandomMap.GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		int civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if(civArrayIndex < 0)
		{
			RandomMap.Info("UtilsCH_GetDisallowedUnits: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}
		if(m_MILITARY_UNITS[civArrayIndex] == null)
		{
			RandomMap.Info("UtilsCH_GetAllMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return null;
		}

		foreach(UnitTechInfo unit in m_MILITARY_UNITS[civArrayIndex])
		{
			//Infantry would include monks as well as the Inf_Chief, which you don't want to forbid.
			if(bOptionalRestrictInf && unit.UnitType.Contains("Inf") && !unit.UnitType.Contains("Inf_Chief") && !unit.UnitType.Contains("Inf_Monkey"))
			{
				string pUnitName = civPrefix + unit.UnitType;
				RandomMap.Info("Adding "+pUnitName+" to exclusion list");
				Units.Add(pUnitName);
			}
			//Probably don't need this at the moment, as we only have skirmishers and heavies, but just in case.
			//We also exclude the Monkey Archer.
			else if(bOptionalRestrictArc && unit.UnitType.Contains("Arc") && !unit.UnitType.Contains("Arc_Monkey"))
			{
				string pUnitName = civPrefix + unit.UnitType;
				RandomMap.Info("Adding "+pUnitName+" to exclusion list");
				Units.Add(pUnitName);
			}
			//We also exclude the dog here.
			else if(bOptionalRestrictCav && unit.UnitType.Contains("Cav") && !unit.UnitType.Contains("Cav_WarDog"))
			{
				string pUnitName = civPrefix + unit.UnitType;
				RandomMap.Info("Adding "+pUnitName+" to exclusion list");
				Units.Add(pUnitName);
			}
			else if(bOptionalRestrictSie && unit.UnitType.Contains("Sie"))
			{
				string pUnitName = civPrefix + unit.UnitType;
				RandomMap.Info("Adding "+pUnitName+" to exclusion list");
				Units.Add(pUnitName);
			}
			else if(bOptionalRestrictSpc && unit.UnitType.Contains("Spc"))
			{
				string pUnitName = civPrefix + unit.UnitType;
				RandomMap.Info("Adding "+pUnitName+" to exclusion list");
				Units.Add(pUnitName);
			}
			else if(bOptionalRestrictShp && unit.UnitType.Contains("Shp"))
			{
				string pUnitName = civPrefix + unit.UnitType;
				RandomMap.Info("Adding "+pUnitName+" to exclusion list");
				Units.Add(pUnitName);
			}
		}

		return Units;
	}
	/// <summary>
	/// Asking for None returns only units marked None. Any other kind returns units marked
	/// with that kind or with Both, so Both units never appear in the None list.
	/// </summary>
	public List<string> UtilsCH_GetMilitaryByAttackType(int PlayerID, UnitAttackInfo AttackInfo)
	{
		List<string> Units = new List<string>(); 
        string playerCiv = RandomMap.GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		int civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if(civArrayIndex < 0)
		{
			RandomMap.Info("UtilsCH_GetMilitary: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}
		if(m_MILITARY_UNITS[civArrayIndex] == null)
		{
			RandomMap.Info("UtilsCH_GetUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return null;
		}

		foreach(UnitTechInfo unit in m_MILITARY_UNITS[civArrayIndex])
		{
			if(AttackInfo == UnitAttackInfo.None)
			{
				if(unit.Attack == UnitAttackInfo.None)
				{
					string pUnitName = civPrefix + unit.UnitType;
					Units.Add(pUnitName);
				}
			}
			else if(unit.Attack == AttackInfo || unit.Attack == UnitAttackInfo.Both)
			{
				string pUnitName = civPrefix + unit.UnitType;
				Units.Add(pUnitName);
			}
		}

		return Units;
	}
	/// <summary>
	/// Lists every name the civ can use: common, custom and military entries, then walls, in table
	/// order and with no age filter, so a key present in two tables appears twice. Returns null
	/// when the custom or military table is missing.
	/// </summary>
	public List<string> UtilsCH_GetEverything(int PlayerID)
	{
		List<string> Units = new List<string>();
        string playerCiv = RandomMap.GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		int civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if(civArrayIndex < 0)
		{
			RandomMap.Info("UtilsCH UtilsCH_GetBuildings: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}
		if(m_CUSTOM_UNITS[civArrayIndex] == null)
		{
			RandomMap.Info("UtilsCH UtilsCH_GetBuildings: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return null;
		}
		if(m_MILITARY_UNITS[civArrayIndex] == null)
		{
			RandomMap.Info("UtilsCH UtilsCH_GetBuildings: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return null;
		}

		//Common Techs
		foreach(KeyValuePair<string, int> pair in m_COMMON_UNITS)
		{
			string pName = civPrefix + pair.Key;
			Units.Add(pName);
		}
		//Custom Techs
		foreach(KeyValuePair<string, int> pair in m_CUSTOM_UNITS[civArrayIndex])
		{
			string pName = civPrefix + pair.Key;
			Units.Add(pName);
		}
		//Military Techs
		foreach(UnitTechInfo unit in m_MILITARY_UNITS[civArrayIndex])
		{
			string pName = civPrefix + unit.UnitType;
			Units.Add(pName);
		}

		// string.Compare with ignoreCase true returns 0 on a match, so for a civ named Greek in
		// any letter case the wall names are added without the prefix.
		if(string.Compare(playerCiv, "Greek", true) != 0)
		{
			//Then wall techs
			foreach(string pUnitType in m_WALL_UNITS)
			{
				string pName = civPrefix + pUnitType;
				Units.Add(pName);
			}
		}
		else
		{
			//Then wall techs
			foreach(string pUnitType in m_WALL_UNITS)
			{
				Units.Add(pUnitType);
			}
		}

		return Units;
	}
	/// <summary>
	/// Sets the status of the age-up and dummy age-up techs to 0 for each age above
	/// nMinimumAllowAge, on a new trigger named after the player and the counter.
	/// </summary>
	private void UtilsCH_DisableAgeUpTech(int PlayerID, int nMinimumAllowAge)
	{
        string playerCiv = GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		int civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if(civArrayIndex < 0)
		{
			RandomMap.Info("UtilsCH_DisableAgeUpTech: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		string TriggerName = "UtilsCH_AGELOCK_P" + PlayerID + "_" + m_CurrentCHTriggerIndex;
		CreateTrigger(TriggerName, true, true);

		// Clamping to 1 through 4 makes 0 act as 1 and 7 act as 4.
		int nSafeMinimumAge = Math.Min(4, Math.Max(1, nMinimumAllowAge));
		
		// The loop runs 4 minus the minimum age times over columns 3-i. With minimum 2, i is 2
		// then 1, giving columns 1 and 2. With 1 it covers columns 0, 1 and 2, and with 4 it does
		// nothing.
		for(int i = 4-nSafeMinimumAge; i > 0; i--)
		{
			TriggerEffect_SetTechStatus(PlayerID, m_TechData_Age[civArrayIndex, 3-i], 0);
			TriggerEffect_SetTechStatus(PlayerID, m_TechData_DummyAge[civArrayIndex, 3-i], 0);
		}
		m_CurrentCHTriggerIndex++;
	}
    /// <summary>
    /// Returns the civ's node-capture dictionary itself, so changes made by the caller reach the
    /// shared table; an unknown civ gets entry 0.
    /// </summary>
    public Dictionary<string, int> UtilsCH_GetNodeCaptureUnits(int PlayerID)
	{
        string playerCiv = GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		int civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if(civArrayIndex < 0)
		{
			RandomMap.Info("UtilsCH_GetNodeCaptureUnits: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		return m_NODE_CAPTURE_UNITS[civArrayIndex];
	}
    /// <summary>
    /// Unlike the other lookups, an unknown civ yields an empty list here instead of falling back
    /// to index 0; otherwise every tech ID of the type is gathered in table order.
    /// </summary>
    public List<int> UtilsCH_GetAllResearchTechsByType(int playerID, MiscTechType techType)
	{
		List<int> TechIDs = new List<int>(); 
		int civIndex = Array.LastIndexOf<string>(m_CivNameArray, RandomMap.GetPlayerCiv(playerID));
		if(civIndex < 0)
		{
			RandomMap.Info("UtilsCH_GetAllResearchTechsByType: Invalid CivArrayIndex... Returning an empty List of Techs");
			return TechIDs;
		}

		foreach(MiscTechInfo tech in m_MISC_TECH[civIndex])
		{
			if(tech.TechType == techType)
			{
				TechIDs.Add(tech.TechID);
			}
		}
		return TechIDs;
	}
    /// <summary>
    /// Picks the tech of the given type with the highest MinAge not above maxAge, and the &gt;=
    /// test lets a later entry with equal MinAge win. With MinAge 1, 3 and 2 in that order and
    /// maxAge 2, the 1 is taken, the 3 skipped, then the 2 replaces it. -1 means no match or an
    /// unknown civ.
    /// </summary>
    public int UtilsCH_GetMiscTechByTypeAndAge(int playerID, MiscTechType techType, int maxAge)
	{
		int _TechIDOut = -1;
		int civIndex = Array.LastIndexOf<string>(m_CivNameArray, RandomMap.GetPlayerCiv(playerID));
		if(civIndex < 0)
		{
			RandomMap.Info("UtilsCH_GetMiscTechByTypeAndAge: Invalid CivArrayIndex... Returning an invalid tech ID of -1.");
			return _TechIDOut;
		}

		int lastValidMinAge = -1;
		foreach(MiscTechInfo tech in m_MISC_TECH[civIndex])
		{
			if(tech.TechType == techType && tech.MinAge <= maxAge && tech.MinAge >= lastValidMinAge)
			{
				lastValidMinAge = tech.MinAge;
				_TechIDOut = tech.TechID;
			}
		}
		if(_TechIDOut == -1)
		{
			RandomMap.Info("UtilsCH_GetMiscTechByTypeAndAge: No tech was found that matched the supplied criteria. Returning -1");
		}

		return _TechIDOut;
	}
    /// <summary>
    /// An unknown civ reads survival entry 0 but still gets the prefix looked up from its own civ
    /// name.
    /// </summary>
    public string UtilsCH_GetCustomSurvivalUnit(int PlayerID)
	{
        string playerCiv = GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		int civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if(civArrayIndex < 0)
		{
			RandomMap.Info("UtilsCH_GetCustomSurvivalUnit: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		return (civPrefix + m_CUSTOM_SURVIVAL_UNIT[civArrayIndex]);
	}
    /// <summary>
    /// Shared index lookup used by the siege helpers; an unknown civ maps to 0 with a log line.
    /// </summary>
    public int UtilsCH_GetCivArrayIndex(int PlayerID)
	{
        string playerCiv = GetPlayerCiv(PlayerID);
		int civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if(civArrayIndex < 0)
		{
			RandomMap.Info("UtilsCH_GetCivArrayIndex: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}

		return civArrayIndex;
	}
	/// <summary>
	/// Returns the prefixed name of the last PALI entry in the military table. The result is an
	/// empty string if there is none, or null if the table is missing.
	/// </summary>
	public string UtilsCH_GetCivPalintonon(int PlayerID)
	{
        string playerCiv = RandomMap.GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		int civArrayIndex = Array.LastIndexOf<string>(m_CivNameArray, playerCiv);
		if(civArrayIndex < 0)
		{
			RandomMap.Info("UtilsCH_GetMilitary: Invalid CivArrayIndex... Forcing to Value 0");
			civArrayIndex = 0;
		}
		if(m_MILITARY_UNITS[civArrayIndex] == null)
		{
			RandomMap.Info("UtilsCH_GetUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex["+civArrayIndex+"]");
			return null;
		}

		string pStr = "";
		foreach(UnitTechInfo unit in m_MILITARY_UNITS[civArrayIndex])
		{
			if(unit.SubType == FactorySubType.PALI)
			{
				pStr = civPrefix + unit.UnitType;
			}
		}

		return pStr;
	}
    public string UtilsCH_GetCustomSiegeBuilding(int PlayerID)
	{
        string playerCiv = RandomMap.GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		// The index comes from UtilsCH_GetCivArrayIndex, so an unknown civ reads entry 0.
		int civArrayIndex = UtilsCH_GetCivArrayIndex(PlayerID);
		return (civPrefix + m_CUSTOM_SIEGE_BUILDING[civArrayIndex]);
	}
    public string UtilsCH_GetCustomSiegeUnit(int PlayerID)
	{
        string playerCiv = RandomMap.GetPlayerCiv(PlayerID);
        string civPrefix = Core_GetCivPrefix(playerCiv);
		int civArrayIndex = UtilsCH_GetCivArrayIndex(PlayerID);
		return (civPrefix + m_CUSTOM_SIEGE_UNIT[civArrayIndex]);
	}
	/// <summary>
	/// Runs its body once: the first call adds a trigger that sets ATTACK_COMPLETE to 0 at once, so
	/// deploy and loop conditions start satisfied. Later calls do nothing.
	/// </summary>
	private void UtilsAH_InitAttackManagement()
	{
		if(!m_AttackManagementSet)
		{
			m_AttackManagementSet = true;
			UtilsAH_AddTrigger_ATTACK_COMPLETE(0.0f, false);
		}
	}
	/// <summary>
	/// Schedules ATTACK_COMPLETE to become 1 after a timer of nDelay, or at once when nDelay is 0
	/// or less. From then on every deploy and return move that checks the flag for 0 is held back.
	/// </summary>
	public void UtilsAH_SetAttackComplete(float nDelay)
	{
		UtilsAH_AddTrigger_ATTACK_COMPLETE(nDelay, true);
	}
	/// <summary>
	/// Each call adds a new trigger named with m_CurrentForceCompleteIndex, so several can coexist.
	/// A positive delay becomes a timer condition; otherwise the trigger runs immediately and
	/// writes the flag as 1 or 0.
	/// </summary>
	private int UtilsAH_AddTrigger_ATTACK_COMPLETE(float nDelay, bool bAttackComplete)
	{
		int triggerID = CreateTrigger("UtilsAH_ATTACK_COMPLETE_" + m_CurrentForceCompleteIndex, true, false);
		int nAttackComplete = 0;
		if(bAttackComplete)
		{
			nAttackComplete = 1;
		}

		if(nDelay > 0.0f)
		{
			TriggerCondition_Timer(nDelay);
		}
		else
		{
			SetTriggerRunImmediately(true);
		}

		TriggerEffect_QuestVarSet("ATTACK_COMPLETE", nAttackComplete);
		m_CurrentForceCompleteIndex++;
		return triggerID;
	}
	/// <summary>
	/// Only with a positive delay, a timer trigger is added that fires the deploy trigger's event.
	/// The deploy trigger is then deactivated so it starts through that event rather than on its
	/// own. With no delay the deploy trigger is left as created.
	/// </summary>
	private void UtilsAH_AddTrigger_DELAY(float nDelay, int triggerToDeployTroops, int TrackingIndex)
	{
		if(nDelay > 0.0f)
		{
			CreateTrigger("UtilsAH_A" + TrackingIndex + "_DELAY", true, false);
			TriggerCondition_Timer(nDelay);
			TriggerEffect_FireEvent(triggerToDeployTroops);
			SwitchToTrigger(triggerToDeployTroops);
			SetTriggerActive(false);
		}
	}
	/// <summary>
	/// Links deploy and loop both ways: deploy fires the loop trigger, and the loop fires deploy
	/// again after nLoopInterval. When bLoopArmyCheck is set, it also waits for the army to be
	/// dead. The cycle keeps sending waves until deploy's own conditions hold it back.
	/// </summary>
	private void UtilsAH_AddTrigger_LOOP(float nLoopInterval, int triggerToDeployTroops, int TrackingIndex, int nArmyID, int nPlayer, bool bLoopArmyCheck)
	{
		int triggerID = CreateTrigger("UtilsAH_A" + TrackingIndex + "_LOOP", false, false);
		TriggerCondition_Timer(nLoopInterval);
		TriggerEffect_FireEvent(triggerToDeployTroops);
		if(bLoopArmyCheck)
		{
			TriggerCondition_ArmyIsDead(nPlayer, nArmyID);
		}
		SwitchToTrigger(triggerToDeployTroops);
		// This effect lands on the deploy trigger because SwitchToTrigger made it current.
		TriggerEffect_FireEvent(triggerID);
	}
	/// <summary>
	/// Builds one MOVE trigger per location and chains them, with deploy firing node 0.
	/// TargetLocList must hold at least one name, since the first and last IDs come from the loop.
	/// Patrol links the last node back to the first. Otherwise a MOVE_LOOP trigger moves the army
	/// back to strSpawnLoc and restarts at node 0. Returns the trigger that ends each pass.
	/// </summary>
	private int UtilsAH_AddTrigger_MOVEMENT(int nArmyID, int nPlayer, List<string> TargetLocList, bool bPatrol, int triggerToDeployTroops, int TrackingIndex, string strSpawnLoc, bool bDropOff)
	{
		int nMovementNodesToTarget = TargetLocList.Count;
		RandInt(0, nMovementNodesToTarget-1);

		int nFirstTriggerID = -1;
		int nLastTriggerID = -1;
		int nLoopTriggerID = -1;
		//Create Nodes.
		for(var i = 0; i < nMovementNodesToTarget; i++)
		{
			string MoveNodeName = TargetLocList[i];
			int thisTrigger = CreateTrigger("UtilsAH_A" + TrackingIndex + "_MOVE_" + i, false, false);

			// Each node also requires that nPlayer still owns the army.
			TriggerEffect_ArmyMove(nPlayer, nArmyID, MoveNodeName, "true");
			TriggerCondition_ArmyOwned(nPlayer, nArmyID, nPlayer);

			//Control Event(s) handling.
			if(i == 0)
			{
				SwitchToTrigger(triggerToDeployTroops);
				TriggerEffect_FireEvent(thisTrigger);
				//Spawn.
				nFirstTriggerID = thisTrigger;
			}
			else
			{
				// The previous node's only effect is its ArmyMove, so setting EventID there makes
				// that move hand on to this node.
				SwitchToTrigger(nLastTriggerID);
				SetTriggerEffectParamInt("EventID", thisTrigger);
			}
			
			//Iteration
			nLastTriggerID = thisTrigger;
		}

		//Loop
		if(bPatrol)
		{
			// Pointing the last move at node 0 makes the route repeat with no return to spawn, and
			// the last node is returned.
			SwitchToTrigger(nLastTriggerID);
			SetTriggerEffectParamInt("EventID", nFirstTriggerID);
			nLoopTriggerID = nLastTriggerID;
		}
		else
		{
			//First create a new trigger.
			int nLoopTrigger = CreateTrigger("UtilsAH_A" + TrackingIndex + "_MOVE_LOOP", false, false);

			//Set the last trigger to point to this one for the loop to run when it triggers.
			float fLoopWaitTime = 20f - 1.0f;
			//If we drop off, we do two things.
			if(bDropOff)
			{
				//First Run Next one (won't run until attack complete, which shouldn't happen unless we die)
				//Second, run this one immediately, waiting a bit after drop-off done despite lower priority.
				fLoopWaitTime = 3.0f - 1.0f;
				// With drop-off, the return trigger itself is returned instead of the last node,
				// and it gets priority 4 and is set to run immediately.
				SetTriggerPriority(4);
				SetTriggerRunImmediately(true);
				nLoopTriggerID = nLoopTrigger;
			}
			else
			{
				nLoopTriggerID = nLastTriggerID;
			}
			// The wait is 19 by default and 2 with drop-off. The return move also needs
			// ATTACK_COMPLETE at 0 and the army still owned.
			TriggerCondition_Timer(fLoopWaitTime);		
			TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
			
			TriggerCondition_ArmyOwned(nPlayer, nArmyID, nPlayer);
			// The extra argument gives this move node 0 as its event, so after the trip back the
			// route starts over.
			TriggerEffect_ArmyMove(nPlayer, nArmyID, strSpawnLoc, "true", nFirstTriggerID);

			// The last node's move now fires the return trigger instead of ending the route.
			SwitchToTrigger(nLastTriggerID);
			SetTriggerEffectParamInt("EventID", nLoopTrigger);
		}

		return nLoopTriggerID;
	}
	/// <summary>
	/// Adds one deploy per entry with a positive UnitCount and adds each count to
	/// ATTACK_TROOPS_TOTAL, so entries of 10 and 5 raise the total by 15. The trigger only runs
	/// while the player's population is under m_MaxPopAllowed and ATTACK_COMPLETE is 0.
	/// </summary>
	private int UtilsAH_AddTrigger_DEPLOY(int nArmyID, int nPlayer, List<UnitDataSet> UnitData, string strSpawnLoc, int TrackingIndex)
	{
		int triggerToDeployTroops = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DEPLOY", true, false);
		foreach(UnitDataSet data in UnitData)
		{
			if(data.UnitCount > 0)
			{
				TriggerEffect_ArmyDeploy(nPlayer, nArmyID, data.UnitType, strSpawnLoc, data.UnitCount, "false");
				TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", data.UnitCount);
			}
		}
		
		TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);

		return triggerToDeployTroops;
	}
	/// <summary>
	/// The single-entry form deploys even a zero count and passes "true" as the last deploy
	/// argument where the list form passes "false".
	/// </summary>
	private int UtilsAH_AddTrigger_DEPLOY(int nArmyID, int nPlayer, UnitDataSet UnitData, string strSpawnLoc, int TrackingIndex)
	{
		int triggerToDeployTroops = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DEPLOY", true, false);
		TriggerEffect_ArmyDeploy(nPlayer, nArmyID, UnitData.UnitType, strSpawnLoc, UnitData.UnitCount, "true");
		TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", UnitData.UnitCount);
		
		TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);

		return triggerToDeployTroops;
	}
	/// <summary>
	/// Like the list deploy, but each entry with a positive MaintainCount adds a condition that the
	/// player has at most that many of its type. All those conditions sit on one trigger, so every
	/// maintained type must be at or below its count. With MaintainCount 5, a wave only redeploys
	/// once 5 or fewer of that unit remain.
	/// </summary>
	private int UtilsAH_AddTrigger_DEPLOY2(int nArmyID, int nPlayer, List<UnitDataSet> UnitData, string strSpawnLoc, int TrackingIndex)
	{
		int triggerToDeployTroops = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DEPLOY", true, false);
		foreach(UnitDataSet data in UnitData)
		{
			if(data.UnitCount > 0)
			{
				TriggerEffect_ArmyDeploy(nPlayer, nArmyID, data.UnitType, strSpawnLoc, data.UnitCount, "false");
				TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", data.UnitCount);
				if(data.MaintainCount > 0)
				{
					TriggerCondition_PlayerUnitCount(nPlayer, data.UnitType, "<=", data.MaintainCount);
				}
			}
		}
		
		TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);

		return triggerToDeployTroops;
	}
	private int UtilsAH_AddTrigger_DEPLOY2(int nArmyID, int nPlayer, UnitDataSet UnitData, string strSpawnLoc, int TrackingIndex)
	{
		int triggerToDeployTroops = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DEPLOY", true, false);
		TriggerEffect_ArmyDeploy(nPlayer, nArmyID, UnitData.UnitType, strSpawnLoc, UnitData.UnitCount, "true");
		TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", UnitData.UnitCount);
		if(UnitData.MaintainCount > 0)
		{
			TriggerCondition_PlayerUnitCount(nPlayer, UnitData.UnitType, "<=", UnitData.MaintainCount);
		}
		
		TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);

		return triggerToDeployTroops;
	}
	/// <summary>
	/// Deploy fires DROPOFF, which deploys nDropArmyID at strDropLoc under the usual population and
	/// ATTACK_COMPLETE checks. It then fires DROPOFF_ATTACK to move that army to strAttackLoc. The
	/// counts go to ATTACK_TROOPS_TOTAL like any wave.
	/// </summary>
	private void UtilsAH_AddTrigger_DROPOFF(int nTransportArmyID, int nDropArmyID, int nPlayer, List<UnitDataSet> UnitData, string strDropLoc, string strAttackLoc, int triggerToDeployTroops, int TrackingIndex)
	{
		//First we create our drop off event.
		int triggerMove = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DROPOFF_ATTACK", false, false);
		TriggerEffect_ArmyMove(nPlayer, nDropArmyID, strAttackLoc, "true");

		//Deploy, then fire event.
		int triggerDrop = CreateTrigger("UtilsAH_A" + TrackingIndex + "_DROPOFF", false, false);
		foreach(UnitDataSet data in UnitData)
		{
			if(data.UnitCount > 0)
			{
				TriggerEffect_ArmyDeploy(nPlayer, nDropArmyID, data.UnitType, strDropLoc, data.UnitCount, "false");
				TriggerEffect_QuestVarModify("ATTACK_TROOPS_TOTAL", "+", data.UnitCount);
			}
		}
		
		TriggerCondition_PlayerPopulation(nPlayer, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);

		//Only add it if it's provided.
		if(nTransportArmyID > 0)
		{
			// A positive transport ID also makes the drop wait until that army is within 5 of
			// strDropLoc; an ID of 0 or below drops without waiting.
			TriggerCondition_ArmyDistanceToPoint(nPlayer, nTransportArmyID, strDropLoc, "<", 5.0f);
		}

		//Event Fire Triggers.
		TriggerEffect_FireEvent(triggerMove);
		// The effect order matters: effects go to the current trigger, so switching back is what
		// lets deploy start this chain.
		SwitchToTrigger(triggerToDeployTroops);
		TriggerEffect_FireEvent(triggerDrop);
	}
	/// <summary>
	/// Defaults to no edge constraint and the Qst_SpawnPoint2 marker.
	/// </summary>
	public string UtilsAH_ConvertAreaToTriggerString(string strAreaName)
	{
		return UtilsAH_ConvertAreaToTriggerString(strAreaName, 0.0f, "Qst_SpawnPoint2");
	}
	public string UtilsAH_ConvertAreaToTriggerString(string strAreaName, float nMinEdgeConstraint)
	{
		return UtilsAH_ConvertAreaToTriggerString(strAreaName, nMinEdgeConstraint, "Qst_SpawnPoint2");
	}
	/// <summary>
	/// Places one marker unit in the named area and turns its position into a trigger location
	/// string. A positive nMinEdgeConstraint keeps the marker that far from the area's edge. A
	/// missing area gives "0,0,0", and m_CurrentObjectIndex keeps each marker and constraint name
	/// unique.
	/// </summary>
	private string UtilsAH_ConvertAreaToTriggerString(string strAreaName, float nMinEdgeConstraint, string strMarkerType)
	{
		string _String = "0,0,0";
		Area _Area = FindArea(strAreaName);
		if(_Area != null)
		{
			ObjectDef _Obj = new ObjectDef("MARKER_" + m_CurrentObjectIndex);
			_Obj.AddItem(strMarkerType, 1);
			if(nMinEdgeConstraint > 0.0f)
			{
				Constraint _Con = new EdgeDistanceConstraint("tempConstraint_" + m_CurrentObjectIndex, _Area, nMinEdgeConstraint);
				_Obj.AddConstraint(_Con);
			}
			_Obj.PlaceInArea(0, _Area, 1);
			int UnitID = _Obj.GetUnitPlacedOfPlayer(0);
			float nX = 0.0f;
			float nZ = 0.0f;
			GetUnitPosition(UnitID, out nX, out nZ);
			m_CurrentObjectIndex++;
			_String = GetTriggerLocationString(nX, nZ);
		}
		return _String;
	}
	/// <summary>
	/// Same placement as the string form, but always with Qst_SpawnPoint2 and no edge constraint,
	/// returning raw X and Z. A missing area is logged and gives (-1, -1).
	/// </summary>
	private Vector<float> UtilsAH_GetAreaLocationVector(string strAreaName)
	{
		Area _Area = FindArea(strAreaName);
		if(_Area != null)
		{
			ObjectDef _Obj = new ObjectDef("MARKER_" + m_CurrentObjectIndex);
			_Obj.AddItem("Qst_SpawnPoint2", 1);
			_Obj.PlaceInArea(0, _Area, 1);
			m_CurrentObjectIndex++;
			int UnitID = _Obj.GetUnitPlacedOfPlayer(0);
			float nX = -1.0f;
			float nZ = -1.0f;
			RMScript.GetUnitPosition(UnitID, out nX, out nZ);
			return new Vector<float>(nX, nZ);
		}
		else
		{
			Info("UtilsAH_GetAreaLocationVector: Failed to find area " + strAreaName);
		}
		return new Vector<float>(-1.0f, -1.0f);
	}
	/// <summary>
	/// Places the grouping for playerID exactly at the given position in metres, which are
	/// converted to map fractions. Zero min and max distance stop any spread, and off-map placement
	/// is allowed. A null or empty grouping name does nothing, and bRotate turns the grouping and
	/// its units toward a location.
	/// </summary>
	public void UtilsAH_AddGrouping(int playerID, string strCampGrouping, float LocX, float LocZ, string strPrefix, int nCampIndex, bool bRotate)
	{
		if(!string.IsNullOrEmpty(strCampGrouping))
		{
			Grouping groupingTown = new Grouping(strPrefix + nCampIndex + "_GROUPING_", strCampGrouping);
			groupingTown.SetGroupingPlaceOffMapOK(true);
			groupingTown.SetMinDistance(0.0f);
			groupingTown.SetMaxDistance(0.0f);

			if(bRotate)
			{
				groupingTown.SetRotationType(GroupingRotationType.ROTATE_TOWARDS_LOCATION);
				groupingTown.SetRotateUnitOrientations(true);
			}

			groupingTown.PlaceAtLoc(playerID, XMetersToFraction(LocX), ZMetersToFraction(LocZ), 1);
		}
	}
	/// <summary>
	/// Only the first call counts, so later nMaxCount values are ignored. Its trigger sets
	/// ATTACK_COMPLETE to 1 once ATTACK_TROOPS_TOTAL reaches nMaxCount. With a cap of 60 and waves
	/// of 20, the third deploy ends the attack, since every deploy and return move needs the flag
	/// at 0.
	/// </summary>
	public void UtilsAH_SetMaxDeployedTroopCount(int nMaxCount)
	{
		if(!m_MaxTroopCountSet)
		{
			m_MaxTroopCountSet = true;
			CreateTrigger("ATTACK_TROOPS_TOTAL", true, false);

			//While running this the first time speeds up an attack, but it also kills the attack if it executs prior to the Attack Trigger
			//being called, so we delay computations until we're in the attack trigger.
			TriggerCondition_QuestVarCheck("ATTACK_TROOPS_TOTAL", ">=", nMaxCount);
			TriggerEffect_QuestVarSet("ATTACK_COMPLETE", 1);
		}
	}
}
