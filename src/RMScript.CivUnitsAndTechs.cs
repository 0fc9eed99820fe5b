/*
 * Builds per-player unit lists and scenario triggers from civ-indexed tables. Each helper resolves
 * the player's civ with GetPlayerCiv and finds its row by searching m_CivNameArray, falling back
 * to row 0 when the name is absent. The list getters filter that civ's m_MILITARY_UNITS row by
 * FactorySubType and put the civ prefix from m_CivPrefixArray in front of each UnitType. The
 * trigger builders create a trigger, attach forbid, enable, timer or tech-status steps, and then
 * advance the shared m_CurrentCHTriggerIndex so every trigger name stays distinct. The enable and
 * tech wrappers only fix arguments for Core_EnableFactoryAndUnits and Core_SetTechStatus, and the
 * replacement helpers rename object types by swapping civ prefixes.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    // Gets the list of Optimal Advanced Archery Military Units for the current player
    public List<string> UtilsCH_GetArcheryMilitaryUnits(int PlayerID)
    {
        // The result is a fresh list on every call and is never null; an empty list means the
        // civ's row had no archery entries or no row at all.
        List<string> lstUnits = new List<string>();

        string strCompareCiv = GetPlayerCiv(PlayerID);
        // LastIndexOf returns the last matching row, or -1 when the civ name is not in
        // m_CivNameArray; the fallback to row 0 keeps the array reads below from using a negative
        // index.
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH_GetArcheryMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        // A null table row returns the empty list instead of throwing, so callers can iterate the
        // result without a null check.
        if (m_MILITARY_UNITS[CivArrayIndex] == null) {
            Info("UtilsCH_GetArcheryMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return lstUnits;
        }

        foreach (UnitTechInfo ui in m_MILITARY_UNITS[CivArrayIndex]) {
            // Both archery subtypes qualify. The name is the prefix followed by UnitType, so
            // prefix "Abc" with UnitType "Arc_Bow" gives "AbcArc_Bow", and list order follows
            // table order.
            if (ui.SubType == FactorySubType.ARC01 || ui.SubType == FactorySubType.ARC02) {
                string strObjectName = m_CivPrefixArray[CivArrayIndex] + ui.UnitType;
                lstUnits.Add(strObjectName);
            }
        }

        return lstUnits;
    }

    // Gets the list of Optimal Advanced Cavalry Military Units for the current player
    public List<string> UtilsCH_GetCavalryMilitaryUnits(int PlayerID)
    {
        List<string> lstUnits = new List<string>();

        string strCompareCiv = GetPlayerCiv(PlayerID);
        // Same lookup and row-0 fallback as the archery getter; an unknown civ is served from row
        // 0's table.
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH_GetCavalryMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        if (m_MILITARY_UNITS[CivArrayIndex] == null) {
            Info("UtilsCH_GetCavalryMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return lstUnits;
        }

        foreach (UnitTechInfo ui in m_MILITARY_UNITS[CivArrayIndex]) {
            // Only CAV01 and CAV02 rows are taken, each prefixed exactly as in the archery list.
            if (ui.SubType == FactorySubType.CAV01 || ui.SubType == FactorySubType.CAV02) {
                string strObjectName = m_CivPrefixArray[CivArrayIndex] + ui.UnitType;
                lstUnits.Add(strObjectName);
            }
        }

        return lstUnits;
    }

    // Gets the list of Advanced Siege Military Units for the current player
    public List<string> UtilsCH_GetSiegeMilitaryUnits(int PlayerID)
    {
        List<string> lstUnits = new List<string>();

        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH_GetSiegeMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        if (m_MILITARY_UNITS[CivArrayIndex] == null) {
            Info("UtilsCH_GetSiegeMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return lstUnits;
        }

        foreach (UnitTechInfo ui in m_MILITARY_UNITS[CivArrayIndex]) {
            // Unlike the archery and cavalry lists, a single subtype qualifies here.
            if (ui.SubType == FactorySubType.SIE01) {
                string strObjectName = m_CivPrefixArray[CivArrayIndex] + ui.UnitType;
                lstUnits.Add(strObjectName);
            }
        }

        return lstUnits;
    }

    // Gets the list of Special Military Units for the current player
    public List<string> UtilsCH_GetSpecialMilitaryUnits(int PlayerID)
    {
        List<string> lstUnits = new List<string>();

        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH_GetSpecialMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        if (m_MILITARY_UNITS[CivArrayIndex] == null) {
            Info("UtilsCH_GetSpecialMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return lstUnits;
        }

        foreach (UnitTechInfo ui in m_MILITARY_UNITS[CivArrayIndex]) {
            // Three SPC subtypes and OFC01 all count as special units for this list.
            if (ui.SubType == FactorySubType.SPC01 || ui.SubType == FactorySubType.SPC02 ||
                ui.SubType == FactorySubType.SPC03 || ui.SubType == FactorySubType.OFC01) {
                string strObjectName = m_CivPrefixArray[CivArrayIndex] + ui.UnitType;
                lstUnits.Add(strObjectName);
            }
        }

        return lstUnits;
    }

    /// <summary>
    /// Gathers units from several unrelated groups: SIE01 and NAV01 rows, PALI rows, and FORT rows
    /// of age 4, followed by fixed extra names appended after the table scan.
    /// </summary>
    public List<string> UtilsCH_GetHighPopCostUnits(int PlayerID)
    {
        List<string> lstUnits = new List<string>();

        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH_GetHighPopCostUnits: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        // When the row is null the list comes back empty, without the extra names appended below.
        if (m_MILITARY_UNITS[CivArrayIndex] == null) {
            Info("UtilsCH_GetHighPopCostUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return lstUnits;
        }

        foreach (UnitTechInfo ui in m_MILITARY_UNITS[CivArrayIndex]) {
            if (ui.SubType == FactorySubType.SIE01 || ui.SubType == FactorySubType.NAV01) {
                string strObjectName = m_CivPrefixArray[CivArrayIndex] + ui.UnitType;
                lstUnits.Add(strObjectName);
            }
            else if (ui.SubType == FactorySubType.PALI) {
                string strObjectName = m_CivPrefixArray[CivArrayIndex] + ui.UnitType;
                lstUnits.Add(strObjectName);
            }
            else if (ui.MinAge == 4 && ui.SubType == FactorySubType.FORT) {
                string strObjectName = m_CivPrefixArray[CivArrayIndex] + ui.UnitType;
                lstUnits.Add(strObjectName);
            }
        }

        // Added for every civ with a valid row, even when no table entry matched, so this list is
        // never empty past the null check.
        lstUnits.Add(m_CivPrefixArray[CivArrayIndex] + "Civ_UtilityBoat");

        // Row 0 also gets a prefixed catapult and three ship names that carry no civ prefix and
        // are used as written.
        if (CivArrayIndex == 0) {
            lstUnits.Add(m_CivPrefixArray[CivArrayIndex] + "Sie_Catapult");
            lstUnits.Add("Npc_SP_Flagship");
            lstUnits.Add("NPC_SP_CatapultShip");
            lstUnits.Add("NPC_SP_TransportShip");
        }

        return lstUnits;
    }

    // Tech Enabling
    public void UtilsCH_EnableFactoryAndUnits_INF01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        // Each wrapper fixes only the FactorySubType argument; player, civ row and age cap go to
        // Core_EnableFactoryAndUnits unchanged.
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.INF01);
    }

    public void UtilsCH_EnableFactoryAndUnits_INF02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.INF02);
    }

    public void UtilsCH_EnableFactoryAndUnits_ARC01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.ARC01);
    }

    public void UtilsCH_EnableFactoryAndUnits_ARC02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.ARC02);
    }

    public void UtilsCH_EnableFactoryAndUnits_CAV01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.CAV01);
    }

    public void UtilsCH_EnableFactoryAndUnits_CAV02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.CAV02);
    }

    public void UtilsCH_EnableFactoryAndUnits_NAV01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.NAV01);
    }

    public void UtilsCH_EnableFactoryAndUnits_SIE01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SIE01);
    }

    public void UtilsCH_EnableFactoryAndUnits_SIE02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SIE01);
    }

    public void UtilsCH_EnableFactoryAndUnits_SPC01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SPC01);
    }

    public void UtilsCH_EnableFactoryAndUnits_SPC02(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SPC02);
    }

    public void UtilsCH_EnableFactoryAndUnits_SPC03(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.SPC03);
    }

    public void UtilsCH_EnableFactoryAndUnits_OFC01(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.OFC01);
    }

    public void UtilsCH_EnableFactoryAndUnits_FORT(int PlayerID, int CivArrayIndex, int AgeCap)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, FactorySubType.FORT);
    }



    public void UtilsCH_UnlockTech(int PlayerID, TechLevelSet Data, float nDelay, bool bChampionUpgradeOnly)
    {
        // The unlock wrappers request m_TechStatusObtainable and pass -1 for both the required age
        // and the civ index. The seventh argument is true only in the AutoGranted variants.
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusObtainable, -1, false, bChampionUpgradeOnly);
    }

    public void UtilsCH_UnlockAutoGrantedTech(int PlayerID, TechLevelSet Data, float nDelay, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusObtainable, -1, true, bChampionUpgradeOnly);
    }

    public void UtilsCH_UnlockTechAsAltCiv(int PlayerID, TechLevelSet Data, float nDelay, int CivArrayIndex, bool bChampionUpgradeOnly)
    {
        // The AsAltCiv variants pass the caller's CivArrayIndex where the plain variants pass -1,
        // so the tech data of a chosen civ can be applied to this player.
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusObtainable, CivArrayIndex, false, bChampionUpgradeOnly);
    }

    public void UtilsCH_UnlockAutoGrantedTechAsAltCiv(int PlayerID, TechLevelSet Data, float nDelay, int CivArrayIndex, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusObtainable, CivArrayIndex, true, bChampionUpgradeOnly);
    }

    public void UtilsCH_UpgradeTech(int PlayerID, TechLevelSet Data, float nDelay)
    {
        // The upgrade overloads request m_TechStatusActive. They differ only in which of nReqAge
        // and bChampionUpgradeOnly they accept, and the ones not given become -1 and false.
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusActive, -1, false, false);
    }

    public void UtilsCH_UpgradeTech(int PlayerID, TechLevelSet Data, float nDelay, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusActive, -1, false, bChampionUpgradeOnly);
    }

    public void UtilsCH_UpgradeTech(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay)
    {
        Core_SetTechStatus(PlayerID, Data, nReqAge, nDelay, m_TechStatusActive, -1, false, false);
    }

    public void UtilsCH_UpgradeTech(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, nReqAge, nDelay, m_TechStatusActive, -1, false, bChampionUpgradeOnly);
    }

    public void UtilsCH_UpgradeTechAsAltCiv(int PlayerID, TechLevelSet Data, float nDelay, int CivArrayIndex, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, -1, nDelay, m_TechStatusActive, CivArrayIndex, false, bChampionUpgradeOnly);
    }

    public void UtilsCH_UpgradeTechAsAltCiv(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay, int CivArrayIndex, bool bChampionUpgradeOnly)
    {
        Core_SetTechStatus(PlayerID, Data, nReqAge, nDelay, m_TechStatusActive, CivArrayIndex, false, bChampionUpgradeOnly);
    }

    public void UtilsCH_ReplaceUnitToMatchPlayerCiv(string strCompareType, int PlayerID)
    {
        string strPlayerCiv = GetPlayerCiv(PlayerID);
        // Remove(3) keeps the first three characters as the current prefix, so strCompareType must
        // have at least three characters or Remove throws ArgumentOutOfRangeException.
        string strCurrentPrefix = strCompareType.Remove(3);
        string strPlayerPrefix = Core_GetCivPrefix(strPlayerCiv);

        // The comparison ignores case. When the unit already carries the player's prefix, no
        // replacement is registered and nothing is logged.
        if (String.Compare(strCurrentPrefix, strPlayerPrefix, true) != 0) {
            // Replace swaps every occurrence of the old prefix in the name. For example,
            // "AbcSie_Ram" for a player whose prefix is "Def" becomes "DefSie_Ram".
            string strNewUnitType = strCompareType.Replace(strCurrentPrefix, strPlayerPrefix);

            AddObjectReplacement(strCompareType, strNewUnitType);
            Info("UtilsCH REPLACING: [" + strCompareType + "] WITH [" + strNewUnitType + "] FOR PLAYER [" + PlayerID + "]");
        }
    }

    public void UtilsCH_ForceWallsToMatchPlayerCiv(int PlayerID)
    {
        string strPlayerCiv = GetPlayerCiv(PlayerID);
        string strPlayerPrefix = Core_GetCivPrefix(strPlayerCiv);

        // Non-Greek player: both the unprefixed wall names and every other civ's prefixed wall
        // names map onto this civ's prefixed pieces, five replacements per source civ.
        if (String.Compare(strPlayerCiv, "Greek", true) != 0) {
            AddObjectReplacement("CWallGate", strPlayerPrefix + "WallGate");
            AddObjectReplacement("WallConnector", strPlayerPrefix + "WallConnector");
            AddObjectReplacement("WallStraight1", strPlayerPrefix + "WallStraight1");
            AddObjectReplacement("WallStraight2", strPlayerPrefix + "WallStraight2");
            AddObjectReplacement("WallStraight5", strPlayerPrefix + "WallStraight5");

            // The player's own prefix is skipped so that no wall type is mapped onto itself.
            foreach (string strPrefix in m_CivPrefixArray) {
                if (String.Compare(strPrefix, strPlayerPrefix, true) != 0) {
                    AddObjectReplacement(strPrefix + "WallGate", strPlayerPrefix + "WallGate");
                    AddObjectReplacement(strPrefix + "WallConnector", strPlayerPrefix + "WallConnector");
                    AddObjectReplacement(strPrefix + "WallStraight1", strPlayerPrefix + "WallStraight1");
                    AddObjectReplacement(strPrefix + "WallStraight2", strPlayerPrefix + "WallStraight2");
                    AddObjectReplacement(strPrefix + "WallStraight5", strPlayerPrefix + "WallStraight5");
                }
            }
        }
        else {
            // Greek player: every other civ's prefixed wall pieces map back to the unprefixed
            // names, the same names UtilsCH_SetWallsEnabled uses for row 0.
            foreach (string strPrefix in m_CivPrefixArray) {
                if (String.Compare(strPrefix, strPlayerPrefix, true) != 0) {
                    AddObjectReplacement(strPrefix + "WallGate", "CWallGate");
                    AddObjectReplacement(strPrefix + "WallConnector", "WallConnector");
                    AddObjectReplacement(strPrefix + "WallStraight1", "WallStraight1");
                    AddObjectReplacement(strPrefix + "WallStraight2", "WallStraight2");
                    AddObjectReplacement(strPrefix + "WallStraight5", "WallStraight5");
                }
            }
        }
    }

    // Trigger Builders
    public string UtilsCH_GetPlayerCivUnitBySuffix(int PlayerID, string strSuffix)
    {
        // Builds the name only. No trigger is created and m_CurrentCHTriggerIndex is left
        // unchanged.
        string strCompareCiv = GetPlayerCiv(PlayerID);
        string strPrefix = Core_GetCivPrefix(strCompareCiv);
        return strPrefix + strSuffix;
    }

    public int UtilsCH_ForbidUnitTypeBySuffix(int PlayerID, string strSuffix)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        // The prefix comes from Core_GetCivPrefix for the player's own civ, so this forbid always
        // targets that civ's version of the suffix.
        string strPrefix = Core_GetCivPrefix(strCompareCiv);
        string strCompareType = strPrefix + strSuffix;
        
        // Create the Unit Forbid Triggers
        int nTriggerID = CreateTrigger("UtilsCH_FORBID_" + strCompareType + "_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        // The forbid step is added right after CreateTrigger so that it belongs to the new
        // trigger, whose ID is returned so callers can switch to it and add conditions.
        TriggerEffect_ForbidAndDisableUnit(PlayerID, strCompareType);
        // Advanced after each trigger, so forbidding the same type for the same player twice still
        // produces two distinct names, with index 7 then 8 as the suffix.
        m_CurrentCHTriggerIndex++;

        return nTriggerID;
    }

    public int UtilsCH_EnableUnitTypeBySuffix(int PlayerID, string strSuffix)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        // An unknown civ yields -1 here, and the overload below handles that case.
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);

        return UtilsCH_EnableUnitTypeBySuffix(PlayerID, strSuffix, CivArrayIndex);
    }

    public int UtilsCH_EnableUnitTypeBySuffix(int PlayerID, string strSuffix, int CivArrayIndex)
    {
        // A negative index, whether passed by a caller or produced by the lookup above, is first
        // resolved to the player's civ and then to row 0. Any valid index is kept, so one civ's
        // unit type can be enabled for another civ's player.
        if (CivArrayIndex < 0) {
            Info("UtilsCH_EnableUnitTypeBySuffix: Invalid CivArrayIndex... Forcing to match player civ");
            string strCompareCiv = GetPlayerCiv(PlayerID);
            CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
            if (CivArrayIndex < 0) {
                Info("UtilsCH_EnableUnitTypeBySuffix: Invalid CivArrayIndex... Forcing to Value 0");
                CivArrayIndex = 0;
            }
        }

        // The prefix is read from m_CivPrefixArray by index, not from Core_GetCivPrefix, which
        // lets the chosen row decide the unit name.
        string strPrefix = m_CivPrefixArray[CivArrayIndex];
        string strCompareType = strPrefix + strSuffix;

        int nTriggerID = CreateTrigger("UtilsCH_ENABLE_" + strCompareType + "_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        TriggerEffect_UnforbidAndEnableUnit(PlayerID, strCompareType);
        m_CurrentCHTriggerIndex++;

        return nTriggerID;
    }
    
    public void UtilsCH_DisableRamsEnableLater(int playerID, float time)
    {
        // The forbid trigger waits 5 seconds, so an enable time under 5 would come before the
        // forbid. Such calls log a message and create nothing.
        if (time < 5.0f) {
            Info("UtilsCH_DisableUnitEnableLater: Please provide a time greater than 5 seconds");
            return;
        }
        // Takes the age-3 SIE01 unit name for this civ and drops its first three characters,
        // leaving a suffix that the builders below prefix again with the player's civ.
        string var = Core_GetCivUnitBySubType(playerID, FactorySubType.SIE01, 3, 3).Substring(3);
        // SwitchToTrigger makes the returned trigger current so that the timer condition that
        // follows attaches to it.
        SwitchToTrigger(UtilsCH_ForbidUnitTypeBySuffix(playerID, var));
        TriggerCondition_Timer(5.0f);
        // With time 60, the unit is forbidden at 5 seconds and enabled again at 60 seconds, and
        // both triggers share the same suffix.
        SwitchToTrigger(UtilsCH_EnableUnitTypeBySuffix(playerID, var));
        TriggerCondition_Timer(time);
        // The AI call goes on the enable trigger, so it fires at the same moment the unit becomes
        // available again.
        TriggerEffect_AIFunc(playerID, "skirmishForceUnitPickerUpdate", -1);
    }

    public int UtilsCH_SetWallsEnabled(int PlayerID, int CivArrayIndex, bool bAllowed)
    {
        // Same fallback chain as UtilsCH_EnableUnitTypeBySuffix: a negative index goes to the
        // player's civ, then to row 0.
        if (CivArrayIndex < 0) {
            Info("UtilsCH_SetWallsEnabled: Invalid CivArrayIndex... Forcing to match player civ");
            string strCompareCiv = GetPlayerCiv(PlayerID);
            CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
            if (CivArrayIndex < 0) {
                Info("UtilsCH_SetWallsEnabled: Invalid CivArrayIndex... Forcing to Value 0");
                CivArrayIndex = 0;
            }
        }

        // Both branches below overwrite every one of these values, so the initial text is never
        // used in a trigger.
        string strGateName = "INVALID";
        string strConnectorName = "INVALID";
        string strStraight1 = "INVALID";
        string strStraight2 = "INVALID";
        string strStraight5 = "INVALID";
        if (CivArrayIndex == 0)  // Greek Naming is Special
        {
            strGateName = "CWallGate";
            strConnectorName = "WallConnector";
            strStraight1 = "WallStraight1";
            strStraight2 = "WallStraight2";
            strStraight5 = "WallStraight5";
        }
        else
        {
            string strPrefix = m_CivPrefixArray[CivArrayIndex];
            strGateName = strPrefix + "WallGate";
            strConnectorName = strPrefix + "WallConnector";
            strStraight1 = strPrefix + "WallStraight1";
            strStraight2 = strPrefix + "WallStraight2";
            strStraight5 = strPrefix + "WallStraight5";
        }

        // Create the Trigger
        int nTriggerID = CreateTrigger("UtilsCH_ENABLE_WALLS_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        // A single trigger carries all five wall pieces, so walls are either all unforbidden or
        // all forbidden together.
        if (bAllowed)
        {
            // Enable the Unit
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, strGateName);
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, strConnectorName);
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, strStraight1);
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, strStraight2);
            TriggerEffect_UnforbidAndEnableUnit(PlayerID, strStraight5);
        }
        else
        {
            TriggerEffect_ForbidAndDisableUnit(PlayerID, strGateName);
            TriggerEffect_ForbidAndDisableUnit(PlayerID, strConnectorName);
            TriggerEffect_ForbidAndDisableUnit(PlayerID, strStraight1);
            TriggerEffect_ForbidAndDisableUnit(PlayerID, strStraight2);
            TriggerEffect_ForbidAndDisableUnit(PlayerID, strStraight5);
        }
        // Advanced after the trigger is built, in both branches, to keep the next name unique.
        m_CurrentCHTriggerIndex++;

        return nTriggerID;
    }

    public int UtilsCH_ForbidAllUnits(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        // The prefix comes from Core_GetCivPrefix, while the table rows come from the index lookup
        // with its row-0 fallback.
        string strPrefix = Core_GetCivPrefix(strCompareCiv);

        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH UtilsCH_ForbidAllUnits: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        // Both the custom and military rows must exist. Otherwise -1 is returned with no trigger
        // created and the index not advanced.
        if (m_CUSTOM_UNITS[CivArrayIndex] == null) {
            Info("UtilsCH UtilsCH_ForbidAllUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return -1;
        }

        if (m_MILITARY_UNITS[CivArrayIndex] == null) {
            Info("UtilsCH UtilsCH_ForbidAllUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return -1;
        }

        // Create the Trigger
        int nTriggerID = CreateTrigger("UtilsCH_FORBIDUNITS_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);

        // m_COMMON_UNITS is shared by every civ. Only its keys are used, each prefixed with this
        // player's civ, and the int values are ignored.
        foreach (KeyValuePair<string, int> ui in m_COMMON_UNITS)
        {
            string strCompareType = strPrefix + ui.Key;
            TriggerEffect_ForbidAndDisableUnit(PlayerID, strCompareType);
        }

        foreach (KeyValuePair<string, int> ui in m_CUSTOM_UNITS[CivArrayIndex])
        {
            string strCompareType = strPrefix + ui.Key;
            TriggerEffect_ForbidAndDisableUnit(PlayerID, strCompareType);
        }

        // Every military row entry is forbidden whatever its subtype or age.
        foreach (UnitTechInfo ui in m_MILITARY_UNITS[CivArrayIndex])
        {
            string strCompareType = strPrefix + ui.UnitType;
            TriggerEffect_ForbidAndDisableUnit(PlayerID, strCompareType);
        }

        // Walls follow the same rule as UtilsCH_ForceWallsToMatchPlayerCiv: other civs use
        // prefixed names, and Greek uses the entries of m_WALL_UNITS as written.
        if (String.Compare(strCompareCiv, "Greek", true) != 0)
        {
            foreach (string strTmp in m_WALL_UNITS)
            {
                string strCompareType = strPrefix + strTmp;
                TriggerEffect_ForbidAndDisableUnit(PlayerID, strCompareType);
            }
        }
        else
        {
            foreach (string strTmp in m_WALL_UNITS)
            {
                TriggerEffect_ForbidAndDisableUnit(PlayerID, strTmp);
            }
        }
        m_CurrentCHTriggerIndex++;

        return nTriggerID;
    }

    // Tech Status
    public int UtilsCH_DisableAllTech(int PlayerID)
    {
        // Create the Trigger
        int nTriggerID = CreateTrigger("UtilsCH_FORBIDTECH_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);

        // Every tech ID from 0 through 1543 is set to status 0 in one trigger, whatever the
        // player's civ.
        for (int i = 0; i < 1544; i++)
        {
            TriggerEffect_SetTechStatus(PlayerID, i, 0);
        }
        m_CurrentCHTriggerIndex++;

        return nTriggerID;
    }

    public int UtilsCH_DisableAllCivTech(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);

        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH_DisableAllCivTech: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        // Both the military and misc-tech rows must exist before a trigger is made; a missing row
        // returns -1 and leaves the index unchanged.
        if (m_MILITARY_UNITS[CivArrayIndex] == null) {
            Info("UtilsCH_DisableAllCivTech: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return -1;
        }

        if (m_MISC_TECH[CivArrayIndex] == null) {
            Info("UtilsCH_DisableAllCivTech: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return -1;
        }

        // Create the Trigger
        int nTriggerID = CreateTrigger("UtilsCH_FORBIDCIVTECH_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);

        foreach (UnitTechInfo ui in m_MILITARY_UNITS[CivArrayIndex])
        {
            // Entries whose ChampionTech is -1 have no champion tech and are skipped.
            if (ui.ChampionTech > -1) {
                TriggerEffect_SetTechStatus(PlayerID, ui.ChampionTech, 0);
            }
        }
        
        foreach (MiscTechInfo ti in m_MISC_TECH[CivArrayIndex])
        {
            // The same -1 sentinel applies to TechID, so misc entries without a tech add no
            // effect.
            if (ti.TechID > -1) {
                TriggerEffect_SetTechStatus(PlayerID, ti.TechID, 0);
            }
        }
        m_CurrentCHTriggerIndex++;

        return nTriggerID;
    }

    // Advisors
    public void UtilsCH_AddAdvisors(int PlayerID, List<string> AdvisorList, int nDifficulty)
    {
        // Each age gets at most one trigger, created the first time an advisor of that age
        // appears; -1 means not yet created.
        int nTriggerAge1 = -1;
        int nTriggerAge2 = -1;
        int nTriggerAge3 = -1;
        int nTriggerAge4 = -1;

        // Difficulty is clamped to 1 through 4, so 0 becomes 1 and 7 becomes 4, matching the
        // per-difficulty slots read below.
        if (nDifficulty < 1) {
            Info("UtilsCH_AddAdvisors: Invalid nDifficulty... Forcing to Value 1");
            nDifficulty = 1;
        }
        else if (nDifficulty > 4) {
            Info("UtilsCH_AddAdvisors: Invalid nDifficulty... Forcing to Value 4");
            nDifficulty = 4;
        }

        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH_AddAdvisors: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        foreach(string advName in AdvisorList) {
            // Advisor names missing from dAdvisorList are skipped without logging.
            if (dAdvisorList.ContainsKey(advName)) {
                List<int> advisor = dAdvisorList[advName];

                // Each entry holds its age at index 0 and one tech ID per difficulty at indices 1
                // to 4, so the clamp keeps this read in range. Difficulty 3 reads advisor[3].
                int advisorID = advisor[nDifficulty];
                int ageEnabled = advisor[0];
                switch (ageEnabled) {
                    case 1: {
                        if (nTriggerAge1 < 0) {
                            // The age-1 trigger has no condition, so its advisors need no age-up
                            // tech.
                            nTriggerAge1 = CreateTrigger("UtilsCH_ADVISORS_AGE1_P" + PlayerID + "_D" + nDifficulty, true, true);
                        }

                        // Swap to this trigger
                        SwitchToTrigger(nTriggerAge1);
                        break;
                    }
                    case 2: {
                        if (nTriggerAge2 < 0) {
                            nTriggerAge2 = CreateTrigger("UtilsCH_ADVISORS_AGE2_P" + PlayerID + "_D" + nDifficulty, true, true);

                            // Age 2 waits for column 0 of m_TechData_Age to become active. Ages 3
                            // and 4 use columns 1 and 2, so column n-2 gates age n.
                            int triggerTech = m_TechData_Age[CivArrayIndex, 0];
                            TriggerCondition_TechStatusEquals(PlayerID, triggerTech, m_TechStatusActive);
                        }

                        // Swap to this trigger
                        SwitchToTrigger(nTriggerAge2);
                        break;
                    }
                    case 3: {
                        if (nTriggerAge3 < 0) {
                            nTriggerAge3 = CreateTrigger("UtilsCH_ADVISORS_AGE3_P" + PlayerID + "_D" + nDifficulty, true, true);

                            int triggerTech = m_TechData_Age[CivArrayIndex, 1];
                            TriggerCondition_TechStatusEquals(PlayerID, triggerTech, m_TechStatusActive);
                        }

                        // Swap to this trigger
                        SwitchToTrigger(nTriggerAge3);
                        break;
                    }
                    case 4: {
                        if (nTriggerAge4 < 0) {
                            nTriggerAge4 = CreateTrigger("UtilsCH_ADVISORS_AGE4_P" + PlayerID + "_D" + nDifficulty, true, true);

                            int triggerTech = m_TechData_Age[CivArrayIndex, 2];
                            TriggerCondition_TechStatusEquals(PlayerID, triggerTech, m_TechStatusActive);
                        }

                        // Swap to this trigger
                        SwitchToTrigger(nTriggerAge4);
                        break;
                    }
                }

                // Enable the tech as applicable
                TriggerEffect_SetTechStatus(PlayerID, advisorID, m_TechStatusActive);
            }
        }
    }

    public void UtilsCH_SetAgeCap(int PlayerID, int nAgeCap)
    {
        // Caps above 3 return at once, before any trigger is created or the index is used.
        if (nAgeCap > 3) {
            return;
        }

        // The name carries no player ID, so only the shared index keeps two players' age-cap
        // triggers apart.
        int nTriggerID = CreateTrigger("UtilsCH_AGECAP_" + m_CurrentCHTriggerIndex, true, true);

        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) {
            Info("UtilsCH_SetAgeCap: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        // Caps below 1 are raised to 1, so the column read further down is never negative.
        if (nAgeCap < 1) {
            Info("UtilsCH_SetAgeCap: Invalid nAgeCap... Forcing to Value 1");
            nAgeCap = 1;
        }

        if (CivArrayIndex == 1) { // Japanese have special Age up buildings
            string strPrefix = Core_GetCivPrefix(strCompareCiv);
            if (nAgeCap < 4) {
                // Block Imperial Age
                string strAgeBldg = strPrefix + "Bldg_Temple3";
                TriggerEffect_ForbidAndDisableUnit(PlayerID, strAgeBldg);
                Info("UtilsCH_SetAgeCap: Building AgeUp: strAgeBldg:[" + strAgeBldg + "] CivArrayIndex:[" + CivArrayIndex + "]");
            }

            // Lower caps block more temples: a cap of 2 forbids Temple3 and Temple2, and a cap of
            // 1 forbids all three.
            if (nAgeCap < 3) {
                // Block Classical Age
                string strAgeBldg = strPrefix + "Bldg_Temple2";
                TriggerEffect_ForbidAndDisableUnit(PlayerID, strAgeBldg);
                Info("UtilsCH_SetAgeCap: Building AgeUp: strAgeBldg:[" + strAgeBldg + "] CivArrayIndex:[" + CivArrayIndex + "]");
            }

            if (nAgeCap < 2) {
                // Block Heroic Age
                string strAgeBldg = strPrefix + "Bldg_Temple1";
                TriggerEffect_ForbidAndDisableUnit(PlayerID, strAgeBldg);
                Info("UtilsCH_SetAgeCap: Building AgeUp: strAgeBldg:[" + strAgeBldg + "] CivArrayIndex:[" + CivArrayIndex + "]");
            }
        }
        else { // standard age up techs
            // DisableTech For Selected Age Up
            TriggerEffect_SetTechStatus(PlayerID, m_TechData_Age[CivArrayIndex, nAgeCap - 1], m_TechStatusInactive);
            // Column nAgeCap-1 is set inactive. A cap of 1 disables column 0, the tech that gates
            // age 2 in UtilsCH_AddAdvisors, and a cap of 3 disables column 2.
            Info("UtilsCH_SetAgeCap: Standard Age Up: strCompareCiv:[" + strCompareCiv + "] CivArrayIndex:[" + CivArrayIndex + "]");
        }
        // The index is advanced on every path that created the trigger.
        m_CurrentCHTriggerIndex++;
    }

    public void UtilsCH_FullTechUnlock(int PlayerID, int nAgeCap, bool bSkipPalintonons)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        // Covers ages 1 through nAgeCap with the fifth argument true; the index is passed on as
        // found, with no row-0 fallback.
        UtilsCH_BulkTechUnlock(PlayerID, CivArrayIndex, 1, nAgeCap, true, bSkipPalintonons, false);
    }

    public void UtilsCH_FullUnitUnlock(int PlayerID, int nAgeCap, bool bSkipPalintonons)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        // Same call as UtilsCH_FullTechUnlock except that the last argument is true here.
        UtilsCH_BulkTechUnlock(PlayerID, CivArrayIndex, 1, nAgeCap, true, bSkipPalintonons, true);        
    }
}
