/*
 * Fills the class's static lookup tables in one pass, the first time RMScript is used. Most tables
 * are arrays or lists with eight slots in the civilization order of m_CivPrefixArray and
 * m_CivNameArray, so index 0 is Greek and index 7 is Indian in each of them. Unit names are stored
 * without a civilization prefix, while m_NODE_CAPTURE_UNITS uses the joined form: "Gr_" plus
 * "Inf_Hypaspist" gives "Gr_Inf_Hypaspist". Numeric identifiers recur across tables, so editing
 * one copy leaves the others unchanged. For example, 57 is TechArmorWall1 in dTechList and also
 * the first Wall row of the Greek m_MISC_TECH list.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap 
{
	/// <summary>
	/// C# runs this static constructor once, before the first access to any static member of
	/// RMScript or its first instance. Every table is built with collection initializers, which
	/// call Add for each entry. A dictionary key written twice throws ArgumentException here, and
	/// that surfaces as TypeInitializationException on every later use of the type. This applies to
	/// dTechList, m_COMMON_UNITS, each m_CUSTOM_UNITS slot, each capture dictionary and
	/// dAdvisorList. List and array initializers accept repeated entries, so only the dictionaries
	/// need unique keys.
	/// </summary>
	static RMScript() {
		// Maps a tech name to an integer identifier in one flat dictionary, so a lookup by name
		// needs no civilization index despite the section headers. Some identifiers match rows in
		// m_MISC_TECH. TechArmorWall1, 2 and 3 carry 57, 58 and 59, the numbers of the Wall rows
		// there. GreekTechPriestRange1 carries 148, the number of the Greek Bldg_Temple row.
		// Indexing with an absent name throws KeyNotFoundException, while TryGetValue returns
		// false instead.
		dTechList = new Dictionary<string, int>{
			// ============ GREEK UNIQUE TECHS ============ //
			{"GreekTechSpearman1",7},
			{"GreekTechSpearman2",8},
			{"GreekTechSpearman3",9},
			{"GreekTechHoplite3",12},
			{"GreekTechHypaspist2",14},
			{"GreekTechHypaspist3",15},
			{"GreekTechToxotai2",17},
			{"GreekTechToxotai3",18},
			{"GreekTechPeltast3",21},
			{"TechArmorWall1",57},
			{"TechArmorWall2",58},
			{"TechArmorWall3",59},
			{"GreekTechSarissophoroi2",117},
			{"GreekTechSarissophoroi3",116},
			{"GreekTechPodromos3",30},
			{"TechConversionResist1",72},
			{"GreekTechPriestRange1",148},
			{"GreekTechRam3",260},
			// ============ COMMON UNIQUE TECHS ============ //
			{"TechInfAttack1",269},
			{"TechInfAttack2",270},
			{"TechInfAttack3",271},
			{"TechArchAttack1",272},
			{"TechArchAttack2",273},
			{"TechArchAttack3",274},
			{"TechCavAttack1",275},
			{"TechCavAttack2",276},
			{"TechCavAttack3",277},
			// ============ GRECO-PERSIAN UNIQUE TECHS ============ //
			{"GrStar_CavAttack1",291},
			{"GrStar_InfAttack1",292},
			{"GrStar_ArcAttack1",293},
			{"GrStar_CavHp1",294},
			{"GrStar_InfHp1",295},
			{"GrStar_ArcHp1",296},
			{"GrStar_ArcSpeed1",297},
			{"GrStar_InfSpeed1",298},
			{"GrStar_CavSpeed1",299},
			{"GrStar_SiegHp1",300},
			{"GrStar_SiegSpeed1",301},
			// ============ EGYPTIAN UNIQUE TECHS ============ //
			{"EgyptTechChariotArcherS",82},
			
			// ============ GREEK UNIT UPGRADES ============ //
			{"GreekTechBallistaS",252},
			{"GreekTechGastrophesS",253},
			{"GreekTechHippikonS",255},
			{"GreekTechHopliteS",256},
			{"GreekTechHypaspistS",257},
			{"GreekTechPeltastS",258},
			{"GreekTechPodromosS",259},
			{"GreekTechRamS",261},
			{"GreekTechSarissophoroiS",262},
			{"GreekTechSpearmanS",263},
			{"GreekTechToxotaiS",264},
		};
		// Three-letter prefixes in civilization order; this order defines the index used by every
		// eight-slot table below. Joining a prefix with a stored unit name gives the prefixed form
		// seen in m_NODE_CAPTURE_UNITS: index 4 gives "Ro_", and "Ro_" plus "Inf_Legionary" is
		// "Ro_Inf_Legionary". If this array is reordered without reordering every per-civilization
		// table the same way, prefixes are paired with another civilization's data.
		m_CivPrefixArray = new string[]{"Gr_","Eg_","Ce_","Pe_","Ro_","Ba_","No_","In_"};
		// Display names in the same order as m_CivPrefixArray, so m_CivNameArray[i] and
		// m_CivPrefixArray[i] describe one civilization; index 5 pairs "Babylonian" with "Ba_".
		// The section headers in the tables below follow this same order.
		m_CivNameArray = new string[]{"Greek","Egyptian","Celtic","Persian","Roman","Babylonian","Norse","Indian"};
		// Buildings and civilian units shared by all eight civilizations, each with a number from
		// 1 to 4. No key here is repeated in any m_CUSTOM_UNITS slot, so for a given civilization
		// a name sits in at most one of the two tables. Bldg_Wonder is the only entry with 4 and
		// Bldg_Fortress the only entry with 3. The Civ_ entries use only 1 and 2.
		m_COMMON_UNITS = new Dictionary<string, int>{
				{"Bldg_Towncenter", 1},
				{"Bldg_StoreHouse", 1},
				{"Bldg_House", 1},
				{"Bldg_Lookouttower", 1},
				{"Bldg_Dock", 1},
				{"Bldg_Barracks", 1},
				{"Bldg_Market", 2},
				{"Bldg_Farm", 2},
				{"Bldg_GuardTower", 2},
				{"Bldg_Armory", 2},
				{"Bldg_Fortress", 3},
				{"Bldg_Wonder", 4},
				{"Civ_Villager", 1},
				{"Civ_FishingBoat", 1},
				{"Civ_Caravan", 2},
				{"Civ_UtilityBoat", 2}
		};
		// One dictionary per civilization, in m_CivPrefixArray order, holding what that
		// civilization adds to m_COMMON_UNITS, with the same kind of number. Not every entry is a
		// building: the Celtic slot holds Deer, the Norse slot Spc_Seer, and the Indian slot
		// SacredCow and Civ_GathererElephant. The Egyptian slot splits the temple into Temple1,
		// Temple2 and Temple3 with 1, 2 and 3, the same numbers its factory rows give them. The
		// Celtic Bldg_GoldMine carries 99, the only value outside 1 to 4 in either table.
		m_CUSTOM_UNITS = new Dictionary<string, int>[]{
			new Dictionary<string, int>{
				{"Bldg_Academy", 2},
				{"Bldg_Temple", 3},
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Stables", 2},
				{"Bldg_SiegeWorkshop", 3},
			},
			new Dictionary<string, int>{
				{"Bldg_Temple1", 1},
				{"Bldg_Temple2", 2},
				{"Bldg_Temple3", 3},
				{"Bldg_Stables", 2},
				{"Bldg_SiegeWorkshop", 3}
			},
			new Dictionary<string, int>{
				{"Bldg_SacredGrove", 2},
				{"Bldg_ArcheryRange", 2},
				{"Deer", 2},
				{"Bldg_BardHall", 3},
				{"Bldg_Stables", 3},
				{"Bldg_GoldMine", 99}
			},
			new Dictionary<string, int>{
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Stables", 2},
				{"Bldg_WarAcademy", 2},
				{"Bldg_SiegeWorkshop", 3},
				{"Bldg_ImmortalCamp", 3}
			},
			new Dictionary<string, int>{
				{"Bldg_AuxiliaCamp", 2},
				{"Bldg_Forum", 2},
				{"Bldg_OfficerTent", 2},
				{"Bldg_Templum", 3},
				{"Bldg_SiegeWorkshop", 3},
				{"Civ_Engineer", 2},
				{"Bldg_Millarium", 2}
			},
			new Dictionary<string, int>{
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Garden", 3},
				{"Bldg_Stables", 2},
				{"Bldg_SiegeWorkshop", 3},
				{"Bldg_Ziggurat", 1},
				{"Civ_OxCart", 1}
			},
			new Dictionary<string, int>{
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Stables", 2},
				{"Bldg_GreatHall", 3},
				{"Spc_Seer", 3}
			},
			new Dictionary<string, int>{
				{"Bldg_ArcheryRange", 2},
				{"Bldg_Stables", 2},
				{"Bldg_Monastery", 2},
				{"Bldg_Shrine", 2},
				{"SacredCow", 2},
				{"Bldg_MahoutCamp", 3},
				{"Civ_GathererElephant", 1}
			}
		};				   
		// One list per civilization of FactoryTechInfo rows, in m_CivPrefixArray order, each
		// pairing a building name and a number with two FactorySubType values. Rows in
		// m_MILITARY_UNITS carry the same subtype values; that shared value is what links a unit
		// row to the rows here. No factory row uses PALI, which every unit list gives to its
		// Trebuchet-role unit, so a search here for that subtype finds nothing. The Celtic, Norse
		// and Indian lists put SIE01 at Bldg_Fortress rather than a workshop.
		m_MILITARY_FACTORIES = new List<FactoryTechInfo>[]{
			// ============ GREEK ============ //
			new List<FactoryTechInfo>{
				// Arguments are the building name, a number from 1 to 3, the row's own subtype and
				// a second subtype. The second subtype equals the first for the leading member of
				// each group and points back to it for the others. For example, INF02 gives INF01,
				// SPC03 gives SPC01, and OFC01 also gives INF01. Some rows keep their own subtype
				// instead: the Egyptian Temple2 and Temple3 rows, the Persian ImmortalCamp INF02
				// row, and the Roman AuxiliaCamp ARC02 and CAV02 rows. Most lists have 13 rows.
				// The Indian list has 17 because CAV01, CAV02, SPC01 and SPC02 each appear under
				// two buildings, so a first-match search by subtype returns the earlier row.
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Temple", 3, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Temple", 3, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Temple", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT),

			},
			// ============ EGYPTIAN ============ //
			new List<FactoryTechInfo>{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Temple1", 1, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Temple2", 2, FactorySubType.SPC02, FactorySubType.SPC02),
				new FactoryTechInfo("Bldg_Temple3", 3, FactorySubType.SPC03, FactorySubType.SPC03),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)

			},
			// ============ CELTIC ============ //
			new List<FactoryTechInfo>{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 3, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 3, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_SacredGrove", 2, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_SacredGrove", 2, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_SacredGrove", 2, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
			},
			// ============ PERSIAN ============ //
			new List<FactoryTechInfo>{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ImmortalCamp", 3, FactorySubType.INF02, FactorySubType.INF02),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_WarAcademy", 3, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_WarAcademy", 3, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_WarAcademy", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
			},
			// ============ ROMAN ============ //
			new List<FactoryTechInfo>{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_AuxiliaCamp", 1, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_AuxiliaCamp", 2, FactorySubType.ARC02, FactorySubType.ARC02),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_AuxiliaCamp", 2, FactorySubType.CAV02, FactorySubType.CAV02),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Templum", 1, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Templum", 1, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Templum", 1, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_OfficerTent", 2, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)

			},
			// ============ BABYLONIANS ============ //
			new List<FactoryTechInfo>{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_SiegeWorkshop", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Ziggurat", 1, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Ziggurat", 2, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Ziggurat", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
			},
			// ============ NORSEMEN ============ //
			new List<FactoryTechInfo>{
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01), 
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_GreatHall", 3, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_GreatHall", 3, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_GreatHall", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
			},
			// ============ INDIANS ============ //
			new List<FactoryTechInfo> {
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.INF02, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_MahoutCamp", 3, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_MahoutCamp", 3, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC01, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_ArcheryRange", 2, FactorySubType.ARC02, FactorySubType.ARC01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV01, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Stables", 2, FactorySubType.CAV02, FactorySubType.CAV01),
				new FactoryTechInfo("Bldg_Dock", 1, FactorySubType.NAV01, FactorySubType.NAV01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.SIE01, FactorySubType.SIE01),
				new FactoryTechInfo("Bldg_Monastery", 3, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Monastery", 3, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Monastery", 3, FactorySubType.SPC03, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Barracks", 1, FactorySubType.OFC01, FactorySubType.INF01),
				new FactoryTechInfo("Bldg_Shrine", 2, FactorySubType.SPC01, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Shrine", 2, FactorySubType.SPC02, FactorySubType.SPC01),
				new FactoryTechInfo("Bldg_Fortress", 3, FactorySubType.FORT, FactorySubType.FORT)
			}
		};
		// One list per civilization of UnitTechInfo rows, in m_CivPrefixArray order. Names repeat
		// across civilizations, so a name alone does not identify a row; the civilization index
		// must go with it. Inf_Spearman is in all eight lists with a different identifier each
		// time, 1245 for Greek and 1287 for Egyptian. The Celtic list even holds Sie_Ram twice,
		// once with SIE01 and 1313 and once with FORT and -1. Each single-name array below names a
		// unit found in the list at the same index.
		m_MILITARY_UNITS = new List<UnitTechInfo>[]{
			// ============ GREEK ============ //
			new List<UnitTechInfo>{
				// Arguments are the unit name, an identifier or -1, a number from 1 to 4, the
				// FactorySubType, a flag, then class, role and attack kind. The flag is true only
				// on rows with role AdvisorUnit, subtype FORT and a name ending in _C, and those
				// rows always carry -1. The -1 also appears on the Greek, Egyptian, Celtic and
				// Persian priest rows, the Celtic FORT Sie_Ram and the Indian monkey rows, so the
				// identifier is not always a positive number. The name prefix does not fix the
				// class: Persian Arc_MountedArcher is Cavalry, while Egyptian Arc_ChariotArcher is
				// Archery.
				new UnitTechInfo("Inf_Spearman",1245,1,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Hypaspist",1239,2,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiInfantry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Hoplite",1238,3,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Toxotai",1246,2,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Peltast",1241,3,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Gastrophes",1236,4,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiInfantry,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Sarissophoroi",1244,2,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Podromos",1242,3,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Hippikon",1237,4,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_Trireme",1247,2,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_FireShip",1235,3,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.AntiShip,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_CatTrireme",1234,4,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.RangedSiege,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_BatteringRam",1243,3,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.Ram,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Ballista",1233,4,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.RangedSiege,UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Priest",-1,3,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.Convert,UnitAttackInfo.None),
				new UnitTechInfo("Inf_Somatophylaz_C",-1,3,FactorySubType.FORT,true,UnitClassType.Infantry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Phalanx_C",-1,3,FactorySubType.FORT,true,UnitClassType.Infantry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Pezhetairoi_C",-1,3,FactorySubType.FORT,true,UnitClassType.Infantry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Hetairoi_C",-1,4,FactorySubType.FORT,true,UnitClassType.Cavalry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Helepolis_C",-1,4,FactorySubType.FORT,true,UnitClassType.Siege,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Palintonon",1240,4,FactorySubType.PALI,false,UnitClassType.Siege,UnitRoleType.Trebuchet,UnitAttackInfo.Ranged)

			},
			// ============ EGYPTIAN ============ //
			new List<UnitTechInfo>{
				new UnitTechInfo("Inf_Spearman",1287,1,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Axeman",1278,2,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiInfantry,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Slinger",1286,2,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_CamelRider",1279,2,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_ChariotArcher",1282,3,FactorySubType.CAV01,false,UnitClassType.Archery,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_Trireme",1289,2,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_FireShip",1284,3,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.AntiShip,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_CatTrireme",1281,4,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.RangedSiege,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_SiegeTower",1285,3,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.Ram,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Catapult",1280,4,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.RangedSiege,UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_PriestRa",-1,2,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.HealOnly,UnitAttackInfo.None),
				new UnitTechInfo("Spc_PriestSet",-1,3,FactorySubType.SPC02,false,UnitClassType.Priest,UnitRoleType.Unique,UnitAttackInfo.None),
				new UnitTechInfo("Spc_PriestPtah",-1,4,FactorySubType.SPC03,false,UnitClassType.Priest,UnitRoleType.Convert,UnitAttackInfo.None),
				new UnitTechInfo("Inf_NomadInf_C",-1,3,FactorySubType.FORT,true,UnitClassType.Infantry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_NomadArc_C",-1,3,FactorySubType.FORT,true,UnitClassType.Archery,UnitRoleType.AdvisorUnit,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_NomadCav_C",-1,3,FactorySubType.FORT,true,UnitClassType.Cavalry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_EliteElephant_C",-1,4,FactorySubType.FORT,true,UnitClassType.Cavalry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Khopesh_C",-1,4,FactorySubType.FORT,true,UnitClassType.Infantry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_WarElephant",1290,3,FactorySubType.FORT,false,UnitClassType.Cavalry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_ElephantArcher",1283,4,FactorySubType.FORT,false,UnitClassType.Archery,UnitRoleType.AntiInfantry,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Trebuchet",1288,4,FactorySubType.PALI,false,UnitClassType.Siege,UnitRoleType.Trebuchet,UnitAttackInfo.Ranged)

			},
			// ============ CELTIC ============ //
			new List<UnitTechInfo>{
				new UnitTechInfo("Inf_Spearman",1315,1,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_LongSwordsman",1316,2,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiInfantry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_WoadRaider",1318,3,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Champion",1310,4,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Heavy,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Slinger",1314,2,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman",1308,3,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Horseman",1311,3,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Carpentom",1309,4,FactorySubType.CAV01,false,UnitClassType.Archery,UnitRoleType.AntiInfantry,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_Warship",1317,2,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Ram",1313,3,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.Ram,UnitAttackInfo.Melee),
				new UnitTechInfo("Spc_Druid",-1,2,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.HealOnly,UnitAttackInfo.Melee),
				new UnitTechInfo("Spc_DruidAugur",-1,3,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.Convert,UnitAttackInfo.None),
				new UnitTechInfo("Cav_HeadHunter_C",-1,3,FactorySubType.FORT,true,UnitClassType.Cavalry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Gaesatae_C",-1,3,FactorySubType.FORT,true,UnitClassType.Archery,UnitRoleType.AdvisorUnit,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Longbowman_C",-1,4,FactorySubType.FORT,true,UnitClassType.Archery,UnitRoleType.AdvisorUnit,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_WarChariot_C",-1,4,FactorySubType.FORT,true,UnitClassType.Archery,UnitRoleType.AdvisorUnit,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Ram",-1,3,FactorySubType.FORT,false,UnitClassType.Siege,UnitRoleType.Ram,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Palintonon",1312,4,FactorySubType.PALI,false,UnitClassType.Siege,UnitRoleType.Trebuchet,UnitAttackInfo.Ranged)
				
			},
			// ============ PERSIAN ============ //
			new List<UnitTechInfo>{
				new UnitTechInfo("Inf_Sparabara",1304,1,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Spearman",1305,2,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Immortal",1299,3,FactorySubType.INF02,false,UnitClassType.Infantry,UnitRoleType.AntiInfantry,UnitAttackInfo.Both),
				new UnitTechInfo("Arc_Bowman",1296,2,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Takabara",1306,3,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Asabara",1294,2,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_MountedArcher",1301,3,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.Ranged,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Cataphract",1297,4,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.Heavy,UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_Galley",1298,2,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_RamShip",1303,3,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.AntiShip,UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_MangonelGalley",1300,4,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.RangedSiege,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_BatteringRam",1295,3,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.Ram,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_WarWagon",1307,4,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.RangedSiege,UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Magus",-1,3,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.Convert,UnitAttackInfo.None),
				new UnitTechInfo("Inf_RoyalGuard_C",-1,3,FactorySubType.FORT,true,UnitClassType.Infantry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Kardaka_C",-1,3,FactorySubType.FORT,true,UnitClassType.Infantry,UnitRoleType.AdvisorUnit,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_ScythianArcher_C",-1,3,FactorySubType.FORT,true,UnitClassType.Archery,UnitRoleType.AdvisorUnit,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_RoyalArcher_C",-1,4,FactorySubType.FORT,true,UnitClassType.Archery,UnitRoleType.AdvisorUnit,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_ScythedChariot_C",-1,4,FactorySubType.FORT,true,UnitClassType.Archery,UnitRoleType.AdvisorUnit,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Palintonon",1302,4,FactorySubType.PALI,false,UnitClassType.Siege,UnitRoleType.Trebuchet,UnitAttackInfo.Ranged)

			},
			// ============ ROMAN ============ //
			new List<UnitTechInfo>{
				new UnitTechInfo("Inf_Spearman",1969,1,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Legionary",1970,2,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Eques",1972,3,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiArchery,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Slinger",1973,2,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman",1974,3,FactorySubType.ARC02,false,UnitClassType.Archery,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Horseman",1975,4,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Decurion",1997,2,FactorySubType.OFC01,false,UnitClassType.Cavalry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Centurion",1998,3,FactorySubType.OFC01,false,UnitClassType.Infantry,UnitRoleType.Heavy,UnitAttackInfo.Both),
				new UnitTechInfo("Inf_Aquilifer",1999,3,FactorySubType.OFC01,false,UnitClassType.Infantry,UnitRoleType.Heavy,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_PrimusPilus",2000,4,FactorySubType.OFC01,false,UnitClassType.Cavalry,UnitRoleType.Heavy,UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_Liburnian",1981,2,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_Enneris",1982,3,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.AntiShip,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_BatteringRam",1976,3,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.Ram,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Scorpio",1977,3,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.RangedSiege,UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Onager",1978,4,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.RangedSiege,UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Clinicus",1994,3,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.HealOnly,UnitAttackInfo.None),
				new UnitTechInfo("Spc_Priest",1980,3,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.Convert,UnitAttackInfo.None),
				new UnitTechInfo("Sie_Palintonon",1979,4,FactorySubType.PALI,false,UnitClassType.Siege,UnitRoleType.Trebuchet,UnitAttackInfo.Ranged)
			},
			// ============ BABYLONIANS ============ //
			new List<UnitTechInfo>{
				new UnitTechInfo("Inf_Spearman",1445,1,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_ShieldBearer",1444,2,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Sapper",1451,3,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Heavy,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_RoyalGuard",1440,4,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiInfantry,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Slinger",1449,2,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman",1437,2,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Lancer",1432,2,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiInfantry,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_ChariotArcher",1452,3,FactorySubType.CAV01,false,UnitClassType.Archery,UnitRoleType.AntiInfantry,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_MountedArcher",1441,3,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.Ranged,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_WarChariot",1453,4,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_Bireme",1439,2,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_RamShip",1443,2,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.AntiShip,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_SiegeTower",1436,3,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.Ram,UnitAttackInfo.Both),
				new UnitTechInfo("Spc_Priest",1450,3,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.Convert,UnitAttackInfo.None),
				new UnitTechInfo("Sie_Palintonon",1442,4,FactorySubType.PALI,false,UnitClassType.Siege,UnitRoleType.Trebuchet,UnitAttackInfo.Ranged)
			},
			// ============ NORSEMEN ============ //
			new List<UnitTechInfo>{
				new UnitTechInfo("Inf_Spearman",1632,1,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_ThrowingAxeman",1629,2,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Inf_Axeman",1628,3,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiInfantry,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Berserker",1638,3,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.Heavy,UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Ulfhednar",1627,4,FactorySubType.INF01,false,UnitClassType.Infantry,UnitRoleType.AntiArchery,UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Skirmisher",1631,2,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiArchery,UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman",1623,3,FactorySubType.ARC01,false,UnitClassType.Archery,UnitRoleType.AntiInfantry,UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Raider",1639,2,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiArchery,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Horseman",1636,3,FactorySubType.CAV01,false,UnitClassType.Cavalry,UnitRoleType.AntiCavalry,UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_WarDog",1642,2,FactorySubType.CAV02,false,UnitClassType.Cavalry,UnitRoleType.Basic,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Ram",1630,3,FactorySubType.SIE01,false,UnitClassType.Siege,UnitRoleType.Ram,UnitAttackInfo.None),
				new UnitTechInfo("Shp_Longship",1622,2,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.Basic,UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_FireShip",1626,3,FactorySubType.NAV01,false,UnitClassType.Ship,UnitRoleType.AntiShip,UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Seer",1625,3,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.Convert,UnitAttackInfo.None),
				new UnitTechInfo("Spc_Bard",1640,3,FactorySubType.SPC01,false,UnitClassType.Priest,UnitRoleType.HealOnly,UnitAttackInfo.None),
				new UnitTechInfo("Inf_Chief",1641,3,FactorySubType.SPC01,false,UnitClassType.Infantry,UnitRoleType.Heavy,UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Palintonon",1624,4,FactorySubType.PALI,false,UnitClassType.Siege,UnitRoleType.Trebuchet,UnitAttackInfo.Ranged)
			},
			// ============ INDIANS ============ //
			new List<UnitTechInfo> {
				new UnitTechInfo("Inf_Spearman", 2420, 1, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_GadaWarrior", 2421, 2, FactorySubType.INF01, false, UnitClassType.Infantry, UnitRoleType.AntiInfantry, UnitAttackInfo.Melee),
				new UnitTechInfo("Inf_Monkey1", -1, 2, FactorySubType.SPC02, false, UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Arc_Monkey2", -1, 2, FactorySubType.SPC02, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Bowman", 2422, 2, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_Ranger", 2423, 3, FactorySubType.ARC01, false, UnitClassType.Archery, UnitRoleType.AntiArchery, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_BladeChariot", 2425, 3, FactorySubType.CAV01, false, UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Arc_ElephantArcher", 2427, 3, FactorySubType.CAV02, false, UnitClassType.Archery, UnitRoleType.AntiInfantry, UnitAttackInfo.Ranged),
				new UnitTechInfo("Cav_Turanga", 2424, 2, FactorySubType.CAV01, false, UnitClassType.Cavalry, UnitRoleType.AntiArchery, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_WarElephant", 2426, 3, FactorySubType.CAV02, false, UnitClassType.Cavalry, UnitRoleType.Basic, UnitAttackInfo.Melee),
				new UnitTechInfo("Cav_Juggernaut", 2428, 4, FactorySubType.CAV02, false, UnitClassType.Cavalry, UnitRoleType.Heavy, UnitAttackInfo.Melee),
				new UnitTechInfo("Shp_Vimana", 2431, 2, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.Basic, UnitAttackInfo.Ranged),
				new UnitTechInfo("Shp_FireShip", 2432, 3, FactorySubType.NAV01, false, UnitClassType.Ship, UnitRoleType.AntiShip, UnitAttackInfo.Ranged),
				new UnitTechInfo("Sie_Ram", 2429, 3, FactorySubType.SIE01, false, UnitClassType.Siege, UnitRoleType.Ram, UnitAttackInfo.Melee),
				new UnitTechInfo("Sie_Palintonon", 2430, 4, FactorySubType.PALI, false, UnitClassType.Siege, UnitRoleType.Trebuchet, UnitAttackInfo.Ranged),
				new UnitTechInfo("Spc_Guru", 2452, 3, FactorySubType.SPC01, false, UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.None)
			}
		};
		// A rectangular array indexed as [civilization, slot], eight rows in m_CivPrefixArray
		// order with four slots each. C# rejects a rectangular initializer whose rows differ in
		// length, so every row must hold exactly four names. The first four rows take four of the
		// _C advisor names from the matching m_MILITARY_UNITS list. The last four rows repeat one
		// ordinary unit, so any slot from 0 to 3 yields the same name for Roman, Babylonian, Norse
		// and Indian. For example, [1, 0] is Inf_Khopesh_C and [6, 2] is Inf_Axeman.
		m_SKIRMISH_GUARD_UNITS = new string[,]{
			{"Inf_Phalanx_C", "Inf_Somatophylaz_C", "Inf_Pezhetairoi_C", "Cav_Hetairoi_C"},
			{"Inf_Khopesh_C", "Inf_NomadInf_C", "Arc_NomadArc_C", "Cav_NomadCav_C"}, 
			{"Arc_Longbowman_C", "Arc_Gaesatae_C", "Arc_WarChariot_C", "Cav_HeadHunter_C"},
			{"Inf_RoyalGuard_C", "Inf_Kardaka_C", "Arc_ScythianArcher_C", "Arc_ScythedChariot_C"}, 
			{"Inf_Legionary","Inf_Legionary","Inf_Legionary","Inf_Legionary"},
			{"Inf_ShieldBearer","Inf_ShieldBearer","Inf_ShieldBearer","Inf_ShieldBearer"},
			{"Inf_Axeman","Inf_Axeman","Inf_Axeman","Inf_Axeman"},
			{"Inf_GadaWarrior","Inf_GadaWarrior","Inf_GadaWarrior","Inf_GadaWarrior"},
		};
		// Holds one infantry name per civilization in m_CivPrefixArray order, each present in that
		// civilization's m_MILITARY_UNITS list. For example, index 3 gives Inf_Sparabara, the
		// Persian row with number 1 and role Basic. The array has no keys, so position alone ties
		// an entry to its civilization. Adding a civilization therefore means adding an entry at
		// the matching index here and in every other eight-entry string array.
		m_SKIRMISH_HIGH_RESOURCES_UNIT = new string[]{
			"Inf_Hypaspist",
			"Inf_Axeman",
			"Inf_LongSwordsman",
			"Inf_Sparabara",
			"Inf_Legionary",
			"Inf_ShieldBearer", //Babylonians
			"Inf_ThrowingAxeman",
			"Inf_GadaWarrior" //Indians
		};
		// Per civilization, names the unit whose role is UnitRoleType.Convert in the matching
		// m_MILITARY_UNITS list, and all eight entries keep that rule. For example, index 1 is
		// Spc_PriestPtah, the Egyptian Convert row, not Spc_PriestRa, which is HealOnly.
		// Spc_Priest fills indices 0, 4 and 5, but the same name does not mean the same data. The
		// Roman and Babylonian rows for it carry identifiers 1980 and 1450, while the Greek one
		// carries -1.
		m_CONVERTING_PRIEST_UNITS = new string[]{
			"Spc_Priest",
			"Spc_PriestPtah",
			"Spc_DruidAugur",
			"Spc_Magus",
			"Spc_Priest", //Romans - shared with Greek
			"Spc_Priest",
			"Spc_Seer",
			"Spc_Guru" //Indians
		};
		// Holds one unit name per civilization, each present in the matching m_MILITARY_UNITS
		// list. Cav_WarElephant fills both index 1 and index 7 but names two different rows. The
		// Egyptian row has subtype FORT and identifier 1290; the Indian row has CAV02 and 2426.
		// Index 5 gives Cav_Lancer, a Babylonian CAV01 row with role AntiInfantry.
		m_CUSTOM_SURVIVAL_UNIT = new string[]{
			"Cav_Hippikon",
			"Cav_WarElephant",
			"Inf_WoadRaider",
			"Inf_Immortal",
			"Inf_Legionary",
			"Cav_Lancer", //Babylonians
			"Inf_Berserker",
			"Cav_WarElephant" //Indians
		};
		// Gives the building name per civilization, read together with m_CUSTOM_SIEGE_UNIT at the
		// same index. Only two values occur, Bldg_SiegeWorkshop and Bldg_Barracks. The Celtic,
		// Norse and Indian slots (2, 6 and 7) hold Bldg_Barracks. These are also the three
		// civilizations whose m_CUSTOM_UNITS slot has no Bldg_SiegeWorkshop.
		m_CUSTOM_SIEGE_BUILDING = new string[]{
			"Bldg_SiegeWorkshop",
			"Bldg_SiegeWorkshop",
			"Bldg_Barracks",
			"Bldg_SiegeWorkshop",
			"Bldg_SiegeWorkshop",
			"Bldg_SiegeWorkshop", //Babylonians
			"Bldg_Barracks",
			"Bldg_Barracks" //Indians 
		};
		// Gives the siege unit per civilization, paired by index with m_CUSTOM_SIEGE_BUILDING.
		// Every entry names a row whose role is UnitRoleType.Ram in that civilization's
		// m_MILITARY_UNITS list. For example, index 1 gives Sie_SiegeTower, a melee Ram in the
		// Egyptian list. Index 5 gives the same name, which the Babylonian list marks as Ram with
		// UnitAttackInfo.Both. For the Celtic slot, Sie_Ram matches two rows in the unit list.
		m_CUSTOM_SIEGE_UNIT = new string[]{
			"Sie_BatteringRam",
			"Sie_SiegeTower",
			"Sie_Ram",
			"Sie_BatteringRam",
			"Sie_BatteringRam",
			"Sie_SiegeTower", //Babylonians
			"Sie_Ram",
			"Sie_Ram" //Indians
		};
		// Eight dictionaries in m_CivPrefixArray order, each mapping a prefixed unit name to an
		// integer. Each holds three civilization units, one each of Inf_, Arc_ and Cav_, plus
		// NPC_MercenaryHealer with 50 and NPC_MercenaryDefender with 25, identical in all eight.
		// In seven dictionaries the three civilization values are 10, 15 and 20 in some order,
		// summing to 45. The Egyptian one uses 8, 13 and 18, summing to 39. Keys carry the prefix
		// from m_CivPrefixArray, unlike the bare names in m_MILITARY_UNITS.
		m_NODE_CAPTURE_UNITS = new List<Dictionary<string,int>>{
			new Dictionary<string,int>{{"Gr_Inf_Hypaspist",15},
				{"Gr_Arc_Peltast",10},
				{"Gr_Cav_Podromos",20},
				{"NPC_MercenaryHealer",50},
				{"NPC_MercenaryDefender",25}
			},
			new Dictionary<string,int>{{"Eg_Inf_Axeman",8},
				{"Eg_Arc_Slinger",13},
				{"Eg_Cav_CamelRider",18},
				{"NPC_MercenaryHealer",50},
				{"NPC_MercenaryDefender",25}
			},
			new Dictionary<string,int>{{"Ce_Inf_LongSwordsman",15},
				{"Ce_Arc_Slinger",10},
				{"Ce_Cav_Horseman",20},
				{"NPC_MercenaryHealer",50},
				{"NPC_MercenaryDefender",25}
			},
			new Dictionary<string,int>{{"Pe_Inf_Spearman",10},
				{"Pe_Arc_Bowman",15},
				{"Pe_Cav_Asabara",20},
				{"NPC_MercenaryHealer",50},
				{"NPC_MercenaryDefender",25}
			},
			new Dictionary<string,int>{{"Ro_Inf_Legionary",15},
				{"Ro_Arc_Bowman",10},
				{"Ro_Cav_Eques",20},
				{"NPC_MercenaryHealer",50},
				{"NPC_MercenaryDefender",25}
			},
			new Dictionary<string,int>{{"Ba_Inf_Spearman",10},
				{"Ba_Arc_Slinger",15},
				{"Ba_Cav_Lancer",20},
				{"NPC_MercenaryHealer",50},
				{"NPC_MercenaryDefender",25}
			},
			new Dictionary<string,int>{{"No_Inf_Axeman",15},
				{"No_Arc_Skirmisher",10},
				{"No_Cav_Horseman",20},
				{"NPC_MercenaryHealer",50},
				{"NPC_MercenaryDefender",25}
			},
			new Dictionary<string,int>{{"In_Inf_Spearman",10},
				{"In_Arc_Bowman",15},
				{"In_Cav_Turanga",20},
				{"NPC_MercenaryHealer",50},
				{"NPC_MercenaryDefender",25}
			}
		};
		// Six wall piece names shared by all civilizations, with no per-civilization index. The
		// Wall rows of m_MISC_TECH use the single name "Wall", not these piece names.
		m_WALL_UNITS = new string[]{
			"WallGate",
			"CWallGate",
			"WallStraight1",
			"WallStraight2",
			"WallStraight5",
			"WallConnector"
		};
		// One list per civilization of MiscTechInfo rows, in m_CivPrefixArray order; the lists
		// differ in length and content. The armory identifiers 1263 to 1274 appear in seven lists,
		// while the Egyptian list uses 1252 to 1254 with 1269 to 1274. The Babylonian Wall rows
		// use 1502 to 1504 where the others use numbers from 57 to 59. Lists keep repeated
		// identifiers. The Egyptian list holds 1291 to 1293 once as TechINF and once as TechARC,
		// both at Bldg_Barracks, matching its factory table that trains archers there.
		m_MISC_TECH = new List<MiscTechInfo>[]{
			// ============ GREEK ============ //
			new List<MiscTechInfo>{
				// Arguments are the building name (or "Wall" for wall techs), the tech identifier,
				// a number from 1 to 4, the MiscTechType group and a flag. Rows are grouped by
				// building but not sorted by the number: the Greek Market rows run 2, 2, 4, 3, 4
				// and the Babylonian Ziggurat rows 2, 2, 3, 4, 4, 3, 4. The flag is true on Market
				// identifiers 64 to 67 and on Armory 1263 and 1269 (1252 and 1269 for Egypt). It
				// is also true on every TechINF, TechARC and TechCAV row except the Roman Barracks
				// 1971.
				new MiscTechInfo("Bldg_GuardTower",53,3,MiscTechType.TechTOW,false),
				new MiscTechInfo("Bldg_GuardTower",54,4,MiscTechType.TechTOW,false),
				new MiscTechInfo("Wall",57,2,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",58,3,MiscTechType.TechWAL,false),
				new MiscTechInfo("Bldg_StoreHouse",3,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",4,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",36,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",37,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",38,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",61,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",43,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",39,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",41,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",62,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",44,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",49,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",50,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",51,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",66,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",64,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",63,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",67,3,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",65,4,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Towncenter",5,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",56,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1248,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",60,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Armory",1263,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1266,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1269,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1272,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1264,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1267,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1270,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1273,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1265,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1268,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1271,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1274,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Academy",593,2,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_Academy",591,2,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_Academy",146,3,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Academy",590,3,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Academy",592,4,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Barracks",1255,2,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1256,3,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1257,4,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_ArcheryRange",1258,2,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1259,3,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1260,4,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Stables",1249,2,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1250,3,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1251,4,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Temple",148,4,MiscTechType.TechSPC,false),
			},
			// ============ EGYPTIAN ============ //
			new List<MiscTechInfo>{
				new MiscTechInfo("Bldg_GuardTower",53,3,MiscTechType.TechTOW,false),
				new MiscTechInfo("Bldg_GuardTower",54,4,MiscTechType.TechTOW,false),
				new MiscTechInfo("Wall",57,2,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",58,3,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",59,4,MiscTechType.TechWAL,false),
				new MiscTechInfo("Bldg_StoreHouse",3,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",4,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",36,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",37,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",38,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",61,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",43,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",39,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",41,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",62,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",40,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",42,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",267,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",49,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",50,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",51,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",66,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",64,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",63,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",67,3,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",65,4,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Towncenter",5,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",56,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1248,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",60,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Armory",1252,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1269,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1272,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1253,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1270,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1273,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1254,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1271,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1274,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Barracks",1291,2,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1292,3,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1293,4,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1291,2,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Barracks",1292,3,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Barracks",1293,4,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Stables",1331,2,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1332,3,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1333,4,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Temple1",413,2,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Temple1",414,2,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Temple2",415,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Temple2",416,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Temple3",417,4,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Temple3",418,4,MiscTechType.TechSPC,false),
			},
			// ============ CELTIC ============ //
			new List<MiscTechInfo>{
				new MiscTechInfo("Bldg_GuardTower",53,3,MiscTechType.TechTOW,false),
				new MiscTechInfo("Wall",57,2,MiscTechType.TechWAL,false),
				new MiscTechInfo("Bldg_StoreHouse",3,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",4,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",36,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",37,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",38,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",61,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",43,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",41,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",62,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",44,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",267,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",49,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",50,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",694,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",66,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",64,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",753,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",987,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",67,3,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",65,4,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Towncenter",5,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",56,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1248,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",60,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",700,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Armory",1263,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1266,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1269,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1272,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1264,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1267,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1270,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1273,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1265,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1268,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1271,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1274,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_BardHall",750,3,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_BardHall",751,3,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_BardHall",752,4,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Barracks",1346,2,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1347,3,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1348,4,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_ArcheryRange",1343,2,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1344,3,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1345,4,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Stables",1320,3,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1321,4,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_SacredGrove",744,2,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_SacredGrove",745,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_SacredGrove",746,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_SacredGrove",747,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_SacredGrove",748,4,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_SacredGrove",749,4,MiscTechType.TechSPC,false),
			},
			// ============ PERSIAN ============ //
			new List<MiscTechInfo>{
				new MiscTechInfo("Bldg_GuardTower",53,3,MiscTechType.TechTOW,false),
				new MiscTechInfo("Wall",57,2,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",58,3,MiscTechType.TechWAL,false),
				new MiscTechInfo("Bldg_StoreHouse",864,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",3,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",4,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",36,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",37,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",38,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",61,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",43,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",39,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",41,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",62,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",40,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",267,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",49,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",66,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",64,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",865,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",986,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",67,3,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",65,4,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Towncenter",5,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",56,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1248,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",60,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Armory",1263,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1266,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1269,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1272,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1264,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1267,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1270,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1273,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1265,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1268,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1271,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1274,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_WarAcademy",984,2,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_WarAcademy",983,3,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_WarAcademy",869,3,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_WarAcademy",868,4,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_WarAcademy",870,4,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Barracks",1337,2,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1335,3,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1338,4,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_ArcheryRange",1334,2,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1342,3,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1336,4,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Stables",1339,2,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1340,3,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1341,4,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_WarAcademy",871,4,MiscTechType.TechSPC,false),
			},
			// ============ ROMAN ============ //
			new List<MiscTechInfo>{
				new MiscTechInfo("Bldg_GuardTower",53,3,MiscTechType.TechTOW,false),
				new MiscTechInfo("Bldg_GuardTower",54,4,MiscTechType.TechTOW,false),
				new MiscTechInfo("Wall",57,2,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",58,3,MiscTechType.TechWAL,false),
				new MiscTechInfo("Bldg_StoreHouse",3,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",4,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",36,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",37,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",38,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",61,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",43,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",39,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",41,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",62,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",42,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",49,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",64,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",1984,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",1983,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",63,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",65,4,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Towncenter",5,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",56,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1248,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",60,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Armory",1263,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1266,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1269,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1272,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1264,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1267,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1270,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1273,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1265,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1268,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1271,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1274,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Forum",1985,2,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_Forum",1986,3,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_Forum",1989,3,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_Forum",1987,4,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Forum",1994,4,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Forum",1990,4,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Barracks",1965,2,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1966,3,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1967,4,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1968,3,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_Barracks",1971,4,MiscTechType.TechINF,false),
				new MiscTechInfo("Bldg_AuxiliaCamp",1962,2,MiscTechType.TechSPC,true),
				new MiscTechInfo("Bldg_AuxiliaCamp",1963,3,MiscTechType.TechSPC,true),
				new MiscTechInfo("Bldg_AuxiliaCamp",1964,4,MiscTechType.TechSPC,true),
				new MiscTechInfo("Bldg_OfficerTent",1991,4,MiscTechType.TechSPC,true),
				new MiscTechInfo("Bldg_Templum",1980,4,MiscTechType.TechSPC,false)
			},
			// ============ BABYLONIANS ============ //
			new List<MiscTechInfo>{
				new MiscTechInfo("Bldg_GuardTower",53,3,MiscTechType.TechTOW,false),
				new MiscTechInfo("Bldg_GuardTower",54,4,MiscTechType.TechTOW,false),
				new MiscTechInfo("Wall",1502,2,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",1503,3,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",1504,4,MiscTechType.TechWAL,false),
				new MiscTechInfo("Bldg_StoreHouse",3,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",4,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",36,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",37,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",38,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",61,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",43,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",39,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",44,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",49,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",50,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",66,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",64,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",1438,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",63,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",67,3,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",65,4,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Towncenter",5,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1248,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1480,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1481,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Armory",1263,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1266,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1269,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1272,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1264,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1267,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1270,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1273,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1265,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1268,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1271,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1274,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Barracks",1433,2,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1434,3,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1435,4,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_ArcheryRange",1429,2,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1430,3,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1431,4,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Stables",1446,2,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1447,3,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1448,4,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Garden",1516,3,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Garden",1541,3,MiscTechType.TechHAL,true),
				new MiscTechInfo("Bldg_Ziggurat",1456,2,MiscTechType.TechSPC,true),
				new MiscTechInfo("Bldg_Ziggurat",1455,2,MiscTechType.TechSPC,true),
				new MiscTechInfo("Bldg_Ziggurat",1457,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Ziggurat",1454,4,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Ziggurat",1450,4,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Ziggurat",1458,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Ziggurat",1459,4,MiscTechType.TechSPC,false)
			},
			// ============ NORSEMEN ============ //
			new List<MiscTechInfo>{
				new MiscTechInfo("Bldg_GuardTower",53,3,MiscTechType.TechTOW,false),
				new MiscTechInfo("Bldg_GuardTower",54,4,MiscTechType.TechTOW,false),
				new MiscTechInfo("Bldg_Fortress",1669,4,MiscTechType.TechTOW,false),
				new MiscTechInfo("Wall",57,2,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",58,3,MiscTechType.TechWAL,false),
				new MiscTechInfo("Bldg_StoreHouse",3,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",4,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",36,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",37,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",38,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",61,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",43,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",39,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",41,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",62,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",44,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",267,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",49,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",50,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",51,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",66,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",64,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",63,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",67,3,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",65,4,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Towncenter",5,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",56,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1248,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",60,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Armory",1263,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1266,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1269,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1272,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1264,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1267,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1270,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1273,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1265,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1268,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1271,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1274,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Barracks",1620,2,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1637,3,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",1621,4,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_ArcheryRange",1617,2,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1618,3,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",1619,4,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Stables",1633,2,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1634,3,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",1635,4,MiscTechType.TechCAV,true),
			},
			// ============ INDIANS ============ //
			new List<MiscTechInfo>{
				new MiscTechInfo("Bldg_GuardTower",53,3,MiscTechType.TechTOW,false),
				new MiscTechInfo("Bldg_GuardTower",54,4,MiscTechType.TechTOW,false),
				new MiscTechInfo("Wall",57,2,MiscTechType.TechWAL,false),
				new MiscTechInfo("Wall",58,3,MiscTechType.TechWAL,false),
				new MiscTechInfo("Bldg_StoreHouse",3,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",4,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",36,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",37,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",38,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",61,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",43,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",41,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",62,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",44,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_StoreHouse",267,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Dock",49,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",66,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",64,2,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",63,4,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Market",67,3,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Market",65,4,MiscTechType.TechECO,true),
				new MiscTechInfo("Bldg_Towncenter",5,1,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",56,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",1248,2,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",60,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Towncenter",2433,3,MiscTechType.TechECO,false),
				new MiscTechInfo("Bldg_Armory",1263,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1266,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1269,2,MiscTechType.TechARM,true),
				new MiscTechInfo("Bldg_Armory",1272,2,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1264,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1267,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1270,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1273,3,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1265,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1268,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1271,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Armory",1274,4,MiscTechType.TechARM,false),
				new MiscTechInfo("Bldg_Barracks",2409,2,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",2410,3,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_Barracks",2411,4,MiscTechType.TechINF,true),
				new MiscTechInfo("Bldg_ArcheryRange",2412,2,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",2413,3,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_ArcheryRange",2414,4,MiscTechType.TechARC,true),
				new MiscTechInfo("Bldg_Stables",2415,2,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",2416,3,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Stables",2417,4,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_MahoutCamp",2418,3,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_MahoutCamp",2419,4,MiscTechType.TechCAV,true),
				new MiscTechInfo("Bldg_Shrine",2453,3,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Shrine",2454,3,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Shrine",2456,4,MiscTechType.TechHAL,false),
				new MiscTechInfo("Bldg_Monastery",2434,2,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2436,2,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2438,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2440,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2442,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2444,4,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2446,4,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2448,4,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2450,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2451,3,MiscTechType.TechSPC,false),
				new MiscTechInfo("Bldg_Monastery",2452,4,MiscTechType.TechSPC,false)
			}
		};

		//dAdvisorList[advisorName] = List<int>{gIdx,tech1proID,tech2proID,tech3proID,tech4proID}
		dAdvisorList = new Dictionary<string,List<int>>{
			{"Advisor_Aapep",new List<int>{1,124,212,213,214}},
			{"Advisor_Agape",new List<int>{2,126,209,210,211}},
			{"Advisor_Agathon",new List<int>{1,120,218,219,220}},
			{"Advisor_Ammon",new List<int>{3,240,551,552,553}},
			{"Advisor_Amunet",new List<int>{3,453,454,455,456}},
			{"Advisor_Bes",new List<int>{2,244,541,540,539}},
			{"Advisor_Bolgios",new List<int>{3,604,672,673,674}},
			{"Advisor_Boudicca",new List<int>{4,621,690,691,692}},
			{"Advisor_Britomartus",new List<int>{4,617,620,619,618}},
			{"Advisor_Cartimandua",new List<int>{3,605,675,676,677}},
			{"Advisor_Cassivellaunos",new List<int>{3,606,678,679,680}},
			{"Advisor_Combutis",new List<int>{2,601,665,664,663}},
			{"Advisor_Conall",new List<int>{2,803,806,805,804}},
			{"Advisor_Cyric",new List<int>{4,807,810,809,808}},
			{"Advisor_Dumnorix",new List<int>{2,603,671,670,669}},
			{"Advisor_Epchaid",new List<int>{2,602,668,667,666}},
			{"Advisor_Erastos",new List<int>{1,232,233,123,234}},
			{"Advisor_Gaiana",new List<int>{2,451,538,537,536}},
			{"Advisor_Hathor",new List<int>{3,452,548,549,550}},
			{"Advisor_Hatshepsut",new List<int>{4,488,586,585,581}},
			{"Advisor_Herakleides",new List<int>{2,128,222,223,224}},
			{"Advisor_Hermolaos",new List<int>{2,202,203,119,204}},
			{"Advisor_Heron",new List<int>{2,199,200,129,201}},
			{"Advisor_Horus",new List<int>{2,228,544,543,542}},
			{"Advisor_Hyginus",new List<int>{2,250,251,249,221}},
			{"Advisor_Irene",new List<int>{1,335,535,534,533}},
			{"Advisor_Kleitos",new List<int>{2,132,328,327,326}},
			{"Advisor_Kleon",new List<int>{1,122,215,216,217}},
			{"Advisor_Kosmas",new List<int>{3,235,334,333,332}},
			{"Advisor_Leonnorios",new List<int>{1,596,599,598,597}},
			{"Advisor_Ligeia",new List<int>{3,229,230,131,231}},
			{"Advisor_Lionidas",new List<int>{4,138,563,564,565}},
			{"Advisor_Nannus",new List<int>{4,613,616,615,614}},
			{"Advisor_Niall",new List<int>{1,600,662,661,660}},
			{"Advisor_Onesiphoros",new List<int>{3,182,183,133,184}},
			{"Advisor_Pamphilos",new List<int>{3,205,554,555,556}},
			{"Advisor_Panhsj",new List<int>{2,236,237,238,130}},
			{"Advisor_Philon",new List<int>{1,194,193,125,192}},
			{"Advisor_Ptolemais",new List<int>{4,239,569,570,571}},
			{"Advisor_Pytheas",new List<int>{3,607,681,682,683}},
			{"Advisor_Sappho",new List<int>{3,134,331,330,329}},
			{"Advisor_Sekhet",new List<int>{4,490,589,588,587}},
			{"Advisor_Seleucus",new List<int>{4,189,190,191,140}},
			{"Advisor_Seth",new List<int>{4,489,582,583,584}},
			{"Advisor_Solon",new List<int>{4,139,566,567,568}},
			{"Advisor_Sophia",new List<int>{3,136,206,207,208}},
			{"Advisor_Sostrate",new List<int>{3,137,560,561,562}},
			{"Advisor_Stephanos",new List<int>{3,135,557,558,559}},
			{"Advisor_Tawaret",new List<int>{4,491,492,493,494}},
			{"Advisor_Theokoles",new List<int>{4,626,687,688,689}},
			{"Advisor_Thoth",new List<int>{2,185,547,546,545}},
			{"Advisor_Thutmose",new List<int>{1,246,247,121,248}},
			{"Advisor_Timo",new List<int>{4,225,226,142,227}},
			{"Advisor_Timon",new List<int>{2,188,187,127,186}},
			{"Advisor_Tryphon",new List<int>{4,198,572,573,574}},
			{"Advisor_Tycho",new List<int>{4,245,575,576,577}},
			{"Advisor_Vercassivellaunos",new List<int>{3,608,611,610,609}},
			{"Advisor_Vercingetorix",new List<int>{4,622,625,624,623}},
			{"Advisor_Viriathos",new List<int>{3,612,684,685,686}},
			{"Advisor_Weylin",new List<int>{1,799,802,801,800}},
			{"Advisor_Xanthe",new List<int>{4,141,578,579,580}},
			{"Advisor_Zeon",new List<int>{4,144,195,196,197}},
			{"Advisor_Zephyros",new List<int>{3,241,242,143,243}},
			{"AdvisorUniqueUnitPhalanx",new List<int>{3,178,466,465,464}},
			{"AdvisorUniqueUnitPezhetairoi",new List<int>{3,179,463,462,461}},
			{"AdvisorUniqueUnitSomatophylaz",new List<int>{3,180,469,468,467}},
			{"AdvisorUniqueUnitNomadArcher",new List<int>{3,405,481,480,479}},
			{"AdvisorUniqueUnitNomadCavalry",new List<int>{3,403,484,483,482}},
			{"AdvisorUniqueUnitNomadSwordmen",new List<int>{3,404,478,477,476}},
			{"AdvisorUniqueUnitKardaka",new List<int>{3,963,966,965,964}},
			{"AdvisorUniqueUnitMountedArcher",new List<int>{3,967,970,969,968}},
			{"AdvisorUniqueUnitRoyalGuard",new List<int>{3,975,976,977,978}},
			{"AdvisorUniqueUnitGaesatae",new List<int>{3,705,708,707,706}},
			{"AdvisorUniqueUnitHeadHunter",new List<int>{3,709,712,711,710}},
			{"AdvisorUniqueUnitHetairoi",new List<int>{4,177,460,459,458}},
			{"AdvisorUniqueUnitHelepolis",new List<int>{4,181,472,471,470}},
			{"AdvisorUniqueUnitEliteEle",new List<int>{4,402,487,486,485}},
			{"AdvisorUniqueUnitKhopesh",new List<int>{4,406,475,474,473}},
			{"AdvisorUniqueUnitRoyalArcher",new List<int>{4,979,980,981,982}},
			{"AdvisorUniqueUnitScythedChariot",new List<int>{4,971,974,973,972}},
			{"AdvisorUniqueUnitLongbowman",new List<int>{4,713,716,715,714}},
			{"AdvisorUniqueUnitWarChariot",new List<int>{4,717,718,719,720}}
		};
		// Milestone techs as name and identifier pairs, six lists from Greek through Babylonian in
		// m_CivPrefixArray order. The two digits after C give the list index plus one, so C04_
		// names sit at index 3, the Persian list. Each list has ten rows, two for each group L05,
		// L10, L20, L30 and L40, with suffix A before B. Identifiers do not follow row order;
		// C06_L20_B carries 1183, between the Greek values 1182 and 1184.
		m_MILESTONE_TECH = new List<MilestoneTechInfo>[]{
			// ============ GREEK ============ //
			new List<MilestoneTechInfo>{
				// Arguments are the milestone name and its identifier. A row placed in the wrong
				// list would still compile, so the C digits in its name are the visible check that
				// it belongs to that civilization. Across all six lists the sixty identifiers are
				// distinct. Together they fill exactly 1182 to 1231 and 1506 to 1515, with 1509 in
				// the Greek list and 1183 in the Babylonian.
				new MilestoneTechInfo("C01_L05_A",1182),
				new MilestoneTechInfo("C01_L05_B",1184),
				new MilestoneTechInfo("C01_L10_A",1185),
				new MilestoneTechInfo("C01_L10_B",1189),
				new MilestoneTechInfo("C01_L20_A",1187),
				new MilestoneTechInfo("C01_L20_B",1186),
				new MilestoneTechInfo("C01_L30_A",1509),
				new MilestoneTechInfo("C01_L30_B",1188),
				new MilestoneTechInfo("C01_L40_A",1190),
				new MilestoneTechInfo("C01_L40_B",1214),
			},
			// ============ EGYPTIAN ============ //
			new List<MilestoneTechInfo>{
				new MilestoneTechInfo("C02_L05_A",1191),
				new MilestoneTechInfo("C02_L05_B",1192),
				new MilestoneTechInfo("C02_L10_A",1197),
				new MilestoneTechInfo("C02_L10_B",1199),
				new MilestoneTechInfo("C02_L20_A",1194),
				new MilestoneTechInfo("C02_L20_B",1193),
				new MilestoneTechInfo("C02_L30_A",1200),
				new MilestoneTechInfo("C02_L30_B",1198),
				new MilestoneTechInfo("C02_L40_A",1196),
				new MilestoneTechInfo("C02_L40_B",1195),
			},
			// ============ CELTIC ============ //
			new List<MilestoneTechInfo>{
				new MilestoneTechInfo("C03_L05_A",1211),
				new MilestoneTechInfo("C03_L05_B",1212),
				new MilestoneTechInfo("C03_L10_A",1210),
				new MilestoneTechInfo("C03_L10_B",1209),
				new MilestoneTechInfo("C03_L20_A",1213),
				new MilestoneTechInfo("C03_L20_B",1217),
				new MilestoneTechInfo("C03_L30_A",1216),
				new MilestoneTechInfo("C03_L30_B",1215),
				new MilestoneTechInfo("C03_L40_A",1230),
				new MilestoneTechInfo("C03_L40_B",1219),
			},
			// ============ PERSIAN ============ //
			new List<MilestoneTechInfo>{
				new MilestoneTechInfo("C04_L05_A",1204),
				new MilestoneTechInfo("C04_L05_B",1201),
				new MilestoneTechInfo("C04_L10_A",1218),
				new MilestoneTechInfo("C04_L10_B",1206),
				new MilestoneTechInfo("C04_L20_A",1205),
				new MilestoneTechInfo("C04_L20_B",1207),
				new MilestoneTechInfo("C04_L30_A",1231),
				new MilestoneTechInfo("C04_L30_B",1208),
				new MilestoneTechInfo("C04_L40_A",1202),
				new MilestoneTechInfo("C04_L40_B",1203),
			},
			// ============ ROMAN ============ //
			new List<MilestoneTechInfo>{
				new MilestoneTechInfo("C05_L05_A",1220),
				new MilestoneTechInfo("C05_L05_B",1223),
				new MilestoneTechInfo("C05_L10_A",1222),
				new MilestoneTechInfo("C05_L10_B",1221),
				new MilestoneTechInfo("C05_L20_A",1224),
				new MilestoneTechInfo("C05_L20_B",1225),
				new MilestoneTechInfo("C05_L30_A",1226),
				new MilestoneTechInfo("C05_L30_B",1227),
				new MilestoneTechInfo("C05_L40_A",1228),
				new MilestoneTechInfo("C05_L40_B",1229),
			},
			// ============ BABYLONIAN ============ //
			new List<MilestoneTechInfo>{
				new MilestoneTechInfo("C06_L05_A",1514),
				new MilestoneTechInfo("C06_L05_B",1511),
				new MilestoneTechInfo("C06_L10_A",1510),
				new MilestoneTechInfo("C06_L10_B",1513),
				new MilestoneTechInfo("C06_L20_A",1507),
				new MilestoneTechInfo("C06_L20_B",1183),
				new MilestoneTechInfo("C06_L30_A",1508),
				new MilestoneTechInfo("C06_L30_B",1506),
				new MilestoneTechInfo("C06_L40_A",1512),
				new MilestoneTechInfo("C06_L40_B",1515),
			}
		};
	}
}
