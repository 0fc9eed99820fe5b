/*
 * Holds the tuning for a random-map script: placement distances, starting-resource amounts,
 * skirmish quest IDs and size tables. It also builds per-player areas and places externally
 * described objects into named areas. CreatePlayerAreas builds one area per eligible player, named
 * Player1, Player2 and so on in creation order, and marks each one for centre placement through
 * SetQuestTargetPlaceAtCenter. PlaceExternalObjects walks every external object entry, finds its
 * area by name, and builds an ObjectDef or a Grouping. It applies the constraints and the
 * centre-placement flag recorded for that area name. Because those two dictionaries are read when
 * PlaceExternalObjects runs, a flag set after that call has no effect on objects already placed.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap {
	private bool isMapSkirmish;
	private bool isTerrainPickerInitalized;
	private TerrainData selectedData;
	private string region;
	private string questMapSize;
	private int m_NextNuggetIndex;
	private bool areNuggetsLegendary;
	private bool m_TODStarted;
	private static Dictionary<string, int> dTechList;
	private const float cStartingResourcesAvoidAll=7f;
	private const float cStartingResourcesGoldVsStone=14f;
	private Constraint mStartingResourceAvoidAll;
	private Constraint mStartingResourceAvoidAllLow;
	private Constraint mStartingResourceStoneVsGold;
	private Constraint mStartingResourceStoneVsStone;
	private int m_TechStatusInactive;
	private static string[] m_CivPrefixArray;
	private static string[] m_CivNameArray;
	private static Dictionary<string, int> m_COMMON_UNITS;
	private static Dictionary<string, int>[] m_CUSTOM_UNITS;
	private static List<FactoryTechInfo>[] m_MILITARY_FACTORIES;
	private static List<UnitTechInfo>[] m_MILITARY_UNITS;
	private static string[,] m_SKIRMISH_GUARD_UNITS;
	private static string[] m_SKIRMISH_HIGH_RESOURCES_UNIT;
	private static string[] m_CONVERTING_PRIEST_UNITS;
	private static string[] m_CUSTOM_SURVIVAL_UNIT;
	private static string[] m_CUSTOM_SIEGE_BUILDING;
	private static string[] m_CUSTOM_SIEGE_UNIT;
	private static List<Dictionary<string, int>> m_NODE_CAPTURE_UNITS;
	private static string[] m_WALL_UNITS;
	private static List<MiscTechInfo>[] m_MISC_TECH;
	private static Dictionary<string, List<int>> dAdvisorList;
	private static List<MilestoneTechInfo>[] m_MILESTONE_TECH;
	private bool m_MaxTroopCountSet;
	private bool m_AttackManagementSet;
	private CliffRampDistanceConstraint arabiaRampConstraint;
	private CliffEdgeDistanceConstraint arabiaEdgeConstraint;
	private Constraint team1Ramps;
	private Constraint team2Ramps;
	private Constraint team1Trees;
	private Constraint team2Trees;
	private Area mValleyArea;
	private Class kothRamps;
	private CliffRampDistanceConstraint kothBottomRampConstraint;
	private CliffRampDistanceConstraint kothTopRampConstraint;
	private Constraint team1Ramps_Acropolis;
	private Constraint team2Ramps_Acropolis;
	private Constraint team1Trees_Acropolis;
	private Constraint team2Trees_Acropolis;
	public string Building = null;
	public string Spearmen = null;
	public string Axemen = null;
	public string FortGrouping = null;
	public string DirtPaint = null;
	private CliffRampDistanceConstraint spiralValleyRampConstraint;
	private CliffEdgeDistanceConstraint spiralValleyEdgeConstraint;
	/// <summary>
	/// The very-low, low, standard and high food, wood, gold and stone amounts equal rows 0 to 3 of
	/// resourcesTable.
	/// </summary>
	private const float cVeryLowFoodCount=50f;
	private const float cVeryLowWoodCount=50f;
	private const float cVeryLowGoldCount=50f;
	private const float cVeryLowStoneCount=0f;
	private const float cLowFoodCount=75f;
	private const float cLowWoodCount=100f;
	private const float cLowGoldCount=50f;
	private const float cLowStoneCount=0f;
	private const float cStandardFoodCount=200f;
	private const float cStandardWoodCount=200f;
	private const float cStandardGoldCount=150f;
	private const float cStandardStoneCount=0f;
	private const float cHighFoodCount=600f;
	private const float cHighWoodCount=800f;
	private const float cHighGoldCount=600f;
	private const float cHighStoneCount=0f;
	private const float cVeryHighFoodCount=1200f;
	private const float cVeryHighWoodCount=1200f;
	private const float cVeryHighGoldCount=1200f;
	private const float cVeryHighStoneCount=0f;
	private const float cAvoidAllDist=2f;
	private const float cAvoidWaterDist=10f;
	private const float cBigForestAvoidWaterDist=25f;
	private const float cOuterForestAvoidWaterDist=70f;
	private const float cAvoidLandDist=3f;
	private const float cAvoidCliffDist=30f;
	private const float cForestAvoidCliffDist=25f;
	private const float cOasisForestPlayerGroupingDist=30f;
	private const float cQuestTargetFarDist=30f;
	private const float cCliffPlayerGroupingDist=50f;
	private const float cPlayerGroupingDist=5f;
	private const float cMediumPlayerDist=25f;
	private const float cMinePlayerDist=45f;
	private const float cForestVsResourcesDist=4f;
	private const float cCliffVsCliffDist=15f;
	private const float cCliffVsForestDist=50f;
	private const float cOuterForestVsForestDist=50f;
	private const float cDeerVsGoldDist=5f;
	private const float cDeerVsGoldBufferDist=10f;
	private const float cDeerVsStoneDist=5f;
	private const float cDeerVsStoneBufferDist=10f;
	private const float cDeerVsTreeDist=6f;
	private const float cDeerVsTreeBufferDist=10f;
	private const float cLakeVsLakeDist=40f;
	private const float cBerryVsBerryDist=40f;
	private const float cFishNearShoreDist=6f;
	private const float cFarPlayerGroupingDist=30f;
	private const float cMinesAvoidPlayers=30f;
	private const float cMinesAvoidPlayersMapFactor=5f;
	private const float cAvoidForestDist=5f;
	private const float cAvoidHillDist=35f;
	private const float cBerryVsForestDist=10f;
	private const float cBigForestVsBigForestDist=100f;
	private const float cCliffAvoidWaterDist=70f;
	private const float cDangerousVsDangerousDist=60f;
	private const float cDangerousVsForestDist=10f;
	private const float cDeerPlayerGroupingConstraint=30f;
	private const float cDeerVsDeerDist=40f;
	private const float cFarPlayerConstraintDist=60f;
	private const float cFishVsFishDist=16f;
	private const float cForestAvoidWaterDist=0f;
	private const float cForestPlayerGroupingConstraintDist=60f;
	private const float cForestVsForestDist=50f;
	private const float cGoldVsGoldDist=75f;
	private const float cPlayerConstraintDist=30f;
	private const float cPredatorVsForestDist=10f;
	private const float cPredatorVsPredatorDist=80f;
	private const float cQuestTargetConstraintDist=5f;
	private const float cShortAvoidCliffDist=2f;
	private const float cStoneVsStoneDist=75f;
	private Class mClassPlayer;
	private Class mClassCliff;
	private Class mClassForest;
	private Class mQuestTargetClass;
	private Class mClassHill;
	private Class mClassIsland;
	private Class mClassLake;
	private Class mClassMineCluster;
	private Class mClassSpawner;
	private Class mClassPath;
	private Class mClassDangerousAndHerdable;
	private Constraint mAvoidAll;
	private Constraint mAvoidWater;
	private Constraint mCliffAvoidWater;
	private Constraint mForestAvoidWater;
	private Constraint mOuterForestAvoidWater;
	private Constraint mAvoidLand;
	private Constraint mAvoidCliff;
	private Constraint mShortAvoidCliff;
	private Constraint mPlayerConstraint;
	private Constraint mQuestTargetConstraint;
	private Constraint mQuestTargetConstraintFar;
	private Constraint mCliffPlayerGroupingConstraint;
	private Constraint mForestPlayerGroupingConstraint;
	private Constraint mOasisForestPlayerGroupingConstraint;
	private Constraint mFarPlayerConstraint;
	private Constraint mMediumPlayerConstraint;
	private Constraint mForestVsResources;
	private Constraint mLakeVsLake;
	private Constraint mCliffVsForest;
	private Constraint mOuterForestVsForest;
	private Constraint mForestVsForest;
	private Constraint mBigForestVsBigForest;
	private Constraint mGoldVsGold;
	private Constraint mStoneVsStone;
	private Constraint mAvoidHills;
	private Constraint mDeerVsDeer;
	private Constraint mDeerVsGold;
	private Constraint mDeerVsStone;
	private Constraint mDeerVsTree;
	private Constraint mBerryVsBerry;
	private Constraint mBerryVsForest;
	private Constraint mPredatorVsPredator;
	private Constraint mPredatorVsForest;
	private Constraint mDangerousVsDangerous;
	private Constraint mDangerousVsForest;
	private Constraint mFishVsFish;
	private Constraint mFishNearShore;
	private Constraint mFishAvoidEdgeOfMap;
	private Constraint mAvoidForest;
	private Constraint mInsideOasis;
	private Constraint mDeerPlayerGroupingConstraint;
	private Constraint mCliffVscliff;
	private Constraint mForestAvoidCliff;
	private Constraint mBigForestAvoidWater;
	private Constraint mInsideCanyon;
	private Constraint mMinePlayerGroupingConstraint;
	private Constraint mMinesAvoidPlayers;
	private Area mForest;
	private Area mBigCliff;
	private const int constSkirmishQuestKillAllVictoryID=102001;
	private const int constSkirmishQuestTownCenterVictoryID=102002;
	private const int constSkirmishQuestWonderVictoryID=102003;
	private const int constSkirmishDemoQuestID=102008;
	private const int constSkirmishAchievementQuestID1=102006;
	private const int constSkirmishAchievementQuestID2=102007;
	private const int constSkirmishAchievementQuestID3=102009;
	private const int constSkirmishAchievementQuestID4=102010;
	private const int constSkirmishAchievementQuestID5=102011;
	private const int constSkirmishAchievementQuestID6=102012;
	private const int constSkirmishAchievementQuestID7=102013;
	private const int constSkirmishAchievementQuestID8=102014;
	private const int constSkirmishAchievementQuestID9=102015;
	private const int constSkirmishAchievementQuestID10=102016;
	private const int constSkirmishAchievementQuestID11=102017;
	private const int constSkirmishAchievementQuestID12=102018;
	private const int constSkirmishAchievementQuestID13=102019;
	private const int constSkirmishGlobalQuestID1=102021;
	private const int constSkirmishGlobalQuestID2=102022;
	private const int constSkirmishGlobalQuestID3=102023;
	private const int constSkirmishGlobalQuestID4=102020;
	private const int constSkirmishGlobalQuestID5=102028;
	private const int constSkirmishGlobalQuestID6=102024;
	private const int constSkirmishGlobalQuestID7=102025;
	private const int constSkirmishGlobalQuestID8=102026;
	private const int constSkirmishGlobalQuestID9=102027;
	private const int cNumberSkirmishTeams=2;
	private const int cNumberSkirmishPlayerSlotsPerTeam=4;
	private const int cHumanTeam=0;
	private const int cOpposingTeam=1;
	/// <summary>
	/// Has ten rows of four columns, in the same food, wood, gold, stone order as the count
	/// constants above; the last column is 0 in every row. The amounts rise up to row 7 (2400) and
	/// then drop in rows 8 and 9 (300, 600), so a higher row index does not always mean more
	/// resources.
	/// </summary>
	private float[,] resourcesTable = new float[,] {
		{ 50f, 50f, 50f, 0f },
		{ 75f, 100f, 50f, 0f },
		{ 200f, 200f, 150f, 0f },
		{ 600f, 800f, 600f, 0f },
		{ 1200f, 1200f, 1000f, 0f },
		{ 1600f, 1600f, 1400f, 0f },
		{ 2000f, 2000f, 1800f, 0f },
		{ 2400f, 2400f, 2200f, 0f },
		{ 300f, 300f, 300f, 0f },
		{ 600f, 600f, 600f, 0f }
	};
	/// <summary>
	/// Has ten entries, the same as the row count of both resource tables, so any index in range
	/// here is also in range there. The values come in pairs (12, 16, 24) and then 36 four times.
	/// </summary>
	private int[] mapSizeArray = new int[] {
		12,
		12,
		16,
		16,
		24,
		24,
		36,
		36,
		36,
		36
	};
	/// <summary>
	/// Holds the first three columns of resourcesTable as integers, row for row; there is no stone
	/// column.
	/// </summary>
	private int[,] mapResourcesTable = new int[,] {
		{ 50, 50, 50 },
		{ 75, 100, 50 },
		{ 200, 200, 150 },
		{ 600, 800, 600 },
		{ 1200, 1200, 1000 },
		{ 1600, 1600, 1400 },
		{ 2000, 2000, 1800 },
		{ 2400, 2400, 2200 },
		{ 300, 300, 300 },
		{ 600, 600, 600 }
	};
	/// <summary>
	/// Returns every ObjectDef and Grouping built, keyed by the entry's name. The set includes
	/// definitions whose count was zero or negative, because they are added before the count is
	/// checked. An entry with no matching area, a negative team or empty data is left out of the
	/// set entirely. Two entries with the same name of the same type make Dictionary.Add throw an
	/// ArgumentException.
	/// </summary>
	private ExternalObjectSet PlaceExternalObjects(Class questTargetClass, float clusterDistance) {
		ExternalObjectSet eos = default(ExternalObjectSet);
		// Both dictionaries are created up front, so the returned set has empty lists rather than
		// none when no entry is placed.
		eos.ObjectList = new Dictionary<string, ObjectDef>();
		eos.GroupingList = new Dictionary<string, Grouping>();
		for (int i = 0; i < cNumberExternalObjects; i++) {
			string areaName = ExternObjGetArea(i);
			Area a = FindArea(areaName);
			if (a != null) {
				int t = ExternObjGetTeam(i);
				// A negative team skips the entry. Otherwise the team value is the owner passed to
				// every placement call below.
				if (t >= 0) {
					int o = t;
					if (o >= 0) {
						string pName = ExternObjGetData(i);
						// With empty data there is nothing to place, so the entry is skipped
						// before any definition is created or registered.
						if (pName == "") {
							continue;
						}
						List<Constraint> cList = null;
						// cList stays null when no constraints are registered for this area name;
						// both placement branches check for that.
						mQuestTargetConstraints.TryGetValue(areaName, out cList);
						bool placeAtCenter = ExternObjGetForceToCenter(i);
						// Centre placement is on if the entry forces it or the area was flagged.
						// The lookup runs only when the entry's flag is false, and a missing key
						// sets the out value to false. So the result is unchanged in that case,
						// and a stored true always wins.
						if (!placeAtCenter) {
							mQuestTargetPlaceAtCenter.TryGetValue(areaName, out placeAtCenter);
						}
						string type = ExternObjGetType(i);
						string name = ExternObjGetName(i);
						if (type == "proto") {
							ObjectDef questTargetOD = new ObjectDef(name);
							// The definition is registered before the count check, so it appears
							// in the result even when nothing is placed.
							eos.ObjectList.Add(name, questTargetOD);
							int c = ExternObjGetCount(i);
							if (c <= 0) {
								continue;
							}
							if (ExternObjGetUseQuestTargetIndicator(i)) {
								questTargetOD.SetQuestTargetIndicator("Effects\\GamePlay\\Highlight\\Highlight.xml");
							}
							// The class, constraints and placement are applied only when AddItem
							// reports success. On failure the definition stays in the result but
							// is never placed.
							if (questTargetOD.AddItem(pName, 1, clusterDistance)) {
								if (questTargetClass != null) {
									questTargetOD.AddToClass(questTargetClass);
								}
								if (cList != null) {
									foreach (Constraint questTargetConstraint in cList) {
										questTargetOD.AddConstraint(questTargetConstraint);
									}
								}
								// Centre placement puts c copies at the area's location; otherwise
								// c copies are placed somewhere inside the area.
								if (placeAtCenter) {
									questTargetOD.PlaceAtAreaLoc(o, a, c);
								}
								else {
									questTargetOD.PlaceInArea(o, a, c);
								}
							}
						}
						else if (type == "group") {
							// The entry's data is passed as the second constructor argument.
							// Off-map placement is allowed for every grouping built here.
							Grouping questTargetG = new Grouping(name, pName);
							questTargetG.SetGroupingPlaceOffMapOK(true);
							// As with proto entries, the grouping is registered before its count
							// is checked.
							eos.GroupingList.Add(name, questTargetG);
							int c2 = ExternObjGetCount(i);
							if (c2 <= 0) {
								continue;
							}
							if (questTargetClass != null) {
								questTargetG.AddToClass(questTargetClass);
							}
							// Unlike the proto path, there is no AddItem gate here. The rotation
							// type and unit-orientation setting come from the entry and are
							// applied before the constraints and placement.
							GroupingRotationType rt = ExternObjGetGroupingRotationType(i);
							questTargetG.SetRotationType(rt);
							bool rotateUnitOrientations = ExternObjGetGroupingRotateUnitOrientations(i);
							questTargetG.SetRotateUnitOrientations(rotateUnitOrientations);
							if (cList != null) {
								foreach (Constraint questTargetConstraint2 in cList) {
									questTargetG.AddConstraint(questTargetConstraint2);
								}
							}
							if (placeAtCenter) {
								questTargetG.PlaceAtAreaLoc(o, a, c2);
							}
							else {
								questTargetG.PlaceInArea(o, a, c2);
							}
						}
					}
				}
			}
		}
		return (eos);
	}
	/// <summary>
	/// Area names are numbered by creation order, not by player index, and player 0 is never given
	/// an area. Example: players 1 to 3, with player 2 a spectator, give Player1 for player 1 and
	/// Player2 for player 3. The tile count is turned into a map fraction once, and that value is
	/// used as both the minimum and the maximum size.
	/// </summary>
	private void CreatePlayerAreas(Class playerAreaClass, int tiles, bool debug, bool ignoreAI) {
		int lastCreatedPlayerArea = 1;
		float playerTileFraction = AreaTilesToFraction(tiles);
		for (int i = 1; i < cNumberPlayers; i++) {
			// With ignoreAI set, only human players get areas.
			if (ignoreAI && !IsPlayerHuman(i)) {
				continue;
			}
			if (IsPlayerSpectator(i)) {
				continue;
			}
			Area playerArea = new Area("Player" + lastCreatedPlayerArea);
			lastCreatedPlayerArea++;
			playerArea.SetAsPlayersArea(i);
			playerArea.SetSize(playerTileFraction, playerTileFraction);
			playerArea.AddToClass(playerAreaClass);
			playerArea.SetCoherence(1f);
			// debug only changes the area's terrain type; the size, blobs and location stay the
			// same.
			if (debug) {
				playerArea.SetTerrainType("greek\\citytile01_df");
			}
			// A single blob with coherence 1 keeps the area as one piece around the player's
			// location.
			playerArea.SetMinBlobs(1);
			playerArea.SetMaxBlobs(1);
			playerArea.SetToPlayerLoc(i);
			playerArea.SetWarnFailure(false);
			playerArea.SetQuest(true);
			playerArea.Build();
			SetQuestTargetPlaceAtCenter("Player" + (lastCreatedPlayerArea - 1), true);
		}
	}
	/// <summary>
	/// Same as the full overload, with ignoreAI false.
	/// </summary>
	private void CreatePlayerAreas(Class playerAreaClass, int tiles, bool debug) {
		CreatePlayerAreas(playerAreaClass, tiles, debug, false);
	}
	/// <summary>
	/// Same as the full overload, with 100 tiles by default, debug off and ignoreAI false.
	/// </summary>
	private void CreatePlayerAreas(Class playerAreaClass, int tiles = 100) {
		CreatePlayerAreas(playerAreaClass, tiles, false);
	}
	/// <summary>
	/// Keyed by area name and read by PlaceExternalObjects. An area with no entry gets no extra
	/// constraints on its quest targets.
	/// </summary>
	private Dictionary<string, List<Constraint>> mQuestTargetConstraints = new Dictionary<string, List<Constraint>>();
	/// <summary>
	/// Keyed by area name, written by SetQuestTargetPlaceAtCenter and read by PlaceExternalObjects.
	/// </summary>
	private Dictionary<string, bool> mQuestTargetPlaceAtCenter = new Dictionary<string, bool>();
	/// <summary>
	/// Assigning through the indexer overwrites any existing entry instead of throwing, so repeated
	/// calls for one area keep the last value.
	/// </summary>
	private void SetQuestTargetPlaceAtCenter(string areaName, bool placeAtCenter) {
		mQuestTargetPlaceAtCenter[areaName] = placeAtCenter;
	}
}
