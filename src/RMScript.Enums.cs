/*
 * Declares the nested enums, the TerrainData struct and the QuadrantPlacement delegate used across
 * RMScript's partial files. Some values are used by ordinal: the Coastal builder casts
 * mapResourceTypes to int to pick table entries, so reordering members changes which data is read.
 * Several enums end with an eNum or eNumber member whose value equals the count of members before
 * it.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	/// <summary>
	/// Fields changed through TriggerEffect_ModifyProtounit; the trigger helpers use Hitpoints,
	/// Speed, Range, the four Cost fields, BuildPoints, TrainPoints, PopulationCount and the hand
	/// and ranged bonus fields.
	/// </summary>
	public enum ModifyProtoUnitFields
	{
		Hitpoints,
		Speed,
		LOS,
		TrainPoints,
		BuildPoints,
		MaxContained,
		PopulationCount,
		PopCapAddition,
		Lifespan,
		RechargeTime,
		BuildLimit,
		Range,
		MinimumRange,
		HealingRate,
		HealingRange,
		CostGold,
		CostWood,
		CostFood,
		CostStone,
		CostHomeCityResources,
		CostXP,
		CostShips,
		CarryCapacityGold,
		CarryCapacityWood,
		CarryCapacityFood,
		CarryCapacityStone,
		CarryCapacityHomeCityResources,
		CarryCapacityXP,
		CarryCapacityShips,
		ArmorHack,
		ArmorPierce,
		ArmorCrush,
		HandAttackHack,
		HandAttackPierce,
		HandAttackCrush,
		RangedAttackHack,
		RangedAttackPierce,
		RangedAttackCrush,
		HandBonusVsHero,
		HandBonusVsAbstractCavalry,
		HandBonusVsAbstractInfantry,
		HandBonusVsAbstractArcher,
		HandBonusVsAbstractSiege,
		HandBonusVsTower,
		HandBonusVsShip,
		HandBonusVsBuilding,
		HandBonusVsAbstractVillager,
		HandBonusVsHuntable,
		RangedBonusVsHero,
		RangedBonusVsAbstractCavalry,
		RangedBonusVsAbstractInfantry,
		RangedBonusVsAbstractArcher,
		RangedBonusVsAbstractSiege,
		RangedBonusVsTower,
		RangedBonusVsShip,
		RangedBonusVsBuilding,
		RangedBonusVsAbstractVillager,
		RangedBonusVsHuntable,
		HitPercent,
		HitPercentDamageMultiplier,
		HitPercentType,
		BuildingWorkRate,
		ResearchPoints,
		BuildBounty,
		PopulationCapBonus,
		PopulationCapExtra,
		RevealLOS,
		WorkRateSpecific,
		XPRate,
	}

	#region nested type
	/// <summary>
	/// Being a struct, it is copied on assignment, but LightingSets is a reference, so copies share
	/// one list.
	/// </summary>
	public struct TerrainData
	{
		public string BaseMix;
		public string ForestMix;
		public string ForestType;
		public string WaterType;
		public string CliffType;
		public string Standard01TreeType;
		public string Standard02TreeType;
		public string Standard2x2TreeType;
		public string Alt2x2TreeType;
		public string StragglerTreeType;
		public string GrassBladesType;
		public string ForestTerrainTexture;
		public string FishType;
		public string PredatorType;
		public string DangerousType;
		public string HerdableType;
		public string HuntableType;
		public int SuggestedPredatorNum;
		public int SuggestedDangerousNum;
		public int SuggestedHerdableNum;
		public int SuggestedHuntableNum;
		public string BirdType;
		public List<string> LightingSets;
		public bool AllowedInPvP;
		public TerrainPickerRegionType RegionType;
		public bool PlaceHerdablesInSkirmish;
	};
	#endregion

	public enum TerrainPickerRegionType
	{
		Greek,
		Egypt,
		Celt
	}

	public enum UnitAttackInfo
	{
		None,
		Melee,
		Ranged,
		Both
	}

	public enum UnitClassType
	{
		Infantry,
		Archery,
		Cavalry,
		Siege,
		Priest,
		Ship
	}

	public enum UnitRoleType
	{
		Basic,
		AntiInfantry,
		AntiArchery,
		AntiCavalry,
		Ranged,
		Heavy,
		Ram,
		RangedSiege,
		Trebuchet,
		HealOnly,
		Unique,
		Convert,
		AntiShip,
		AdvisorUnit,
		Any
	}

	/// <summary>
	/// The Random option sits before the count member, so eNumberMapResourceOptions counts it as
	/// one of the four options.
	/// </summary>
	private enum mapResourceOptions
	{
		eMapResourcesLow,
		eMapResourcesNormal,
		eMapResourcesHigh,
		eMapResourcesRandom,
		eNumberMapResourceOptions
	}

	private enum startingResourceOptions
	{
		eStartingResourcesLow,
		eStartingResourcesNormal,
		eStartingResourcesHigh,
		eStartingResourcesVeryHigh,
		eStartingResourcesRandom,
		eNumberStartingResourceOptions
	}

	private enum mapRevealOptions
	{
		eMapRevealStandard,
		eMapRevealNoBlackMap,
		eMapRevealNoBlackmapNoFog,
		eNumberMapRevealOptions
	}

	private enum mapLoaderVictoryConditions
	{
		eVictoryAllUnitsDestroyed,
		eVictoryTownHallsDestroyed,
		eVictoryWonder,
		eNumberMapLoaderVictoryConditionTypes
	}

	private enum maxAgeOptions
	{
		eMaxAge2,
		eMaxAge3,
		eMaxAge4,
		eMaxAgeRandom,
		eNumberMaxAgeOptions
	}

	private enum mapSize
	{
		eSmallMap,
		eMediumMap,
		eLargeMap,
		eHugeMap,
		eRandomSizeMap,
		eNumMapSizes
	}

	/// <summary>
	/// Coastal treats eUnrankedPvP and eRankedPvP alike and gives eFFAPvP its own four fixed player
	/// positions.
	/// </summary>
	internal enum mapLoaderGameModeTypes
	{
		eSkirmishHall,
		eUnrankedPvP,
		eRankedPvP,
		eFFAPvP,
		eNumGameModeTypes
	}

	private enum mapLoaderAIDifficultySettings
	{
		eWeakDifficulty,
		eStandardDifficulty,
		eStrongDifficulty,
		eFierceDifficulty,
		eUnstoppableDifficulty,
		eNumberAIDifficultySettings
	}

	/// <summary>
	/// The four phases have values 0 to 3; UtilsCT_StartDayNightCycle takes a plain int from 1 to 4
	/// instead.
	/// </summary>
	public enum timeOfDay
	{
		eTimeOfDayMorning,
		eTimeOfDayNoon,
		eTimeOfDayAfternoon,
		eTimeOfDayEvening,
		eTimeOfDayRandom,
		eNumTimesOfDay
	}

	internal enum mapLoaderMapTypes
	{
		eOasisMapType,
		eCoastalMapType,
		eBlackForestMapType,
		eEqualFootingMapType,
		eBigIslandMapType,
		eDuelingIslandsMapType,
		eTreasureIslandMapType,
		eShelteredPassMapType,
		eMountainCrossingMapType,
		eKingOfTheHillMapType,
		eBanditCanyonMapType,
		eArabiaMapType,
		eWoodlandMazeMapType,
		eWetlandsMapType,
		eFertileValleyMapType,
		eGoldRushMapType,
		eNoMansLandMapType,
		eResourceWarMapType,
		eSwampPassMapType,
		eHighlandsMapType,
		eGreatLakeMapType,
		eMarshlandsMapType,
		ePersianQuarriesMapType,
		eWildwoodsMapType,
		eBabylonianBasinMapType,
		eSavannahMapType,
		eNewInlandMapType,
		eTwizzletopMountainMapType,
		eLowlandGrovesMapType,
		eWateringHoleMapType,
		eGhostLakeMapType,
		eTundraMapType,
		eTinyMapType,
		eConnectedRiversMapType,
		eAcropolisMapType,
		eBanditHideoutMapType,
		eCampLagoonMapType,
		eFourLakesMapType,
		eHillFortMapType,
		eOverpassMapType,
		eRiverNileMapType,
		eSpiralValleyMapType,
		eTeutoburgForestMapType,
		eGrasslandsMapType,
		eRandomMapType,
		eNumberMapLoaderMapTypes
	}

	private enum buildTerrainSettings
	{
		eDontBuild,
		eBuildIndividual,
		eBuildAllAreas,
		eNumBuildTerrainTypes
	}

	/// <summary>
	/// Coastal places every primary mine with eMaxMine.
	/// </summary>
	internal enum mapMineSizes
	{
		eSmallMine,
		eMediumMine,
		eLargeMine,
		eHugeMine,
		eMaxMine,
		eNumMapMines
	}

	/// <summary>
	/// Cast to int and passed to GetResourcePerPlayerFromTable as the resource index;
	/// eNumMapResources is 11, the number of types before it.
	/// </summary>
	private enum mapResourceTypes
	{
		eStragglerTree,
		eBerryTree,
		eHuntable,
		ePredator,
		eDangerousHuntable,
		ePrimaryGoldMine,
		eSecondaryGoldMine,
		ePrimaryStoneMine,
		eSecondaryStoneMine,
		eShoreFish,
		eFish,
		eNumMapResources
	}

	private enum resourceTypes
	{
		eFood,
		eWood,
		eGold,
		eStone,
		eNumResources
	}

	/// <summary>
	/// Coastal's callbacks turn xDir and zDir into a centre at 0.5 + 0.25 * dir, use index in
	/// object names and pass count on as the number to create.
	/// </summary>
	internal delegate void QuadrantPlacement(float xDir, float zDir, int index, int count);

	/// <summary>
	/// Coastal uses eKingsVassalsNorthToSouth outside free-for-all; eMaxPlayerFormations is 12, the
	/// number of formations before it.
	/// </summary>
	internal enum ePlayerFormations
	{
		eDefaultCircleSpawn,
		eCircularFFA,
		eSquareFFA,
		eLinearNEtoSW,
		eLinearNWtoSE,
		eKingsVassalsNorthToSouth,
		eKingsVassalsEastToWest,
		eFrontlineNorthToSouth,
		eFrontlineEastToWest,
		eTFormationNorthToSouth,
		eTFormationEastToWest,
		eKingOfTheHill,
		eMaxPlayerFormations
	}

	private enum skirmishHeroNameIntIDs
	{
		eOdysseusID,
		eKingNarmerID,
		eVillageElderID,
		eDariusID,
		eKingMinosID,
		eGeneralBatoshipipID,
		eKingAgamemnonID,
		eGeneralAhapitepID,
		eNumSkirmishHeroIDs
	}
}
