/*
 * Holds per-instance setup data for the random map script, all set by field initializers with no
 * methods. These initializers run when an RMScript is constructed, so each instance gets its own
 * dictionaries, lists and arrays. The data covers empty lookups for terrain and animals, ID
 * counters, war-strategy and tech tables, and for each map four base sizes, four team-size scales
 * and a three-row resource table. A list of skirmish map types ends the file. Initializers within
 * this file run in textual order; their order relative to the other partial files of RMScript is
 * not defined by the language.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    // Extensions
    #region Terrain

    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();

    #endregion

    #region Animals

    /// <summary>
    /// Maps each TerrainPickerRegionType to one AnimalCollective. A Dictionary holds at most one
    /// collective per region type, so Add with a key already present throws, while the indexer
    /// setter replaces the earlier entry. It starts empty for every new RMScript.
    /// </summary>
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    #endregion

    #region Port

    /// <summary>
    /// One Class instance labelled "player Grouping" is created with each RMScript. Every member of
    /// the class shares this single object rather than building a new one per use.
    /// </summary>
    Class playerGroupingClass = new Class("player Grouping");

    /// <summary>
    /// This is a separate field from m_CurrentCTTriggerIndex and m_CurrentCHTriggerIndex, which
    /// also start at 1001. Each of the three keeps its own value, so their ranges overlap unless
    /// callers keep them apart.
    /// </summary>
    int m_CurrentVCTriggerIndex = 1001; //Set up at 1001 due to some scenario trigger getters returning random values if no trigger by that ID is found
    //This way we have lots of leeway if we want to assign in random values

    #region Victory Conditions

    //The string names of Popup variables that designers can configure in the victory condition triggers.
    //Mappers can still configure these too
    string m_PopupTextResourceBonus = "{61954}";

    #endregion

    /// <summary>
    /// This counter is independent of m_CurrentVCTriggerIndex even though both start at 1001.
    /// Advancing one leaves the other unchanged.
    /// </summary>
    int m_CurrentCTTriggerIndex = 1001; //Set up at 1001 due to some scenario trigger getters returning random values if no trigger by that ID is found
    //This way we have lots of leeway if we want to assign in random values

    #region Starting Camp War Strategy Variables

    //Define the staggered codes resulting in an "X" war strategy
    int[,] staggeredDistTable = new int[,] { { 0, 0, 0, 45 }, { 70, 0, 30, 60 }, { 70, 0, 30, 70 }, { 80, 40, 35, 95 } };
    //Define the frontline codes resulting in an "_" war strategy
    int[,] frontlineDistTable = new int[,] { { 0, 0, 0, 45 }, { 0, 60, 37, 70 }, { 0, 60, 30, 90 }, { 35, 70, 35, 100 } };
    //Define the t-formation codes resulting in a "†" war strategy
    int[,] tFormationDistTable = new int[,] { { 0, 0, 35 }, { 75, 40, 75 }, { 95, 40, 80 }, { 100, 40, 80 } };
    //Define the default starting resource codes for random maps
    int[] defaultStaggeredOrder = new int[] { 0, 1, 2, 3 };

    #endregion

    /// <summary>
    /// This is the third counter seeded at 1001. All three trigger counters begin at the same
    /// number and hold separate values.
    /// </summary>
    int m_CurrentCHTriggerIndex = 1001; //Set up at 1001 due to some scenario trigger getters returning random values if no trigger by that ID is found
    //This way we have lots of leeway if we want to assign in random values

    #region Technology Definition (for Champions)

    //Prereq statuses
    int m_TechStatusActive = 2;
    /// <summary>
    /// Obtainable is 1 and Active is 2. These are the only two status values named here, and
    /// neither is 0, which is the default of an unassigned int.
    /// </summary>
    int m_TechStatusObtainable = 1;
    //start techs
    int[] m_TechData_Start = { 74, 113, 780, 833, 1916, 1420, 1576, 2364 }; //start techs - these must be acquired in proper order!
    //age techs
    int[,] m_TechData_Age = { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } }; //age upgrades - these must be acquired in proper order!
    //regular techs
    int[,] m_TechData_ChampionAge = { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } }; //regular techs - these must be acquired in proper order!
    /// <summary>
    /// Age, Champion and Dummy tables are each 8 by 3, and m_TechData_Start has 8 entries, the same
    /// count as their rows. In the Dummy table only row 1 (442, 443, 444) and the first entry of
    /// row 5 (1484) hold IDs; every other entry is -1. Row 1 of the Champion table is identical to
    /// row 1 of the Age table, and the first column of rows 0, 1, 4, 5 and 7 also matches.
    /// </summary>
    int[,] m_TechData_DummyAge = { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } }; //age upgrades - these must be acquired in proper order!

    #endregion

    /// <summary>
    /// The camp and group counters share the 1001 start of the trigger counters. The
    /// force-complete, object and area counters below start at 1 instead.
    /// </summary>
    private int m_CurrentCampIndex = 1001; //Set up at 1001 due to some scenario trigger getters returning random values if no trigger by that ID is found
    //This way we have lots of leeway if we want to assign in random values
    private int m_CurrentGroupIndex = 1001; //Set up at 1001 due to some scenario trigger getters returning random values if no trigger by that ID is found
    //This way we have lots of leeway if we want to assign in random values
    private int m_CurrentForceCompleteIndex = 1;
    /// <summary>
    /// Starting at 1 puts this counter in a different range from the 1001-based counters until it
    /// grows past 1000.
    /// </summary>
    private int m_CurrentObjectIndex = 1;
    /// <summary>
    /// This is a separate field from m_CurrentObjectIndex although both start at 1. Each holds its
    /// own value.
    /// </summary>
    private int m_CurrentAreaIndex = 1;
    #endregion
    #region Map Conditioning
    /// <summary>
    /// One population cap of 180 sits at class level. Unlike sizes and resources, it has no per-map
    /// variant among these fields.
    /// </summary>
    int m_MaxPopAllowed = 180;

    #region Standard Maps
    #region Arabia Map

    /// <summary>
    /// Every map block below has the same shape: four int base sizes from small to huge, four float
    /// team scales with team of one fixed at 1.0, and one int[,] resource table of three rows by
    /// eleven columns. For Arabia the bases grow 285, 340, 425, 525, steps of 55, 85 and 100.
    /// </summary>
    int arabiaMapSizeBaseSmall = 285;
    int arabiaMapSizeBaseMedium = 340;
    int arabiaMapSizeBaseLarge = 425;
    int arabiaMapSizeBaseHuge = 525;
    float arabiaMapSizeScaleTeamOfOne = 1.0f; //Base value
    float arabiaMapSizeScaleTeamOfTwo = 1.1f;
    float arabiaMapSizeScaleTeamOfThree = 1.2f;
    /// <summary>
    /// Team of four at 1.4 is 40 percent above the base scale. The steps from one team to four are
    /// 0.1, 0.1 and 0.2.
    /// </summary>
    float arabiaMapSizeScaleTeamOfFour = 1.4f;
    /// <summary>
    /// In a rectangular int[,] every row has the same length: GetLength(0) is 3 and GetLength(1) is
    /// 11, and an entry is read as table[row, column]. Arabia's last column is 0 in all three rows.
    /// </summary>
    int[,] arabiaMapResourcesTable = new int[,] { { 4,  3,  3,  2,  2,  1,  2,  1,  2,  2,  0 }, { 6,  5,  5,  2,  3,  2,  2,  2,  2,  2,  0 }, { 8,  6,  6,  3,  4,  3,  3,  3,  3,  3,  0 } };

    #endregion
	#region Banditt Canyon Map

	/// <summary>
	/// Canyon starts at 325 for small and reaches 550 for huge, a spread of 225.
	/// </summary>
	int canyonMapSizeBaseSmall = 325;
	int canyonMapSizeBaseMedium = 385;
	int canyonMapSizeBaseLarge = 440;
	int canyonMapSizeBaseHuge = 550;
	float canyonMapSizeScaleTeamOfOne = 1.0f; //Base value
	float canyonMapSizeScaleTeamOfTwo = 1.25f;
	float canyonMapSizeScaleTeamOfThree = 1.4f;
	/// <summary>
	/// The scale jumps 0.25 from one team to two, then only 0.15 and 0.05. Teams of three and four
	/// end up close together at 1.4 and 1.45.
	/// </summary>
	float canyonMapSizeScaleTeamOfFour = 1.45f;
	/// <summary>
	/// Columns 6 and 8 are 0 in every row, and columns 5 and 7 carry the same value within each
	/// row: 3, 4 and 5.
	/// </summary>
	int[,] canyonMapResourcesTable = new int[,] { { 4,	2,	2,	1,	1,	3,	0,	3,	0,	1,	0 }, { 6,	4,	4,	2,	1,	4,	0,	4,	0,	2,	0 }, { 8,	4,	4,	3,	2,	5,	0,	5,	0,	3,	0 } };

	#endregion
	#region Big Island Map

	/// <summary>
	/// At 400, Big Island's small base is among the largest here. Huge is only 200 more at 600.
	/// </summary>
	int bigIslandMapSizeBaseSmall = 400;
	int bigIslandMapSizeBaseMedium = 450;
	int bigIslandMapSizeBaseLarge = 535;
	int bigIslandMapSizeBaseHuge = 600;
	float bigIslandMapSizeScaleTeamOfOne = 1.0f; //Base value
	float bigIslandMapSizeScaleTeamOfTwo = 1.15f;
	float bigIslandMapSizeScaleTeamOfThree = 1.3f;
	float bigIslandMapSizeScaleTeamOfFour = 1.5f;
    /// <summary>
    /// The first column stays 4 in all three rows while the last two columns grow 6, 8, 10 and 10,
    /// 15, 20.
    /// </summary>
    int[,] bigIslandMapResourcesTable = new int[,] { { 4,	2,	4,	2,	2,	3,	0,	3,	0,	6,	10 }, { 4,	3,	5,	2,	3,	4,	0,	4,	0,	8,	15 }, { 4,	4,	6,	3,	4,	5,	0,	5,	0,	10,	20 } };

	#endregion
	#region Black Forest Map

	/// <summary>
	/// Black Forest has the narrowest size spread: 300 to 400, with steps of 25, 50 and 25.
	/// </summary>
	int blackForestMapSizeBaseSmall = 300;
	int blackForestMapSizeBaseMedium = 325;
	int blackForestMapSizeBaseLarge = 375;
	int blackForestMapSizeBaseHuge = 400;
	float blackForestMapSizeScaleTeamOfOne = 1.0f; //Base value
	float blackForestMapSizeScaleTeamOfTwo = 1.1f;
	float blackForestMapSizeScaleTeamOfThree = 1.25f;
	float blackForestMapSizeScaleTeamOfFour = 1.4f;
	/// <summary>
	/// The first column and the last two columns are 0 in every row.
	/// </summary>
	int[,] blackForestMapResourcesTable = new int[,] { { 0,	2,	3,	2,	2,	3,	0,	3,	0,	0,	0 }, { 0,	3,	5,	2,	3,	4,	0,	4,	0,	0,	0 }, { 0,	4,	6,	3,	4,	5,	0,	5,	0,	0,	0 } };

	#endregion

	#region Coastal Map

	/// <summary>
	/// Coastal grows 285, 350, 430, 530.
	/// </summary>
	int coastalMapSizeBaseSmall = 285;
	int coastalMapSizeBaseMedium = 350;
	int coastalMapSizeBaseLarge = 430;
	int coastalMapSizeBaseHuge = 530;
	float coastalMapSizeScaleTeamOfOne = 1.0f; //Base value
	float coastalMapSizeScaleTeamOfTwo = 1.15f;
	float coastalMapSizeScaleTeamOfThree = 1.3f;
	float coastalMapSizeScaleTeamOfFour = 1.45f;
	/// <summary>
	/// The first column rises 15, 24, 30. greatLakeMapResourcesTable holds the same values in its
	/// own array, so editing one table leaves the other unchanged.
	/// </summary>
	int[,] coastalMapResourcesTable = new int[,] { { 15,	4,	3,	1,	1,	3,	0,	3,	0,	4,	2 }, { 24,	6,	3,	2,	1,	4,	0,	4,	0,	6,	3 }, { 30, 7,	4,	2,	2,	5,	0,	5,	0,	7,	4 } };

	#endregion

	#region Naval Map

	/// <summary>
	/// Naval's huge base of 650 ties King of the Hill for the largest huge size in the file.
	/// </summary>
	int navalMapSizeBaseSmall = 400;
	int navalMapSizeBaseMedium = 485;
	int navalMapSizeBaseLarge = 565;
	int navalMapSizeBaseHuge = 650;
	float navalMapSizeScaleTeamOfOne = 1.0f; //Base value
	float navalMapSizeScaleTeamOfTwo = 1.125f;
	float navalMapSizeScaleTeamOfThree = 1.25f;
	/// <summary>
	/// The team scales rise in even steps of 0.125 up to three teams, then by 0.175 to reach 1.425.
	/// </summary>
	float navalMapSizeScaleTeamOfFour = 1.425f;
	/// <summary>
	/// Column 10 grows fastest here: 5, 8, 12.
	/// </summary>
	int[,] navalMapResourcesTable = new int[,] { { 2,	1,	2,	2,	1,	3,	0,	3,	0,	3,	5 }, { 3,	2,	3,	4,	1,	4,	0,	4,	0,	5,	8 }, { 4,	3,	4,	5,	2,	5,	0,	5,	0,	8,	12 } };

	/// <summary>
	/// A new empty List is made for each instance. It keeps Area entries in insertion order and
	/// accepts duplicates.
	/// </summary>
	List<Area> navalPlayerIslands = new List<Area>();

	#endregion

	#region Baseline Map

	/// <summary>
	/// Baseline's huge base of 500 is exactly twice its small base of 250.
	/// </summary>
	int baselineMapSizeBaseSmall = 250;
	int baselineMapSizeBaseMedium = 315;
	int baselineMapSizeBaseLarge = 405;
	int baselineMapSizeBaseHuge = 500;
	float baselineMapSizeScaleTeamOfOne = 1.0f; //Base value
	float baselineMapSizeScaleTeamOfTwo = 1.2f;
	float baselineMapSizeScaleTeamOfThree = 1.35f;
	float baselineMapSizeScaleTeamOfFour = 1.5f;
	/// <summary>
	/// Sheltered Pass, Marshlands, Persian Quarries, Wildwoods, Tundra and Teutoburg Forest repeat
	/// these exact values. Each is still a separate array, so a change must be made in every table
	/// that should follow it.
	/// </summary>
	int[,] baselineMapResourcesTable = new int[,] { { 7, 2, 4, 2, 2, 3, 0, 3, 0, 0, 0 }, { 9,  3,  5,  2,  3,  4,  0,  4,  0,  0,  0 }, { 12,  4,  6,  3,  4,  5,  0,  5,  0,  0,  0 } };

	#endregion
	#region Fertile Valley Map

	/// <summary>
	/// Fertile Valley grows 300, 360, 435, 540.
	/// </summary>
	int fertileValleyMapSizeBaseSmall = 300;
	int fertileValleyMapSizeBaseMedium = 360;
	int fertileValleyMapSizeBaseLarge = 435;
	int fertileValleyMapSizeBaseHuge = 540;
	float fertileValleyMapSizeScaleTeamOfOne = 1.0f; //Base value
	float fertileValleyMapSizeScaleTeamOfTwo = 1.2f;
	float fertileValleyMapSizeScaleTeamOfThree = 1.3f;
	float fertileValleyMapSizeScaleTeamOfFour = 1.45f;
	/// <summary>
	/// Column 3 is 2 in the first row but jumps to 4 in the second, while columns 9 and 10 stay 0.
	/// </summary>
	int[,] fertileValleyMapResourcesTable = new int[,] { { 3,	2,	2,	2,	1,	3,	0,	3,	0,	0,	0 }, { 4,	3,	3,	4,	1,	4,	0,	4,	0,	0,	0 }, { 5,	4,	4,	5,	2,	5,	0,	5,	0,	0,	0 } };

	#endregion
	#region Gold Rush Map

	/// <summary>
	/// Gold Rush grows 300, 375, 465, 550, steps of 75, 90 and 85.
	/// </summary>
	int goldRushMapSizeBaseSmall = 300;
	int goldRushMapSizeBaseMedium = 375;
	int goldRushMapSizeBaseLarge = 465;
	int goldRushMapSizeBaseHuge = 550;
	float goldRushMapSizeScaleTeamOfOne = 1.0f; //Base value
	float goldRushMapSizeScaleTeamOfTwo = 1.15f;
	float goldRushMapSizeScaleTeamOfThree = 1.25f;
	float goldRushMapSizeScaleTeamOfFour = 1.4f;
	/// <summary>
	/// Column 6 holds 6, 8, 10, the largest values in that column of any table here. Column 8 holds
	/// 5, 6, 7.
	/// </summary>
	int[,] goldRushMapResourcesTable = new int[,] { { 3,	2,	3,	2,	1,	1,	6,	3,	5,	2,	1 }, { 4,	3,	4,	4,	1,	2,	8,	4,	6,	2,	2 }, { 5,	4,	5,	5,	2,	3,	10,	5,	7,	3,	2 } };

	#endregion
	#region Highlands Map

	/// <summary>
	/// Highlands grows 275, 320, 400, 495.
	/// </summary>
	int highlandsMapSizeBaseSmall = 275;
	int highlandsMapSizeBaseMedium = 320;
	int highlandsMapSizeBaseLarge = 400;
	int highlandsMapSizeBaseHuge = 495;
	float highlandsMapSizeScaleTeamOfOne = 1.0f; //Base value
	float highlandsMapSizeScaleTeamOfTwo = 1.175f;
	float highlandsMapSizeScaleTeamOfThree = 1.45f;
	/// <summary>
	/// A team of four at 1.65 is the highest team scale in the file.
	/// </summary>
	float highlandsMapSizeScaleTeamOfFour = 1.65f;
	int[,] highlandsMapResourcesTable = new int[,] { { 4,	2,	4,	2,	2,	3,	0,	3,	0,	6,	5 }, { 4,	3,	5,	2,	3,	4,	0,	4,	0,	8,	8 }, { 4,	4,	6,	3,	4,	5,	0,	5,	0,	10,	12 } };

	#endregion
	#region King of the Hill Map

	/// <summary>
	/// King of the Hill grows 350, 425, 575, 650; the step of 150 from medium to large is its
	/// largest.
	/// </summary>
	int kothMapSizeBaseSmall = 350;
	int kothMapSizeBaseMedium = 425;
	int kothMapSizeBaseLarge = 575;
	int kothMapSizeBaseHuge = 650;
	float kothMapSizeScaleTeamOfOne = 1.0f; //Base value
	float kothMapSizeScaleTeamOfTwo = 1.125f;
	float kothMapSizeScaleTeamOfThree = 1.125f;
	/// <summary>
	/// Teams of two, three and four all share 1.125, so the team scale stops growing after two
	/// teams.
	/// </summary>
	float kothMapSizeScaleTeamOfFour = 1.125f;
	int[,] kothMapResourcesTable = new int[,] { { 4,	2,	2,	1,	1,	3,	0,	3,	0,	0,	0 }, { 6,	3,	3,	2,	1,	4,	0,	4,	0,	0,	0 }, { 8,	4,	4,	3,	2,	5,	0,	5,	0,	0,	0 } };

	#endregion
	#region Mountain Crossing

	/// <summary>
	/// xMountain grows 300, 350, 425, 525.
	/// </summary>
	int xMountainMapSizeBaseSmall = 300;
	int xMountainMapSizeBaseMedium = 350;
	int xMountainMapSizeBaseLarge = 425;
	int xMountainMapSizeBaseHuge = 525;
	float xMountainMapSizeScaleTeamOfOne = 1.0f; //Base value
	float xMountainMapSizeScaleTeamOfTwo = 1.25f;
	float xMountainMapSizeScaleTeamOfThree = 1.35f;
	float xMountainMapSizeScaleTeamOfFour = 1.425f;
	int[,] xMountainMapResourcesTable = new int[,] { { 2,	2,	2,	1,	1,	3,	0,	3,	0,	3,	2 }, { 3,	3,	3,	2,	1,	4,	0,	4,	0,	5,	3 }, { 4,	4,	4,	3,	2,	5,	0,	5,	0,	7,	4 } };

	#endregion
	#region No Man's Land Map

	/// <summary>
	/// No Man's Land shares the small, medium and huge bases of xMountain (300, 350, 525) but
	/// differs at large, with 435 against 425.
	/// </summary>
	int noMansLandMapSizeBaseSmall = 300;
	int noMansLandMapSizeBaseMedium = 350;
	int noMansLandMapSizeBaseLarge = 435;
	int noMansLandMapSizeBaseHuge = 525;
	float noMansLandMapSizeScaleTeamOfOne = 1.0f; //Base value
	float noMansLandMapSizeScaleTeamOfTwo = 1.2f;
	float noMansLandMapSizeScaleTeamOfThree = 1.3f;
	float noMansLandMapSizeScaleTeamOfFour = 1.4f;
	int[,] noMansLandMapResourcesTable = new int[,] { { 4,	2,	3,	1,	1,	3,	0,	3,	0,	1,	0 }, { 6,	3,	4,	2,	1,	4,	0,	4,	0,	2,	0 }, { 8,	4,	5,	3,	2,	5,	0,	5,	0,	3,	0 } };

	#endregion
	#region Oasis Map

	/// <summary>
	/// Oasis spans 250 to 550, a spread of 300 that ties King of the Hill for the widest here.
	/// </summary>
	int oasisMapSizeBaseSmall = 250;
	int oasisMapSizeBaseMedium = 325;
	int oasisMapSizeBaseLarge = 425;
	int oasisMapSizeBaseHuge = 550;
	float oasisMapSizeScaleTeamOfOne = 1.0f; //Base value
	float oasisMapSizeScaleTeamOfTwo = 1.1f;
	float oasisMapSizeScaleTeamOfThree = 1.25f;
	float oasisMapSizeScaleTeamOfFour = 1.5f;
	/// <summary>
	/// Columns 5 to 8 are non-zero in every row, unlike most tables, where columns 6 and 8 are 0.
	/// </summary>
	int[,] oasisMapResourcesTable = new int[,] { { 4,	2,	4,	2,	2,	2,	2,	2,	2,	2,	0 }, { 5,	2,	5,	3,	3,	2,	3,	2,	3,	2,	0 }, { 7,	3,	6,	4,	4,	3,	3,	3,	3,	3,	0 } };

	#endregion

	#region Resource War Map

	/// <summary>
	/// Resource War grows 275, 345, 415, 500.
	/// </summary>
	int resourceWarMapSizeBaseSmall = 275;
	int resourceWarMapSizeBaseMedium = 345;
	int resourceWarMapSizeBaseLarge = 415;
	int resourceWarMapSizeBaseHuge = 500;
	float resourceWarMapSizeScaleTeamOfOne = 1.0f; //Base value
	float resourceWarMapSizeScaleTeamOfTwo = 1.2f;
	float resourceWarMapSizeScaleTeamOfThree = 1.35f;
	float resourceWarMapSizeScaleTeamOfFour = 1.5f;
	/// <summary>
	/// This matches King of the Hill's table except in column 9, which is 1, 2, 3 here and 0 there.
	/// </summary>
	int[,] resourceWarMapResourcesTable = new int[,] { { 4,	2,	2,	1,	1,	3,	0,	3,	0,	1,	0 }, { 6,	3,	3,	2,	1,	4,	0,	4,	0,	2,	0 }, { 8,	4,	4,	3,	2,	5,	0,	5,	0,	3,	0 } };

	#endregion
	#region Sheltered Pass Map

	/// <summary>
	/// Sheltered Pass grows 300, 375, 425, 525.
	/// </summary>
	int shelteredPassMapSizeBaseSmall = 300;
	int shelteredPassMapSizeBaseMedium = 375;
	int shelteredPassMapSizeBaseLarge = 425;
	int shelteredPassMapSizeBaseHuge = 525;
	float shelteredPassMapSizeScaleTeamOfOne = 1.0f; //Base value
	float shelteredPassMapSizeScaleTeamOfTwo = 1.175f;
	float shelteredPassMapSizeScaleTeamOfThree = 1.25f;
	float shelteredPassMapSizeScaleTeamOfFour = 1.45f;
	int[,] shelteredPassMapResourcesTable = new int[,] { { 7,	2,	4,	2,	2,	3,	0,	3,	0,	0,	0 }, { 9,	3,	5,	2,	3,	4,	0,	4,	0,	0,	0 }, { 12,	4,	6,	3,	4,	5,	0,	5,	0,	0,	0 } };

	#endregion
	#region Swamp  Map

	/// <summary>
	/// Swamp grows 285, 345, 425, 525.
	/// </summary>
	int swampMapSizeBaseSmall = 285;
	int swampMapSizeBaseMedium = 345;
	int swampMapSizeBaseLarge = 425;
	int swampMapSizeBaseHuge = 525;
	float swampMapSizeScaleTeamOfOne = 1.0f; //Base value
	float swampMapSizeScaleTeamOfTwo = 1.2f;
	float swampMapSizeScaleTeamOfThree = 1.325f;
	float swampMapSizeScaleTeamOfFour = 1.45f;
	/// <summary>
	/// Bandit Hideout repeats these sizes, scales and table values exactly, each in its own fields.
	/// </summary>
	int[,] swampMapResourcesTable = new int[,] { { 3,	2,	2,	1,	1,	3,	0,	3,	0,	3,	2 }, { 4,	3,	3,	2,	1,	4,	0,	4,	0,	5,	3 }, { 5,	4,	4,	3,	2,	5,	0,	5,	0,	7,	4 } };

	#endregion
	#region Treasure Island Map

	/// <summary>
	/// Treasure Island's sizes and scales are identical to Great Lake's.
	/// </summary>
	int treasureIslandMapSizeBaseSmall = 300;
	int treasureIslandMapSizeBaseMedium = 350;
	int treasureIslandMapSizeBaseLarge = 425;
	int treasureIslandMapSizeBaseHuge = 525;
	float treasureIslandMapSizeScaleTeamOfOne = 1.0f; //Base value
	float treasureIslandMapSizeScaleTeamOfTwo = 1.175f;
	float treasureIslandMapSizeScaleTeamOfThree = 1.275f;
	float treasureIslandMapSizeScaleTeamOfFour = 1.5f;
	int[,] treasureIslandMapResourcesTable = new int[,] { { 3,	2,	2,	1,	1,	3,	0,	3,	0,	2,	3 }, { 5,	2,	3,	2,	1,	4,	0,	4,	0,	3,	4 }, { 7,	3,	4,	3,	2,	5,	0,	5,	0,	4,	5 } };

	#endregion
	#region Wetlands Map

	/// <summary>
	/// Wetlands grows 270, 325, 420, 525.
	/// </summary>
	int wetlandsMapSizeBaseSmall = 270;
	int wetlandsMapSizeBaseMedium = 325;
	int wetlandsMapSizeBaseLarge = 420;
	int wetlandsMapSizeBaseHuge = 525;
	float wetlandsMapSizeScaleTeamOfOne = 1.0f; //Base value
	float wetlandsMapSizeScaleTeamOfTwo = 1.15f;
	float wetlandsMapSizeScaleTeamOfThree = 1.25f;
	float wetlandsMapSizeScaleTeamOfFour = 1.4f;
	/// <summary>
	/// Column 1 is larger than column 2 in every row: 5, 6, 7 against 2, 3, 4.
	/// </summary>
	int[,] wetlandsMapResourcesTable = new int[,] { { 3,	5,	2,	1,	1,	3,	0,	3,	0,	0,	0 }, { 4,	6,	3,	2,	1,	4,	0,	4,	0,	0,	0 }, { 5,	7,	4,	3,	2,	5,	0,	5,	0,	0,	0 } };

	#endregion

	#endregion

	#region Scenario variants

	#region Wooded Maze Map

	/// <summary>
	/// Maze grows 250, 315, 425, 525.
	/// </summary>
	int mazeMapSizeBaseSmall = 250;
	int mazeMapSizeBaseMedium = 315;
	int mazeMapSizeBaseLarge = 425;
	int mazeMapSizeBaseHuge = 525;
	float mazeMapSizeScaleTeamOfOne = 1.0f; //Base value
	float mazeMapSizeScaleTeamOfTwo = 1.2f;
	float mazeMapSizeScaleTeamOfThree = 1.35f;
	float mazeMapSizeScaleTeamOfFour = 1.5f;
	/// <summary>
	/// Column 0 is 0 in every row, while column 9 rises 7, 9, 11.
	/// </summary>
	int[,] mazeMapResourcesTable = new int[,] { { 0,  2,  5,  2,  2,  2,  0,  3,  0,  7,  0 }, { 0,  3,  8,  2,  3,  3,  0,  4,  0,  9,  0 }, { 0,  4,  10, 3,  4,  4,  0,  5,  0,  11, 0 } };

	#endregion
	#region Great Lake Map

	/// <summary>
	/// The bases 300, 350, 425, 525 and the scales 1.175, 1.275, 1.5 are the same as Treasure
	/// Island's.
	/// </summary>
	int greatLakeMapSizeBaseSmall = 300;
	int greatLakeMapSizeBaseMedium = 350;
	int greatLakeMapSizeBaseLarge = 425;
	int greatLakeMapSizeBaseHuge = 525;
	float greatLakeMapSizeScaleTeamOfOne = 1.0f; //Base value
	float greatLakeMapSizeScaleTeamOfTwo = 1.175f;
	float greatLakeMapSizeScaleTeamOfThree = 1.275f;
	float greatLakeMapSizeScaleTeamOfFour = 1.5f;
	int[,] greatLakeMapResourcesTable = new int[,] { { 15,	4,	3,	1,	1,	3,	0,	3,	0,	4,	2 }, { 24,	6,	3,	2,	1,	4,	0,	4,	0,	6,	3 }, { 30, 7,	4,	2,	2,	5,	0,	5,	0,	7,	4 } };

	#endregion
	#region Marshlands Map

	/// <summary>
	/// Marshlands grows 265, 325, 385, 480.
	/// </summary>
	int marshlandsMapSizeBaseSmall = 265;
	int marshlandsMapSizeBaseMedium = 325;
	int marshlandsMapSizeBaseLarge = 385;
	int marshlandsMapSizeBaseHuge = 480;
	float marshlandsMapSizeScaleTeamOfOne = 1.0f; //Base value
	float marshlandsMapSizeScaleTeamOfTwo = 1.175f;
	float marshlandsMapSizeScaleTeamOfThree = 1.25f;
	float marshlandsMapSizeScaleTeamOfFour = 1.45f;
	int[,] marshlandsMapResourcesTable = new int[,] { { 7,  2,  4,  2,  2,  3,  0,  3,  0,  0,  0 }, { 9,  3,  5,  2,  3,  4,  0,  4,  0,  0,  0 }, { 12,  4,  6,  3,  4,  5,  0,  5,  0,  0,  0 } };

	#endregion
	#region Persian Quarries Map

	/// <summary>
	/// Persian Quarries shares the bases and scales of Babylonian Basin, Savannah New Inland,
	/// Lowland Groves and Tundra.
	/// </summary>
	int persianQuarriesMapSizeBaseSmall = 300;
	int persianQuarriesMapSizeBaseMedium = 375;
	int persianQuarriesMapSizeBaseLarge = 425;
	int persianQuarriesMapSizeBaseHuge = 525;
	float persianQuarriesMapSizeScaleTeamOfOne = 1.0f; //Base value
	float persianQuarriesMapSizeScaleTeamOfTwo = 1.175f;
	float persianQuarriesMapSizeScaleTeamOfThree = 1.25f;
	float persianQuarriesMapSizeScaleTeamOfFour = 1.45f;
	int[,] persianQuarriesMapResourcesTable = new int[,] { { 7,  2,  4,  2,  2,  3,  0,  3,  0,  0,  0 }, { 9,  3,  5,  2,  3,  4,  0,  4,  0,  0,  0 }, { 12,  4,  6,  3,  4,  5,  0,  5,  0,  0,  0 } };

	#endregion
	#region Wildwoods Map

	/// <summary>
	/// Wildwoods grows 260, 325, 380, 480.
	/// </summary>
	int wildwoodsMapSizeBaseSmall = 260;
	int wildwoodsMapSizeBaseMedium = 325;
	int wildwoodsMapSizeBaseLarge = 380;
	int wildwoodsMapSizeBaseHuge = 480;
	float wildwoodsMapSizeScaleTeamOfOne = 1.0f; //Base value
	float wildwoodsMapSizeScaleTeamOfTwo = 1.175f;
	float wildwoodsMapSizeScaleTeamOfThree = 1.25f;
	float wildwoodsMapSizeScaleTeamOfFour = 1.45f;
	int[,] wildwoodsMapResourcesTable = new int[,] { { 7,  2,  4,  2,  2,  3,  0,  3,  0,  0,  0 }, { 9,  3,  5,  2,  3,  4,  0,  4,  0,  0,  0 }, { 12,  4,  6,  3,  4,  5,  0,  5,  0,  0,  0 } };

	#endregion
	#region Babylonian Basin Map

	/// <summary>
	/// Babylonian Basin grows 300, 375, 425, 525.
	/// </summary>
	int babylonianBasinMapSizeBaseSmall = 300;
	int babylonianBasinMapSizeBaseMedium = 375;
	int babylonianBasinMapSizeBaseLarge = 425;
	int babylonianBasinMapSizeBaseHuge = 525;
	float babylonianBasinMapSizeScaleTeamOfOne = 1.0f; //Base value
	float babylonianBasinMapSizeScaleTeamOfTwo = 1.175f;
	float babylonianBasinMapSizeScaleTeamOfThree = 1.25f;
	float babylonianBasinMapSizeScaleTeamOfFour = 1.45f;
	/// <summary>
	/// Row 0 holds -1 in columns 1 and 3, so code reading this table gets negative values there.
	/// Column 0 rises 7, 15, 24, steeper than baseline's 7, 9, 12.
	/// </summary>
	int[,] babylonianBasinMapResourcesTable = new int[,] { { 7,  -1,  1,  -1,  1,   0,  1,  0,  0,  0,  0 }, { 15, 0, 2, 0, 0, 2, 0, 2, 0, 0, 0 }, { 24,  2,  3,  1,  2,  4,  0,  4,  0,  0,  0 } };

	#endregion
	#region Savannah Map

	/// <summary>
	/// Savannah grows 270, 345, 395, 495.
	/// </summary>
	int savannahMapSizeBaseSmall = 270;
	int savannahMapSizeBaseMedium = 345;
	int savannahMapSizeBaseLarge = 395;
	int savannahMapSizeBaseHuge = 495;
	float savannahMapSizeScaleTeamOfOne = 1.0f; //Base value
	float savannahMapSizeScaleTeamOfTwo = 1.175f;
	float savannahMapSizeScaleTeamOfThree = 1.25f;
	float savannahMapSizeScaleTeamOfFour = 1.45f;
	int[,] savannahMapResourcesTable = new int[,] { { 7,  2,  3,  2,  2,  3,  0,  3,  0,  0,  0 }, { 9,  3,  4,  2,  3,  4,  0,  4,  0,  0,  0 }, { 12,  4,  5,  3,  4,  5,  0,  5,  0,  0,  0 } };

	#endregion
	#region Savannah New Inland Map

	/// <summary>
	/// Savannah New Inland grows 300, 375, 425, 525.
	/// </summary>
	int newInlandMapSizeBaseSmall = 300;
	int newInlandMapSizeBaseMedium = 375;
	int newInlandMapSizeBaseLarge = 425;
	int newInlandMapSizeBaseHuge = 525;
	float newInlandMapSizeScaleTeamOfOne = 1.0f; //Base value
	float newInlandMapSizeScaleTeamOfTwo = 1.175f;
	float newInlandMapSizeScaleTeamOfThree = 1.25f;
	float newInlandMapSizeScaleTeamOfFour = 1.45f;
	/// <summary>
	/// lowlandGrovesMapResourcesTable holds identical values. It also matches Babylonian Basin
	/// except in column 0 of rows 1 and 2.
	/// </summary>
	int[,] newInlandMapResourcesTable = new int[,] { { 7,  -1,  1,  -1,  1,  0,  1,  0,  0,  0,  0 }, { 9, 0, 2, 0, 0, 2, 0, 2, 0, 0, 0 }, { 12,  2,  3,  1,  2,  4,  0,  4,  0,  0,  0 } };

	#endregion
	#region Twizzletop Mountain Map

	/// <summary>
	/// Twizzletop Mountain grows 255, 330, 410, 505.
	/// </summary>
	int twizzletopMountainMapSizeBaseSmall = 255;
	int twizzletopMountainMapSizeBaseMedium = 330;
	int twizzletopMountainMapSizeBaseLarge = 410;
	int twizzletopMountainMapSizeBaseHuge = 505;
	float twizzletopMountainMapSizeScaleTeamOfOne = 1.0f; //Base value
	float twizzletopMountainMapSizeScaleTeamOfTwo = 1.175f;
	float twizzletopMountainMapSizeScaleTeamOfThree = 1.25f;
	float twizzletopMountainMapSizeScaleTeamOfFour = 1.45f;
	/// <summary>
	/// Row 0 holds -1 in columns 1 and 3, and row 2 column 7 is 3 where column 5 is 4.
	/// </summary>
	int[,] twizzletopMountainMapResourcesTable = new int[,] { { 7,  -1,  1,  -1,  0,   0,  0,  0,  0,  0,  0 }, { 9, 0, 2, 0, 1, 2, 0, 2, 0, 0, 0 }, { 12,  2,  3,  1,  3,  4,  0,  3,  0,  0,  0 } };

	#endregion
	#region Lowland Groves Map

	/// <summary>
	/// Lowland Groves grows 300, 375, 425, 525.
	/// </summary>
	int lowlandGrovesMapSizeBaseSmall = 300;
	int lowlandGrovesMapSizeBaseMedium = 375;
	int lowlandGrovesMapSizeBaseLarge = 425;
	int lowlandGrovesMapSizeBaseHuge = 525;
	float lowlandGrovesMapSizeScaleTeamOfOne = 1.0f; //Base value
	float lowlandGrovesMapSizeScaleTeamOfTwo = 1.175f;
	float lowlandGrovesMapSizeScaleTeamOfThree = 1.25f;
	float lowlandGrovesMapSizeScaleTeamOfFour = 1.45f;
	int[,] lowlandGrovesMapResourcesTable = new int[,] { { 7,  -1,  1,  -1,  1,   0,  1,  0,  0,  0,  0 }, { 9, 0, 2, 0, 0, 2, 0, 2, 0, 0, 0 }, { 12,  2,  3,  1,  2,  4,  0,  4,  0,  0,  0 } };

	#endregion
	#region Watering Hole Map

	/// <summary>
	/// Watering Hole grows 270, 345, 395, 495.
	/// </summary>
	int wateringHoleMapSizeBaseSmall = 270;
	int wateringHoleMapSizeBaseMedium = 345;
	int wateringHoleMapSizeBaseLarge = 395;
	int wateringHoleMapSizeBaseHuge = 495;
	float wateringHoleMapSizeScaleTeamOfOne = 1.0f; //Base value
	float wateringHoleMapSizeScaleTeamOfTwo = 1.27f;
	float wateringHoleMapSizeScaleTeamOfThree = 1.36f;
	/// <summary>
	/// The team scales 1.27, 1.36 and 1.57 are the only ones in the file off the usual 0.025 grid.
	/// </summary>
	float wateringHoleMapSizeScaleTeamOfFour = 1.57f;
	/// <summary>
	/// Row 0 holds -1 in column 3, and column 10 rises 2, 4, 6.
	/// </summary>
	int[,] wateringHoleMapResourcesTable = new int[,] { { 7,  0,  0,  -1,  2,  0,  2,  0,  0,  0,  2 }, { 9, 1, 1, 0, 0, 1, 0, 1, 0, 0, 4 }, { 12,  3,  2,  1,  2,  2,  0,  2,  0,  0,  6 } };

	#endregion
	#region Ghost Lake Map

	/// <summary>
	/// Ghost Lake grows 260, 335, 385, 485.
	/// </summary>
	int ghostLakeMapSizeBaseSmall = 260;
	int ghostLakeMapSizeBaseMedium = 335;
	int ghostLakeMapSizeBaseLarge = 385;
	int ghostLakeMapSizeBaseHuge = 485;
	float ghostLakeMapSizeScaleTeamOfOne = 1.0f; //Base value
	float ghostLakeMapSizeScaleTeamOfTwo = 1.2f;
	float ghostLakeMapSizeScaleTeamOfThree = 1.35f;
	float ghostLakeMapSizeScaleTeamOfFour = 1.45f;
	/// <summary>
	/// Columns 5 and 7 differ within each row here (3 and 2, 4 and 2, 5 and 3), unlike most tables,
	/// where they match.
	/// </summary>
	int[,] ghostLakeMapResourcesTable = new int[,] { { 7,  0,  0,  0,  0,  3,  0,  2,  0,  0,  0 }, { 9, 1, 1, 0, 0, 4, 0, 2, 0, 0, 0 }, { 12,  3,  2,  1,  1,  5,  0,  3,  0,  0,  0 } };

	#endregion
	#region Tundra Map

	/// <summary>
	/// Tundra grows 300, 375, 425, 525.
	/// </summary>
	int tundraMapSizeBaseSmall = 300;
	int tundraMapSizeBaseMedium = 375;
	int tundraMapSizeBaseLarge = 425;
	int tundraMapSizeBaseHuge = 525;
	float tundraMapSizeScaleTeamOfOne = 1.0f; //Base value
	float tundraMapSizeScaleTeamOfTwo = 1.175f;
	float tundraMapSizeScaleTeamOfThree = 1.25f;
	float tundraMapSizeScaleTeamOfFour = 1.45f;
	int[,] tundraMapResourcesTable = new int[,] { { 7,  2,  4,  2,  2,  3,  0,  3,  0,  0,  0 }, { 9,  3,  5,  2,  3,  4,  0,  4,  0,  0,  0 }, { 12,  4,  6,  3,  4,  5,  0,  5,  0,  0,  0 } };

	#endregion
	#region Tiny Map

	/// <summary>
	/// Tiny's bases and scales equal Arabia's; only its resource table differs.
	/// </summary>
	int tinyMapSizeBaseSmall = 285;
	int tinyMapSizeBaseMedium = 340;
	int tinyMapSizeBaseLarge = 425;
	int tinyMapSizeBaseHuge = 525;
	float tinyMapSizeScaleTeamOfOne = 1.0f; //Base value
	float tinyMapSizeScaleTeamOfTwo = 1.1f;
	float tinyMapSizeScaleTeamOfThree = 1.2f;
	float tinyMapSizeScaleTeamOfFour = 1.4f;
	/// <summary>
	/// Column 3 is 0 in the first two rows and 1 in the third.
	/// </summary>
	int[,] tinyMapResourcesTable = new int[,] { { 4,  2,  4,  0,  1,  1,  0,  1,  0,  0,  0 }, { 6,  3,  5,  0,  1,  2,  0,  2,  0,  0,  0 }, { 8,  4,  6,  1,  2,  3,  0,  3,  0,  0,  0 } };

	#endregion

	#endregion

	#region Scenario maps
	#region Connected Rivers Map

	/// <summary>
	/// Connected Rivers grows 275, 330, 405, 505.
	/// </summary>
	int connectedRiversMapSizeBaseSmall = 275;
	int connectedRiversMapSizeBaseMedium = 330;
	int connectedRiversMapSizeBaseLarge = 405;
	int connectedRiversMapSizeBaseHuge = 505;
	float connectedRiversMapSizeScaleTeamOfOne = 1.0f; //Base value
	float connectedRiversMapSizeScaleTeamOfTwo = 1.1f;
	float connectedRiversMapSizeScaleTeamOfThree = 1.2f;
	float connectedRiversMapSizeScaleTeamOfFour = 1.4f;
	/// <summary>
	/// Column 0 rises 7, 9, 12 like baseline, but the other counts are lower, such as column 1 at
	/// 0, 1, 3.
	/// </summary>
	int[,] connectedRiversMapResourcesTable = new int[,] { { 7,  0,  1,  0,  0,  2,  0,  2,  0,  0,  0 }, { 9, 1, 2, 0, 0, 3, 0, 3, 0, 0, 0 }, { 12,  3,  3,  1,  1,  4,  0,  4,  0,  0,  0 } };

	#endregion

	#region Extensions
    #region Acropolis Map

    /// <summary>
    /// Acropolis grows 275, 315, 405, 500.
    /// </summary>
    int acropolisMapSizeBaseSmall = 275;
    int acropolisMapSizeBaseMedium = 315;
    int acropolisMapSizeBaseLarge = 405;
    int acropolisMapSizeBaseHuge = 500;
    float acropolisMapSizeScaleTeamOfOne = 1.0f; //Base value
    float acropolisMapSizeScaleTeamOfTwo = 1.2f;
    float acropolisMapSizeScaleTeamOfThree = 1.35f;
    float acropolisMapSizeScaleTeamOfFour = 1.5f;
    /// <summary>
    /// The last two columns rise slowly: 1, 1, 2 and 1, 2, 2.
    /// </summary>
    int[,] acropolisMapResourcesTable = new int[,] { { 4,  2,  2,  1,  1,  3,  0,  3,  0,  1,  1 }, { 6,  4,  4,  2,  1,  4,  0,  4,  0,  1,  2 }, { 8,  4,  4,  3,  2,  5,  0,  5,  0,  2,  2 } };

    #endregion
    #region Bandit Hideout Map

    /// <summary>
    /// Bandit Hideout has the same bases and scales as Swamp.
    /// </summary>
    int banditHideoutMapSizeBaseSmall = 285;
    int banditHideoutMapSizeBaseMedium = 345;
    int banditHideoutMapSizeBaseLarge = 425;
    int banditHideoutMapSizeBaseHuge = 525;
    float banditHideoutMapSizeScaleTeamOfOne = 1.0f; //Base value
    float banditHideoutMapSizeScaleTeamOfTwo = 1.2f;
    float banditHideoutMapSizeScaleTeamOfThree = 1.325f;
    float banditHideoutMapSizeScaleTeamOfFour = 1.45f;
    int[,] banditHideoutMapResourcesTable = new int[,] { { 3,  2,  2,  1,  1,  3,  0,  3,  0,  3,  2 }, { 4,  3,  3,  2,  1,  4,  0,  4,  0,  5,  3 }, { 5,  4,  4,  3,  2,  5,  0,  5,  0,  7,  4 } };

    #endregion
    #region Camp Lagoon Map

    /// <summary>
    /// Camp Lagoon steps only 20 from small (300) to medium (320), the smallest such step here.
    /// </summary>
    int campLagoonMapSizeBaseSmall = 300;
    int campLagoonMapSizeBaseMedium = 320;
    int campLagoonMapSizeBaseLarge = 400;
    int campLagoonMapSizeBaseHuge = 505;
    float campLagoonMapSizeScaleTeamOfOne = 1.0f; //Base value
    float campLagoonMapSizeScaleTeamOfTwo = 1.175f;
    float campLagoonMapSizeScaleTeamOfThree = 1.25f;
    float campLagoonMapSizeScaleTeamOfFour = 1.425f;
    int[,] campLagoonMapResourcesTable = new int[,] { { 2,  3,  3,  1,  1,  3,  0,  3,  0,  2,  1 }, { 3,  4,  4,  2,  1,  4,  0,  4,  0,  3,  2 }, { 4,  5,  5,  3,  2,  5,  0,  5,  0,  4,  3 } };

    #endregion
    #region Four Lakes Map

    /// <summary>
    /// Four Lakes grows 300, 350, 425, 525.
    /// </summary>
    int fourLakesMapSizeBaseSmall = 300;
    int fourLakesMapSizeBaseMedium = 350;
    int fourLakesMapSizeBaseLarge = 425;
    int fourLakesMapSizeBaseHuge = 525;
    float fourLakesMapSizeScaleTeamOfOne = 1.0f; //Base value
    float fourLakesMapSizeScaleTeamOfTwo = 1.2f;
    float fourLakesMapSizeScaleTeamOfThree = 1.35f;
    float fourLakesMapSizeScaleTeamOfFour = 1.45f;
    int[,] fourLakesMapResourcesTable = new int[,] { { 2,  3,  3,  1,  1,  3,  0,  3,  0,  3,  2 }, { 3,  4,  4,  2,  1,  4,  0,  4,  0,  5,  3 }, { 4,  4,  5,  3,  2,  5,  0,  5,  0,  7,  4 } };

    #endregion
    #region Hill Fort Map

    /// <summary>
    /// Hill Fort grows 250, 315, 405, 500.
    /// </summary>
    int hillFortMapSizeBaseSmall = 250;
    int hillFortMapSizeBaseMedium = 315;
    int hillFortMapSizeBaseLarge = 405;
    int hillFortMapSizeBaseHuge = 500;
    float hillFortMapSizeScaleTeamOfOne = 1.0f; //Base value
    float hillFortMapSizeScaleTeamOfTwo = 1.2f;
    float hillFortMapSizeScaleTeamOfThree = 1.35f;
    float hillFortMapSizeScaleTeamOfFour = 1.5f;
    /// <summary>
    /// This is baseline's table with column 2 lowered to 2, 3, 4.
    /// </summary>
    int[,] hillFortMapResourcesTable = new int[,] { { 7,  2,  2,  2,  2,  3,  0,  3,  0,  0,  0 }, { 9,  3,  3,  2,  3,  4,  0,  4,  0,  0,  0 }, { 12,  4,  4,  3,  4,  5,  0,  5,  0,  0,  0 } };

    #endregion
    #region Overpass Map

    /// <summary>
    /// Overpass grows 285, 320, 415, 505.
    /// </summary>
    int overpassMapSizeBaseSmall = 285;
    int overpassMapSizeBaseMedium = 320;
    int overpassMapSizeBaseLarge = 415;
    int overpassMapSizeBaseHuge = 505;
    float overpassMapSizeScaleTeamOfOne = 1.0f; //Base value
    float overpassMapSizeScaleTeamOfTwo = 1.175f;
    float overpassMapSizeScaleTeamOfThree = 1.275f;
    float overpassMapSizeScaleTeamOfFour = 1.5f;
    /// <summary>
    /// Column 0 rises 12, 20, 34, the largest third-row value in that column here.
    /// </summary>
    int[,] overpassMapResourcesTable = new int[,] { { 12,  4,  5,  1,  1,  3,  0,  3,  0,  0,  0 }, { 20,  6,  5,  2,  1,  4,  0,  4,  0,  0,  0 }, { 34,  7,  6,  2,  2,  5,  0,  5,  0,  0,  0 } };

    #endregion
    #region River Nile Map

    /// <summary>
    /// River Nile grows 300, 340, 425, 525.
    /// </summary>
    int riverNileMapSizeBaseSmall = 300;
    int riverNileMapSizeBaseMedium = 340;
    int riverNileMapSizeBaseLarge = 425;
    int riverNileMapSizeBaseHuge = 525;
    float riverNileMapSizeScaleTeamOfOne = 1.0f; //Base value
    float riverNileMapSizeScaleTeamOfTwo = 1.1f;
    float riverNileMapSizeScaleTeamOfThree = 1.2f;
    float riverNileMapSizeScaleTeamOfFour = 1.4f;
    /// <summary>
    /// In row 2, columns 5 and 7 are 6, one more than the 5 in most tables' last row.
    /// </summary>
    int[,] riverNileMapResourcesTable = new int[,] { { 4,  3,  3,  2,  2,  3,  0,  3,  0,  3,  6 }, { 6,  5,  5,  2,  3,  4,  0,  4,  0,  4,  8 }, { 8,  6,  6,  3,  4,  6,  0,  6,  0,  5,  10 } };

    #endregion
    #region Spiral Valley Map

    /// <summary>
    /// Spiral Valley grows 275, 315, 405, 505.
    /// </summary>
    int spiralValleyMapSizeBaseSmall = 275;
    int spiralValleyMapSizeBaseMedium = 315;
    int spiralValleyMapSizeBaseLarge = 405;
    int spiralValleyMapSizeBaseHuge = 505;
    float spiralValleyMapSizeScaleTeamOfOne = 1.0f; //Base value
    float spiralValleyMapSizeScaleTeamOfTwo = 1.1f;
    float spiralValleyMapSizeScaleTeamOfThree = 1.2f;
    float spiralValleyMapSizeScaleTeamOfFour = 1.4f;
    /// <summary>
    /// This matches Arabia's table except column 9, which is 0 here, and column 2 in rows 1 and 2,
    /// which is one lower.
    /// </summary>
    int[,] spiralValleyMapResourcesTable = new int[,] { { 4,  3,  3,  2,  2,  1,  2,  1,  2,  0,  0 }, { 6,  5,  4,  2,  3,  2,  2,  2,  2,  0,  0 }, { 8,  6,  5,  3,  4,  3,  3,  3,  3,  0,  0 } };

    #endregion
    #region Teutoburg Forest Map

    /// <summary>
    /// Teutoburg Forest grows 250, 315, 405, 500.
    /// </summary>
    int teutoburgForestMapSizeBaseSmall = 250;
    int teutoburgForestMapSizeBaseMedium = 315;
    int teutoburgForestMapSizeBaseLarge = 405;
    int teutoburgForestMapSizeBaseHuge = 500;
    float teutoburgForestMapSizeScaleTeamOfOne = 1.0f; //Base value
    /// <summary>
    /// At 1.3 for two teams, this is the highest two-team scale in the file.
    /// </summary>
    float teutoburgForestMapSizeScaleTeamOfTwo = 1.3f;
    float teutoburgForestMapSizeScaleTeamOfThree = 1.4f;
    float teutoburgForestMapSizeScaleTeamOfFour = 1.5f;
    int[,] teutoburgForestMapResourcesTable = new int[,] { { 7,  2,  4,  2,  2,  3,  0,  3,  0,  0,  0 }, { 9,  3,  5,  2,  3,  4,  0,  4,  0,  0,  0 }, { 12,  4,  6,  3,  4,  5,  0,  5,  0,  0,  0 } };

    #endregion
    #region Grasslands Map

    /// <summary>
    /// Grasslands grows 260, 315, 395, 495.
    /// </summary>
    int grasslandsMapSizeBaseSmall = 260;
    int grasslandsMapSizeBaseMedium = 315;
    int grasslandsMapSizeBaseLarge = 395;
    int grasslandsMapSizeBaseHuge = 495;
    float grasslandsMapSizeScaleTeamOfOne = 1.0f; //Base value
    float grasslandsMapSizeScaleTeamOfTwo = 1.1f;
    float grasslandsMapSizeScaleTeamOfThree = 1.2f;
    float grasslandsMapSizeScaleTeamOfFour = 1.4f;
    /// <summary>
    /// Column 7 rises 2, 3, 4 while column 5 is 0, 1, 2.
    /// </summary>
    int[,] grasslandsMapResourcesTable = new int[,] { { 7,  0,  1,  0,  0,  0,  0,  2,  0,  0,  0 }, { 9, 1, 2, 0, 0, 1, 0, 3, 0, 0, 0 }, { 12,  3,  3,  1,  1,  2,  0,  4,  0,  0,  0 } };

    #endregion
    #endregion
    #endregion
    #endregion

    /// <summary>
    /// RandInt is called once, while the instance's field initializers run before any constructor
    /// body. The value stays fixed for that RMScript unless code reassigns it.
    /// </summary>
    int spawn = RandInt(1, 2);

    /// <summary>
    /// The array holds 43 map types, with eRandomMapType last at index 42. The array is created per
    /// instance, and its order is the order in which the entries appear here.
    /// </summary>
    mapLoaderMapTypes[] skirmishMapTypes = new mapLoaderMapTypes[]{
        mapLoaderMapTypes.eOasisMapType,
        mapLoaderMapTypes.eCoastalMapType,
        mapLoaderMapTypes.eBlackForestMapType,
        mapLoaderMapTypes.eEqualFootingMapType,
        mapLoaderMapTypes.eBigIslandMapType,
        mapLoaderMapTypes.eDuelingIslandsMapType,
        mapLoaderMapTypes.eTreasureIslandMapType,
        mapLoaderMapTypes.eShelteredPassMapType,
        mapLoaderMapTypes.eMountainCrossingMapType,
        mapLoaderMapTypes.eKingOfTheHillMapType,
        mapLoaderMapTypes.eBanditCanyonMapType,
        mapLoaderMapTypes.eArabiaMapType,
        mapLoaderMapTypes.eWoodlandMazeMapType,
        mapLoaderMapTypes.eWetlandsMapType,
        mapLoaderMapTypes.eFertileValleyMapType,
        mapLoaderMapTypes.eGoldRushMapType,
        mapLoaderMapTypes.eNoMansLandMapType,
        mapLoaderMapTypes.eResourceWarMapType,
        mapLoaderMapTypes.eSwampPassMapType,
        mapLoaderMapTypes.eHighlandsMapType,
        mapLoaderMapTypes.eGreatLakeMapType,
        mapLoaderMapTypes.eMarshlandsMapType,
        mapLoaderMapTypes.ePersianQuarriesMapType,
        mapLoaderMapTypes.eWildwoodsMapType,
        mapLoaderMapTypes.eBabylonianBasinMapType,
        mapLoaderMapTypes.eSavannahMapType,
        mapLoaderMapTypes.eNewInlandMapType,
        mapLoaderMapTypes.eTwizzletopMountainMapType,
        mapLoaderMapTypes.eLowlandGrovesMapType,
        mapLoaderMapTypes.eWateringHoleMapType,
        mapLoaderMapTypes.eGhostLakeMapType,
        mapLoaderMapTypes.eTundraMapType,
        mapLoaderMapTypes.eAcropolisMapType,
        mapLoaderMapTypes.eBanditHideoutMapType,
        mapLoaderMapTypes.eCampLagoonMapType,
        mapLoaderMapTypes.eFourLakesMapType,
        mapLoaderMapTypes.eHillFortMapType,
        mapLoaderMapTypes.eOverpassMapType,
        mapLoaderMapTypes.eRiverNileMapType,
        mapLoaderMapTypes.eSpiralValleyMapType,
        mapLoaderMapTypes.eTeutoburgForestMapType,
		mapLoaderMapTypes.eGrasslandsMapType,
		mapLoaderMapTypes.eRandomMapType
};


}
