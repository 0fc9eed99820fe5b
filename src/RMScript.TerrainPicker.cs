/*
 * Fills two lookup tables for the terrain picker. terrainList maps a terrain name to a TerrainData
 * with its ground mixes, forest, water, cliff, tree slots, grass, fauna, lighting choices, PvP
 * flag and region. animalList maps each region to an AnimalCollective of candidate predators,
 * dangerous animals, herdables and huntables. The tables are linked in two ways: each
 * TerrainData's RegionType picks one regional pool, and each pool entry's ExcludeList names keys
 * from terrainList. Both tables are only added to, so InitializeTerrainPicker must run before
 * anything reads them, and each terrain name and region is added exactly once.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{

    /// <summary>
    /// Adds 25 terrain entries, then one AnimalCollective for each of the three regions the entries
    /// use (Greek, Egypt, Celt). It neither clears nor checks either table first. Nothing written
    /// here is read back while the method runs, so the terrain block and the animal block do not
    /// depend on each other's order.
    /// </summary>
    public void InitializeTerrainPicker()
    {
        // This single list instance is assigned to 20 of the 25 terrains, so all of them hold the
        // same reference. Adding or removing a name through any one TerrainData's LightingSets
        // changes it for every terrain that shares it. Terrains that need a different set build
        // their own list inline, as Minoan Crete and Celtic Alps do.
        List<string> lightingSets1 = new List<string>() { "Morning", "Noon", "Afternoon", "Evening" };
        // The string passed to Add is the terrain's key. The ExcludeList entries in the animal
        // pools below spell these same keys, so a rename has to be made in both places to keep
        // them aligned. Greek Coast, Greek Isles and Greek Rocky share forest, cliff and pine tree
        // types, and differ mainly in BaseMix, WaterType and DangerousType (Cow here, Boar on the
        // other two).
        terrainList.Add("Greek Coast", new TerrainData() { BaseMix="GreekCoast", ForestMix="GreekCoastForestFloor", ForestType="Greek Coast Forest", WaterType="Greek Coast", CliffType="Greek Coast", 
            Standard01TreeType="TreeGreekPine", Standard02TreeType="TreeGreekPine", Standard2x2TreeType="TreeGreekPine2x2", Alt2x2TreeType="TreeGreekPine2x2", StragglerTreeType="TreeGreekPine",
            GrassBladesType="Env_GreekGrassBlades",
            ForestTerrainTexture="Greek\\forestfloor11_df", FishType="Resource_Fish", PredatorType="Wolf", SuggestedPredatorNum=2, SuggestedDangerousNum=2, SuggestedHerdableNum=2, SuggestedHuntableNum=7, HuntableType="Deer", DangerousType="Cow", BirdType="Env_Seagull", HerdableType="Cow",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Greek});
        // This is the only entry with WaterType "Greek Isles". Apart from that and its BaseMix,
        // every field matches Greek Rocky.
        terrainList.Add("Greek Isles", new TerrainData() { BaseMix = "GreekIsles", ForestMix = "GreekCoastForestFloor", ForestType = "Greek Coast Forest", WaterType = "Greek Isles", CliffType = "Greek Coast", 
            Standard01TreeType = "TreeGreekPine", Standard02TreeType = "TreeGreekPine", Standard2x2TreeType = "TreeGreekPine2x2", Alt2x2TreeType = "TreeGreekPine2x2", StragglerTreeType = "TreeGreekPine",
            GrassBladesType = "Env_GreekGrassBlades", 
            ForestTerrainTexture = "Greek\\forestfloor11_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "Boar", BirdType = "Env_Seagull", HerdableType = "Cow",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Greek});
        // Wildwoods Forest reuses these field values almost wholesale. It differs only in
        // ForestTerrainTexture and in being kept out of PvP.
        terrainList.Add("Greek Rocky", new TerrainData() { BaseMix = "GreekRocky", ForestMix = "GreekCoastForestFloor", ForestType = "Greek Coast Forest", WaterType = "Greek Coast", CliffType = "Greek Coast", 
            Standard01TreeType = "TreeGreekPine", Standard02TreeType = "TreeGreekPine", Standard2x2TreeType = "TreeGreekPine2x2", Alt2x2TreeType = "TreeGreekPine2x2", StragglerTreeType = "TreeGreekPine",
            GrassBladesType = "Env_GreekGrassBlades", 
            ForestTerrainTexture = "Greek\\forestfloor11_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "Boar", BirdType = "Env_Seagull", HerdableType = "Cow",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Greek});
        // Moves the Greek set from pine to oak in every tree slot and uses a different forest
        // floor texture. Its ForestType "Greek Inland Forest" is reused by Marshlands Marsh.
        terrainList.Add("Greek Inland", new TerrainData() { BaseMix = "GreekInland", ForestMix = "GreekInlandForestFloor", ForestType = "Greek Inland Forest", WaterType = "Greek Inland", CliffType = "Greek Inland", 
            Standard01TreeType = "TreeGreekOak", Standard02TreeType = "TreeGreekOak", Standard2x2TreeType = "TreeGreekOak2x2", Alt2x2TreeType = "TreeGreekOak2x2", StragglerTreeType = "TreeGreekOak",
            GrassBladesType = "Env_GreekGrassBlades", 
            ForestTerrainTexture = "Greek\\forestfloor21_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "Cow", BirdType = "Env_Seagull", HerdableType = "Cow",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Greek});
        // Pairs olive trees with TreeEgyptianPalm as the second standard tree and borrows the
        // Egyptian grass blades while staying in the Greek region. It gets its own lighting list,
        // so the extra "MinoanMorning" entry does not reach the shared lightingSets1.
        terrainList.Add("Minoan Crete", new TerrainData() { BaseMix = "MinoanCrete", ForestMix = "MinoanCreteForestFloor", ForestType = "Minoan Crete Forest", WaterType = "Minoan Crete", CliffType = "Minoan Crete", 
            Standard01TreeType = "TreeMinoanOlive", Standard02TreeType = "TreeEgyptianPalm", Standard2x2TreeType = "TreeMinoanOlive2x2", Alt2x2TreeType = "TreeMinoanOlive2x2", StragglerTreeType = "TreeMinoanOlive",
            GrassBladesType = "Env_EgyptGrassBlades", 
            ForestTerrainTexture = "Minoan\\forestfloor51_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "Cow", BirdType = "Env_Seagull", HerdableType = "Cow",
            LightingSets=new List<string>() { "Morning", "MinoanMorning", "Afternoon", "Noon", "Evening" }, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Greek});
        // First Egypt-region terrain. It uses Lion and Elephant with SuggestedPredatorNum and
        // SuggestedDangerousNum of 1, below the Greek entries' 2. These per-terrain counts are set
        // separately from the SuggestedNumber values in the Egypt pool below (Lion is 2 there), so
        // changing one leaves the other as it was.
        terrainList.Add("Egyptian Sand", new TerrainData() { BaseMix = "EgyptianSand", ForestMix = "EgyptianPalmForestFloor", ForestType = "Egyptian Palm Forest", WaterType = "Egyptian Oasis", CliffType = "Egyptian Desert", 
            Standard01TreeType = "TreeEgyptianPalm", Standard02TreeType = "TreeEgyptianSycamore", Standard2x2TreeType = "TreeEgyptianPalm2x2", Alt2x2TreeType = "TreeEgyptianSycamore2x2", StragglerTreeType = "TreeEgyptianPalm",
            GrassBladesType = "Env_EgyptGrassBlades", 
            ForestTerrainTexture = "Egyptian\\forestfloor01_df", FishType = "Resource_Fish", PredatorType = "Lion", SuggestedPredatorNum = 1, SuggestedDangerousNum = 1, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Gazelle", DangerousType = "Elephant", BirdType = "Env_Seagull", HerdableType = "Goat",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Egypt});
        // Matches Egyptian Sand except for BaseMix, WaterType "Egyptian Nile" and a Crocodile
        // predator with SuggestedPredatorNum 2.
        terrainList.Add("Egyptian Marsh", new TerrainData() { BaseMix = "EgyptianMarsh", ForestMix = "EgyptianPalmForestFloor", ForestType = "Egyptian Palm Forest", WaterType = "Egyptian Nile", CliffType = "Egyptian Desert", 
            Standard01TreeType = "TreeEgyptianPalm", Standard02TreeType = "TreeEgyptianSycamore", Standard2x2TreeType = "TreeEgyptianPalm2x2", Alt2x2TreeType = "TreeEgyptianSycamore2x2", StragglerTreeType = "TreeEgyptianPalm",
            GrassBladesType = "Env_EgyptGrassBlades", 
            ForestTerrainTexture = "Egyptian\\forestfloor01_df", FishType = "Resource_Fish", PredatorType = "Crocodile", SuggestedPredatorNum = 2, SuggestedDangerousNum = 1, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Gazelle", DangerousType = "Elephant", BirdType = "Env_Seagull", HerdableType = "Goat",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Egypt});
        // The Indian terrains carry RegionType Egypt, so they draw from the Egypt animal pool.
        // That pool uses ExcludeList entries to separate the Indian species (CrocodileMarsh,
        // Tiger, ElephantAsian) from the Egyptian and Persian ones.
        terrainList.Add("Indian Marsh", new TerrainData() { BaseMix = "IndianMarsh", ForestMix = "IndianMarshForestFloor", ForestType = "Indian Palm Forest", WaterType = "Indian Marsh", CliffType = "Indian Marsh", 
            Standard01TreeType = "TreeIndianPalm", Standard02TreeType = "TreeIndianBamboo", Standard2x2TreeType = "TreeIndianPalm2x2", Alt2x2TreeType = "TreeIndianBamboo2x2", StragglerTreeType = "TreeIndianPalm",
            GrassBladesType = "Env_EgyptGrassBlades", 
            ForestTerrainTexture = "Indian\\forestfloor01_df", FishType = "Resource_Fish", PredatorType = "CrocodileMarsh", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Gazelle", DangerousType = "ElephantAsian", BirdType = "Env_Seagull", HerdableType = "CowIndian",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Egypt});
        // Teak fills every tree slot, so forests here show a single tree species. Tiger is one of
        // the predators the Egypt pool keeps only for the two Indian terrains.
        terrainList.Add("Indian Rocky", new TerrainData() { BaseMix = "IndianRocky", ForestMix = "IndianRockyForestFloor", ForestType = "Indian Teak Forest", WaterType = "Indian Rocky", CliffType = "Indian Rocky", 
            Standard01TreeType = "TreeIndianTeak", Standard02TreeType = "TreeIndianTeak", Standard2x2TreeType = "TreeIndianTeak2x2", Alt2x2TreeType = "TreeIndianTeak2x2", StragglerTreeType = "TreeIndianTeak",
            GrassBladesType = "Env_EgyptGrassBlades", 
            ForestTerrainTexture = "Indian\\forestfloor02_df", FishType = "Resource_Fish", PredatorType = "Tiger", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "ElephantAsian", BirdType = "Env_Seagull", HerdableType = "CowIndian",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Egypt});
        // Sycamore fills every tree slot, and Goat is both the DangerousType and the HerdableType.
        // WaterType "Egyptian Nile" is shared with Egyptian Marsh.
        terrainList.Add("Egyptian Rock", new TerrainData() { BaseMix = "EgyptianRock", ForestMix = "EgyptianPalmForestFloor", ForestType="Egyptian Sycamore Forest", WaterType="Egyptian Nile", CliffType="Egyptian Desert", 
            Standard01TreeType = "TreeEgyptianSycamore", Standard02TreeType = "TreeEgyptianSycamore", Standard2x2TreeType = "TreeEgyptianSycamore2x2", Alt2x2TreeType = "TreeEgyptianSycamore2x2", StragglerTreeType = "TreeEgyptianSycamore",
            GrassBladesType = "Env_EgyptGrassBlades", 
            ForestTerrainTexture = "Egyptian\\forestfloor01_df", FishType = "Resource_Fish", PredatorType = "Lion", SuggestedPredatorNum = 1, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Gazelle", DangerousType = "Goat", BirdType = "Env_Seagull", HerdableType = "Goat",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Egypt});
        // First Celt-region terrain. The Celt entries switch to Celt trees and grass, raven or owl
        // birds, and regional animal variants such as DeerCelt and BoarAlpine.
        terrainList.Add("Celtic Valley", new TerrainData() { BaseMix = "CelticValley", ForestMix = "CelticValleyForestFloor", ForestType = "Celtic Valley Forest", WaterType = "Celtic Valley", CliffType = "Celtic Valley", 
            Standard01TreeType = "TreeCeltMaple", Standard02TreeType = "TreeCeltPine", Standard2x2TreeType = "TreeCeltMaple2x2", Alt2x2TreeType = "TreeCeltPine2x2", StragglerTreeType="TreeCeltMaple",
            GrassBladesType = "Env_CeltGrassAlps", 
            ForestTerrainTexture = "Celt\\ForestFloor44_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "DeerCelt", DangerousType = "BoarAlpine", BirdType = "Env_Raven", HerdableType = "Sheep",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Celt});
        // Matches Celtic Valley except for maple in every tree slot, its own mixes, water, cliff
        // and forest floor texture, and Env_Owl as the bird.
        terrainList.Add("Celtic Shore", new TerrainData() { BaseMix = "CelticShore", ForestMix = "CelticShoreForestFloor", ForestType = "Celtic Shore Forest", WaterType = "Celtic Shore", CliffType = "Celtic Shore", 
            Standard01TreeType = "TreeCeltMaple", Standard02TreeType = "TreeCeltMaple", Standard2x2TreeType = "TreeCeltMaple2x2", Alt2x2TreeType = "TreeCeltMaple2x2", StragglerTreeType="TreeCeltMaple",
            GrassBladesType = "Env_CeltGrassAlps", 
            ForestTerrainTexture = "Celt\\ForestFloor47_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "DeerCelt", DangerousType = "BoarAlpine", BirdType = "Env_Owl", HerdableType = "Sheep",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Celt});
        // Uses an alpine lighting list of its own. The same four names are built again as separate
        // lists for Northern Snow and Northern Tundra, so editing one of these three lists does
        // not affect the others.
        terrainList.Add("Celtic Alps", new TerrainData() { BaseMix = "CelticAlps", ForestMix = "CeltAlpForestFloor", ForestType="Celtic Alps Forest", WaterType="Alps Lake", CliffType="Celtic Alps", 
            Standard01TreeType = "TreeCeltAlpPine", Standard02TreeType = "TreeCeltBare", Standard2x2TreeType = "TreeCeltAlpPine2x2", Alt2x2TreeType = "TreeCeltBare2x2", StragglerTreeType="TreeCeltBare",
            GrassBladesType = "Env_CeltGrassAlps", 
            ForestTerrainTexture = "Celt\\NorthernSnow_Snow5_df", FishType = "Resource_Fish", PredatorType = "WolfAlpine", SuggestedPredatorNum = 2, SuggestedDangerousNum = 1, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "DeerAlpine", DangerousType = "BoarAlpine", BirdType = "Env_Raven", HerdableType = "Sheep",
            LightingSets=new List<string>() { "CeltAlps_BrightAfternoon", "CeltAlps_CloudyAfternoon", "CeltAlps_Sunset", "Evening" }, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Celt});
        // An Egypt-region terrain with Goat as the dangerous type and SuggestedDangerousNum 3, the
        // highest dangerous count used in these entries.
        terrainList.Add("Persian Rock", new TerrainData() { BaseMix = "PersianRock", ForestMix = "PersianRockForestFloor", ForestType="Persian Rock Forest", WaterType="Persian Lake", CliffType="Persian Rock", 
            Standard01TreeType = "TreeEgyptianSycamore", Standard02TreeType = "TreeEgyptianSycamore", Standard2x2TreeType = "TreeEgyptianSycamore2x2", Alt2x2TreeType = "TreeEgyptianSycamore2x2", StragglerTreeType="TreeEgyptianSycamore",
            GrassBladesType = "Env_EgyptGrassBlades", 
            ForestTerrainTexture = "Persian\\PersianRock_ForestFloor_df", FishType = "Resource_Fish", PredatorType = "Lion", SuggestedPredatorNum = 1, SuggestedDangerousNum = 3, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Gazelle", DangerousType = "Goat", BirdType = "Env_Falcon", HerdableType = "Goat",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Egypt});
        // Rhino is the predator and Hippopotamus the dangerous type. In the Egypt pool both are
        // excluded only from the two Indian terrains, so Meso Valley keeps them as candidates.
        terrainList.Add("Meso Valley", new TerrainData() { BaseMix = "MesoValley", ForestMix = "MesoValleyForestFloor", ForestType="Meso Valley Forest", WaterType="Meso Valley", CliffType="Meso Valley", 
            Standard01TreeType = "TreeBirch", Standard02TreeType = "TreeUlmaceae", Standard2x2TreeType = "TreeBirch2x2", Alt2x2TreeType = "TreeUlmaceae2x2", StragglerTreeType="TreeUlmaceae",
            GrassBladesType = "Env_EgyptGrassBlades", 
            ForestTerrainTexture = "Persian\\MesoValley_ForestFloor_df", FishType = "Resource_Fish", PredatorType = "Rhino", SuggestedPredatorNum = 1, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Gazelle", DangerousType = "Hippopotamus", BirdType = "Env_Falcon", HerdableType = "Goat",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Egypt});
        // One of five entries with AllowedInPvP false, along with Northern Snow, Marshlands Marsh,
        // Wildwoods Forest and Selmevo DarkGround. Its key appears in no ExcludeList, so no Greek
        // pool entry lists it.
        terrainList.Add("CT_INVian Country", new TerrainData() { BaseMix = "CT_INVianCountry", ForestMix = "CT_INVianCountryForestFloor", ForestType = "CT_INV CT_INVia Forest", WaterType = "CT_INVy Lake", CliffType = "CT_INVy Cliff", 
            Standard01TreeType = "TreeCypress", Standard02TreeType = "TreeStonePine", Standard2x2TreeType = "TreeCypress2x2", Alt2x2TreeType = "TreeStonePine2x2", StragglerTreeType = "TreeCypress",
            GrassBladesType = "Env_GreekGrassBlades", 
            ForestTerrainTexture = "CT_INV\\ForestFloor1_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "Boar", BirdType = "Env_Seagull", HerdableType = "Cow",
            LightingSets=lightingSets1, AllowedInPvP=false, RegionType=TerrainPickerRegionType.Greek});
        // Shares Celtic Alps' animal types and counts (WolfAlpine, DeerAlpine, BoarAlpine, Sheep,
        // Raven), but uses snow pine in every tree slot and is kept out of PvP.
        terrainList.Add("Northern Snow", new TerrainData() { BaseMix = "NorthernSnow", ForestMix = "NorthernSnowForestFloor", ForestType = "Northern Snow Forest", WaterType = "Northern Snow", CliffType = "Northern Snow", 
            Standard01TreeType = "TreeSnowPine", Standard02TreeType = "TreeSnowPine", Standard2x2TreeType = "TreeSnowPine2x2", Alt2x2TreeType = "TreeSnowPine2x2", StragglerTreeType = "TreeSnowPine",
            GrassBladesType = "Env_CeltGrassAlps", 
            ForestTerrainTexture = "Celt\\NorthernSnow_Snow4_df", FishType = "Resource_Fish", PredatorType = "WolfAlpine", SuggestedPredatorNum = 2, SuggestedDangerousNum = 1, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "DeerAlpine", DangerousType = "BoarAlpine", BirdType = "Env_Raven", HerdableType = "Sheep",
            LightingSets=new List<string>() { "CeltAlps_BrightAfternoon", "CeltAlps_CloudyAfternoon", "CeltAlps_Sunset", "Evening" }, AllowedInPvP=false, RegionType=TerrainPickerRegionType.Celt});
        // Assembled from other themes' parts: a jungle BaseMix and forest floor, Greek Inland's
        // forest type and oak, and Celtic Valley's water and cliff. It stays in the Greek region.
        terrainList.Add("Marshlands Marsh", new TerrainData() { BaseMix = "Jungle01_ForestFloor", ForestMix = "Jungle01ForestFloor", ForestType = "Greek Inland Forest", WaterType = "Celtic Valley", CliffType = "Celtic Valley", 
            Standard01TreeType = "TreeGreekOak", Standard02TreeType = "TreeUlmaceae", Standard2x2TreeType = "TreeGreekOak2x2", Alt2x2TreeType = "TreeUlmaceae2x2", StragglerTreeType = "TreeGreekOak",
            GrassBladesType = "Env_CeltGrassAlps", 
            ForestTerrainTexture = "Jungle01\\j01_grass01_df", FishType = "Resource_Fish", PredatorType = "Crocodile", SuggestedPredatorNum = 2, SuggestedDangerousNum = 3, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Gazelle", DangerousType = "Boar", BirdType = "Env_Seagull", HerdableType = "Sheep",
            LightingSets=lightingSets1, AllowedInPvP=false, RegionType=TerrainPickerRegionType.Greek});
        // The Greek pool's Pig entry lists this terrain and Marshlands Marsh in its ExcludeList,
        // alongside the Greek and Minoan terrains.
        terrainList.Add("Wildwoods Forest", new TerrainData() { BaseMix = "GreekRocky", ForestMix = "GreekCoastForestFloor", ForestType = "Greek Coast Forest", WaterType = "Greek Coast", CliffType = "Greek Coast",
            Standard01TreeType = "TreeGreekPine", Standard02TreeType = "TreeGreekPine", Standard2x2TreeType = "TreeGreekPine2x2", Alt2x2TreeType = "TreeGreekPine2x2", StragglerTreeType = "TreeGreekPine",
            GrassBladesType = "Env_GreekGrassBlades", 
            ForestTerrainTexture = "greek\\grass32_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "Boar", BirdType = "Env_Seagull", HerdableType = "Cow",
            LightingSets=lightingSets1, AllowedInPvP=false, RegionType=TerrainPickerRegionType.Greek});
        // Keeps Greek Rocky's ground, forest and water, but uses CliffType "Celtic Valley dark
        // ground". It fills the tree slots with bare Celt trees, and WU_TreeCeltMapleRed in the
        // Alt2x2 and straggler slots.
        terrainList.Add("Selmevo DarkGround", new TerrainData() { BaseMix = "GreekRocky", ForestMix = "GreekCoastForestFloor", ForestType = "Greek Coast Forest", WaterType = "Greek Coast", CliffType = "Celtic Valley dark ground",
            Standard01TreeType = "TreeCeltBare", Standard02TreeType = "TreeCeltBare", Standard2x2TreeType = "TreeCeltBare", Alt2x2TreeType = "WU_TreeCeltMapleRed", StragglerTreeType = "WU_TreeCeltMapleRed",
            GrassBladesType = "Env_CeltGrassAlpsShore", 
            ForestTerrainTexture = "Selmevo\\dirt_sand06or_df", FishType = "Resource_Fish", PredatorType = "Wolf", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "Boar", BirdType = "Env_Seagull", HerdableType = "Cow",
            LightingSets=lightingSets1, AllowedInPvP=false, RegionType=TerrainPickerRegionType.Greek});
        // Uses autumn variants throughout: WolfBlack, DeerRed, Bear as the dangerous type and
        // SheepBrown. The Celt pool's exclusion lists single out this terrain for those species.
        terrainList.Add("Celtic Autumn", new TerrainData() { BaseMix = "CelticAutumn", ForestMix = "CelticAutumnForestFloor", ForestType = "Celtic Autumn Forest", WaterType = "Celtic Autumn", CliffType = "Celtic Autumn", 
            Standard01TreeType = "TreeAutumnMaple", Standard02TreeType = "TreeAutumnPine", Standard2x2TreeType = "TreeAutumnMaple2x2", Alt2x2TreeType = "TreeAutumnPine2x2", StragglerTreeType="TreeAutumnMaple",
            GrassBladesType = "Env_CeltGrassAlps", 
            ForestTerrainTexture = "Selmevo\\AutumnForestFloor44_df", FishType = "Resource_Fish", PredatorType = "WolfBlack", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "DeerRed", DangerousType = "Bear", BirdType = "Env_Raven", HerdableType = "SheepBrown",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Celt});
        // Although it uses Persian mixes, it is tagged with the Greek region, so it reads the
        // Greek animal pool, where Wolf, Cow and Pig list it as excluded. Its lighting list pairs
        // the alpine sets with MinoanMorning.
        terrainList.Add("Persian Valley", new TerrainData() { BaseMix = "PersianValley", ForestMix = "PersianValleyForestFloor", ForestType="Persian Valley Forest", WaterType="Persian Valley", CliffType="Persian Valley", 
            Standard01TreeType = "TreePersianSycamore", Standard02TreeType = "TreePersianUlmaceae", Standard2x2TreeType = "TreePersianSycamore2x2", Alt2x2TreeType = "TreePersianUlmaceae2x2", StragglerTreeType="TreePersianSycamore",
            GrassBladesType = "Env_EgyptGrassBlades", ForestTerrainTexture = "Persian\\PersianValley_ForestFloor_df", FishType = "Resource_Fish", PredatorType = "Lion", SuggestedPredatorNum = 1, SuggestedDangerousNum = 3, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Gazelle", DangerousType = "Bear", BirdType = "Env_Falcon", HerdableType = "SheepBrown",
            LightingSets=new List<string>() { "CeltAlps_BrightAfternoon", "CeltAlps_CloudyAfternoon", "CeltAlps_Sunset", "MinoanMorning" }, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Greek});
        // Uses BearPolar as the predator and WolfAlpine as the dangerous type. Its cliff is reused
        // from Northern Snow while its water, mixes and trees are its own.
        terrainList.Add("Northern Tundra", new TerrainData() { BaseMix = "NorthernTundra", ForestMix = "NorthernTundraForestFloor", ForestType="Northern Tundra Forest", WaterType="Northern Tundra Lake", CliffType="Northern Snow", 
            Standard01TreeType = "TreeTundraBirch", Standard02TreeType = "TreeTundraWillow", Standard2x2TreeType = "TreeTundraBirch2x2", Alt2x2TreeType = "TreeTundraWillow2x2", StragglerTreeType="TreeTundraWillow",
            GrassBladesType = "Env_CeltGrassAlps", 
            ForestTerrainTexture = "Celt\\TundraForestFloor51_df", FishType = "Resource_Fish", PredatorType = "BearPolar", SuggestedPredatorNum = 2, SuggestedDangerousNum = 1, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "DeerAlpine", DangerousType = "WolfAlpine", BirdType = "Env_Raven", HerdableType = "Sheep",
            LightingSets=new List<string>() { "CeltAlps_BrightAfternoon", "CeltAlps_CloudyAfternoon", "CeltAlps_Sunset", "Evening" }, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Celt});
        // The Roman terrains are in the Greek region and appear in no ExcludeList. That includes
        // Pig, which is the HerdableType here and is also a Greek pool herdable.
        terrainList.Add("Roman Inland", new TerrainData() { BaseMix = "RomanInland", ForestMix = "RomanInlandForestFloor", ForestType = "Roman Inland Forest", WaterType = "Roman Inland", CliffType = "Roman Inland", 
            Standard01TreeType = "TreeRomanOak", Standard02TreeType = "TreeRomanOak", Standard2x2TreeType = "TreeRomanOak2x2", Alt2x2TreeType = "TreeRomanOak2x2", StragglerTreeType = "TreeRomanOak",
            GrassBladesType = "Env_GreekGrassBlades", 
            ForestTerrainTexture = "Roman\\RomanForestFloor21_df", FishType = "Resource_Fish", PredatorType = "WolfBrown", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "WolfBrown", BirdType = "Env_Seagull", HerdableType = "Pig",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Greek});
        // WolfBlack is both the predator and the dangerous type here, just as WolfBrown is on
        // Roman Inland.
        terrainList.Add("Roman Country", new TerrainData() { BaseMix = "RomanCountry", ForestMix = "RomanCountryForestFloor", ForestType = "Roman Country Forest", WaterType = "Roman Country", CliffType = "Roman Country", 
            Standard01TreeType = "TreeRomanSycamore", Standard02TreeType = "TreeRomanCypress", Standard2x2TreeType = "TreeRomanSycamore2x2", Alt2x2TreeType = "TreeRomanSycamore2x2", StragglerTreeType = "TreeRomanSycamore",
            GrassBladesType = "Env_GreekGrassBlades", 
            ForestTerrainTexture = "Roman\\RomanCountryForestFloor01_df", FishType = "Resource_Fish", PredatorType = "WolfBlack", SuggestedPredatorNum = 2, SuggestedDangerousNum = 2, SuggestedHerdableNum = 2, SuggestedHuntableNum = 7, HuntableType = "Deer", DangerousType = "WolfBlack", BirdType = "Env_Seagull", HerdableType = "Cow",
            LightingSets=lightingSets1, AllowedInPvP=true, RegionType=TerrainPickerRegionType.Greek});

        {
            // Each region's pool is built inside its own brace block so the local name animal can
            // be declared again for the next region. A new AnimalCollective and new lists are
            // created each time, so no two pools share list instances.
            AnimalCollective animal = new AnimalCollective();
            // Worked example: Greek Coast is named in WolfBlack's list but not in Wolf's, and
            // WolfBrown has no list, so Greek Coast keeps Wolf and WolfBrown. Persian Valley is
            // named only in Wolf's list, so it keeps WolfBlack and WolfBrown.
            animal.Predators = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Wolf", SuggestedNumber=2, ExcludeList=new List<string>() { "Persian Valley" } },
                new AnimalCollective.AnimalData() { Protounit="WolfBlack", SuggestedNumber=2, ExcludeList=new List<string>() { "Greek Coast", "Greek Isles", "Greek Rocky", "Greek Isles", "Greek Inland", "Minoan Crete" } },
                new AnimalCollective.AnimalData() { Protounit="WolfBrown", SuggestedNumber=2 }
            };
            // A single entry with no ExcludeList, so Boar is not excluded from any Greek-region
            // terrain.
            animal.Dangerous = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Boar", SuggestedNumber=2 }
            };
            // Worked example: Greek Coast is excluded from Goat and Pig, leaving Cow and
            // SheepBrown. Persian Valley is excluded from Cow and Pig, leaving Goat and
            // SheepBrown. Marshlands Marsh loses only Pig, and Roman Inland, named nowhere, keeps
            // all four.
            animal.Herdables = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Cow", SuggestedNumber=2, ExcludeList=new List<string>() { "Persian Valley" } },
                new AnimalCollective.AnimalData() { Protounit="Goat", SuggestedNumber=2, ExcludeList=new List<string>() { "Greek Coast", "Greek Isles", "Greek Rocky", "Greek Isles", "Greek Inland", "Minoan Crete" } },
                new AnimalCollective.AnimalData() { Protounit="Pig", SuggestedNumber=2, ExcludeList=new List<string>() { "Greek Coast", "Greek Isles", "Greek Rocky", "Greek Isles", "Greek Inland", "Marshlands Marsh", "Wildwoods Forest", "Persian Valley", "Minoan Crete" } },
                new AnimalCollective.AnimalData() { Protounit="SheepBrown", SuggestedNumber=2 }
            };
            // Deer at 7 matches SuggestedHuntableNum 7 in the Greek terrain entries, but the two
            // values are stored separately and stay equal only if both are edited.
            animal.Huntables = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Deer", SuggestedNumber=7 }
            };
            // The pool is keyed by the same TerrainPickerRegionType values the terrain entries
            // carry, so a terrain reaches its animals through its RegionType.
            animalList.Add(TerrainPickerRegionType.Greek, animal);
        }
        {
            AnimalCollective animal = new AnimalCollective();
            // Lion has no list, so none of the seven Egypt-region terrains is excluded from it.
            // Crocodile and Rhino exclude the two Indian terrains, while CrocodileMarsh and Tiger
            // exclude the other five. As a result, Indian Marsh keeps Lion, CrocodileMarsh and
            // Tiger, and Egyptian Sand keeps Lion, Crocodile and Rhino.
            animal.Predators = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Lion", SuggestedNumber=2 },
                new AnimalCollective.AnimalData() { Protounit="Crocodile", SuggestedNumber=2, ExcludeList=new List<string>() { "Indian Marsh", "Indian Rocky" } },
                new AnimalCollective.AnimalData() { Protounit="CrocodileMarsh", SuggestedNumber=2, ExcludeList=new List<string>() { "Egyptian Sand", "Egyptian Marsh", "Egyptian Rock", "Persian Rock", "Meso Valley" } },
                new AnimalCollective.AnimalData() { Protounit="Tiger", SuggestedNumber=2, ExcludeList=new List<string>() { "Egyptian Sand", "Egyptian Marsh", "Egyptian Rock", "Persian Rock", "Meso Valley" } },
                new AnimalCollective.AnimalData() { Protounit="Rhino", SuggestedNumber=1, ExcludeList=new List<string>() { "Indian Marsh", "Indian Rocky" } }
            };
            // Uses the same split as the predators: Elephant and Hippopotamus for the five
            // non-Indian terrains, and ElephantAsian only for Indian Marsh and Indian Rocky.
            animal.Dangerous = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Elephant", SuggestedNumber=1, ExcludeList=new List<string>() { "Indian Marsh", "Indian Rocky" } },
                new AnimalCollective.AnimalData() { Protounit="ElephantAsian", SuggestedNumber=2, ExcludeList=new List<string>() { "Egyptian Sand", "Egyptian Marsh", "Egyptian Rock", "Persian Rock", "Meso Valley" } },
                new AnimalCollective.AnimalData() { Protounit="Hippopotamus", SuggestedNumber=2, ExcludeList=new List<string>() { "Indian Marsh", "Indian Rocky" } }
            };
            // Goat has no ExcludeList, so it is the only herdable for all seven Egypt-region
            // terrains.
            animal.Herdables = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Goat", SuggestedNumber=2 }
            };
            // Camel excludes Persian Rock and Meso Valley, so those two keep Gazelle alone, while
            // the Egyptian and Indian terrains keep Gazelle and Camel. Camel's SuggestedNumber is
            // 4 against Gazelle's 7.
            animal.Huntables = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Gazelle", SuggestedNumber=7 },
                new AnimalCollective.AnimalData() { Protounit="Camel", SuggestedNumber=4, ExcludeList=new List<string>() { "Persian Rock", "Meso Valley" } }
            };
            animalList.Add(TerrainPickerRegionType.Egypt, animal);
        }
        {
            // The Celt region covers Celtic Valley, Celtic Shore, Celtic Alps, Northern Snow,
            // Celtic Autumn and Northern Tundra. Exclusions here mostly separate the cold terrains
            // from the temperate ones.
            AnimalCollective animal = new AnimalCollective();
            // Worked example: Northern Snow is named by Bear, Wolf, WolfBrown and WolfBlack,
            // leaving WolfAlpine, BearPolar and Lynx. Celtic Valley is named by WolfAlpine,
            // BearPolar and Lynx, leaving Bear, Wolf, WolfBrown and WolfBlack. Celtic Autumn keeps
            // only Bear, WolfBrown and WolfBlack.
            animal.Predators = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Bear", SuggestedNumber=1, ExcludeList=new List<string>() { "Celtic Alps", "Northern Snow" } },
                new AnimalCollective.AnimalData() { Protounit="WolfAlpine", SuggestedNumber=2, ExcludeList=new List<string>() { "Celtic Valley", "Celtic Shore", "Celtic Autumn" } },
                new AnimalCollective.AnimalData() { Protounit="Wolf", SuggestedNumber=2, ExcludeList=new List<string>() { "Celtic Alps", "Northern Snow", "Celtic Autumn" } },
                new AnimalCollective.AnimalData() { Protounit="WolfBrown", SuggestedNumber=2, ExcludeList=new List<string>() { "Northern Tundra", "Northern Snow" } },
                new AnimalCollective.AnimalData() { Protounit="WolfBlack", SuggestedNumber=2, ExcludeList=new List<string>() { "Northern Tundra", "Northern Snow" } },
                new AnimalCollective.AnimalData() { Protounit="BearPolar", SuggestedNumber=1, ExcludeList=new List<string>() { "Celtic Valley", "Celtic Shore", "Celtic Autumn" } },
                new AnimalCollective.AnimalData() { Protounit="Lynx", SuggestedNumber=3, ExcludeList=new List<string>() { "Celtic Valley", "Celtic Shore", "Celtic Autumn" } }
            };
            // A single unrestricted entry, so BoarAlpine is a candidate on all six Celt terrains.
            animal.Dangerous = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="BoarAlpine", SuggestedNumber=2 }
            };
            // Sheep has no list. SheepBrown excludes four terrains, so among Celt terrains it
            // remains only for Celtic Shore and Celtic Autumn.
            animal.Herdables = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="Sheep", SuggestedNumber=2 },
                new AnimalCollective.AnimalData() { Protounit="SheepBrown", SuggestedNumber=2, ExcludeList=new List<string>() { "Celtic Valley", "Celtic Alps", "Northern Tundra", "Northern Snow" } }
            };
            // The two deer lists are complementary: DeerCelt excludes only Celtic Autumn, and
            // DeerRed excludes every other Celt terrain. Each Celt terrain therefore ends up with
            // exactly one deer type, for example DeerRed for Celtic Autumn and DeerCelt for
            // Northern Tundra.
            animal.Huntables = new List<AnimalCollective.AnimalData>() 
            { 
                new AnimalCollective.AnimalData() { Protounit="DeerCelt", SuggestedNumber=7, ExcludeList=new List<string>() { "Celtic Autumn" } },
                new AnimalCollective.AnimalData() { Protounit="DeerRed", SuggestedNumber=7, ExcludeList=new List<string>() { "Celtic Valley", "Celtic Shore", "Celtic Alps", "Northern Tundra", "Northern Snow" } }
            };
            // This is the last region added, so afterwards animalList holds one pool for each of
            // the three region values used by the terrain entries.
            animalList.Add(TerrainPickerRegionType.Celt, animal);
        }
    }

}
