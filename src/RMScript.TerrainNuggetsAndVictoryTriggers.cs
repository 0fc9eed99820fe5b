/*
 * Chooses a terrain region's data and applies it to the map, then places player start groupings
 * and nuggets and builds quest-variable-gated victory and notification triggers. GetTerrain stores
 * the chosen region's record in selectedData. Every getter below reads that record, so GetTerrain,
 * plus LoadAnimalsForSkirmish on skirmish maps, must run before the getters or the Replace* calls
 * mean anything. isTerrainPickerInitalized makes InitializeTerrainPicker run at most once,
 * whichever of the two terrain entry points is called first. m_NextNuggetIndex picks the next
 * nugget to create, and m_CurrentVCTriggerIndex keeps trigger names unique across calls.
 */
using System;
using System.Collections.Generic;

public partial class RMScript:RandomMap
{
  /// <summary>
  /// Overwrites the four animal types and their suggested counts in selectedData with random picks
  /// from the animal collection keyed by the region's RegionType. Each pick also receives the
  /// region string that GetTerrain read. GetTerrain calls this before ReplaceHuntables and
  /// ReplacePredators, so those replacements use the picked types.
  /// </summary>
  public void LoadAnimalsForSkirmish()
  {
    //Handle Predators
    AnimalCollective animalData = animalList[selectedData.RegionType];
    AnimalCollective.AnimalData selectedPredatorData = animalData.GetRandomAnimalData(animalData.Predators, region);
    AnimalCollective.AnimalData selectedDangerousData = animalData.GetRandomAnimalData(animalData.Dangerous, region);
    AnimalCollective.AnimalData selectedHerdableData = animalData.GetRandomAnimalData(animalData.Herdables, region);
    AnimalCollective.AnimalData selectedHuntableData = animalData.GetRandomAnimalData(animalData.Huntables, region);

    selectedData.PredatorType = selectedPredatorData.Protounit;
    selectedData.SuggestedPredatorNum = selectedPredatorData.SuggestedNumber;

    selectedData.DangerousType = selectedDangerousData.Protounit;
    selectedData.SuggestedDangerousNum = selectedDangerousData.SuggestedNumber;

    selectedData.HerdableType = selectedHerdableData.Protounit;
    selectedData.SuggestedHerdableNum = selectedHerdableData.SuggestedNumber;

    selectedData.HuntableType = selectedHuntableData.Protounit;
    selectedData.SuggestedHuntableNum = selectedHuntableData.SuggestedNumber;

    // RandInt bounds are inclusive, as the index picks elsewhere in this file rely on, so this is
    // a coin flip. It decides which animal the two skirmishDangerousOrHerdable getters report.
    selectedData.PlaceHerdablesInSkirmish = RandomMap.RandInt(0, 1) == 1;
 }


  /// <summary>
  /// This getter and the ones below store nothing themselves; each returns the value in whichever
  /// selectedData GetTerrain or LoadAnimalsForSkirmish last set.
  /// </summary>
  string baseMix
  {
      get{return selectedData.BaseMix;}
  }

  string forestMix
  {
      get{return selectedData.ForestMix;}
  }
  string forestType
  {
      get{return selectedData.ForestType;}
  }

  string waterType
  {
      get{return selectedData.WaterType;}
  }

  string cliffType
  {
      get{return selectedData.CliffType;}
  }

  string standard01TreeType
  {
      get{return selectedData.Standard01TreeType;}
  }

  string standard02TreeType
  {
      get{return selectedData.Standard02TreeType;}
  }

  string standard2x2TreeType
  {
      get{return selectedData.Standard2x2TreeType;}
  }

  string alt2x2TreeType
  {
      get{return selectedData.Alt2x2TreeType;}
  }
  string stragglerTreeType
  {
      get{return selectedData.StragglerTreeType;}
  }

  string grassBladesType
  {
      get{return selectedData.GrassBladesType;}
  }

  string forestTerrainTexture
  {
      get{return selectedData.ForestTerrainTexture;}
  }

  string fishType
  {
      get{return selectedData.FishType;}
  }

  string predatorType
  {
      get{return selectedData.PredatorType;}
  }

  string huntableType
  {
      get{return selectedData.HuntableType;}
  }

  string dangerousType
  {
      get{return selectedData.DangerousType;}
  }

  string herdableType
  {
      get{return selectedData.HerdableType;}
  }
  int suggestedPredatorNum
  {
      get{return selectedData.SuggestedPredatorNum;}
  }
  int suggestedDangerousTypeNum
  {
      get{return selectedData.SuggestedDangerousNum;}
  }
  int suggestedHerdableNum
  {
      get{return selectedData.SuggestedHerdableNum;}
  }
  int suggestedHuntableNum
  {
      get{return selectedData.SuggestedHuntableNum;}
  }
  string birdType
  {
      get{return selectedData.BirdType;}
  }
  /// <summary>
  /// Returns the herdable type when the skirmish coin flip came up 1, otherwise the dangerous type.
  /// On non-skirmish maps the flag is whatever the region record already held.
  /// </summary>
  string skirmishDangerousOrHerdableType
  {
    get{return selectedData.PlaceHerdablesInSkirmish ? selectedData.HerdableType : selectedData.DangerousType;}
  }
  /// <summary>
  /// Uses the same flag as the type getter above, so the count returned always belongs to the type
  /// returned there.
  /// </summary>
  int skirmishSuggestedDangerousOrHerdableNum
  {
    get{return selectedData.PlaceHerdablesInSkirmish ? selectedData.SuggestedHerdableNum : selectedData.SuggestedDangerousNum;}
  }

  /// <summary>
  /// Maps strCompareType to strType01 unless strCompareType already equals either candidate,
  /// ignoring case. strType02 is only an exclusion and is never a target. Example: ("TreeGreekOak",
  /// "TreeCeltPine", "TreeBirch") adds TreeGreekOak→TreeCeltPine, while ("TreeBirch",
  /// "TreeCeltPine", "TreeBirch") adds nothing, so a map placing the region's second tree keeps it.
  /// </summary>
  void TryTreeSwap(string strCompareType, string strType01, string strType02)
  {
    if(!(
      string.Compare(strCompareType, strType01, true) == 0
        || string.Compare(strCompareType, strType02, true) == 0))
    {
      RandomMap.AddObjectReplacement(strCompareType, strType01);
    }
  }

  /// <summary>
  /// Single-tile stock trees go to the first standard type, with the second standard type exempt.
  /// The 2x2 variants go to the standard 2x2 type, with the alternate 2x2 type exempt. Each name is
  /// checked separately through TryTreeSwap.
  /// </summary>
  void ReplaceTrees(string strTreeStandard01, string strTreeStandard02, string strTree2x2, string strAltTree2x2)
  {
    TryTreeSwap("TreeGreekPine", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeGreekOak", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeEgyptianPalm", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeEgyptianSycamore", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeCeltMaple", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeCeltAlpPine", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeCeltBare", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeCeltPine", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeMinoanOlive", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeStonePine", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeCypress", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeBirch", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeUlmaceae", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeCeltBeech", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeGreekCyprus", strTreeStandard01, strTreeStandard02);
    TryTreeSwap("TreeGreekPine2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeGreekOak2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeEgyptianPalm2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeEgyptianSycamore2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeCeltMaple2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeCeltAlpPine2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeCeltBare2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeCeltPine2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeMinoanOlive2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeCeltBeech2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeStonePine2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeCypress2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeBirch2x2", strTree2x2, strAltTree2x2);
    TryTreeSwap("TreeUlmaceae2x2", strTree2x2, strAltTree2x2);
  }

  /// <summary>
  /// Registers replacements with no self-check, unlike TryTreeSwap. If strHuntableType is one of
  /// these names, that name is mapped to itself.
  /// </summary>
  void ReplaceHuntables(string strHuntableType)
  {
    RandomMap.AddObjectReplacement("Deer", strHuntableType);
    RandomMap.AddObjectReplacement("Gazelle", strHuntableType);
    RandomMap.AddObjectReplacement("DeerAlpine", strHuntableType);
    RandomMap.AddObjectReplacement("DeerCelt", strHuntableType);
  }

  /// <summary>
  /// Maps each stock predator name to the region's predator type, with no self-check, the same as
  /// the huntable list.
  /// </summary>
  void ReplacePredators(string strPredatorType)
  {
    RandomMap.AddObjectReplacement("Wolf", strPredatorType);
    RandomMap.AddObjectReplacement("Crocodile", strPredatorType);
    RandomMap.AddObjectReplacement("Lion", strPredatorType);
    RandomMap.AddObjectReplacement("WolfAlpine", strPredatorType);
    RandomMap.AddObjectReplacement("Rhino", strPredatorType);
  }

  /// <summary>
  /// Maps every listed stock cliff name to the single cliff type of the selected region.
  /// </summary>
  void ReplaceCliffs(string strCliffType)
  {
    RandomMap.AddCliffReplacement("Celtic Alps", strCliffType);
    RandomMap.AddCliffReplacement("Celtic Shore", strCliffType);
    RandomMap.AddCliffReplacement("Celtic Valley", strCliffType);
    RandomMap.AddCliffReplacement("Egyptian Desert", strCliffType);
    RandomMap.AddCliffReplacement("Greek Coast", strCliffType);
    RandomMap.AddCliffReplacement("Greek Inland", strCliffType);
    RandomMap.AddCliffReplacement("Minoan Crete", strCliffType);
    RandomMap.AddCliffReplacement("Persian Rock", strCliffType);
    RandomMap.AddCliffReplacement("CT_INVy Cliff", strCliffType);
    RandomMap.AddCliffReplacement("Northern Snow", strCliffType);
  }

  /// <summary>
  /// Picks a region name and hands it to GetTerrain as the default only. GetTerrain reads the
  /// "region" map variable first, so a variable already set overrides this random pick.
  /// </summary>
  void GetRandomTerrain(bool bFullRandom, List<string> regionList = null)
  {
    // The same guard appears in GetTerrain, so either method can be the first one called.
    if (!isTerrainPickerInitalized)
    {
      InitializeTerrainPicker();
      isTerrainPickerInitalized = true;
    }

    string pickedRegion;

    if (bFullRandom)
    {
      // Full random discards any list the caller passed and rebuilds it from every region flagged
      // AllowedInPvP.
      regionList = new List<string>(); 
      //Populate list with PvP allowed regions
      foreach ( string region in terrainList.Keys)
      {
        if(terrainList[region].AllowedInPvP)
          regionList.Add(region);
      }
    }
   
    int regionIndex = 0;
    pickedRegion = "Greek Inland";
    // With no list and no full random, the fixed "Greek Inland" name is used. A non-null list must
    // hold at least one entry for the index below to exist.
    if (regionList != null)
    {
      // Example: with three regions, RandInt(0, 2) returns 0, 1 or 2, which are the list's valid
      // indices.
      regionIndex = RandomMap.RandInt(0, regionList.Count - 1);
      pickedRegion = regionList[regionIndex];
    }
    Info("Setting random region " + pickedRegion);
    GetTerrain(pickedRegion);
  }

  /// <summary>
  /// Resolves the region, loads its record into selectedData, optionally re-rolls the animals,
  /// registers the unit, tree and cliff replacements, sets the map type from the base mix, and sets
  /// the lighting.
  /// </summary>
  void GetTerrain(string defaultRegion)
  {
    if (!isTerrainPickerInitalized)
    {
      InitializeTerrainPicker();
      isTerrainPickerInitalized = true;
    }

    // The map variable wins over defaultRegion when present. region keeps the name as read even if
    // it is not in terrainList.
    region = RandomMap.VariableGet("region", defaultRegion);
    Info("GetTerrain -- region variable: " + region);
    // Unknown names fall back to the "Greek Inland" record, which must therefore be in terrainList
    // or the indexer throws.
    if (!terrainList.TryGetValue(region, out selectedData))
      selectedData = terrainList["Greek Inland"];

    // This must precede the replacements below, because they read the animal getters that
    // LoadAnimalsForSkirmish overwrites.
    if (isMapSkirmish)
      LoadAnimalsForSkirmish();

    ReplaceHuntables(huntableType);
    ReplacePredators(predatorType);

    ReplaceTrees(
      standard01TreeType,
      standard02TreeType,
      standard2x2TreeType,
      alt2x2TreeType);

    ReplaceCliffs(cliffType);
    RandomMap.SetMapType(baseMix);

    // An empty or missing "lighting" variable means the lighting is drawn at random from the
    // region's sets. Any other value is passed through as is.
    string lighting = RandomMap.VariableGet("lighting", "");
    if (String.IsNullOrEmpty(lighting))
    {
      // Draws a 1-based pick and converts it to an index. Example: three sets gives RandInt(1, 3);
      // a roll of 2 selects LightingSets[1]. This needs at least one set.
      int index = RandomMap.RandInt(1, selectedData.LightingSets.Count);
      lighting = selectedData.LightingSets[index - 1];
    }
    RandomMap.SetLightingSet(lighting);
  }

  /// <summary>
  /// Sets a named lighting set from the time-of-day value. A random request draws from eTODList if
  /// one is given, otherwise it draws a raw integer from 0 to 3 and casts it to the enum.
  /// </summary>
  public void SetTimeOfDay(timeOfDay eTOD, List<timeOfDay> eTODList)
  {

    int m_eTOD = (int)eTOD;
    if(eTOD == timeOfDay.eTimeOfDayRandom)
    {
      int todIndex = 0;
      if(eTODList != null)
      {
        // A given list must be non-empty, since the index range is 0 to Count-1.
        todIndex = RandomMap.RandInt(0, eTODList.Count-1);
        m_eTOD = (int)eTODList[todIndex];
      }
      else
        m_eTOD = RandomMap.RandInt(0, 3);
      RandomMap.Info("SetTimeOfDay Setting random time of day " + m_eTOD);
    }
    // Morning, Noon and Evening have their own sets. Every other value goes to "Afternoon",
    // including the random member itself if eTODList contained it.
    switch ((timeOfDay) m_eTOD) // Type cast, since m_eTOD is int
    {
      case  timeOfDay.eTimeOfDayMorning:
        RandomMap.SetLightingSet("Morning");
        break;
      case timeOfDay.eTimeOfDayNoon:
        RandomMap.SetLightingSet("Noon");
        break;
      case timeOfDay.eTimeOfDayEvening:
        RandomMap.SetLightingSet("Evening");
        break;
      default:
        RandomMap.SetLightingSet("Afternoon");
        break;
    }
  }

  /// <summary>
  /// Places one "Shared_Start_Small" grouping per player at that player's start fractions. The loop
  /// starts at 1, so index 0 never gets one.
  /// </summary>
  public void PlaceStartingUnits()
  {
    for (int playerIndex = 1; playerIndex < cNumberPlayers; playerIndex++)
    {

      // The player index in the name keeps each grouping name distinct within one call.
      Grouping playerGrouping = new Grouping("Player Grouping" + playerIndex, "Shared_Start_Small");
      playerGrouping.SetGroupingPlaceOffMapOK(true);
      // Adding the grouping to playerGroupingClass lets class-distance constraints built on that
      // class keep other objects away from starts.
      playerGrouping.AddToClass(playerGroupingClass);
      playerGrouping.SetRotationType(GroupingRotationType.eGroupingRotationToLocationZ);
      playerGrouping.SetRotateUnitOrientations(false);
      playerGrouping.PlaceAtLoc(
          playerIndex,
          RandomMap.PlayerLocXFraction(playerIndex),
          RandomMap.PlayerLocZFraction(playerIndex),
          1);
    }
  }

    /// <summary>
    /// Same placement as the overload above, but with a caller-chosen grouping instead of
    /// "Shared_Start_Small".
    /// </summary>
    public void PlaceStartingUnits(string strGroupingName)
  {
    for (int playerIndex = 1; playerIndex < cNumberPlayers; playerIndex++)
    {

      Grouping playerGrouping = new Grouping("Player Grouping" + playerIndex, strGroupingName);
      playerGrouping.SetGroupingPlaceOffMapOK(true);
      playerGrouping.AddToClass(playerGroupingClass);
      playerGrouping.SetRotationType(GroupingRotationType.eGroupingRotationToLocationZ);
      playerGrouping.SetRotateUnitOrientations(false);
      playerGrouping.PlaceAtLoc(
          playerIndex,
          RandomMap.PlayerLocXFraction(playerIndex),
          RandomMap.PlayerLocZFraction(playerIndex),
          1);
    }
  }

  /// <summary>
  /// PvP maps get no nuggets. Otherwise the count depends on map size, compared without case:
  /// "Small" gives 2, "Large" gives 4, anything else 3. Each nugget searches outward from the map
  /// centre under five distance constraints.
  /// </summary>
  void Core_GenerateNuggets(string strMapSize, Class cPlayer, Class cQuest, Class cCliff, bool bIsPvP, bool bAway)
  {
    if (!bIsPvP)
    {
      // The avoidNugget constraint refers to this class, and each nugget joins it before
      // placement, so later nuggets in the loop keep 30 m from earlier ones.
      Class cNugget = new Class("nugget");

      float flAvoidPlayerDistance = 60.0f;
      // The away variant raises the player buffer from 60 to 180 m, or to 120 m on Small maps.
      if (bAway == true)
      {
        flAvoidPlayerDistance = 180.0f;
        if (String.Compare(strMapSize, "Small", true) == 0)
        {
          flAvoidPlayerDistance = 120.0f;
        }
      }
      Constraint cAvoidPlayer = new ClassDistanceConstraint("avoidPlayer", cPlayer, flAvoidPlayerDistance);
      Constraint cAvoidAll = new ClassDistanceConstraint("avoidAll", Class.All, 5.0f);
      Constraint cAvoidNugget = new ClassDistanceConstraint("avoidNugget", cNugget, 30.0f);
      Constraint cAvoidQuest = new ClassDistanceConstraint("avoidQuest", cQuest, 10.0f);
      Constraint cAvoidCliff = new ClassDistanceConstraint("avoidCliff", cCliff, 10.0f);
      int nNuggets = 3;
      if (String.Compare(strMapSize, "Small", true) == 0)
      {
        nNuggets = 2;
      }
      else if (String.Compare(strMapSize, "Large", true) == 0)
      {
        nNuggets = 4;
      }
      for (int i = 0; i < nNuggets; i++)
      {
        // m_NextNuggetIndex advances only for a valid nugget.
        Nugget ns = new Nugget(m_NextNuggetIndex);

        if (ns.IsValid())
        {

          ns.SetMinDistance(0.0f);
          // The search runs from the centre (0.5, 0.5) out to a radius of half the x extent, as
          // converted by XFractionToMeters.
          ns.SetMaxDistance(XFractionToMeters(0.5f));
          ns.AddToClass(cNugget);
          ns.AddConstraint(cAvoidPlayer);
          ns.AddConstraint(cAvoidAll);
          ns.AddConstraint(cAvoidNugget);
          ns.AddConstraint(cAvoidQuest);
          ns.AddConstraint(cAvoidCliff);

          {
            // Owner 0 and one copy, at the map centre; the min and max distances set above decide
            // where it actually lands.
            ns.PlaceAtLoc(0, 0.5f, 0.5f, 1);
          }
          m_NextNuggetIndex++;
        }
      }
    }
  }

  /// <summary>
  /// Same counts and player and nugget buffers as the overload above. The caller's constraints
  /// replace the fixed avoid-all, quest and cliff ones. cConstraints must be non-null, because the
  /// foreach reads it with no check.
  /// </summary>
  void Core_GenerateNuggets(string strMapSize, Class cPlayer, List<Constraint> cConstraints, bool bIsPvP, bool bAway)
  {
    if (!bIsPvP)
    {
      Class cNugget = new Class("nugget");

      float flAvoidPlayerDistance = 60.0f;
      if (bAway == true)
      {
        flAvoidPlayerDistance = 180.0f;
        if(String.Compare(strMapSize, "Small", true)== 0)
        {
          flAvoidPlayerDistance = 120.0f;
        }
      }
      Constraint cAvoidPlayer = new ClassDistanceConstraint("avoidPlayer", cPlayer, flAvoidPlayerDistance);
      Constraint cAvoidNugget = new ClassDistanceConstraint("avoidNugget", cNugget, 30.0f);
      int nNuggets = 3;
      if (String.Compare(strMapSize, "Small", true)== 0)
      {
        nNuggets = 2;
      }
      else if (String.Compare(strMapSize, "Large", true)== 0)
      {
        nNuggets = 4;
      }

      for (int i = 0; i < nNuggets; i++)
      {
        Nugget ns = new Nugget(m_NextNuggetIndex);

        if (ns.IsValid())
        {

          ns.SetMinDistance(0.0f);
          ns.SetMaxDistance(XFractionToMeters(0.5f));
          ns.AddToClass(cNugget);
          ns.AddConstraint(cAvoidPlayer);
          ns.AddConstraint(cAvoidNugget);
          foreach(Constraint constraint in cConstraints)
          {
            ns.AddConstraint(constraint);
          }

          {
            ns.PlaceAtLoc(0, 0.5f, 0.5f, 1);
          }
          m_NextNuggetIndex++;
        }
      }
    }
  }

  /// <summary>
  /// bIsPvP defaults to true, and true places nothing, so callers must pass false to get nuggets.
  /// </summary>
  public void GenerateNuggets(string strMapSize, Class cPlayer, Class cQuest, Class cCliff, bool bIsPvP = true)
  {
    Core_GenerateNuggets(strMapSize, cPlayer, cQuest, cCliff, bIsPvP, false);
  }

  /// <summary>
  /// Forwards to the constraint-list core with the standard 60 m player buffer.
  /// </summary>
  public void GenerateNuggets(string strMapSize, Class cPlayer, List<Constraint> cConstraints, bool bIsPvP)
  {
    Core_GenerateNuggets(strMapSize, cPlayer, cConstraints, bIsPvP, false);
  }

  /// <summary>
  /// Forwards with bAway set, giving the larger player buffer.
  /// </summary>
  public void GenerateNuggetsAwayFromPlayer(string strMapSize, Class cPlayer, Class cQuest, Class cCliff, bool bIsPvP)
  {
    Core_GenerateNuggets(strMapSize, cPlayer, cQuest, cCliff, bIsPvP, true);
  }

  /// <summary>
  /// Places one nugget exactly at the given fractions, because min and max distance are both zero.
  /// An invalid nugget is only logged, and the index is not advanced.
  /// </summary>
  public void GenerateNuggetAtLoc(Class cNugget, float locX, float locZ)
  {
    Nugget ns = new Nugget(m_NextNuggetIndex);
    if (!ns.IsValid())
    {
      RandomMap.Info("nuggetUtils: GenerateNuggetAtLoc: Could not place the invalid nugget" + m_NextNuggetIndex);
      return;
    }
    ns.SetMinDistance(0.0f);
    ns.SetMaxDistance(0.0f);

    // The class is optional here, unlike the batch generators, which always use their own nugget
    // class.
    if (cNugget != null)
    {
      ns.AddToClass(cNugget);
    }

    ns.PlaceAtLoc(0, locX, locZ, 1);
    m_NextNuggetIndex++;
  }

  //-------------------------------------------------------------------------

  public void makeNuggetsLegendary()
  {
    // One-shot guard: the unit changes below are applied at most once however many legendary
    // nuggets are placed.
    if (areNuggetsLegendary == false)
    {
      UtilsCT_ModifyUnitHealth(0, "Nugget_Npc_RaiderChief", 1200.0f, 0.0f);
      UtilsCT_ModifyUnitMeleeDPS(0, "Nugget_Npc_RaiderChief", 2.0f, 1.0f, 1.0f, 1.0f);
      areNuggetsLegendary = true;
    }
  }

  //-------------------------------------------------------------------------

  public bool placeLegendaryNugget(
    List<Constraint> nuggetConstraints, Class nuggetClass,
    float xFrac, float zFrac,
    float minNuggetAreaSize, float maxNuggetAreaSize,
    int nuggetDefenderID, string nuggetDefenseGrouping, bool excludeDefenseGrouping)
  {
    // Builds an area first, so constraints decide the spot. The optional defender grouping and the
    // nugget are then both placed at the area's resolved location. m_NextNuggetIndex advances on
    // every exit, success or failure, so each area and defender-grouping name stays distinct.
    makeNuggetsLegendary();
    Nugget ns = new Nugget(m_NextNuggetIndex);
    if (!ns.IsValid())
    {
      RandomMap.Info("nuggetUtils: placeLegendaryNugget: Nugget" + m_NextNuggetIndex + " was invalid and could not be placed!");
      m_NextNuggetIndex++;
      return false;
    }
    Area nuggetArea = new Area("NuggetArea" + m_NextNuggetIndex);
    // -1 for either fraction leaves the location unset, so the area is positioned by its
    // constraints alone. Both fractions must differ from -1 for a fixed location to apply.
    if (xFrac != -1 && zFrac != -1)
    {
      nuggetArea.SetLocation(xFrac, zFrac);
    }
    nuggetArea.SetSize(minNuggetAreaSize, maxNuggetAreaSize);
    nuggetArea.SetCoherence(1.0f);

    if (nuggetConstraints != null)
    {
      for (int iIndex = 0; iIndex < nuggetConstraints.Count; iIndex++)
      {
        nuggetArea.AddConstraint(nuggetConstraints[iIndex]);
      }
    }

    // Without a built area there is no location to use, so the method returns false before any
    // defender or nugget is placed.
    if (!nuggetArea.Build())
    {
      RandomMap.Info("nuggetUtils: placeLegendaryNugget: Failed to place the nugget Area for nugget " + m_NextNuggetIndex + "!");
      m_NextNuggetIndex++;
      return false;
    }
    float actualX = 0.0f;
    float actualZ = 0.0f;
    // The defenders and the nugget both use these coordinates, so they land on the same spot.
    nuggetArea.GetLocation(ref actualX, ref actualZ);

    if (!excludeDefenseGrouping)
    {
      Grouping extraNuggetDef;
      // An empty name selects the default legendary defense grouping.
      if (nuggetDefenseGrouping == "")
        extraNuggetDef = new Grouping("extraNuggetDefense" + m_NextNuggetIndex, "Nuggets\\legendaryNuggetDefense");
      else
        extraNuggetDef = new Grouping("extraNuggetDefense" + m_NextNuggetIndex, nuggetDefenseGrouping);
      if (nuggetClass != null)
      {
        extraNuggetDef.AddToClass(nuggetClass);
      }
      // A return of 0 is only logged; the nugget is still placed.
      if (extraNuggetDef.PlaceAtLoc(nuggetDefenderID, actualX, actualZ, 1) == 0)
      {
        RandomMap.Info("nuggetUtils: placeLegendaryNugget: Failed to place nugget " + m_NextNuggetIndex + " defenders!");
      }
    }

    // Only a return of exactly 1 counts as success.
    if (ns.PlaceAtLoc(0, actualX, actualZ, 1) == 1)
    {
      // The class is joined only after a successful placement, unlike the batch generators, which
      // join it before placing.
      if (nuggetClass != null)
      {
        ns.AddToClass(nuggetClass);
      }

      m_NextNuggetIndex++;
      return true;
    }

    m_NextNuggetIndex++;
    return false;
  }

  //-------------------------------------------------------------------------

  public int CreateKillTrigger(
    string strVarName,
    List<GlobalChallengeQuest> challengeQuestList)
  {
    // Like the other trigger builders here, the conditions and effects that follow are added right
    // after the trigger is created, with no SwitchToTrigger call.
    int killTriggerIndex = CreateTrigger(
      "UtilsVC_KILLTRIGGER_" + m_CurrentVCTriggerIndex,
      false,
      false);

    // The trigger fires only while the variable is below 1. Setting it to 1 as the last effect
    // makes the objective completions happen once.
    TriggerCondition_QuestVarCheck(strVarName, "<", 1);
    if (challengeQuestList != null)
    {
      foreach (GlobalChallengeQuest challenge in challengeQuestList)
      {
        if (challenge.mStrObjectiveNames != null)
        {
          foreach (string objective in challenge.mStrObjectiveNames)
          {
            // Completes every listed objective of each challenge quest. Challenges with a null
            // objective list are skipped.
            TriggerEffect_QuestObjectiveComplete(challenge.mQuestID, objective);
            RandomMap.Info("CreateKillTrigger Quest win set ID" + challenge.mQuestID + " Obj " + objective);
          }
        }
      }
    }
    TriggerEffect_QuestVarSet(strVarName, 1);

    // Advancing the counter keeps trigger names unique for the next builder call.
    m_CurrentVCTriggerIndex++;
    return killTriggerIndex;
  }

  //-------------------------------------------------------------------------

  public int UtilsVC_BuildWonderNotificationTrigger(
    string strVarName,
    string strVarNameFinished,
    int nPlayerIdx,
    bool bDemo)
  {
    // Creates two triggers that re-arm each other. The build trigger fires when the player starts
    // a wonder, and the gone trigger fires when the player no longer has one under construction.
    // The flag variable stops repeats, so each wonder start gives one popup.
    int wonderBuildIndex = RandomMap.CreateTrigger("UtilsVC_WONDERBUILD_" + m_CurrentVCTriggerIndex);
    int wonderGoneIndex = CreateTrigger("UtilsVC_WONDERGONE_" + m_CurrentVCTriggerIndex,false, false);

    int nPlayerTeam = RandomMap.GetPlayerTeam(nPlayerIdx);
    string identifyingPlayerBuildingWonderVar = "Player" + nPlayerIdx + "BuildingWonder";
    // An explicit switch is needed here because two triggers exist and conditions must go to the
    // build trigger.
    RandomMap.SwitchToTrigger(wonderBuildIndex);
    TriggerCondition_QuestVarCheck(strVarNameFinished, "<", 1);
    TriggerCondition_QuestVarCheck(strVarName, "<", 1);
    // The per-player flag must be 0, which blocks refiring until the gone trigger clears it.
    TriggerCondition_QuestVarCheck(identifyingPlayerBuildingWonderVar, "==", 0);
    TriggerCondition_PlayerIsBuilding(nPlayerIdx, "UnitTypeBldgWonder", "==", 1);
    TriggerEffect_QuestVarSet(identifyingPlayerBuildingWonderVar, 1);
    // Only teams 0 and 1 get a popup, each with its own text; other teams get none.
    if (nPlayerTeam == 0)
    {
      TriggerEffect_PopupText("AdvisorSeated", "{63586}", 0.5f, 0.25f);
    }
    else if(nPlayerTeam == 1)
    {
      TriggerEffect_PopupText("AdvisorSeated", "{63587}", 0.5f, 0.25f);
    }
    // In demo mode the first wonder start also sets strVarName to 1, which closes the checks on
    // that variable in every trigger gated by it.
    if (bDemo)
    {
      TriggerEffect_QuestVarSet(strVarName, 1);
    }

    //Go to the wonder gone trigger
    TriggerEffect_FireEvent(wonderGoneIndex);

    // Conditions and effects from here on belong to the gone trigger.
    RandomMap.SwitchToTrigger(wonderGoneIndex);
    TriggerCondition_PlayerIsBuilding(nPlayerIdx, "UnitTypeBldgWonder", "==", 0);
    //Set this player is not building the wonder
    TriggerEffect_QuestVarSet(identifyingPlayerBuildingWonderVar, 0);
    // Re-arms the build trigger so the next wonder start is reported again.
    TriggerEffect_FireEvent(wonderBuildIndex);

    m_CurrentVCTriggerIndex++;
    return wonderBuildIndex;
  }

  //-------------------------------------------------------------------------

  public int UtilsVC_PlayerDefeatedTownCenterNotificationTrigger(
    string strVarName,
    string strVarNameFinished,
    int nPlayerIdx,
    bool bDemo)
  {

    // Fires once the player has no town centres while both variables are still below 1. Only team
    // 1 gets a popup.
    int defeatMessageIndex = RandomMap.CreateTrigger("UtilsVC_PLAYERDEFEATEDMSGTRIGGER_" + m_CurrentVCTriggerIndex);
    int nPlayerTeam = RandomMap.GetPlayerTeam(nPlayerIdx);

    TriggerCondition_QuestVarCheck(strVarNameFinished, "<", 1);
    TriggerCondition_QuestVarCheck(strVarName, "<", 1);
    TriggerCondition_PlayerUnitCount(nPlayerIdx, "AbstractTownCenter", "==", 0);
    if (nPlayerTeam == 1)
    {
      TriggerEffect_PopupText("AdvisorSeated", "{63585}", 0.5f, 0.25f);
    }
    // Demo mode sets strVarName to 1, closing the shared gate the same way the wonder trigger
    // does.
    if (bDemo)
    {
      TriggerEffect_QuestVarSet(strVarName, 1);
    }


    m_CurrentVCTriggerIndex++;
    return defeatMessageIndex;
  }

  //-------------------------------------------------------------------------
  public int UtilsVC_SetTownCenterVictoryTriggerIndividual(
    int nTeamVictorIdx,
    int nPlayerIdx,
    string strQuestVarName,
    string strQuestVarIndividualName,
    int triggerIDIndividual,
    GlobalChallengeQuest challengeQuest)
  {
    // Per-player town-centre victory: a player outside the victor team must have zero town
    // centres. A player on the victor team gets no unit condition, so only the quest variable
    // gates the trigger.
    int victoryTriggerIndex = RandomMap.CreateTrigger("UtilsVC_TOWNCENTERVICTORYTRIGGERINDIVIDUAL_" + m_CurrentVCTriggerIndex);
    if (RandomMap.GetPlayerTeam(nPlayerIdx) != nTeamVictorIdx)
    {
      TriggerCondition_PlayerUnitCount(nPlayerIdx, "AbstractTownCenter", "==", 0);
    }

    TriggerCondition_QuestVarCheck(strQuestVarName, "<", 1);
    if (challengeQuest != null && challengeQuest.mStrObjectiveNames != null)
    {
      foreach (string objective in challengeQuest.mStrObjectiveNames)
      {
        TriggerEffect_QuestObjectiveComplete(challengeQuest.mQuestID, objective);
        RandomMap.Info("UtilsVC_SetTownCenterVictoryTrigger Achievement win set ID" + challengeQuest.mQuestID + " Obj " + objective);
      }
    }
    // -1 means there is no follow-up trigger to fire.
    if(triggerIDIndividual != -1)
      TriggerEffect_FireEvent(triggerIDIndividual);
    // Every firing also calls the player AI's resignHandler function for nPlayerIdx.
    TriggerEffect_AIFunc(nPlayerIdx, "resignHandler", -1);

    m_CurrentVCTriggerIndex++;
    return victoryTriggerIndex;
  }
    //-------------------------------------------------------------------------
  public int UtilsVC_SetTownCenterVictoryTrigger(
    bool bSetVictory, 
    string strEndingProtip, 
    int nTeamVictorIdx, 
    string strQuestVarName, 
    string strQuestObjectiveName, 
    int nQuestID,
    List<GlobalChallengeQuest> challengeQuestList = null)
  {
    // The trigger needs every player outside the victor team, from index 1 up, to have zero town
    // centres at once. Example: five slots with players 1–4 on teams 0,0,1,1 and victor team 0
    // gives conditions on players 3 and 4 only.
    int victoryTriggerIndex = RandomMap.CreateTrigger("UtilsVC_TOWNCENTERVICTORYTRIGGER_" + m_CurrentVCTriggerIndex);
    for (int nPlayerIdx = 1; nPlayerIdx < cNumberPlayers; nPlayerIdx++)
    {
      if (RandomMap.GetPlayerTeam(nPlayerIdx) != nTeamVictorIdx)
      {
        TriggerCondition_PlayerUnitCount(nPlayerIdx, "AbstractTownCenter", "==", 0);
      }
    }
    TriggerCondition_QuestVarCheck(strQuestVarName, "<", 1);
    // Victory completes the main objective and every challenge objective. Otherwise the main
    // objective is failed, with the fail effect added once per non-victor player, twice in the
    // example above.
    if (bSetVictory)
    {
      TriggerEffect_QuestObjectiveComplete(nQuestID, strQuestObjectiveName);
      if (challengeQuestList != null)
      {
        foreach (GlobalChallengeQuest challenge in challengeQuestList)
        {
          if (challenge.mStrObjectiveNames != null)
          {
            foreach (string objective in challenge.mStrObjectiveNames)
            {
              TriggerEffect_QuestObjectiveComplete(challenge.mQuestID, objective);
              RandomMap.Info("UtilsVC_SetTownCenterVictoryTrigger Achievement win set ID" + challenge.mQuestID + " Obj " + objective);
            }
          }
        }
      }
    }
    else
    {
      for (int nPlayerIdx = 1; nPlayerIdx < cNumberPlayers; nPlayerIdx++)
      {
        if (RandomMap.GetPlayerTeam(nPlayerIdx) != nTeamVictorIdx)
        {
          TriggerEffect_QuestObjectiveFail(nQuestID, strQuestObjectiveName);
        }
      }
    }
    // Closing the variable stops this trigger, and any other trigger gated by the same variable,
    // from firing again.
    TriggerEffect_QuestVarSet(strQuestVarName, 1);
    // A null or empty protip string skips the protip.
    if (!string.IsNullOrEmpty(strEndingProtip))
    {
      TriggerEffect_ShowProtip(strEndingProtip);
    }

    m_CurrentVCTriggerIndex++;
    return victoryTriggerIndex;
  }

  public int UtilsVC_PlayerDefeatedKillAllNotificationTrigger(string strVarName, string strVarNameFinished, int nPlayerIdx, bool bDemo)
  {

    // Same gating as the town-centre notification, but it counts LogicalTypeNeededForVictory
    // units. Teams 0 and 1 each get their own popup text.
    int defeatMessageIndex = RandomMap.CreateTrigger("UtilsVC_PLAYERDEFEATEDKILLALLMSGTRIGGER_" + m_CurrentVCTriggerIndex);
    int nPlayerTeam = RandomMap.GetPlayerTeam(nPlayerIdx);

      TriggerCondition_QuestVarCheck(strVarNameFinished, "<", 1);
      TriggerCondition_QuestVarCheck(strVarName, "<", 1);
      TriggerCondition_PlayerUnitCount(
        nPlayerIdx, 
        "LogicalTypeNeededForVictory", 
        "==", 0);
    if (nPlayerTeam == 0)
    {
      TriggerEffect_PopupText("AdvisorSeated", "{63584}", 0.5f, 0.25f);
    }
    else if(nPlayerTeam == 1)
    {
      TriggerEffect_PopupText("AdvisorSeated", "{63585}", 0.5f, 0.25f);
    }
    // Demo mode closes strVarName, the same as the other notification builders.
    if (bDemo)
    {
      TriggerEffect_QuestVarSet(strVarName, 1);
    }
    

    m_CurrentVCTriggerIndex++;
    return defeatMessageIndex;
  }
  public int UtilsVC_SetKillAllVictoryTriggerIndividual(
  int nTeamVictorIdx, 
  int nPlayerIdx, 
  string strQuestVarName, 
  int triggerIDIndividual,
  GlobalChallengeQuest challengeQuest)
  {
    // Per-player kill-all victory: a player outside the victor team must have no
    // LogicalTypeNeededForVictory units. Unlike the town-centre version, it always fires
    // triggerIDIndividual with no -1 check, and it calls no AI function.
    int victoryTriggerIndex = RandomMap.CreateTrigger("UtilsVC_KILLALLVICTORYTRIGGERINDIVIDUAL_" + m_CurrentVCTriggerIndex);
    if (RandomMap.GetPlayerTeam(nPlayerIdx) != nTeamVictorIdx)
    {
      TriggerCondition_PlayerUnitCount(
        nPlayerIdx, 
        "LogicalTypeNeededForVictory", 
        "==", 0);
    }
    TriggerCondition_QuestVarCheck(strQuestVarName, "<", 1);
    // Both the challenge and its objective list may be null; either one skips the completions.
    if (challengeQuest != null && challengeQuest.mStrObjectiveNames != null)
    {
      foreach (string objective in challengeQuest.mStrObjectiveNames)
      {
        TriggerEffect_QuestObjectiveComplete(challengeQuest.mQuestID, objective);
        RandomMap.Info("UtilsVC_SetKillAllVictoryTriggerIndividual Achievement win set ID" + challengeQuest.mQuestID + " Obj " + objective);
      }
    }
    TriggerEffect_FireEvent(triggerIDIndividual);
    m_CurrentVCTriggerIndex++;
    return victoryTriggerIndex;
  }
    //-------------------------------------------------------------------------
  public int UtilsVC_SetKillAllVictoryTrigger(
    bool bSetVictory, 
    string strEndingProtip, 
    int nTeamVictorIdx, 
    string strQuestVarName, 
    string strQuestObjectiveName, 
    int nQuestID,
    List<GlobalChallengeQuest> challengeQuestList = null)
  {
    // Mirrors the team town-centre victory, but every non-victor player must have zero
    // LogicalTypeNeededForVictory units, not zero town centres.
    int victoryTriggerIndex = RandomMap.CreateTrigger("UtilsVC_KILLALLVICTORYTRIGGER_" + m_CurrentVCTriggerIndex);
    for (int nPlayerIdx = 1; nPlayerIdx < cNumberPlayers; nPlayerIdx++)
    {
      if (RandomMap.GetPlayerTeam(nPlayerIdx) != nTeamVictorIdx)
      {
        TriggerCondition_PlayerUnitCount(
          nPlayerIdx, 
          "LogicalTypeNeededForVictory", 
          "==", 0);
      }
    }
    TriggerCondition_QuestVarCheck(strQuestVarName, "<", 1);
    // The victory branch completes objectives; the other branch fails the main objective once per
    // non-victor player.
    if (bSetVictory)
    {
      TriggerEffect_QuestObjectiveComplete(nQuestID, strQuestObjectiveName);
      if (challengeQuestList != null)
      {
        foreach (GlobalChallengeQuest challenge in challengeQuestList)
        {
          if (challenge.mStrObjectiveNames != null)
          {
            foreach (string objective in challenge.mStrObjectiveNames)
            {
              TriggerEffect_QuestObjectiveComplete(challenge.mQuestID, objective);
              RandomMap.Info("UtilsVC_SetKillAllVictoryTrigger Achievement win set ID" + challenge.mQuestID + " Obj " + objective);
            }
          }
        }
      }
    }
    else
    {
      for (int nPlayerIdx = 1; nPlayerIdx < cNumberPlayers; nPlayerIdx++)
      {
        if (RandomMap.GetPlayerTeam(nPlayerIdx) != nTeamVictorIdx)
        {
          TriggerEffect_QuestObjectiveFail(nQuestID, strQuestObjectiveName);
        }
      }
    }
    // Setting the variable to 1 ends the gate shared with the kill-all notification triggers built
    // on the same name.
    TriggerEffect_QuestVarSet(strQuestVarName, 1);
    if (!string.IsNullOrEmpty(strEndingProtip))
    {
      TriggerEffect_ShowProtip(strEndingProtip);
    }

    m_CurrentVCTriggerIndex++;
    return victoryTriggerIndex;
  }

}
