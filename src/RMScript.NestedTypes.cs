/*
 * Declares the small data types shared by map scripts: plain records for object sets, animals,
 * tech, units, factories and map loader settings, plus a few helpers that have behaviour.
 * HuntingArea bundles an area, its herd and its decorations, and builds them all in one Place
 * call. DeerHuntingArea and GenericHuntingArea set the animal count, then choose terrain and edge
 * trees from a region name. PlayerPlacementHelper derives front-line midpoints and unit directions
 * from a centre and an offset, and InfluenceSegment interpolates points along a line. Most other
 * types only hold the values given to their constructors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

//
// The primary RMScript file that should be used as a template for all (public) scripts. This file defines most helper
// classes and structures that should be used by most, if not every, script.
//
public partial class RMScript : RandomMap
{
    /// <summary>
    /// Holds references to the two dictionaries passed in. The dictionaries are shared, not copied,
    /// so later changes to them show through here.
    /// </summary>
    private struct ExternalObjectSet
    {
        public Dictionary<string, ObjectDef> ObjectList;
        public Dictionary<string, Grouping> GroupingList;

        public ExternalObjectSet(Dictionary<string, ObjectDef> ObjectDefIDList, Dictionary<string, Grouping> GroupingIDList)
        {
            ObjectList = ObjectDefIDList;
            GroupingList = GroupingIDList;
        }
    }

    /// <summary>
    /// Groups animal choices by role. Each entry may list regions where it must not be picked.
    /// </summary>
    public struct AnimalCollective
    {
        public struct AnimalData
        {
            public string Protounit;
            public int SuggestedNumber;
            /// <summary>
            /// Regions where this animal is skipped, matched through List.Contains, so by exact
            /// string; null means the animal is allowed everywhere.
            /// </summary>
            public List<string> ExcludeList;
        }

        /// <summary>
        /// These lists are reference-type struct fields, so they stay null until assigned.
        /// </summary>
        public List<AnimalData> Predators;
        public List<AnimalData> Dangerous;
        public List<AnimalData> Herdables;
        public List<AnimalData> Huntables;

        /// <summary>
        /// Draws entries from dataList at random until one is allowed in regionName, so an entry
        /// excluded for that region is never returned.
        /// </summary>
        public AnimalData GetRandomAnimalData(List<AnimalData> dataList, string regionName)
        {
            bool validType = false;
            AnimalData chosenData = new AnimalData();
            do
            {
                int randIndex = RandInt(0, dataList.Count-1);
                chosenData = dataList[randIndex];
                if ((chosenData.ExcludeList == null) || (!chosenData.ExcludeList.Contains(regionName)))
                    validType = true;
            }
            while (!validType);
            return chosenData;
        }
    }

    //used to provide convenience functions to control herds of hunting stuff
    public class HuntingArea
    {
        /// <summary>
        /// NumAnimals defaults to zero and must be set before Place; the derived classes set it in
        /// their constructors.
        /// </summary>
        public Area MainArea;
        public ObjectDef Animals;
        public int NumAnimals;

        /// <summary>
        /// Both constraints are built from MainArea with distance 2.0. The first goes to the herd
        /// and the inside decorations, the second to the edge decorations.
        /// </summary>
        private Constraint AreaEdgeConstraint;
        private Constraint AreaNearEdgeConstraint;

        private class ObjectInfo
        {
            public ObjectDef Def;
            public int Count;
        }

        /// <summary>
        /// Each entry pairs a definition with how many to place; Place goes through them in
        /// insertion order.
        /// </summary>
        private List<ObjectInfo> Decorations = new List<ObjectInfo>();

        /// <summary>
        /// Shared by all instances and incremented at the end of each constructor, so the area,
        /// constraint and herd names differ between hunting areas.
        /// </summary>
        private static int Counter;

        public HuntingArea(string terrainTexture, string animalType)
        {
            // Create the area first
            MainArea = new Area("hunting area" + Counter);
            // The area is 60 to 80 tiles, converted to map fractions.
            MainArea.SetSize(RandomMap.AreaTilesToFraction(60), RandomMap.AreaTilesToFraction(80));
            MainArea.SetTerrainType(terrainTexture);
            MainArea.SetCoherence(0.6f);
            MainArea.SetSmoothDistance(3);
            MainArea.SetConstraintBufferParameters(3.0f, 0.3f, 0.7f);
            MainArea.SetWarnFailure(false);

            AreaEdgeConstraint = new EdgeDistanceConstraint("deer edge" + Counter, MainArea, 2.0f);
            AreaNearEdgeConstraint = new EdgeMaxDistanceConstraint("deer near edge" + Counter, MainArea, 2.0f);

            // The herd definition holds only animalType and is bound by AreaEdgeConstraint; its
            // count is taken from NumAnimals when Place runs.
            Animals = new ObjectDef("hunting animal" + Counter);
            Animals.AddItem(animalType, 1, 1f);
            Animals.SetMinDistance(0);
            Animals.SetMaxDistance(0);
            Animals.SetCreateHerd(true);
            Animals.AddConstraint(AreaEdgeConstraint);

            // Incremented last so that every name created in this constructor shares the same
            // number.
            Counter++;
        }

        /// <summary>
        /// Queues a decoration bound by the same edge constraint as the animals; nothing is placed
        /// until Place is called.
        /// </summary>
        public void AddInsideDecoration(string decorationType, int count)
        {
            ObjectInfo info = new ObjectInfo();
            // The name combines Counter's current value with the list length. The constructor has
            // already incremented Counter, so this number differs from the one in the area's own
            // name.
            info.Def = new ObjectDef("hunting area inside def " + Counter + "-" + Decorations.Count);
            info.Count = count;
            info.Def.AddItem(decorationType, 1, 1.0f);
            info.Def.SetMinDistance(0);
            info.Def.SetMaxDistance(0);
            info.Def.AddConstraint(AreaEdgeConstraint);
            Decorations.Add(info);
        }

        /// <summary>
        /// Works like AddInsideDecoration but binds the decoration to AreaNearEdgeConstraint
        /// instead.
        /// </summary>
        public void AddEdgeDecoration(string decorationType, int count)
        {
            ObjectInfo info = new ObjectInfo();
            info.Def = new ObjectDef("hunting area edge def " + Counter + "-" + Decorations.Count);
            info.Count = count;
            info.Def.AddItem(decorationType, 1, 1.0f);
            info.Def.SetMinDistance(0);
            info.Def.SetMaxDistance(0);
            info.Def.AddConstraint(AreaNearEdgeConstraint);
            Decorations.Add(info);
        }

        /// <summary>
        /// Builds the area, then places the herd and then each queued decoration in it. Placement
        /// runs even when Build returns false; the return value only reports the build result.
        /// </summary>
        public bool Place()
        {
            bool ret = MainArea.Build();

            Animals.PlaceInArea(0, MainArea, NumAnimals);

            foreach (ObjectInfo info in Decorations)
            {
                info.Def.PlaceInArea(0, MainArea, info.Count);
            }

            return ret;
        }
    }

    // A little inheritance trick to make creating these kind of area much easier and therefore, much use more readable
    public class DeerHuntingArea : HuntingArea
    {
        /// <summary>
        /// Starts from the default Greek floor and deer, then replaces the floor and adds edge
        /// trees according to the region. Any unlisted region, including Greek Coastal, falls to
        /// the last branch. Greek Inland and that last branch also add one to three bushes or rocks
        /// inside, chosen by a coin flip.
        /// </summary>
        public DeerHuntingArea(string regionName, int count)
            : base("Greek\\forestfloor11_df", "deer")
        {
            NumAnimals = count;

            // Each branch replaces the base terrain set by HuntingArea's constructor, and the edge
            // tree count is 1 or 2.
            if (NoCaseCompare(regionName, "Greek Inland"))
            {
                MainArea.SetTerrainType("Greek\\forestfloor21_df");
                AddEdgeDecoration("TreeGreekOak", RandInt(1, 2));
                if (RandInt(0, 1) == 0)
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                else
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
            }
            else if (NoCaseCompare(regionName, "Celtic Alps"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor41_df");
                AddEdgeDecoration("TreeCeltAlpPine", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Valley"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor44_df");
                AddEdgeDecoration("TreeCeltMaple", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Shore"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor47_df");
                AddEdgeDecoration("TreeCeltBeech", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Sand") ||
                     NoCaseCompare(regionName, "Egyptian Marsh"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Rock"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Persian Rock"))
            {
                MainArea.SetTerrainType("Persian\\PersianRock_ForestFloor_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Minoan Crete"))
            {
                MainArea.SetTerrainType("Minoan\\forestfloor51_df");
                AddEdgeDecoration("TreeMinoanOlive", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Persian Valley"))
            {
                MainArea.SetTerrainType("Persian\\PersianValley_ForestFloor_df");
                AddEdgeDecoration("TreePersianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Autumn"))
            {
                MainArea.SetTerrainType("Celeste\\AutumnForestFloor44_df");
                AddEdgeDecoration("TreeAutumnMaple", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Northern Tundra"))
            {
                MainArea.SetTerrainType("Celt\\TundraForestFloor51_df");
                AddEdgeDecoration("TreeTundraWillow", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Roman Inland"))
            {
                MainArea.SetTerrainType("Roman\\RomanForestFloor21_df");
                AddEdgeDecoration("TreeRomanPine", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Roman Country"))
            {
                MainArea.SetTerrainType("Roman\\RomanCountryForestFloor01_df");
                AddEdgeDecoration("TreeRomanSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Indian Marsh"))
            {
                MainArea.SetTerrainType("Indian\\ForestFloor01_df");
                AddEdgeDecoration("TreeIndianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Indian Rocky"))
            {
                MainArea.SetTerrainType("Indian\\ForestFloor02_df");
                AddEdgeDecoration("TreeIndianTeak", RandInt(1, 2));
            }
            else // Greek Coastal
            {
                MainArea.SetTerrainType("Greek\\forestfloor11_df");
                AddEdgeDecoration("TreeGreekPine", RandInt(1, 2));
                if (RandInt(0, 1) == 0)
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                else
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
            }
        }
    }

    /// <summary>
    /// Uses the same region table as DeerHuntingArea, but the herd type comes from huntableName.
    /// </summary>
    public class GenericHuntingArea : HuntingArea
    {
        public GenericHuntingArea(string regionName, string huntableName, int count) : base("Greek\\forestfloor11_df", huntableName)
        {
            NumAnimals = count;

            if (NoCaseCompare(regionName, "Greek Inland"))
            {
                MainArea.SetTerrainType("Greek\\forestfloor21_df");
                AddEdgeDecoration("TreeGreekOak", RandInt(1, 2));
                if (RandInt(0, 1) == 0)
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                else
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
            }
            else if (NoCaseCompare(regionName, "Celtic Alps"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor41_df");
                AddEdgeDecoration("TreeCeltAlpPine", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Valley"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor44_df");
                AddEdgeDecoration("TreeCeltMaple", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Shore"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor47_df");
                AddEdgeDecoration("TreeCeltBeech", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Sand") ||
                     NoCaseCompare(regionName, "Egyptian Marsh"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Rock"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Persian Rock"))
            {
                MainArea.SetTerrainType("Persian\\PersianRock_ForestFloor_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Minoan Crete"))
            {
                MainArea.SetTerrainType("Minoan\\forestfloor51_df");
                AddEdgeDecoration("TreeMinoanOlive", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Persian Valley"))
            {
                MainArea.SetTerrainType("Persian\\PersianValley_ForestFloor_df");
                AddEdgeDecoration("TreePersianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Autumn"))
            {
                MainArea.SetTerrainType("Celeste\\AutumnForestFloor44_df");
                AddEdgeDecoration("TreeAutumnMaple", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Northern Tundra"))
            {
                MainArea.SetTerrainType("Celt\\TundraForestFloor51_df");
                AddEdgeDecoration("TreeTundraWillow", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Roman Inland"))
            {
                MainArea.SetTerrainType("Roman\\RomanForestFloor21_df");
                AddEdgeDecoration("TreeRomanPine", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Roman Country"))
            {
                MainArea.SetTerrainType("Roman\\RomanCountryForestFloor01_df");
                AddEdgeDecoration("TreeRomanSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Indian Marsh"))
            {
                MainArea.SetTerrainType("Indian\\ForestFloor01_df");
                AddEdgeDecoration("TreeIndianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Indian Rocky"))
            {
                MainArea.SetTerrainType("Indian\\ForestFloor02_df");
                AddEdgeDecoration("TreeIndianTeak", RandInt(1, 2));
            }
            else // Greek Coastal
            {
                MainArea.SetTerrainType("Greek\\forestfloor11_df");
                AddEdgeDecoration("TreeGreekPine", RandInt(1, 2));
                if (RandInt(0, 1) == 0)
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                else
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
            }
        }
    }

	/// <summary>
	/// Pairs a quest id with its objective names; the list stays null until it is assigned.
	/// </summary>
	public class GlobalChallengeQuest
    {
        public int mQuestID;
        public List<string> mStrObjectiveNames;
    }

    // Structure used for custom map mode to help us keep track of where to put the players to make sure
    // they're on the right side of the map- but also still have flexibility
    private struct PlayerPlacementHelper
    {
        /// <summary>
        /// Midpoints of each team's front line: the given centre shifted along the offset for team
        /// one and against it for team two.
        /// </summary>
        public float xTeamOneFrontLineMidpoint;
        public float zTeamOneFrontLineMidpoint;
        public float xTeamTwoFrontLineMidpoint;
        public float zTeamTwoFrontLineMidpoint;
        public float xNormalizedCenter;
        public float zNormalizedCenter;
        public float xNormalizedTeamLine;
        public float zNormalizedTeamLine;

        /// <summary>
        /// Example: centre (0.5, 0.5) with offset (0.1, 0) gives team one (0.6, 0.5), team two
        /// (0.4, 0.5), centre direction (1, 0) and team line (0, -1).
        /// </summary>
        public PlayerPlacementHelper(float xLocMid, float zLocMid, float xNormal, float zNormal)
        {
            //Set the new values based on the frontline in the center of the relative quadrant
            xTeamOneFrontLineMidpoint = xLocMid + xNormal;
            zTeamOneFrontLineMidpoint = zLocMid + zNormal;
            xTeamTwoFrontLineMidpoint = xLocMid - xNormal;
            zTeamTwoFrontLineMidpoint = zLocMid - zNormal;

            //Cache the relative normals of the center point and the normal of the frontline
            float xyRoot = (float)Math.Sqrt(xNormal*xNormal + zNormal*zNormal);
            xNormalizedCenter = xNormal/xyRoot;
            zNormalizedCenter = zNormal/xyRoot;
            // Swapping the components and negating one rotates the unit offset by a quarter turn,
            // which gives the direction along the front line.
            xNormalizedTeamLine = zNormal/xyRoot;
            zNormalizedTeamLine = -xNormal/xyRoot;
        }
    }

    // MapLoader stuff

    private class mapLoaderAISettings
    {
        /// <summary>
        /// By default the name is "invalid" and all the numbers are zero.
        /// </summary>
        public int settingAICiv = 0;
        public string settingAIName = "invalid";
        public int settingAIDifficulty = 0;
        public int settingAIFocus = 0;
        public int settingAIStrategy = 0;
        public int settingAIID = 0;
    }

    private class mapLoaderSettings
    {
        public int settingMapType = 0;
        public int settingMapSize = 0;
        public int settingMapResources = 0;
        public int settingMapReveal = 0;

        public int settingStartingResources = 0;
        public int settingVictoryCondition = 0;
        public int settingNumPlayersHumanTeam = 0;
        public int settingRewards = 0;
        public int settingFormation = 0;
        public int settingAIAllies = 0;
        public int settingAIOpponents = 0;
        public int settingAgeCap = 0;

        // Public multiplayer settings.
        public int settingNumTeams = 0;
        public int settingNumPlayersPerTeam = 0;
        public int settingGameMode = 0;
        /// <summary>
        /// Indexed as [team, player]. The constructor fills every slot, so no entry is null.
        /// </summary>
        public mapLoaderAISettings[,] aiSettings;

        /// <summary>
        /// Sizes aiSettings from the two counts. Zero for either count gives an empty array and no
        /// AI entries.
        /// </summary>
        public mapLoaderSettings(int numTeams, int numPlayersPerTeam)
        {
            settingNumTeams = numTeams;
            settingNumPlayersPerTeam = numPlayersPerTeam;
            settingGameMode = 0;

            aiSettings = new mapLoaderAISettings[settingNumTeams, settingNumPlayersPerTeam];
            for (int teamID = 0; teamID < settingNumTeams; ++teamID)
            {
                for (int playerID = 0; playerID < settingNumPlayersPerTeam; ++playerID)
                {
                    aiSettings[teamID, playerID] = new mapLoaderAISettings();
                }
            }
        }
    }

    public struct TechLevelSet
    {
        /// <summary>
        /// One level for each tech family, plus the player's age.
        /// </summary>
        public int PlayerAge;
        public int TOW_TechLevel;
        public int WAL_TechLevel;
        public int ECO_TechLevel;
        public int ARM_TechLevel;
        public int HAL_TechLevel;
        public int INF_TechLevel;
        public int ARC_TechLevel;
        public int CAV_TechLevel;
        public int NAV_TechLevel;
        public int SIE_TechLevel;
        public int SPC_TechLevel;

        /// <summary>
        /// Sets the age and every tech level to the same value; for example, new TechLevelSet(2)
        /// gives 2 everywhere.
        /// </summary>
        public TechLevelSet(int defaultLevel)
        {
            PlayerAge = defaultLevel;
            TOW_TechLevel = defaultLevel;
            WAL_TechLevel = defaultLevel;
            ECO_TechLevel = defaultLevel;
            ARM_TechLevel = defaultLevel;
            HAL_TechLevel = defaultLevel;
            INF_TechLevel = defaultLevel;
            ARC_TechLevel = defaultLevel;
            CAV_TechLevel = defaultLevel;
            NAV_TechLevel = defaultLevel;
            SIE_TechLevel = defaultLevel;
            SPC_TechLevel = defaultLevel;
        }
    }

    /// <summary>
    /// Describes one unit type for tech setup: its name, tech, minimum age, factory group, advisor
    /// flag, class, role and attack data.
    /// </summary>
    public struct UnitTechInfo
    {
        public string UnitType;
        public int ChampionTech;
        public int MinAge;
        public FactorySubType SubType;
        public bool IsAdvisor;
        public UnitClassType UnitClass;
        public UnitRoleType UnitRole;
        public UnitAttackInfo Attack;

        public UnitTechInfo(string strUnitType, int nChampionTech, int nMinAge, FactorySubType nSubType, bool bIsAdvisor, UnitClassType nClass, UnitRoleType nRole, UnitAttackInfo nUnitAttackInfo)
        {
            UnitType = strUnitType;
            ChampionTech = nChampionTech;
            MinAge = nMinAge;
            SubType = nSubType;
            IsAdvisor = bIsAdvisor;
            UnitClass = nClass;
            UnitRole = nRole;
            Attack = nUnitAttackInfo;
        }
    }

    /// <summary>
    /// Members are numbered from 0 in the listed order, so reordering them changes each member's
    /// integer value.
    /// </summary>
    public enum FactorySubType
    {
        INF01,
        INF02,
        ARC01,
        ARC02,
        CAV01,
        CAV02,
        NAV01,
        SIE01,
        SPC01,
        SPC02,
        SPC03,
        OFC01, // Officers
        FORT,
        PALI
    }

    /// <summary>
    /// SubType is the factory's own group and UnitProductionType is the group of units it makes;
    /// both come from FactorySubType.
    /// </summary>
    public struct FactoryTechInfo
    {
        public string FactoryType;
        public int MinAge;
        public FactorySubType SubType;
        public FactorySubType UnitProductionType;

        public FactoryTechInfo(string strFactoryType, int nMinAge, FactorySubType nSubType, FactorySubType nUnitProductionType)
        {
            FactoryType = strFactoryType;
            MinAge = nMinAge;
            SubType = nSubType;
            UnitProductionType = nUnitProductionType;
        }
    }

    /// <summary>
    /// Listed in the same order as the family fields of TechLevelSet, TOW through SPC, and numbered
    /// from 0.
    /// </summary>
    public enum MiscTechType
    {
        TechTOW,
        TechWAL,
        TechECO,
        TechARM,
        TechHAL,
        TechINF,
        TechARC,
        TechCAV,
        TechNAV,
        TechSIE,
        TechSPC
    }

    /// <summary>
    /// Links a building to a tech id, a minimum age and a tech family, and stores whether the tech
    /// is auto granted.
    /// </summary>
    public struct MiscTechInfo
    {
        public string BuildingType;
        public int TechID;
        public int MinAge;
        public MiscTechType TechType;
        public bool IsAutoGranted;

        public MiscTechInfo(string strBuildingType, int nTechID, int nMinAge, MiscTechType nTechType, bool bIsAutoGranted)
        {
            BuildingType = strBuildingType;
            TechID = nTechID;
            MinAge = nMinAge;
            TechType = nTechType;
            IsAutoGranted = bIsAutoGranted;
        }
    }

    /// <summary>
    /// Pairs a milestone tech name with its numeric id.
    /// </summary>
    public struct MilestoneTechInfo
    {
        public string MilestoneTech;
        public int TechID;

        public MilestoneTechInfo(string strMilestoneTech, int nTechID)
        {
            MilestoneTech = strMilestoneTech;
            TechID = nTechID;
        }
    }

    // Now this is a little silly & could probably be quite easily optimized away, but this all makes the
    // code far easier to follow & read.
    public struct UnitDataSet
    {
        public string UnitType;
        public int UnitCount;
        /// <summary>
        /// MaintainCount is -1 unless the three-argument constructor supplies a value.
        /// </summary>
        public int MaintainCount;

        public UnitDataSet(string strUnitType, int nUnitCount)
        {
            UnitType = strUnitType;
            UnitCount = nUnitCount;
            MaintainCount = -1;
        }

        public UnitDataSet(string strUnitType, int nUnitCount, int nMaintainCount)
        {
            UnitType = strUnitType;
            UnitCount = nUnitCount;
            MaintainCount = nMaintainCount;
        }

        /// <summary>
        /// Picks the count for nTier 1 to 5; any other tier leaves UnitCount at 1. For example,
        /// nTier 3 uses nUnitCountT3.
        /// </summary>
        public UnitDataSet(string strUnitType, int nUnitCountT1, int nUnitCountT2, int nUnitCountT3, int nUnitCountT4, int nUnitCountT5, int nTier)
        {
            UnitType = strUnitType;
            UnitCount = 1;
            MaintainCount = -1;
            switch (nTier)
            {
                case 1:
                    UnitCount = nUnitCountT1;
                    break;
                case 2:
                    UnitCount = nUnitCountT2;
                    break;
                case 3:
                    UnitCount = nUnitCountT3;
                    break;
                case 4:
                    UnitCount = nUnitCountT4;
                    break;
                case 5:
                    UnitCount = nUnitCountT5;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Holds an x and a z value exactly as given.
    /// </summary>
    public class InfluencePoint
    {
        public float xFraction;
        public float zFraction;

        public InfluencePoint(float xFrac, float zFrac)
        {
            xFraction = xFrac;
            zFraction = zFrac;
        }
    }

    /// <summary>
    /// A line from (xFraction1, zFraction1) to (xFraction2, zFraction2).
    /// </summary>
    public class InfluenceSegment
    {
        public float xFraction1;
        public float zFraction1;
        public float xFraction2;
        public float zFraction2;

        public InfluenceSegment(float xFrac1, float zFrac1, float xFrac2, float zFrac2)
        {
            xFraction1 = xFrac1;
            zFraction1 = zFrac1;
            xFraction2 = xFrac2;
            zFraction2 = zFrac2;
        }

        /// <summary>
        /// The halfway point, computed as GetPoint with 0.5.
        /// </summary>
        public void GetMidpoint(out float xMid, out float zMid)
        {
            GetPoint(0.5f, out xMid, out zMid);
        }

		/// <summary>
		/// Linear interpolation: percent 0 gives the first end, 1 gives the second, and values
		/// outside 0 to 1 extend past the ends. Example: (0, 0) to (1, 0.5) at 0.5 gives (0.5,
		/// 0.25).
		/// </summary>
		public void GetPoint(float percent, out float xMid, out float zMid)
        {
            xMid = xFraction1 + (xFraction2 - xFraction1) * percent;
			zMid = zFraction1 + (zFraction2 - zFraction1) * percent;
        }
    }

    /// <summary>
    /// A two-component value with only X and Z. The empty constructor leaves both at default(T),
    /// such as 0 for float. It is a class, so copies of a reference share one object.
    /// </summary>
    public class Vector<T>
    {
        public Vector() { }
        public Vector(T newX, T newZ)
        {
            this.X = newX;
            this.Z = newZ;
        }

        public T X { get; set; }
        public T Z { get; set; }
    }
}
