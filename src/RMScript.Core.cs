/*
 * Picks each player's civilization-specific unit and building names and builds game triggers that
 * grant technologies or unforbid factories and their units. Each lookup finds the player's civ by
 * searching m_CivNameArray for the civ name, which gives a row index. That index selects entries
 * in the parallel per-civ tables: m_MILITARY_UNITS, m_MISC_TECH, m_TechData_Age, the prefix array
 * and the skirmish tables. If the name is not found, row 0 is used. The two Core_ trigger builders
 * share m_CurrentCHTriggerIndex, which each completed call increments so that the next call's
 * trigger names are unique.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public partial class RMScript : RandomMap
{
    #region CORE_CH_FUNCTIONS

    // Core_SetTechStatus for CH rulesets
    private void Core_SetTechStatus(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay, int TechStatus, int DesiredCivArrayIndex, bool bAutoGrantedOnly, bool bChampionUpgradesOnly)
    {
        // Set when the caller asks for a civ row that differs from the player's own civ; the
        // override then gets that civ's starting tech first.
        bool bCivOverride = false;

        string strCompareCiv = GetPlayerCiv(PlayerID);
        // A negative DesiredCivArrayIndex means "use the player's own civ". A non-negative value
        // is used as given, so it must already be a valid row in every per-civ table.
        int iCompareCiv = DesiredCivArrayIndex;
        if (iCompareCiv < 0)
        {
            iCompareCiv = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
            if (iCompareCiv < 0)
            {
                Info("UtilsCH Core_SetTechStatus: Invalid CivArrayIndex... Forcing to Value 0");
                iCompareCiv = 0;
            }
        }
        else
        {
            // Let's test  to see if there is an override happening
            if (Array.LastIndexOf(m_CivNameArray, strCompareCiv) != iCompareCiv)
            {
                bCivOverride = true;
            }
        }

        // Both tables are read later in the method. Returning here happens before any trigger is
        // created, so m_CurrentCHTriggerIndex is left unchanged.
        if (m_MILITARY_UNITS[iCompareCiv] == null)
        {
            Info("UtilsCH Core_SetTechStatus: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + iCompareCiv + "]");
            return;
        }

        if (m_MISC_TECH[iCompareCiv] == null)
        {
            Info("UtilsCH Core_SetTechStatus: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + iCompareCiv + "]");
            return;
        }

        // PlayerID, TechStatus and the running index are combined into the trigger name so
        // repeated calls never produce the same name. The condition and effect calls that follow
        // build on this trigger, and its ID is kept for the age-requirement trigger at the end.
        int iTriggerID = RandomMap.CreateTrigger("UtilsCH_SETTECH_P" + PlayerID + "_STATUS_" + TechStatus + "_" + m_CurrentCHTriggerIndex);

        // A positive delay gates the trigger on a timer. Zero or a negative value makes it run at
        // once instead.
        if (nDelay > 0)
        {
            TriggerCondition_Timer(nDelay);
        }
        else
        {
            RandomMap.SetTriggerRunImmediately(true);
        }

        if (bCivOverride == true)
        {
            // The overriding civ's starting tech is always set to m_TechStatusActive, whatever
            // TechStatus is, and it is placed before the other effects.
            TriggerEffect_SetTechStatus(PlayerID, m_TechData_Start[iCompareCiv], m_TechStatusActive);
        }

        // Passing bChampionUpgradesOnly skips age techs, misc techs and the per-civ special cases.
        // Only the champion loop below runs.
        if (bChampionUpgradesOnly == false)
        {
            // Ages run from 1 to 4, and age 1 has no tech, so only values of 2 and above set
            // anything.
            int nAge = Data.PlayerAge;
            if (nAge > 1)
            {
                if (nAge > 4)
                {
                    Info("UtilsCH UPGRADE TECH: Invalid Data.PlayerAge... Forcing to Value 4");
                    nAge = 4;
                }

                Info("UtilsCH Core_SetTechStatus: Setting player Age [" + nAge + "]");

                // Age techs are cumulative. For example, nAge 3 runs i = 0 and 1 and sets the
                // age-2 and age-3 columns of m_TechData_Age, because column i holds age i + 2.
                for (int i = 0; i <= nAge - 2; i++)
                {
                    TriggerEffect_SetTechStatus(PlayerID, m_TechData_Age[iCompareCiv, i], TechStatus);
                }
            }

            // MISC TECH HANDLING
            // Each civ, while sharing some nearly identical tech ids, none-the-less, each civ has its own
            // set of unique ids...To handle this and to use a single setter function, I have implemented a
            // an array of structures, each structure has the en-tech and the nAge within.... this allows
            // me to iterate over it and set the tech as so one is set...
            foreach (MiscTechInfo item in m_MISC_TECH[iCompareCiv])
            {
                // A TechID of -1 or below marks a row with no tech for this civ, and it is
                // skipped.
                if (item.TechID > -1)
                {
                    bool bUpgrade = false;
                    // Each item is checked against the tech level of its own category. For
                    // example, an ARM item with MinAge 3 is granted only when ARM_TechLevel is 3
                    // or more. When bAutoGrantedOnly is set, only items flagged IsAutoGranted can
                    // pass. A TechType not listed leaves bUpgrade false.
                    switch (item.TechType)
                    {
                        case MiscTechType.TechTOW:
                            bUpgrade = (item.MinAge <= Data.TOW_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechWAL:
                            bUpgrade = (item.MinAge <= Data.WAL_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechECO:
                            bUpgrade = (item.MinAge <= Data.ECO_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechARM:
                            bUpgrade = (item.MinAge <= Data.ARM_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechHAL:
                            bUpgrade = (item.MinAge <= Data.HAL_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechINF:
                            bUpgrade = (item.MinAge <= Data.INF_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechARC:
                            bUpgrade = (item.MinAge <= Data.ARC_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechCAV:
                            bUpgrade = (item.MinAge <= Data.CAV_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechNAV:
                            bUpgrade = (item.MinAge <= Data.NAV_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechSIE:
                            bUpgrade = (item.MinAge <= Data.SIE_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                        case MiscTechType.TechSPC:
                            bUpgrade = (item.MinAge <= Data.SPC_TechLevel) && ((bAutoGrantedOnly == false) || (item.IsAutoGranted));
                            break;
                    }

                    if (bUpgrade)
                    {
                        TriggerEffect_SetTechStatus(PlayerID, item.TechID, TechStatus);
                    }

                }
            }

            // Custom checks that should consider the index of the civ and the type of item, based on civ not conditon

            if (iCompareCiv == 3)
            {
                // @stage2
                if (Data.ECO_TechLevel > 1)
                {
                    TriggerEffect_SetTechStatus(PlayerID, 931, m_TechStatusActive);
                }
            }

            if (iCompareCiv == 4)
            {
                // @stage2
                if (Data.ECO_TechLevel > 1)
                {
                    TriggerEffect_SetTechStatus(PlayerID, 1069, m_TechStatusActive);
                }
            }

            if (iCompareCiv == 3)
            {
                // @stage3
                if (Data.SPC_TechLevel > 2)
                {
                    TriggerEffect_SetTechStatus(PlayerID, 930, m_TechStatusActive);
                }
            }
        }


        // Now set all the CHAMPION tech items this civ has for the given tech levels.
        foreach (UnitTechInfo item in m_MILITARY_UNITS[iCompareCiv])
        {
            if (item.ChampionTech > -1)
            {
                bool bUpgrade = false;
                switch (item.SubType)
                {
                    case FactorySubType.INF01:
                        bUpgrade = (item.MinAge <= Data.INF_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.INF02:
                        bUpgrade = (item.MinAge <= Data.INF_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.ARC01:
                        bUpgrade = (item.MinAge <= Data.ARC_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.ARC02:
                        bUpgrade = (item.MinAge <= Data.ARC_TechLevel) && (bAutoGrantedOnly == false); 
                        break;
                    case FactorySubType.CAV01:
                        bUpgrade = (item.MinAge <= Data.CAV_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.CAV02:
                        bUpgrade = (item.MinAge <= Data.CAV_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.NAV01:
                        bUpgrade = (item.MinAge <= Data.NAV_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.SIE01:
                        bUpgrade = (item.MinAge <= Data.SIE_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.SPC01:
                        bUpgrade = (item.MinAge <= Data.SPC_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.SPC02:
                        bUpgrade = (item.MinAge <= Data.SPC_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.SPC03:
                        bUpgrade = (item.MinAge <= Data.SPC_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.OFC01:
                        bUpgrade = (item.MinAge <= Data.INF_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.FORT:
                        bUpgrade = (item.MinAge <= Data.SIE_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                    case FactorySubType.PALI:
                        bUpgrade = (item.MinAge <= Data.SIE_TechLevel) && (bAutoGrantedOnly == false);
                        break;
                }

                if (bUpgrade)
                {
                    TriggerEffect_SetTechStatus(PlayerID, item.ChampionTech, TechStatus);
                }
             }
        }

        // A required age of 2 or more makes the tech trigger wait for that age. The first trigger
        // is deactivated, and a second trigger fires its event once the age tech is active. For
        // example, nReqAge 3 watches m_TechData_Age[civ, 1].
        if (nReqAge > 1)
        {
            if (nReqAge > 4)
            {
                Info("UtilsCH UPGRADE TECH: Invalid nReqAge... Forcing to Value 4");
                nReqAge = 4;
            }

            RandomMap.SetTriggerActive(false);
            // This trigger shares m_CurrentCHTriggerIndex with the first one but uses a different
            // name prefix, so the two names still differ.
            RandomMap.CreateTrigger("UtilsCH_SETTECH_AGEREQ_P" + PlayerID + "_STATUS_" + TechStatus + "_" + m_CurrentCHTriggerIndex);
            int AgeTechID = m_TechData_Age[iCompareCiv, (nReqAge - 2)];
            TriggerCondition_TechStatusEquals(PlayerID, AgeTechID, m_TechStatusActive);
            TriggerEffect_FireEvent(iTriggerID);
        }

        Info("UtilsCH Core_SetTechStatus: PlayerID [" + PlayerID + "] CivArrayIndex [" + iCompareCiv + "] strCompareCiv [" + strCompareCiv + "]");
        Info("UtilsCH Core_SetTechStatus: TOW_TechLevel [" + Data.TOW_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: WAL_TechLevel [" + Data.WAL_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: ECO_TechLevel [" + Data.ECO_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: ARM_TechLevel [" + Data.ARM_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: HAL_TechLevel [" + Data.HAL_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: INF_TechLevel [" + Data.INF_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: ARC_TechLevel [" + Data.ARC_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: CAV_TechLevel [" + Data.CAV_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: NAV_TechLevel [" + Data.NAV_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: SIE_TechLevel [" + Data.SIE_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: SPC_TechLevel [" + Data.SPC_TechLevel + "] Status[" + TechStatus + "]");

        // Increment index to a new range for the next call.
        m_CurrentCHTriggerIndex++;
    }

    /// <summary>
    /// Creates one trigger that unforbids the factory of the given subtype and every unit that
    /// factory produces up to AgeCap. For example, with AgeCap 2 a unit whose MinAge is 3 stays
    /// forbidden. The factory row is the first row of that subtype in the civ's
    /// m_MILITARY_FACTORIES list. A negative CivArrayIndex is
    /// resolved from the player's civ, and the index advances only when the trigger is actually
    /// built.
    /// </summary>
    private void Core_EnableFactoryAndUnits(int PlayerID, int CivArrayIndex, int AgeCap, FactorySubType SubType)
    {
        // safe proofing the inputs
        if (CivArrayIndex < 0)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: Invalid CivArrayIndex... Forcing to match player civ");
            string strCompareCiv = GetPlayerCiv(PlayerID);
            CivArrayIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);
            if (CivArrayIndex < 0)
            {
                Info("UtilsCH Core_EnableFactoryAndUnits: Invalid CivArrayIndex... Forcing to Value 0");
                CivArrayIndex = 0;
            }
        }

        if (AgeCap > 4)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: Invalid AgeCap... Forcing to Value 0");
            AgeCap = 4;
        }

        if (m_MILITARY_UNITS[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return;
        }

        if (m_MILITARY_FACTORIES[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return;
        }

        string unit = Core_GetCivBuilding(CivArrayIndex, SubType, true);

        CreateTrigger("UtilsCH_ENABLE_FACTORY_AND UNITS_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        TriggerEffect_UnforbidAndEnableUnit(PlayerID, unit);
        // The factory row records which unit subtype it produces. That subtype, not SubType
        // itself, is used to pick the units below.
        FactorySubType production = m_MILITARY_FACTORIES[CivArrayIndex].Find(f => f.SubType == SubType).UnitProductionType;

        // Enable units which are produced by the factory also
        foreach (UnitTechInfo item in m_MILITARY_UNITS[CivArrayIndex])
        {
            if ((item.SubType == production) && (item.MinAge <= AgeCap))
            {
                // Unit names are built by putting the civ's prefix in front of the table's
                // UnitType.
                string unit2 = m_CivPrefixArray[CivArrayIndex] + item.UnitType;
                TriggerEffect_UnforbidAndEnableUnit(PlayerID, unit2);
            }
        }

        m_CurrentCHTriggerIndex++;
    }
    #endregion

    #region UTILITIES_CH_FUNCTIONS

    /// <summary>
    /// Returns true when the player's civ sits at row CivID. Because LastIndexOf returns -1 for an
    /// unknown civ name, a CivID of -1 matches a player whose civ is not in the table.
    /// </summary>
    public bool UtilsCH_IsCivMatching(int PlayerID, int CivID)
    {
        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        return (Array.LastIndexOf(m_CivNameArray, strPlayerCiv) == CivID);
    }

    /// <summary>
    /// Returns -1 for ages 1 and below. Otherwise it returns m_TechData_Age column nAge - 2, so age
    /// 2 maps to column 0. nAge must not exceed the table's last age column.
    /// </summary>
    public int UtilsCH_GetAgeTechID(int PlayerID, int nAge)
    {
        int techID = -1;

        if (nAge > 1)
        {
            string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
            int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
            if (iPlayerCiv < 0)
            {
                Info("UtilsCH_GetAgeTechID: Invalid CivArrayIndex... Forcing to Value 0");
                iPlayerCiv = 0;
            }

            techID = m_TechData_Age[iPlayerCiv, (nAge - 2)];
        }

        return techID;
    }

    /// <summary>
    /// Uses the same age-to-column mapping as UtilsCH_GetAgeTechID, but reads
    /// m_TechData_ChampionAge.
    /// </summary>
    public int UtilsCH_GetChampionAgeTechID(int PlayerID, int nAge)
    {
        int techID = -1;

        if (nAge > 1)
        {
            string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
            int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
            if (iPlayerCiv < 0)
            {
                Info("UtilsCH_GetChampionAgeTechID: Invalid CivArrayIndex... Forcing to Value 0");
                iPlayerCiv = 0;
            }

            techID = m_TechData_ChampionAge[iPlayerCiv, (nAge - 2)];
        }

        return techID;
    }

    /// <summary>
    /// UnitRoleType.Any is compared by equality like any other role. The first pass therefore
    /// matches only entries whose role is Any, and otherwise the same-class fallback, which
    /// excludes advisor units, supplies the random pick.
    /// </summary>
    public string UtilsCH_GetCivUnitRandomlyByClass(int PlayerID, UnitClassType nClass)
    {
        return UtilsCH_GetCivUnitByClassAndRole(PlayerID, nClass, UnitRoleType.Any, true);
    }

    /// <summary>
    /// Searches in up to three passes and takes a random match from the first pass that finds
    /// anything. The first pass requires exact class and role. The second and third passes are
    /// "same class, no advisors" and "same role, no ships", in an order chosen by
    /// nDefaultToSameClass. If all three passes are empty, the result is the string "INVALID".
    /// </summary>
    public string UtilsCH_GetCivUnitByClassAndRole(int PlayerID, UnitClassType nClass, UnitRoleType nRole, bool nDefaultToSameClass)
    {
        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (iPlayerCiv < 0)
        {
            Info("UtilsCH Core_GetCivUnitBySubType: Invalid CivArrayIndex... Forcing to Value 0");
            iPlayerCiv = 0;
        }


        string lUnit = "INVALID";
        if (m_MILITARY_UNITS[iPlayerCiv] == null)
        {
            Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + iPlayerCiv + "]");
            return lUnit;
        }

        Predicate<UnitTechInfo> comp = (u) => (u.UnitClass == nClass && u.UnitRole == nRole);
        Predicate<UnitTechInfo> comp2 = (u) => (u.UnitClass == nClass && u.UnitRole != UnitRoleType.AdvisorUnit);
        Predicate<UnitTechInfo> comp3 = (u) => (u.UnitRole == nRole && u.UnitClass != UnitClassType.Ship);

        List<UnitTechInfo> lResult = m_MILITARY_UNITS[iPlayerCiv].FindAll(comp);
        if (lResult.Count > 0)
        {
            // The index drawn runs from 0 to Count - 1 of the matching list, and the civ prefix is
            // added to the chosen UnitType.
            lUnit = m_CivPrefixArray[iPlayerCiv] + lResult[RandomMap.RandInt(0, lResult.Count -1)].UnitType;
        }
        else
        {
            Predicate<UnitTechInfo> compToUse = (nDefaultToSameClass)? comp2 : comp3;

            lResult = m_MILITARY_UNITS[iPlayerCiv].FindAll(compToUse);
            if (lResult.Count > 0)
            {
                lUnit = m_CivPrefixArray[iPlayerCiv] + lResult[RandomMap.RandInt(0, lResult.Count - 1)].UnitType;
            }
            else
            {
                compToUse = (nDefaultToSameClass) ? comp3 : comp2;

                lResult = m_MILITARY_UNITS[iPlayerCiv].FindAll(compToUse);
                if (lResult.Count > 0)
                {
                    lUnit = m_CivPrefixArray[iPlayerCiv] + lResult[RandomMap.RandInt(0, lResult.Count - 1)].UnitType;
                }
            }
        }


        return lUnit;
    }


    /// <summary>
    /// Each factory getter passes a fixed FactorySubType to Core_GetCivBuilding, which resolves the
    /// building name from the player ID.
    /// </summary>
    public string UtilsCH_GetCivFactory_INF01(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.INF01);
    }

    public string UtilsCH_GetCivFactory_INF02(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.INF02);
    }

    public string UtilsCH_GetCivFactory_ARC01(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.ARC01);
    }

    public string UtilsCH_GetCivFactory_ARC02(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.ARC02);
    }

    public string UtilsCH_GetCivFactory_CAV01(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.CAV01);
    }

    public string UtilsCH_GetCivFactory_CAV02(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.CAV02);
    }

    public string UtilsCH_GetCivFactory_NAV01(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.NAV01);
    }
    public string UtilsCH_GetCivFactory_SIE01(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.SIE01);
    }
    public string UtilsCH_GetCivFactory_SPC01(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.SPC01);
    }
    public string UtilsCH_GetCivFactory_SPC02(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.SPC02);
    }

    public string UtilsCH_GetCivFactory_SPC03(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.SPC03);
    }

    public string UtilsCH_GetCivFactory_OFC01(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.OFC01);
    }

    public string UtilsCH_GetCivFactory_FORT(int PlayerID)
    {
        return Core_GetCivBuilding(PlayerID, FactorySubType.FORT);
    }


    /// <summary>
    /// Each unit getter passes a fixed factory subtype and the caller's age window to
    /// Core_GetCivUnitBySubType.
    /// </summary>
    public string UtilsCH_GetCivUnitBuiltBy_INF01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.INF01, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_INF02(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.INF02, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_ARC01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.ARC01, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_ARC02(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.ARC02, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_CAV01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.CAV01, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_CAV02(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.CAV02, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_NAV01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.NAV01, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_SIE01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.SIE01, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_SPC01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.SPC01, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_SPC02(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.SPC02, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_SPC03(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.SPC03, nMinAge, nMaxAge);
    }

    public string UtilsCH_GetCivUnitBuiltBy_OFC01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return Core_GetCivUnitBySubType(PlayerID, FactorySubType.OFC01, nMinAge, nMaxAge);
    }

    /// <summary>
    /// Picks a random advisor unit built by the civ's FORT whose MinAge falls inside [nMinAge,
    /// nMaxAge]. If nothing fits, it retries once with the full range 1 to 4; the recursion stops
    /// because that call has exactly those bounds. If there is still no match, it returns
    /// NPC_MercenaryDefender.
    /// </summary>
    public string UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(int PlayerID, int nMinAge, int nMaxAge)
    {
        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (iPlayerCiv < 0)
        {
            Info("UtilsCH_GetCivUnitBuiltBy_FORT_MAIN: Invalid CivArrayIndex... Forcing to Value 0");
            iPlayerCiv = 0;
        }

        string lUnit = "NPC_MercenaryDefender";
        if (m_MILITARY_UNITS[iPlayerCiv] == null)
        {
            Info("UtilsCH_GetCivUnitBuiltBy_FORT_MAIN: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + iPlayerCiv + "]");
            return lUnit;
        }


        List<string> lMainUnits = new List<string>();
        foreach (UnitTechInfo item in m_MILITARY_UNITS[iPlayerCiv])
        {
            // Both age bounds are inclusive. For example, the window 2 to 3 accepts MinAge 2 and 3
            // but not 4.
            if ((item.SubType == FactorySubType.FORT) && (item.IsAdvisor == true) && (item.MinAge >= nMinAge) && (item.MinAge <= nMaxAge))
            {
                string unit2 = m_CivPrefixArray[iPlayerCiv] + item.UnitType;
                lMainUnits.Add(unit2);
            }
        }

        int nCount = lMainUnits.Count;
        if (nCount > 0)
        {
            lUnit = lMainUnits[RandomMap.RandInt(0, (nCount - 1))];
        }
        else if ((nMinAge != 1) || (nMaxAge != 4))
        {
            lUnit = UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(PlayerID, 1, 4);
        }

        // Make sure the forts are gaurded by somehting
        if (string.Compare(lUnit, "INVALID", true) == 0)
        {
            lUnit = "NPC_MercenaryDefender";
        }

        return lUnit;
    }

    /// <summary>
    /// personality is 1-based, so personality 1 reads column 0 of m_SKIRMISH_GUARD_UNITS. The
    /// prefix comes from the civ name through Core_GetCivPrefix. For an unknown civ, row 0 supplies
    /// the unit while the name still supplies the prefix.
    /// </summary>
    public string UtilsCH_GetSkirmishGuardUnit(int PlayerID, int personality)
    {
        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (iPlayerCiv < 0)
        {
            Info("UtilsCH_GetSkirmishGuardUnit: Invalid CivArrayIndex... Forcing to Value 0");
            iPlayerCiv = 0;
        }

        return Core_GetCivPrefix(strPlayerCiv) + m_SKIRMISH_GUARD_UNITS[iPlayerCiv, (personality - 1)];
    }

    public string UtilsCH_GetSkirmishHighResourcesUnit(int PlayerID)
    {
        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (iPlayerCiv < 0)
        {
            Info("UtilsCH_GetSkirmishHighResourcesUnit: Invalid CivArrayIndex... Forcing to Value 0");
            iPlayerCiv = 0;
        }

        // Uses the same row lookup as the guard unit, but the table has a single entry per civ.
        return Core_GetCivPrefix(strPlayerCiv) + m_SKIRMISH_HIGH_RESOURCES_UNIT[iPlayerCiv];
    }

    public string UtilsCH_GetConvertingPriestUnit(int PlayerID)
    {
        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (iPlayerCiv < 0)
        {
            Info("UtilsCH_GetSkirmishHighResourcesUnit: Invalid CivArrayIndex... Forcing to Value 0");
            iPlayerCiv = 0;
        }

        return Core_GetCivPrefix(strPlayerCiv) + m_CONVERTING_PRIEST_UNITS[iPlayerCiv];
    }

    /// <summary>
    /// These getters add a fixed building or unit suffix to the player's civ through
    /// UtilsCH_GetPlayerCivUnitBySuffix.
    /// </summary>
    public string UtilsCH_GetWonder(int PlayerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_Wonder");
    }

    public string UtilsCH_GetTownCenter(int PlayerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_Towncenter");
    }

    public string UtilsCH_GetVillager(int PlayerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Civ_Villager");
    }

    public string UtilsCH_GetHouse(int PlayerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_House");
    }

    public string UtilsCH_GetWatchtower(int PlayerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_Lookouttower");
    }

    public string UtilsCH_GetGuardtower(int PlayerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_GuardTower");
    }

    public string UtilsCH_GetCaravan(int PlayerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Civ_Caravan");
    }

    public string UtilsCH_GetUtilityBoat(int PlayerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Civ_UtilityBoat");
    }

    public string UtilsCH_GetArmory(int playerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(playerID, "Bldg_Armory");
    }

    public string UtilsCH_GetFortress(int playerID)
    {
        return UtilsCH_GetPlayerCivUnitBySuffix(playerID, "Bldg_Fortress");
    }



    public string UtilsCH_GetStoreHouse(int PlayerID)
    {
        string unit = UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_StoreHouse");
        // The civ at row 5 gets a fixed cart unit instead of the suffix-built storehouse name.
        if (UtilsCH_IsCivMatching(PlayerID, 5))
        {
            unit = "Ba_Civ_OxCart";
        }

        return unit;
    }

    public string UtilsCH_GetScout(int PlayerID)
    {
        // Each civ has thier own scout
        string unit = UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Cav_Scout");
        // Rows 6 and 7 replace the cavalry scout with fixed infantry scout names.
        if (UtilsCH_IsCivMatching(PlayerID, 6))
        {
            unit = "No_Inf_Scout1";
        }
        else if (UtilsCH_IsCivMatching(PlayerID, 7))
        {
            unit = "In_Inf_Scout";
        }
        return unit;
    }

    /// <summary>
    /// Returns an empty string for civs with no extra unit, so callers must check for empty before
    /// spawning anything.
    /// </summary>
    public string UtilsCH_GetExtraStartingUnit(int PlayerID)
    {
        // Some civs also start with a priest or another unit
        string unit = "";
        if (UtilsCH_IsCivMatching(PlayerID, 1))
        {
            unit = "Eg_Spc_PriestRa";
        }
        else if (UtilsCH_IsCivMatching(PlayerID, 4))
        {
            unit = "Ro_Civ_Engineer";
        }
        else if (UtilsCH_IsCivMatching(PlayerID, 5))
        {
            unit = "Ba_Civ_OxCart";
        }
        else if (UtilsCH_IsCivMatching(PlayerID, 6))
        {
            unit = "No_Inf_Scout2";
        }

        return unit;
    }

    public List<string> UtilsCH_GetListOfWalls(int PlayerID)
    {
        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        string prefix = Core_GetCivPrefix(strPlayerCiv);

        List<string> lUnit = new List<string>();
        // The civ name is compared with "Greek" case-insensitively. That civ gets the wall names
        // exactly as stored in m_WALL_UNITS, and every other civ gets them with its prefix added.
        if (string.Compare(strPlayerCiv, "Greek", true) != 0)
        {
            foreach (string unit in m_WALL_UNITS)
            {
                lUnit.Add(prefix + unit);
            }
        }
        else
        {
            foreach (string unit in m_WALL_UNITS)
            {
                lUnit.Add(unit);
            }
        }

        return lUnit;
    }

    /// <summary>
    /// Returns every entry in the civ's military table with its prefix added, with no age or
    /// factory filter. The list is empty when the civ has no table row.
    /// </summary>
    public List<string> UtilsCH_GetAllMilitaryUnits(int PlayerID)
    {
        List<string> lUnit = new List<string>();

        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (iPlayerCiv < 0)
        {
            Info("UtilsCH_GetAllMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            iPlayerCiv = 0;
        }

        if (m_MILITARY_UNITS[iPlayerCiv] == null)
        {
            Info("UtilsCH_GetAllMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + iPlayerCiv + "]");
            return lUnit;
        }

        foreach (UnitTechInfo item in m_MILITARY_UNITS[iPlayerCiv])
        {
            string unit2 = m_CivPrefixArray[iPlayerCiv] + item.UnitType;
            lUnit.Add(unit2);
        }

        return lUnit;
    }

    public List<string> UtilsCH_GetInfantryMilitaryUnits(int PlayerID)
    {
        List<string> lUnit = new List<string>();

        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        int iPlayerCiv = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);
        if (iPlayerCiv < 0)
        {
            Info("UtilsCH_GetInfantryMilitaryUnits: Invalid CivArrayIndex... Forcing to Value 0");
            iPlayerCiv = 0;
        }

        if (m_MILITARY_UNITS[iPlayerCiv] == null)
        {
            Info("UtilsCH_GetInfantryMilitaryUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + iPlayerCiv + "]");
            return lUnit;
        }

        foreach (UnitTechInfo item in m_MILITARY_UNITS[iPlayerCiv])
        {
            // Only units from the two infantry factory subtypes are included. OFC01 units are left
            // out even though the champion grants use the infantry level for them.
            if ((item.SubType == FactorySubType.INF01) || (item.SubType == FactorySubType.INF02))
            {
                string unit2 = m_CivPrefixArray[iPlayerCiv] + item.UnitType;
                lUnit.Add(unit2);
            }
        }

        return lUnit;
    }
    #endregion
}
