/*
 * Generates a two-team map with a raised cliff plateau near the top edge (z 0.9) and another near
 * the bottom edge (z 0.1). Each plateau holds a higher inner quarry floor reached by two small
 * entrance areas. A forest strip sits in the centre, and the x=1 and x=0 halves get mirrored sets
 * of hunt, forest patches, predators, dangerous animals and berries. One long method does
 * everything in a fixed order: shared constraints, players and starting resources, terrain areas,
 * per-half regions, then objects. The order matters because many constraints are built from Areas
 * or Classes that must already exist. Later placements then avoid what earlier steps put down.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	/// <summary>
	/// Builds the whole map in one pass; settingMapResources feeds placeStartingResources and, with
	/// mapResourcesTable, the straggler tree count near the end. Progress is reported through
	/// RandomMap.SetStatusText in steps of 0.1 from 0.2 to 1.0, each step marking the start of a
	/// new stage.
	/// </summary>
	private void createPersianQuarriesMapShort(mapLoaderMapTypes settingMapType, int[,] mapResourcesTable
		, int settingStartingResources, int settingMapResources, int settingFormation
		, int settingMapSize, mapLoaderGameModeTypes gameMode)
	{
		// Called before any Class or constraint is made here, so whatever shared setup it does
		// comes before everything below.
		createRandomMapClasses();
		// Local classes let one ClassDistanceConstraint keep later items away from a whole group
		// of areas at once, for example every quarry edge or every player area.
		Class cClassSplitCliff = new Class("split cliff class");
		Class cClassPlayerAreas = new Class("player areas class");
		Class cClassSplitMap = new Class("split map class");
		Class cClassTreesAreas = new Class("trees class");
		Class cClassQuarriesAreas = new Class("quarries class");
		Class cClassHuntAreas = new Class("hunt areas class");
		// Passes a fixed list of distances ending with settingMapSize; the member constraints
		// gathered into the lists below are read only after this call.
		createMapConstraints(5f, cAvoidHillDist, 10f, 100f, 70f, 60f, 10f, 30f, 30f, 50f
			, 24f, 10f, 60f, cAvoidHillDist, 75f, 25f, 10f, cPredatorVsPredatorDist
			, 5f, 2f, 75f, settingMapSize);
		// Keeps stone placed with stoneConstraints at least 6 m from any MineGold object.
		Constraint cTypeGoldMines = new TypeDistanceConstraint("gold v stone", "MineGold", 6f);
		Constraint cTerrainLand = new TerrainDistanceConstraint("fish Avoid Shore", "Land", true, 6f);
		Constraint cClassPlayerDeer = new ClassDistanceConstraint("deer avoid player", this.mClassPlayer, 30f);
		Constraint cTypeNearPlayerDeer = new TypeDistanceConstraint("near player deer v deer", this.huntableType, 30f);
		// The forest box is inset by the same fraction on each side: if the 10 m inset comes to
		// 0.05, the box runs from 0.05 to 0.95 on that axis.
		float forestEdgeX = RandomMap.XMetersToFraction(10f);
		float forestEdgeZ = RandomMap.ZMetersToFraction(10f);
		Constraint cBoxForestVsEdge = new BoxConstraint("forest v edge", 0f + forestEdgeX, 0f + forestEdgeZ, 1f - forestEdgeX, 1f - forestEdgeZ);
		cBoxForestVsEdge.SetBufferDistance(4f);
		// cBoxVsEdge is inset by cCliffVsCliffDist instead. It is the edge margin reused by the
		// near-player hunts, every later hunt group, predators, dangerous animals, mines and
		// berries.
		float edgeX = RandomMap.XMetersToFraction(cCliffVsCliffDist);
		float edgeZ = RandomMap.ZMetersToFraction(cCliffVsCliffDist);
		Constraint cBoxVsEdge = new BoxConstraint("vs edge", 0f + edgeX, 0f + edgeZ, 1f - edgeX, 1f - edgeZ);
		List<Constraint> cliffConstraintsA = new List<Constraint>();
		cliffConstraintsA.Add(this.mFarPlayerConstraint);
		cliffConstraintsA.Add(this.mCliffVscliff);
		List<Constraint> cliffConstraintsB = new List<Constraint>();
		cliffConstraintsB.Add(this.mCliffVscliff);
		cliffConstraintsB.Add(this.mFarPlayerConstraint);
		List<Constraint> cliffConstraintsC = new List<Constraint>();
		cliffConstraintsC.Add(this.mCliffVscliff);
		cliffConstraintsC.Add(this.mFarPlayerConstraint);
		List<Constraint> bigForestConstraints = new List<Constraint>();
		bigForestConstraints.Add(this.mAvoidAll);
		bigForestConstraints.Add(this.mForestAvoidWater);
		bigForestConstraints.Add(this.mAvoidCliff);
		bigForestConstraints.Add(this.mBigForestVsBigForest);
		bigForestConstraints.Add(this.mForestVsResources);
		bigForestConstraints.Add(this.mForestPlayerGroupingConstraint);
		bigForestConstraints.Add(this.mPlayerConstraint);
		bigForestConstraints.Add(cBoxForestVsEdge);
		List<Constraint> forestConstraints = new List<Constraint>();
		forestConstraints.Add(this.mAvoidAll);
		forestConstraints.Add(this.mForestAvoidCliff);
		forestConstraints.Add(this.mForestAvoidWater);
		forestConstraints.Add(this.mForestVsForest);
		forestConstraints.Add(this.mForestVsResources);
		forestConstraints.Add(this.mPlayerConstraint);
		forestConstraints.Add(this.mAvoidCliff);
		List<Constraint> goldConstraints = new List<Constraint>();
		goldConstraints.Add(this.mAvoidAll);
		goldConstraints.Add(this.mMinesAvoidPlayers);
		goldConstraints.Add(this.mGoldVsGold);
		goldConstraints.Add(this.mAvoidWater);
		goldConstraints.Add(this.mShortAvoidCliff);
		goldConstraints.Add(this.mAvoidForest);
		List<Constraint> stoneConstraints = new List<Constraint>();
		stoneConstraints.Add(this.mAvoidAll);
		stoneConstraints.Add(this.mMinesAvoidPlayers);
		stoneConstraints.Add(this.mStoneVsStone);
		stoneConstraints.Add(this.mAvoidWater);
		stoneConstraints.Add(this.mShortAvoidCliff);
		stoneConstraints.Add(cTypeGoldMines);
		stoneConstraints.Add(this.mAvoidForest);
		List<Constraint> deerConstraints = new List<Constraint>();
		deerConstraints.Add(this.mDeerVsDeer);
		deerConstraints.Add(this.mDeerVsGold);
		deerConstraints.Add(this.mDeerVsStone);
		deerConstraints.Add(this.mDeerVsTree);
		deerConstraints.Add(this.mAvoidWater);
		deerConstraints.Add(this.mShortAvoidCliff);
		deerConstraints.Add(this.mDeerPlayerGroupingConstraint);
		List<Constraint> predatorConstraints = new List<Constraint>();
		predatorConstraints.Add(this.mAvoidAll);
		predatorConstraints.Add(this.mAvoidWater);
		predatorConstraints.Add(this.mPredatorVsPredator);
		predatorConstraints.Add(this.mPredatorVsForest);
		predatorConstraints.Add(this.mFarPlayerConstraint);
		predatorConstraints.Add(this.mShortAvoidCliff);
		List<Constraint> dangerousConstraints = new List<Constraint>();
		dangerousConstraints.Add(this.mAvoidAll);
		dangerousConstraints.Add(this.mAvoidWater);
		dangerousConstraints.Add(this.mDangerousVsDangerous);
		dangerousConstraints.Add(this.mDangerousVsForest);
		dangerousConstraints.Add(this.mFarPlayerConstraint);
		dangerousConstraints.Add(this.mShortAvoidCliff);
		// Straggler trees only need to avoid everything, water and the medium player radius; this
		// list is the one passed to createStragglerTrees at the end.
		List<Constraint> stragglerTreeConstraints = new List<Constraint> { this.mAvoidAll, this.mAvoidWater, this.mMediumPlayerConstraint };
		List<Constraint> berryConstraints = new List<Constraint>();
		berryConstraints.Add(this.mAvoidAll);
		berryConstraints.Add(this.mAvoidWater);
		berryConstraints.Add(this.mBerryVsBerry);
		berryConstraints.Add(this.mBerryVsForest);
		berryConstraints.Add(this.mFarPlayerConstraint);
		berryConstraints.Add(this.mShortAvoidCliff);
		List<Constraint> playerAvoidConstraints = new List<Constraint>();
		playerAvoidConstraints.Add(this.mAvoidAll);
		playerAvoidConstraints.Add(this.mPlayerConstraint);
		playerAvoidConstraints.Add(this.mAvoidCliff);
		// Base list for hunt close to each player: 30 m from other huntables and from the player
		// class, plus the edge box. A per-player maximum-distance constraint is added to it and
		// removed again around each call in the player loop further down.
		List<Constraint> nearPlayerHuntConstraints = new List<Constraint> { this.mAvoidAll, cTypeNearPlayerDeer, cClassPlayerDeer, this.mAvoidWater, this.mDeerVsTree, cBoxVsEdge };
		List<Constraint> fishConstraints = new List<Constraint>();
		fishConstraints.Add(this.mFishVsFish);
		fishConstraints.Add(this.mFishAvoidEdgeOfMap);
		fishConstraints.Add(cTerrainLand);
		// Empty status text with a progress fraction; later calls raise the fraction as each stage
		// finishes.
		RandomMap.SetStatusText("", 0.2f);
		// Players must be placed first. PlayerLocXFraction/PlayerLocZFraction, FindArea("Player" +
		// k) and every PlacePerPlayer or minimum/maximum-distance object definition below depend
		// on those positions.
		placeMapPlayersPersianQuarries(settingFormation, settingMapSize, gameMode);
		goldConstraints.Add(this.mFarPlayerConstraint);
		// Starting resources go down right after players and before any terrain, so the later
		// terrain areas are built with those objects already present.
		placeStartingResources(settingMapResources);
		// Each plateau is built in layers. The first is a flattened base at height 5 with height
		// blending. Next comes the cliff, smaller and inside it, then two ramp areas. Last is a
		// slightly larger edge cliff that is kept off the ramps. All three main layers use the
		// same T-shaped influence: a horizontal bar from x 0.35 to 0.65 at z 0.9, and a stub down
		// to z 0.8.
		Area topCliffFlatten = new Area("top cliff flatten");
		topCliffFlatten.SetSize(0.3f, 0.3f);
		topCliffFlatten.SetLocation(0.5f, 0.9f);
		topCliffFlatten.SetCoherence(1f);
		topCliffFlatten.SetBaseHeight(5f);
		topCliffFlatten.SetHeightBlend(2);
		topCliffFlatten.AddInfluenceSegment(0.5f, 0.9f, 0.35f, 0.9f);
		topCliffFlatten.AddInfluenceSegment(0.5f, 0.9f, 0.65f, 0.9f);
		topCliffFlatten.AddInfluenceSegment(0.5f, 0.9f, 0.5f, 0.8f);
		topCliffFlatten.Build();
		// At 0.19 this cliff is smaller than the 0.3 flatten area, so the raised ground sits
		// inside already flattened terrain. The later 0.22 edge area is held within 3 m of it.
		Area topCliff = new Area("top cliff");
		topCliff.SetSize(0.19f, 0.19f);
		topCliff.SetLocation(0.5f, 0.9f);
		topCliff.SetCoherence(0.9f);
		topCliff.SetBaseHeight(5f);
		topCliff.SetCliffType(this.cliffType);
		topCliff.SetCliffEdge(1, 0f, 0f, 1f, 0);
		topCliff.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
		topCliff.AddInfluenceSegment(0.5f, 0.9f, 0.35f, 0.9f);
		topCliff.AddInfluenceSegment(0.5f, 0.9f, 0.65f, 0.9f);
		topCliff.AddInfluenceSegment(0.5f, 0.9f, 0.5f, 0.8f);
		topCliff.Build();
		// The ramps sit at x 0.2 and x 0.8, just below the plateau line (z 0.85). Each spreads 0.1
		// to either side along its segments. They are built before the edge cliff because the
		// constraints at the next lines are made from these finished areas.
		Area topCliffRamp1 = new Area("top cliff ramp 1");
		topCliffRamp1.SetSize(0.025f, 0.025f);
		topCliffRamp1.SetLocation(0.2f, 0.85f);
		topCliffRamp1.SetMix(baseMix);
		topCliffRamp1.SetCoherence(1f);
		topCliffRamp1.AddInfluenceSegment(0.2f, 0.85f, 0.1f, 0.85f);
		topCliffRamp1.AddInfluenceSegment(0.2f, 0.85f, 0.3f, 0.85f);
		topCliffRamp1.Build();
		Area topCliffRamp2 = new Area("top cliff ramp 2");
		topCliffRamp2.SetSize(0.025f, 0.025f);
		topCliffRamp2.SetLocation(0.8f, 0.85f);
		topCliffRamp2.SetMix(baseMix);
		topCliffRamp2.SetCoherence(1f);
		topCliffRamp2.AddInfluenceSegment(0.8f, 0.85f, 0.9f, 0.85f);
		topCliffRamp2.AddInfluenceSegment(0.8f, 0.85f, 0.7f, 0.85f);
		topCliffRamp2.Build();
		// The edge cliff may grow no more than 3 m beyond topCliff and must stay 1 m away from
		// each ramp, so the ramp areas are not overwritten by the edge cliff.
		Constraint cAreaTopCliffMax = new AreaMaxDistanceConstraint("top cliff area", topCliff, 3f);
		Constraint cAreaTopCliffDistanceRamp1 = new AreaDistanceConstraint("top cliff avoid ramp 1", topCliffRamp1, 1f);
		Constraint cAreaTopCliffDistanceRamp2 = new AreaDistanceConstraint("top cliff avoid ramp 2", topCliffRamp2, 1f);
		Area topCliffEdges = new Area("top cliff edges");
		topCliffEdges.SetSize(0.22f, 0.22f);
		topCliffEdges.SetLocation(0.5f, 0.9f);
		topCliffEdges.SetMix(baseMix);
		topCliffEdges.SetCoherence(0.9f);
		topCliffEdges.SetBaseHeight(5f);
		topCliffEdges.SetCliffType(this.cliffType);
		// Differs from topCliff's SetCliffEdge call only in the second argument (1 instead of 0);
		// size, height and influence match apart from the 0.22 size.
		topCliffEdges.SetCliffEdge(1, 1f, 0f, 1f, 0);
		topCliffEdges.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
		topCliffEdges.AddInfluenceSegment(0.5f, 0.9f, 0.35f, 0.9f);
		topCliffEdges.AddInfluenceSegment(0.5f, 0.9f, 0.65f, 0.9f);
		topCliffEdges.AddInfluenceSegment(0.5f, 0.9f, 0.5f, 0.8f);
		topCliffEdges.AddConstraint(cAreaTopCliffMax);
		topCliffEdges.AddConstraint(cAreaTopCliffDistanceRamp1);
		topCliffEdges.AddConstraint(cAreaTopCliffDistanceRamp2);
		// Joining cClassQuarriesAreas makes this edge the thing later hunts (20 m), forest patches
		// (24 m), middle mines (25 m) and berries (20 m) keep away from.
		topCliffEdges.AddToClass(cClassQuarriesAreas);
		topCliffEdges.Build();
		RandomMap.SetStatusText("", 0.3f);
		// The bottom plateau mirrors the top one around z 0.5: centre z 0.1, stub up to z 0.2,
		// ramps at z 0.15. Two differences remain: the cliff is 0.2 instead of 0.19, and the edge
		// area also sets a terrain type.
		Area botCliffFlatten = new Area("bot cliff flatten");
		botCliffFlatten.SetSize(0.3f, 0.3f);
		botCliffFlatten.SetLocation(0.5f, 0.1f);
		botCliffFlatten.SetCoherence(1f);
		botCliffFlatten.SetBaseHeight(5f);
		botCliffFlatten.SetHeightBlend(2);
		botCliffFlatten.AddInfluenceSegment(0.5f, 0.1f, 0.35f, 0.1f);
		botCliffFlatten.AddInfluenceSegment(0.5f, 0.1f, 0.65f, 0.1f);
		botCliffFlatten.AddInfluenceSegment(0.5f, 0.1f, 0.5f, 0.2f);
		botCliffFlatten.Build();
		Area botCliff = new Area("bottom cliff");
		botCliff.SetSize(0.2f, 0.2f);
		botCliff.SetLocation(0.5f, 0.1f);
		botCliff.SetCoherence(0.9f);
		botCliff.SetBaseHeight(5f);
		botCliff.SetCliffType(this.cliffType);
		botCliff.SetCliffEdge(1, 0f, 0f, 1f, 0);
		botCliff.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
		botCliff.AddInfluenceSegment(0.5f, 0.1f, 0.35f, 0.1f);
		botCliff.AddInfluenceSegment(0.5f, 0.1f, 0.65f, 0.1f);
		botCliff.AddInfluenceSegment(0.5f, 0.1f, 0.5f, 0.2f);
		botCliff.Build();
		Area botCliffRamp1 = new Area("bot cliff ramp 1");
		botCliffRamp1.SetSize(0.025f, 0.025f);
		botCliffRamp1.SetLocation(0.2f, 0.15f);
		botCliffRamp1.SetMix(baseMix);
		botCliffRamp1.SetCoherence(1f);
		botCliffRamp1.AddInfluenceSegment(0.2f, 0.15f, 0.1f, 0.15f);
		botCliffRamp1.AddInfluenceSegment(0.2f, 0.15f, 0.3f, 0.15f);
		botCliffRamp1.Build();
		Area botCliffRamp2 = new Area("bot cliff ramp 2");
		botCliffRamp2.SetSize(0.025f, 0.025f);
		botCliffRamp2.SetLocation(0.8f, 0.15f);
		botCliffRamp2.SetMix(baseMix);
		botCliffRamp2.SetCoherence(1f);
		botCliffRamp2.AddInfluenceSegment(0.8f, 0.15f, 0.9f, 0.15f);
		botCliffRamp2.AddInfluenceSegment(0.8f, 0.15f, 0.7f, 0.15f);
		botCliffRamp2.Build();
		Constraint cAreaBotCliffMax = new AreaMaxDistanceConstraint("bot cliff area", botCliff, 3f);
		Constraint cAreaBotCliffDistanceRamp1 = new AreaDistanceConstraint("bot cliff avoid ramp 1", botCliffRamp1, 1f);
		Constraint cAreaBotCliffDistanceRamp2 = new AreaDistanceConstraint("bot cliff avoid ramp 2", botCliffRamp2, 1f);
		Area botCliffEdges = new Area("bot cliff edges");
		botCliffEdges.SetSize(0.22f, 0.22f);
		botCliffEdges.SetLocation(0.5f, 0.1f);
		botCliffEdges.SetMix(baseMix);
		botCliffEdges.SetTerrainType("celt\\grass47_df");
		botCliffEdges.SetCoherence(0.9f);
		botCliffEdges.SetBaseHeight(5f);
		botCliffEdges.SetCliffType(this.cliffType);
		botCliffEdges.SetCliffEdge(1, 1f, 0f, 1f, 0);
		botCliffEdges.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
		botCliffEdges.AddInfluenceSegment(0.5f, 0.1f, 0.35f, 0.1f);
		botCliffEdges.AddInfluenceSegment(0.5f, 0.1f, 0.65f, 0.1f);
		botCliffEdges.AddInfluenceSegment(0.5f, 0.1f, 0.5f, 0.2f);
		botCliffEdges.AddConstraint(cAreaBotCliffMax);
		botCliffEdges.AddConstraint(cAreaBotCliffDistanceRamp1);
		botCliffEdges.AddConstraint(cAreaBotCliffDistanceRamp2);
		botCliffEdges.AddToClass(cClassQuarriesAreas);
		botCliffEdges.Build();
		// Reached once both outer plateaus are built; the inner quarry floors are placed on top of
		// them next.
		RandomMap.SetStatusText("", 0.4f);
		// The inner quarry floor rises to height 9, four above the plateau. It is centred closer
		// to the map edge (z 0.95), with its stub reaching down to z 0.85, and it is painted with
		// the dirt terrain type.
		Area innerTopCliff = new Area("inner top cliff");
		innerTopCliff.SetSize(0.09f, 0.09f);
		innerTopCliff.SetLocation(0.5f, 0.95f);
		innerTopCliff.SetTerrainType("jungle01\\j01_dirt01_df");
		innerTopCliff.SetCoherence(0.9f);
		innerTopCliff.SetBaseHeight(9f);
		innerTopCliff.SetCliffType(this.cliffType);
		innerTopCliff.SetCliffEdge(1, 1f, 0f, 1f, 0);
		innerTopCliff.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
		innerTopCliff.AddInfluenceSegment(0.5f, 0.95f, 0.35f, 0.95f);
		innerTopCliff.AddInfluenceSegment(0.5f, 0.95f, 0.65f, 0.95f);
		innerTopCliff.AddInfluenceSegment(0.5f, 0.95f, 0.5f, 0.85f);
		innerTopCliff.Build();
		// The 8 m limit is measured from innerTopCliff's cliff edge. It is applied to
		// innerTopCliff2, which repeats the same shape and height with a cliff height of 0. The
		// second area is therefore bounded by the first one's edge.
		Constraint cAreaTopCliffEdgeDistance = new CliffEdgeDistanceConstraint("inner cliff edge top constraint", innerTopCliff, 8f);
		Area innerTopCliff2 = new Area("inner top cliff 2");
		innerTopCliff2.SetSize(0.09f, 0.09f);
		innerTopCliff2.SetLocation(0.5f, 0.95f);
		innerTopCliff2.SetTerrainType("jungle01\\j01_dirt01_df");
		innerTopCliff2.SetCoherence(0.9f);
		innerTopCliff2.SetBaseHeight(9f);
		innerTopCliff2.SetCliffType(this.cliffType);
		innerTopCliff2.SetCliffEdge(1, 1f, 0f, 1f, 0);
		// Cliff height 0 here, against 4 on innerTopCliff, is the only setting in which this area
		// differs from the first inner cliff apart from the added constraint.
		innerTopCliff2.SetCliffHeight(0f, 0f, cCliffVsCliffDist, false);
		innerTopCliff2.AddInfluenceSegment(0.5f, 0.95f, 0.35f, 0.95f);
		innerTopCliff2.AddInfluenceSegment(0.5f, 0.95f, 0.65f, 0.95f);
		innerTopCliff2.AddInfluenceSegment(0.5f, 0.95f, 0.5f, 0.85f);
		innerTopCliff2.AddConstraint(cAreaTopCliffEdgeDistance);
		innerTopCliff2.Build();
		// The two entrances sit at x 0.4 and x 0.6 on the plateau line. Their segments run
		// diagonally outward and down to (0.3, 0.8) and (0.7, 0.8), one on each side of the
		// quarry.
		Area topQuarryEntrance1 = new Area("top cliff quarry entrance 1");
		topQuarryEntrance1.SetSize(0.015f, 0.015f);
		topQuarryEntrance1.SetLocation(0.4f, 0.9f);
		topQuarryEntrance1.SetCoherence(1f);
		topQuarryEntrance1.SetBaseHeight(9f);
		topQuarryEntrance1.SetCliffType(this.cliffType);
		topQuarryEntrance1.SetCliffEdge(1, 1f, 0f, 1f, 0);
		topQuarryEntrance1.SetCliffHeight(0f, 0f, cCliffVsCliffDist, false);
		topQuarryEntrance1.AddInfluenceSegment(0.4f, 0.9f, 0.3f, 0.8f);
		topQuarryEntrance1.Build();
		Area topQuarryEntrance2 = new Area("top cliff quarry entrance 2");
		topQuarryEntrance2.SetSize(0.015f, 0.015f);
		topQuarryEntrance2.SetLocation(0.6f, 0.9f);
		topQuarryEntrance2.SetCoherence(1f);
		topQuarryEntrance2.SetBaseHeight(9f);
		topQuarryEntrance2.SetCliffType(this.cliffType);
		topQuarryEntrance2.SetCliffEdge(1, 1f, 0f, 1f, 0);
		topQuarryEntrance2.SetCliffHeight(0f, 0f, cCliffVsCliffDist, false);
		topQuarryEntrance2.AddInfluenceSegment(0.6f, 0.9f, 0.7f, 0.8f);
		topQuarryEntrance2.Build();
		// AreaConstraint confines placement inside the given area, and these three are built only
		// after their areas exist.
		Constraint cAreaTopCliffEntranceConstraint = new AreaConstraint("top entrance cliff area", innerTopCliff2);
		Constraint cAreaTopEntranceRamp1 = new AreaConstraint("top entrance ramp 1 area", topQuarryEntrance1);
		Constraint cAreaTopEntranceRamp2 = new AreaConstraint("top entrance ramp 2 area", topQuarryEntrance2);
		// No SetLocation is called, so where this terrain patch lands is left to the engine within
		// the two constraints. It must lie inside both innerTopCliff2 and the first entrance,
		// which paints dirt where the entrance meets the quarry floor.
		Area topQuarryEntrance1Terrain = new Area("top cliff quarry entrance 1 terrain");
		topQuarryEntrance1Terrain.SetSize(0.015f, 0.015f);
		topQuarryEntrance1Terrain.SetCoherence(0.75f);
		topQuarryEntrance1Terrain.SetTerrainType("jungle01\\j01_dirt01_df");
		topQuarryEntrance1Terrain.AddConstraint(cAreaTopCliffEntranceConstraint);
		topQuarryEntrance1Terrain.AddConstraint(cAreaTopEntranceRamp1);
		topQuarryEntrance1Terrain.Build();
		Area topQuarryEntrance2Terrain = new Area("top cliff quarry entrance 2 terrain");
		topQuarryEntrance2Terrain.SetSize(0.015f, 0.015f);
		topQuarryEntrance2Terrain.SetCoherence(0.75f);
		topQuarryEntrance2Terrain.SetTerrainType("jungle01\\j01_dirt01_df");
		topQuarryEntrance2Terrain.AddConstraint(cAreaTopCliffEntranceConstraint);
		topQuarryEntrance2Terrain.AddConstraint(cAreaTopEntranceRamp2);
		topQuarryEntrance2Terrain.Build();
		// Top quarry done; the bottom quarry below is the same sequence mirrored to z 0.05 with
		// the stub rising to z 0.15 and entrances running to (0.3, 0.2) and (0.7, 0.2).
		RandomMap.SetStatusText("", 0.5f);
		Area innerBotCliff = new Area("inner bot cliff");
		innerBotCliff.SetSize(0.09f, 0.09f);
		innerBotCliff.SetLocation(0.5f, 0.05f);
		innerBotCliff.SetTerrainType("jungle01\\j01_dirt01_df");
		innerBotCliff.SetCoherence(0.9f);
		innerBotCliff.SetBaseHeight(9f);
		innerBotCliff.SetCliffType(this.cliffType);
		innerBotCliff.SetCliffEdge(1, 1f, 0f, 1f, 0);
		innerBotCliff.SetCliffHeight(4f, 0f, cCliffVsCliffDist, false);
		innerBotCliff.AddInfluenceSegment(0.5f, 0.05f, 0.35f, 0.05f);
		innerBotCliff.AddInfluenceSegment(0.5f, 0.05f, 0.65f, 0.05f);
		innerBotCliff.AddInfluenceSegment(0.5f, 0.05f, 0.5f, 0.15f);
		innerBotCliff.Build();
		Constraint cAreaBotCliffEdgeDistance = new CliffEdgeDistanceConstraint("inner cliff edge bot constraint", innerBotCliff, 8f);
		Area innerBotCliff2 = new Area("inner bot cliff 2");
		innerBotCliff2.SetSize(0.09f, 0.09f);
		innerBotCliff2.SetLocation(0.5f, 0.05f);
		innerBotCliff2.SetTerrainType("jungle01\\j01_dirt01_df");
		innerBotCliff2.SetCoherence(0.9f);
		innerBotCliff2.SetBaseHeight(9f);
		innerBotCliff2.SetCliffType(this.cliffType);
		innerBotCliff2.SetCliffEdge(1, 1f, 0f, 1f, 0);
		innerBotCliff2.SetCliffHeight(0f, 0f, cCliffVsCliffDist, false);
		innerBotCliff2.AddInfluenceSegment(0.5f, 0.05f, 0.35f, 0.05f);
		innerBotCliff2.AddInfluenceSegment(0.5f, 0.05f, 0.65f, 0.05f);
		innerBotCliff2.AddInfluenceSegment(0.5f, 0.05f, 0.5f, 0.15f);
		innerBotCliff2.AddConstraint(cAreaBotCliffEdgeDistance);
		innerBotCliff2.Build();
		Area botQuarryEntrance1 = new Area("bot cliff quarry entrance 1");
		botQuarryEntrance1.SetSize(0.015f, 0.015f);
		botQuarryEntrance1.SetLocation(0.4f, 0.1f);
		botQuarryEntrance1.SetCoherence(1f);
		botQuarryEntrance1.SetBaseHeight(9f);
		botQuarryEntrance1.SetCliffType(this.cliffType);
		botQuarryEntrance1.SetCliffEdge(1, 1f, 0f, 1f, 0);
		botQuarryEntrance1.SetCliffHeight(0f, 0f, cCliffVsCliffDist, false);
		botQuarryEntrance1.AddInfluenceSegment(0.4f, 0.1f, 0.3f, 0.2f);
		botQuarryEntrance1.Build();
		Area botQuarryEntrance2 = new Area("bot cliff quarry entrance 2");
		botQuarryEntrance2.SetSize(0.015f, 0.015f);
		botQuarryEntrance2.SetLocation(0.6f, 0.1f);
		botQuarryEntrance2.SetCoherence(1f);
		botQuarryEntrance2.SetBaseHeight(9f);
		botQuarryEntrance2.SetCliffType(this.cliffType);
		botQuarryEntrance2.SetCliffEdge(1, 1f, 0f, 1f, 0);
		botQuarryEntrance2.SetCliffHeight(0f, 0f, cCliffVsCliffDist, false);
		botQuarryEntrance2.AddInfluenceSegment(0.6f, 0.1f, 0.7f, 0.2f);
		botQuarryEntrance2.Build();
		// These confine the bottom entrance terrain patches, and innerBotCliff2 is reused later as
		// the only region where the team 2 far gold and stone mines may go.
		Constraint cAreaBotCliffEntranceConstraint = new AreaConstraint("bot entrance cliff area", innerBotCliff2);
		Constraint cAreaBotEntranceRamp1 = new AreaConstraint("bot entrance ramp 1 area", botQuarryEntrance1);
		Constraint cAreaBotEntranceRamp2 = new AreaConstraint("bot entrance ramp 2 area", botQuarryEntrance2);
		Area botQuarryEntrance1Terrain = new Area("bot cliff quarry entrance 1 terrain");
		botQuarryEntrance1Terrain.SetSize(0.015f, 0.015f);
		botQuarryEntrance1Terrain.SetCoherence(0.75f);
		botQuarryEntrance1Terrain.SetTerrainType("jungle01\\j01_dirt01_df");
		botQuarryEntrance1Terrain.AddConstraint(cAreaBotCliffEntranceConstraint);
		botQuarryEntrance1Terrain.AddConstraint(cAreaBotEntranceRamp1);
		botQuarryEntrance1Terrain.Build();
		Area botQuarryEntrance2Terrain = new Area("bot cliff quarry entrance 2 terrain");
		botQuarryEntrance2Terrain.SetSize(0.015f, 0.015f);
		botQuarryEntrance2Terrain.SetCoherence(0.75f);
		botQuarryEntrance2Terrain.SetTerrainType("jungle01\\j01_dirt01_df");
		botQuarryEntrance2Terrain.AddConstraint(cAreaBotCliffEntranceConstraint);
		botQuarryEntrance2Terrain.AddConstraint(cAreaBotEntranceRamp2);
		botQuarryEntrance2Terrain.Build();
		RandomMap.SetStatusText("", 0.6f);
		// Keeps the middle tree area 1 m from the terrain named here, applied as this area's only
		// constraint.
		Constraint cTerrainAvoidCliffs = new TerrainDistanceConstraint("middle tree area avoid cliff", "land", false, 1f);
		// A small central region stretched along z from 0.45 to 0.55. It is only a container: the
		// forest loop next confines its patches inside it, and later team forests keep 40 m away
		// from it.
		Area middleTreeArea = new Area("middle tree area");
		middleTreeArea.SetSize(0.055f, 0.055f);
		middleTreeArea.SetLocation(0.5f, 0.5f);
		middleTreeArea.SetCoherence(0.7f);
		middleTreeArea.AddInfluenceSegment(0.5f, 0.5f, 0.5f, 0.55f);
		middleTreeArea.AddInfluenceSegment(0.5f, 0.5f, 0.5f, 0.45f);
		middleTreeArea.AddConstraint(cTerrainAvoidCliffs);
		middleTreeArea.Build();
		Constraint cAreaMiddleTreeAreaConstraints = new AreaConstraint("middle tree area constraint", middleTreeArea);
		// Seven forest patches of 50 to 75 tiles, each confined to the middle tree area. Every
		// iteration makes its own tree-spacing constraint with a fresh random distance between 12
		// and 20 m, so patches differ in how far they keep from existing trees.
		for (int i = 0; i < 7; i++)
		{
			Constraint cTypeTreeConstraint = new TypeDistanceConstraint("middle trees avoid trees" + i, "tree", RandomMap.RandFloat(12f, 20f));
			Area cliffTreeArea = new Area("cliff trees" + i);
			cliffTreeArea.SetSize(RandomMap.AreaTilesToFraction(50), RandomMap.AreaTilesToFraction(75));
			cliffTreeArea.SetCoherence(0.45f);
			cliffTreeArea.SetForestType(this.forestType);
			cliffTreeArea.SetForestDensity(1f);
			cliffTreeArea.SetForestClumpiness(0f);
			cliffTreeArea.SetForestUnderbrush(0f);
			cliffTreeArea.AddConstraint(cAreaMiddleTreeAreaConstraints);
			cliffTreeArea.AddConstraint(cTypeTreeConstraint);
			cliffTreeArea.AddToClass(cClassTreesAreas);
			cliffTreeArea.Build();
		}
		// Two half-map regions centred on the x=1 and x=0 edges, kept 25 m apart by their shared
		// class. Neither calls Build itself; both are left to RandomMap.BuildAllAreas below. They
		// must be built before the constraints that confine or repel hunt, forest, predators,
		// dangerous animals and berries by half.
		Constraint cClassSplitMapDistanceConstraint = new ClassDistanceConstraint("split map avoid each other", cClassSplitMap, 25f);
		Area splitMapTeam1 = new Area("split map team 1");
		splitMapTeam1.SetSize(0.5f, 0.5f);
		splitMapTeam1.SetLocation(1f, 0.5f);
		splitMapTeam1.SetCoherence(1f);
		splitMapTeam1.AddConstraint(cClassSplitMapDistanceConstraint);
		splitMapTeam1.AddToClass(cClassSplitMap);
		Area splitMapTeam2 = new Area("split map team 2");
		splitMapTeam2.SetSize(0.5f, 0.5f);
		splitMapTeam2.SetLocation(0f, 0.5f);
		splitMapTeam2.SetCoherence(1f);
		splitMapTeam2.AddConstraint(cClassSplitMapDistanceConstraint);
		splitMapTeam2.AddToClass(cClassSplitMap);
		// Builds every area not yet built, which here means the two split regions; the per-half
		// constraints below need them finished.
		RandomMap.BuildAllAreas();
		RandomMap.SetStatusText("", 0.7f);
		// j runs from 1 to cNumberNonSpectatorPlayers inclusive, e.g. 1 to 4 for four players.
		// Each player gets a 0.03 area at its start location. The class lets later hunts (30 m),
		// forest patches (4 m), predators, dangerous animals and far berries (50 m) avoid every
		// base at once.
		for (int j = 1; j < base.cNumberNonSpectatorPlayers + 1; j++)
		{
			Area playerArea = new Area("player areas" + j);
			playerArea.SetSize(0.03f, 0.03f);
			playerArea.SetLocation(RandomMap.PlayerLocXFraction(j), RandomMap.PlayerLocZFraction(j));
			playerArea.SetCoherence(1f);
			playerArea.AddToClass(cClassPlayerAreas);
			playerArea.Build();
		}
		// k runs from 1 to cNumberPlayers - 1 and skips spectators. With cNumberPlayers 5 and no
		// spectators that is players 1 to 4.
		for (int k = 1; k < base.cNumberPlayers; k++)
		{
			if (!RandomMap.IsPlayerSpectator(k))
			{
				// The maximum-distance constraint keeps this player's hunt within 40 m of the area
				// FindArea returns for "Player" + k. It is removed right after the call so the
				// next player's hunt is not also bound to this player.
				Constraint playerMaxConstraint = new AreaMaxDistanceConstraint("player max" + k, RandomMap.FindArea("Player" + k), 40f);
				nearPlayerHuntConstraints.Add(playerMaxConstraint);
				createSkirmishHuntables(nearPlayerHuntConstraints, "playerhuntables" + k, 1, suggestedHuntableNum, suggestedHuntableNum + 2, RandomMap.XMetersToFraction(40f), -1f, -1f);
				nearPlayerHuntConstraints.Remove(playerMaxConstraint);
			}
		}
		// Shared rules for the open-field hunt groups. They keep 10 m from trees, 30 m from player
		// areas, 60 m from other huntables and 20 m from the quarry edges.
		Constraint cTypeMapHuntableConstraint = new TypeDistanceConstraint("hunt avoid trees", "tree", 10f);
		Constraint cClassMapPlayersConstraint = new ClassDistanceConstraint("hunt avoid players", cClassPlayerAreas, 30f);
		Constraint cTypeMapHuntableConstraint1 = new TypeDistanceConstraint("hunt avoid hunt", this.huntableType, 60f);
		Constraint cClassQuarriesConstraint = new ClassDistanceConstraint("hunt avoid quarries", cClassQuarriesAreas, 20f);
		// Each side's hunt keeps 20 m from the opposite split region. cAreaConstraintHunt repels
		// from the x=0 half, so team 1 hunt lands on the x=1 side; cAreaConstraintHunt1 does the
		// reverse.
		Constraint cAreaConstraintHunt = new AreaDistanceConstraint("hunt 1 area", splitMapTeam2, 20f);
		Constraint cAreaConstraintHunt1 = new AreaDistanceConstraint("hunt 2 area", splitMapTeam1, 20f);
		List<Constraint> team1HuntConstraints = new List<Constraint>
		{
			cBoxVsEdge,
			cTypeMapHuntableConstraint,
			cClassMapPlayersConstraint,
			cTypeMapHuntableConstraint1,
			cClassQuarriesConstraint,
			cAreaConstraintHunt
		};
		// One call per non-spectator player on each side, e.g. four calls per side in a
		// four-player game.
		for (int index = 0; index < base.cNumberNonSpectatorPlayers; index++)
		{
			createSkirmishHuntables(team1HuntConstraints, "Huntables 1" + index, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);
		}
		List<Constraint> team2HuntConstraints = new List<Constraint>
		{
			cBoxVsEdge,
			cTypeMapHuntableConstraint,
			cClassMapPlayersConstraint,
			cTypeMapHuntableConstraint1,
			cClassQuarriesConstraint,
			cAreaConstraintHunt1
		};
		for (int index = 0; index < base.cNumberNonSpectatorPlayers; index++)
		{
			createSkirmishHuntables(team2HuntConstraints, "Huntables 2" + index, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);
		}
		// huntArea has whole-map size and grows from (1, 0.5) while staying 3 m off both outer
		// cliffs, so it covers the open ground outside the plateaus.
		Constraint cClassHuntAreasConstraint = new ClassDistanceConstraint("hunt areas avoid each other", cClassHuntAreas, 5f);
		Constraint cAreaTopCliffDistance = new AreaDistanceConstraint("hunt areas avoid top cliff", topCliff, 3f);
		Constraint cAreaBotCliffDistance = new AreaDistanceConstraint("hunt areas avoid bot cliff", botCliff, 3f);
		Area huntArea = new Area("hunt area");
		huntArea.SetSize(1f, 1f);
		huntArea.SetLocation(1f, 0.5f);
		huntArea.SetCoherence(1f);
		huntArea.AddConstraint(cClassHuntAreasConstraint);
		huntArea.AddConstraint(cAreaTopCliffDistance);
		huntArea.AddConstraint(cAreaBotCliffDistance);
		huntArea.AddToClass(cClassHuntAreas);
		huntArea.Build();
		// Cliff hunt must be 10 m from huntArea and 10 m from the inner quarry floor. It is
		// limited to one half by the boxes below, which leaves the plateau ground that huntArea
		// did not reach.
		Constraint cAreaTopCliffConstraint = new AreaDistanceConstraint("hunt top cliff avoid", innerTopCliff, 10f);
		Constraint cAreaHuntAvoid = new AreaDistanceConstraint("hunt top cliff constraint", huntArea, 10f);
		Constraint cAreaBotCliffConstraint = new AreaDistanceConstraint("hunt bot cliff avoid", innerBotCliff, 10f);
		Constraint cAreaBotCliffConstraint1 = new AreaDistanceConstraint("hunt bot cliff constraint", huntArea, 10f);
		// The boxes split the map at z = 0.5: the top box keeps top-cliff hunt in the upper half,
		// the bottom box keeps bottom-cliff hunt in the lower half.
		Constraint cAreaTopHalf = new BoxConstraint("hunt top half", 0f, 0.5f, 1f, 1f);
		Constraint cAreaBottomHalf = new BoxConstraint("hunt bottom half", 0f, 0f, 1f, 0.5f);
		List<Constraint> topCliffHuntConstraints = new List<Constraint>
		{
			cBoxVsEdge,
			cTypeMapHuntableConstraint1,
			cAreaTopCliffConstraint,
			cAreaHuntAvoid,
			cAreaTopHalf
		};
		for (int index = 0; index < base.cNumberNonSpectatorPlayers; index++)
		{
			createSkirmishHuntables(topCliffHuntConstraints, "Huntables top cliff" + index, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);
		}
		List<Constraint> botCliffHuntConstraints = new List<Constraint>
		{
			cBoxVsEdge,
			cTypeMapHuntableConstraint1,
			cAreaBotCliffConstraint,
			cAreaBotCliffConstraint1,
			cAreaBottomHalf
		};
		for (int index = 0; index < base.cNumberNonSpectatorPlayers; index++)
		{
			createSkirmishHuntables(botCliffHuntConstraints, "Huntables bot cliff" + index, 1, suggestedHuntableNum, suggestedHuntableNum + 2, 0.5f, -1f, -1f);
		}
		RandomMap.SetStatusText("", 0.8f);
		// Forest patches must be 30 m from every tree-class area, which includes the seven middle
		// patches. They also stay 24 m from quarry edges, 4 m from player areas, 8 m from
		// huntables, 40 m from the middle tree area, and 25 m from the opposite split region.
		Constraint cClassTreesConstraint = new ClassDistanceConstraint("trees avoid trees class", cClassTreesAreas, 30f);
		Constraint cClassTreesQuarryConstraint = new ClassDistanceConstraint("trees avoid cliff class", cClassQuarriesAreas, 24f);
		Constraint cClassTreesPlayerConstraint = new ClassDistanceConstraint("tree avoid players", cClassPlayerAreas, 4f);
		Constraint cTypeTreeHuntablesConstraint = new TypeDistanceConstraint("trees avoid hunt", this.huntableType, 8f);
		Constraint cAreaTreesConstraint = new AreaDistanceConstraint("trees avoid middle trees", middleTreeArea, 40f);
		Constraint cAreaWithin = new AreaDistanceConstraint("trees 1 area", splitMapTeam2, 25f);
		Constraint cAreaWithin2 = new AreaDistanceConstraint("trees 2 area", splitMapTeam1, 25f);
		// Runs 2n + 2 times and builds one patch per side each time. Four players give 10
		// iterations and 20 patches, but each patch may still fail its constraints if space runs
		// out.
		for (int treeIndex = 0; treeIndex < base.cNumberNonSpectatorPlayers * 2 + 2; treeIndex++)
		{
			Area team1Trees = new Area("team 1 trees" + treeIndex);
			team1Trees.SetSize(RandomMap.AreaTilesToFraction(190), RandomMap.AreaTilesToFraction(210));
			team1Trees.SetCoherence(0.55f);
			team1Trees.SetForestType(forestType);
			team1Trees.SetForestDensity(1f);
			team1Trees.SetForestClumpiness(0f);
			team1Trees.SetForestUnderbrush(0f);
			team1Trees.AddConstraint(cClassTreesConstraint);
			team1Trees.AddConstraint(cClassTreesQuarryConstraint);
			team1Trees.AddConstraint(cClassTreesPlayerConstraint);
			team1Trees.AddConstraint(cTypeTreeHuntablesConstraint);
			team1Trees.AddConstraint(cAreaTreesConstraint);
			team1Trees.AddConstraint(cAreaWithin);
			team1Trees.AddToClass(cClassTreesAreas);
			team1Trees.Build();
			Area team2Trees = new Area("team 2 trees" + treeIndex);
			team2Trees.SetSize(RandomMap.AreaTilesToFraction(190), RandomMap.AreaTilesToFraction(210));
			team2Trees.SetCoherence(0.55f);
			team2Trees.SetForestType(forestType);
			team2Trees.SetForestDensity(1f);
			team2Trees.SetForestClumpiness(0f);
			team2Trees.SetForestUnderbrush(0f);
			team2Trees.AddConstraint(cClassTreesConstraint);
			team2Trees.AddConstraint(cClassTreesQuarryConstraint);
			team2Trees.AddConstraint(cClassTreesPlayerConstraint);
			team2Trees.AddConstraint(cTypeTreeHuntablesConstraint);
			team2Trees.AddConstraint(cAreaTreesConstraint);
			team2Trees.AddConstraint(cAreaWithin2);
			team2Trees.AddToClass(cClassTreesAreas);
			team2Trees.Build();
		}
		// Predators and dangerous animals keep 8 m from the named terrain and cMinePlayerDist from
		// player areas. Unlike the hunt, they are confined inside their own half by an
		// AreaConstraint instead of being pushed away from the other half.
		Constraint cTerrainLandConstraint = new TerrainDistanceConstraint("predators avoid cliff", "land", false, 8f);
		Constraint cClassPlayersConstraint = new ClassDistanceConstraint("predators avoid players", cClassPlayerAreas, cMinePlayerDist);
		Constraint cTerrainLandConstraint1 = new TerrainDistanceConstraint("dangerous avoid cliff", "land", false, 8f);
		Constraint cClassPlayersConstraint1 = new ClassDistanceConstraint("dangerous avoid players", cClassPlayerAreas, cMinePlayerDist);
		Constraint cAreaConstraintPredtor1 = new AreaConstraint("predators spawn team 1 side", splitMapTeam1);
		Constraint cAreaConstraintPredtor2 = new AreaConstraint("predators spawn team 2 side", splitMapTeam2);
		Constraint cAreaConstraintDangerous1 = new AreaConstraint("dangerous spawn team 1 side", splitMapTeam1);
		Constraint cAreaConstraintDangerous2 = new AreaConstraint("dangerous spawn team 2 side", splitMapTeam2);
		List<Constraint> team1PredatorConstraints = new List<Constraint>
		{
			cAreaConstraintPredtor1,
			cTerrainLandConstraint,
			cClassPlayersConstraint,
			cBoxVsEdge,
			mAvoidAll,
			mPredatorVsPredator,
			mPredatorVsForest
		};
		// One createPredators call per suggestedPredatorNum on each side, each passing the same
		// count arguments and centre (0.5, 0.5).
		for (int index = 0; index < suggestedPredatorNum; index++)
		{
			createPredators(team1PredatorConstraints, "Predator 1 " + index, 1, 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
		}
		List<Constraint> team2PredatorConstraints = new List<Constraint>
		{
			cAreaConstraintPredtor2,
			cTerrainLandConstraint,
			cClassPlayersConstraint,
			cBoxVsEdge,
			mAvoidAll,
			mPredatorVsPredator,
			mPredatorVsForest
		};
		for (int index = 0; index < suggestedPredatorNum; index++)
		{
			createPredators(team2PredatorConstraints, "Predator 2 " + index, 1, 1, suggestedPredatorNum, 0f, 0.5f, 0.5f, 0.5f);
		}
		// Integer division: three players give 3 / 2 = 1, so the count equals
		// suggestedDangerousTypeNum. The loop below uses <=, so it runs count + 1 times, and a
		// single player (count 0) still gets one group.
		int team1DangerousCount = base.cNumberNonSpectatorPlayers / 2 * suggestedDangerousTypeNum;
		List<Constraint> team1DangerousConstraints = new List<Constraint>
		{
			cAreaConstraintDangerous1,
			cTerrainLandConstraint1,
			cClassPlayersConstraint1,
			cBoxVsEdge,
			mAvoidAll,
			mDangerousVsDangerous,
			mDangerousVsForest
		};
		for (int index = 0; index <= team1DangerousCount; index++)
		{
			createDangerousOrHerdables(team1DangerousConstraints, "Dangerous 1 " + index, 1, 0f, 0.5f, 0.5f, 0.5f);
		}
		int team2DangerousCount = base.cNumberNonSpectatorPlayers / 2 * suggestedDangerousTypeNum;
		// Unlike team 1's list, this one also holds mAvoidWater; otherwise both sides use the same
		// rules with their own split region.
		List<Constraint> team2DangerousConstraints = new List<Constraint>
		{
			cAreaConstraintDangerous2,
			cTerrainLandConstraint1,
			cClassPlayersConstraint1,
			cBoxVsEdge,
			mAvoidAll,
			mAvoidWater,
			mDangerousVsDangerous,
			mDangerousVsForest
		};
		for (int index = 0; index <= team2DangerousCount; index++)
		{
			createDangerousOrHerdables(team2DangerousConstraints, "Dangerous 2 " + index, 1, 0f, 0.5f, 0.5f, 0.5f);
		}
		RandomMap.SetStatusText("", 0.9f);
		// Mine rules: middle mines stay 25 m from quarry edges and 10 m from trees. Gold keeps 60
		// m from gold, and stone keeps 55 m from stone and 10 m from gold. Far mines are confined
		// to the inner quarry floors and keep 50 m from same-type mines.
		Constraint cClassQuarriesMinesConstraint = new ClassDistanceConstraint("mines avoid cliff", cClassQuarriesAreas, 25f);
		Constraint cTypeMinesHuntablesConstraint = new TypeDistanceConstraint("mines avoid hunt", this.huntableType, 8f);
		Constraint cTypeMinesTreesConstraint = new TypeDistanceConstraint("mines avoid trees", "tree", 10f);
		Constraint cAreaFarMinesTop = new AreaConstraint("far mines team 1", innerTopCliff2);
		Constraint cAreaFarMinesBot = new AreaConstraint("far mines team 2", innerBotCliff2);
		Constraint cTypeGoldsConstraint = new TypeDistanceConstraint("gold avoid gold", "gold", 60f);
		Constraint cTypeStonesConstraint = new TypeDistanceConstraint("stone avoid stone", "stone", 55f);
		Constraint cTypeMinesConstraint = new TypeDistanceConstraint("stone avoid gold", "gold", 10f);
		Constraint cTypeGoldQuarryConstraint = new TypeDistanceConstraint("gold avoid gold quarry", "gold", 50f);
		Constraint cTypeStoneQuarryConstraint = new TypeDistanceConstraint("stone avoid stone quarry", "stone", 50f);
		// Placed between 65 and 75 m from players through PlacePerPlayer, so each base gets gold
		// at a fixed ring rather than by half.
		ObjectDef middleGoldMineDef = new ObjectDef("close spawn gold mines");
		middleGoldMineDef.AddItem("MineGold", 1, 1f);
		middleGoldMineDef.SetMinDistance(65f);
		middleGoldMineDef.SetMaxDistance(75f);
		middleGoldMineDef.AddConstraint(cBoxVsEdge);
		middleGoldMineDef.AddConstraint(cClassQuarriesMinesConstraint);
		middleGoldMineDef.AddConstraint(cTypeMinesTreesConstraint);
		middleGoldMineDef.AddConstraint(cTypeGoldsConstraint);
		middleGoldMineDef.PlacePerPlayer(false, 2);
		ObjectDef middleStoneMineDef = new ObjectDef("close spawn stone mines");
		middleStoneMineDef.AddItem("MineStone", 1, 1f);
		middleStoneMineDef.SetMinDistance(65f);
		middleStoneMineDef.SetMaxDistance(75f);
		middleStoneMineDef.AddConstraint(cBoxVsEdge);
		middleStoneMineDef.AddConstraint(cClassQuarriesMinesConstraint);
		middleStoneMineDef.AddConstraint(cTypeMinesTreesConstraint);
		middleStoneMineDef.AddConstraint(cTypeMinesConstraint);
		middleStoneMineDef.AddConstraint(cTypeStonesConstraint);
		middleStoneMineDef.PlacePerPlayer(false, 2);
		// Searched from the map centre out to half the map width, but cAreaFarMinesTop confines it
		// to innerTopCliff2. The last argument is cNumberNonSpectatorPlayers + 1, e.g. 5 for four
		// players. The team 2 definition repeats this for innerBotCliff2.
		ObjectDef cFarGoldMineDef = new ObjectDef("far spawn gold mines team 1");
		cFarGoldMineDef.AddItem("MineGold", 1, 1f);
		cFarGoldMineDef.SetMinDistance(RandomMap.XFractionToMeters(0f));
		cFarGoldMineDef.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		cFarGoldMineDef.AddConstraint(cBoxVsEdge);
		cFarGoldMineDef.AddConstraint(cTypeMinesHuntablesConstraint);
		cFarGoldMineDef.AddConstraint(cTypeMinesTreesConstraint);
		cFarGoldMineDef.AddConstraint(cAreaFarMinesTop);
		cFarGoldMineDef.AddConstraint(cTypeGoldQuarryConstraint);
		cFarGoldMineDef.PlaceAtLoc(0, 0.5f, 0.5f, base.cNumberNonSpectatorPlayers + 1);
		ObjectDef cFarGoldMineDef2 = new ObjectDef("far spawn gold mines team 2");
		cFarGoldMineDef2.AddItem("MineGold", 1, 1f);
		cFarGoldMineDef2.SetMinDistance(RandomMap.XFractionToMeters(0f));
		cFarGoldMineDef2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		cFarGoldMineDef2.AddConstraint(cBoxVsEdge);
		cFarGoldMineDef2.AddConstraint(cTypeMinesHuntablesConstraint);
		cFarGoldMineDef2.AddConstraint(cTypeMinesTreesConstraint);
		cFarGoldMineDef2.AddConstraint(cAreaFarMinesBot);
		cFarGoldMineDef2.AddConstraint(cTypeGoldQuarryConstraint);
		cFarGoldMineDef2.PlaceAtLoc(0, 0.5f, 0.5f, base.cNumberNonSpectatorPlayers + 1);
		// Stone in the quarries also keeps 10 m from gold through cTypeMinesConstraint, so it is
		// placed after the far gold so that rule sees those mines.
		ObjectDef cFarStoneMineDef = new ObjectDef("far spawn stone mines team 1");
		cFarStoneMineDef.AddItem("MineStone", 1, 1f);
		cFarStoneMineDef.SetMinDistance(RandomMap.XFractionToMeters(0f));
		cFarStoneMineDef.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		cFarStoneMineDef.AddConstraint(cBoxVsEdge);
		cFarStoneMineDef.AddConstraint(cTypeMinesHuntablesConstraint);
		cFarStoneMineDef.AddConstraint(cTypeMinesTreesConstraint);
		cFarStoneMineDef.AddConstraint(cAreaFarMinesTop);
		cFarStoneMineDef.AddConstraint(cTypeStoneQuarryConstraint);
		cFarStoneMineDef.AddConstraint(cTypeMinesConstraint);
		cFarStoneMineDef.PlaceAtLoc(0, 0.5f, 0.5f, base.cNumberNonSpectatorPlayers + 1);
		ObjectDef cFarStoneMineDef2 = new ObjectDef("far spawn stone mines team 2");
		cFarStoneMineDef2.AddItem("MineStone", 1, 1f);
		cFarStoneMineDef2.SetMinDistance(RandomMap.XFractionToMeters(0f));
		cFarStoneMineDef2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		cFarStoneMineDef2.AddConstraint(cBoxVsEdge);
		cFarStoneMineDef2.AddConstraint(cTypeMinesHuntablesConstraint);
		cFarStoneMineDef2.AddConstraint(cTypeMinesTreesConstraint);
		cFarStoneMineDef2.AddConstraint(cAreaFarMinesBot);
		cFarStoneMineDef2.AddConstraint(cTypeStoneQuarryConstraint);
		cFarStoneMineDef2.AddConstraint(cTypeMinesConstraint);
		cFarStoneMineDef2.PlaceAtLoc(0, 0.5f, 0.5f, base.cNumberNonSpectatorPlayers + 1);
		// The straggler tree count is looked up per player from mapResourcesTable for the chosen
		// settingMapResources and the eStragglerTree column.
		createStragglerTrees(stragglerTreeConstraints, "straggler tree", GetResourcePerPlayerFromTable(mapResourcesTable, settingMapResources, (int)mapResourceTypes.eStragglerTree), 0f, 0.5f, 0.5f, 0.5f);
		// Berries placed last so they can keep 12 m from huntables, 8 m from trees, gold and
		// stone, and 20 m from quarry edges, all of which already exist.
		Constraint cTypeBerriesConstraint = new TypeDistanceConstraint("berries avoid berries", "BerryBush", 40f);
		Constraint cTypeBerriesHuntablesConstraint = new TypeDistanceConstraint("berries avoid hunt", this.huntableType, 12f);
		Constraint cTypeBerriesTreesConstraint = new TypeDistanceConstraint("berries avoid trees", "tree", 8f);
		Constraint cClassBerriesCliffConstraint = new ClassDistanceConstraint("berries avoid cliff", cClassQuarriesAreas, 20f);
		Constraint cTypeBerriesGoldConstraint = new TypeDistanceConstraint("berries avoid gold", "gold", 8f);
		Constraint cTypeBerriesStoneConstraint = new TypeDistanceConstraint("berries avoid stone", "stone", 8f);
		Constraint cTypeFarBerriesConstraint = new TypeDistanceConstraint("far berries avoid berries", "BerryBush", 50f);
		Constraint cClassFarBerriesPlayerConstraint = new ClassDistanceConstraint("far berries avoid players", cClassPlayerAreas, 50f);
		Constraint cAreaFarBerriesConstraint = new AreaConstraint("far berries team 1", splitMapTeam1);
		Constraint cAreaFarBerriesConstraint1 = new AreaConstraint("far berries team 2", splitMapTeam2);
		// Middle berries go 70 to 85 m from players, just past the 65 to 75 m ring used by the
		// middle mines, and keep 40 m from other berry bushes.
		ObjectDef cMiddleBerriesDef = new ObjectDef("close spawn berry bushes");
		cMiddleBerriesDef.AddItem("BerryBush", 5, 3f);
		cMiddleBerriesDef.SetMinDistance(70f);
		cMiddleBerriesDef.SetMaxDistance(85f);
		cMiddleBerriesDef.AddConstraint(cBoxVsEdge);
		cMiddleBerriesDef.AddConstraint(cTypeBerriesConstraint);
		cMiddleBerriesDef.AddConstraint(cTypeBerriesTreesConstraint);
		cMiddleBerriesDef.AddConstraint(cClassBerriesCliffConstraint);
		cMiddleBerriesDef.AddConstraint(cTypeBerriesGoldConstraint);
		cMiddleBerriesDef.AddConstraint(cTypeBerriesStoneConstraint);
		cMiddleBerriesDef.PlacePerPlayer(false, 2);
		// Far berries are confined to the x=1 split region (team 2's copy uses x=0), with 50 m
		// from player areas and 50 m from other berries. They are searched out from the centre
		// like the far mines.
		ObjectDef cFarBerriesDef = new ObjectDef("far spawn berry bushes team 1");
		cFarBerriesDef.AddItem("BerryBush", 5, 3f);
		cFarBerriesDef.SetMinDistance(RandomMap.XFractionToMeters(0f));
		cFarBerriesDef.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		cFarBerriesDef.AddConstraint(cBoxVsEdge);
		cFarBerriesDef.AddConstraint(cTypeFarBerriesConstraint);
		cFarBerriesDef.AddConstraint(cTypeBerriesHuntablesConstraint);
		cFarBerriesDef.AddConstraint(cTypeBerriesTreesConstraint);
		cFarBerriesDef.AddConstraint(cClassBerriesCliffConstraint);
		cFarBerriesDef.AddConstraint(cTypeBerriesGoldConstraint);
		cFarBerriesDef.AddConstraint(cTypeBerriesStoneConstraint);
		cFarBerriesDef.AddConstraint(cClassFarBerriesPlayerConstraint);
		cFarBerriesDef.AddConstraint(cAreaFarBerriesConstraint);
		cFarBerriesDef.PlaceAtLoc(0, 0.5f, 0.5f, base.cNumberNonSpectatorPlayers + 1);
		ObjectDef cFarBerriesDef2 = new ObjectDef("far spawn berry bushes team 2");
		cFarBerriesDef2.AddItem("BerryBush", 5, 3f);
		cFarBerriesDef2.SetMinDistance(RandomMap.XFractionToMeters(0f));
		cFarBerriesDef2.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		cFarBerriesDef2.AddConstraint(cBoxVsEdge);
		cFarBerriesDef2.AddConstraint(cTypeFarBerriesConstraint);
		cFarBerriesDef2.AddConstraint(cTypeBerriesHuntablesConstraint);
		cFarBerriesDef2.AddConstraint(cTypeBerriesTreesConstraint);
		cFarBerriesDef2.AddConstraint(cClassBerriesCliffConstraint);
		cFarBerriesDef2.AddConstraint(cTypeBerriesGoldConstraint);
		cFarBerriesDef2.AddConstraint(cTypeBerriesStoneConstraint);
		cFarBerriesDef2.AddConstraint(cClassFarBerriesPlayerConstraint);
		cFarBerriesDef2.AddConstraint(cAreaFarBerriesConstraint1);
		cFarBerriesDef2.PlaceAtLoc(0, 0.5f, 0.5f, base.cNumberNonSpectatorPlayers + 1);
		// Progress reaches 1 only after the last berry placement; Info logs completion.
		RandomMap.SetStatusText("", 1f);
		RandomMap.Info("Finished generating B02 PersianQuarries Map");
	}
}
