// Stand-in for the game engine that loads RMScript: areas, classes, object definitions,
// groupings, nuggets and connections. Each records what the script sets and builds or places in
// EngineHost.Record; building and placing always succeed, since no terrain is kept.
using System.Collections.Generic;
using System.Linq;

public class Class {
	public static readonly Class All = new Class("all");
	public string Name;

	public Class(string name) {
		Name = name;
	}
}

public class Area {
	public AreaRecord Record = new AreaRecord();
	public List<Constraint> Constraints = new List<Constraint>();

	public Area(string name) {
		Record.Name = name;
		EngineHost.AreasByName[name] = this;
		EngineHost.Record.Areas.Add(Record);
	}
	public Area(string name, Area parent) : this(name) {
		Record.Parent = parent == null ? null : parent.Record.Name;
	}

	void Set(string setting, object value) {
		Record.Settings[setting] = value;
	}
	public Area CreateChildArea(string name) { return new Area(name, this); }
	public void SetSize(float min, float max) { Record.MinSize = min; Record.MaxSize = max; }
	public void SetLocation(float x, float z) { Record.X = x; Record.Z = z; }
	public void SetToPlayerLoc(int player) { SetLocation(RandomMap.PlayerLocXFraction(player), RandomMap.PlayerLocZFraction(player)); }
	public void SetAsPlayersArea(int player) { Record.Player = player; }
	public void GetLocation(ref float x, ref float z) {
		x = Record.X < 0f ? 0.5f : Record.X;
		z = Record.Z < 0f ? 0.5f : Record.Z;
	}
	public void AddToClass(Class c) { Record.Classes.Add(c.Name); }
	public void AddConstraint(Constraint c) { Constraints.Add(c); }
	public void SetTerrainType(string type) { Record.TerrainType = type; }
	public void SetMix(string mix) { Record.Mix = mix; }
	public void SetCliffType(string type) { Record.CliffType = type; }
	public void SetWaterType(string type) { Record.WaterType = type; }
	public void SetForestType(string type) { Record.ForestType = type; }
	public bool Build() {
		if (Record.X < 0f || Record.Z < 0f) {
			SetLocation(RandomMap.RandFloat(0f, 1f), RandomMap.RandFloat(0f, 1f));
		}
		Record.Built = true;
		return true;
	}
	public void AddCliffRamp(Area ramp, float min, float max) { Set("CliffRamp " + ramp.Record.Name, max); }
	public void AddCliffRamp(float location, float width, float size) { Set("CliffRamp " + location, size); }
	public void AddInfluencePoint(float x, float z) { Set("InfluencePoint", x + "," + z); }
	public void AddInfluenceSegment(float x1, float z1, float x2, float z2) { Set("InfluenceSegment", x1 + "," + z1 + "," + x2 + "," + z2); }
	public void AddInfluenceSegment(float x1, float z1, float x2, float z2, float weight, float falloff) { AddInfluenceSegment(x1, z1, x2, z2); }
	public void AddTerrainLayer(string terrain, float min, float max) { Set("TerrainLayer " + terrain, max); }
	public void SetBaseHeight(float height) { Set("BaseHeight", height); }
	public void SetBlobParams(int min, int max, float minDistance, float maxDistance) { Set("Blobs", max); }
	public void SetCliffEdge(int edges, float size, float variance, float spacing, int mapEdge) { Set("CliffEdge", edges); }
	public void SetCliffHeight(float height, float variance, float ramp, bool relative) { Set("CliffHeight", height); }
	public void SetCoherence(float coherence) { Set("Coherence", coherence); }
	public void SetConstraintBufferParameters(float distance, float min, float max) { Set("ConstraintBuffer", distance); }
	public void SetElevationEdgeFalloffDist(float distance) { Set("ElevationEdgeFalloff", distance); }
	public void SetElevationNoiseParams(float frequency, int octaves, float persistence, float variation, float weight) { Set("ElevationNoise", variation); }
	public void SetElevationRelative(bool relative) { Set("ElevationRelative", relative); }
	public void SetElevationType(ElevationType type) { Set("ElevationType", type); }
	public void SetForestClumpiness(float value) { Set("ForestClumpiness", value); }
	public void SetForestDensity(float value) { Set("ForestDensity", value); }
	public void SetForestUnderbrush(float value) { Set("ForestUnderbrush", value); }
	public void SetHeightBlend(int blend) { Set("HeightBlend", blend); }
	public void SetMaxBlobDistance(float distance) { Set("MaxBlobDistance", distance); }
	public void SetMinBlobDistance(float distance) { Set("MinBlobDistance", distance); }
	public void SetMaxBlobs(int count) { Set("MaxBlobs", count); }
	public void SetMinBlobs(int count) { Set("MinBlobs", count); }
	public void SetObeyWorldCircleConstraint(bool obey) { Set("ObeyWorldCircle", obey); }
	public void SetQuest(bool quest) { Set("Quest", quest); }
	public void SetSmoothDistance(int distance) { Set("SmoothDistance", distance); }
	public void SetWarnFailure(bool warn) { Set("WarnFailure", warn); }
}

public class ObjectDef {
	public int mID;
	public string Name;
	public List<string> Units = new List<string>();
	public List<Constraint> Constraints = new List<Constraint>();
	public List<string> Classes = new List<string>();
	public float MinDistance;
	public float MaxDistance;
	protected List<PlacementRecord> placed = new List<PlacementRecord>();
	static int nextID;

	public ObjectDef(string name) {
		Name = name;
		mID = nextID++;
	}

	public bool AddItem(string unit, int count = 1, float clusterDistance = 0f) {
		for (int i = 0; i < count; i++) {
			Units.Add(unit);
		}
		return true;
	}
	public void AddConstraint(Constraint c) { Constraints.Add(c); }
	public void AddToClass(Class c) { Classes.Add(c.Name); }
	public void SetMinDistance(float meters) { MinDistance = meters; }
	public void SetMaxDistance(float meters) { MaxDistance = meters; }
	public void SetCreateHerd(bool herd) { }
	public void SetQuestTargetIndicator(string effect) { }

	// Places count copies of the definition's items for player at (x, z), or at a random spot when
	// either is below 0; returns the number placed.
	protected int Place(string kind, int player, float x, float z, int count, string area) {
		PlacementRecord p = new PlacementRecord { Kind = kind, Name = Name, Player = player, Count = count, Area = area };
		p.Units.AddRange(Units);
		p.Constraints.AddRange(Constraints.Where(c => c != null).Select(c => c.Name));
		p.X = x < 0f ? RandomMap.RandFloat(0f, 1f) : x;
		p.Z = z < 0f ? RandomMap.RandFloat(0f, 1f) : z;
		for (int i = 0; i < count * Units.Count; i++) {
			EngineHost.NewUnit(p, p.X, p.Z);
		}
		placed.Add(p);
		EngineHost.Record.Placements.Add(p);
		return count;
	}
	public int PlaceAtLoc(int player, float x, float z, int count = 1) {
		return Place("object", player, x, z, count, null);
	}
	// PlaceInArea places anywhere in the area, PlaceAtAreaLoc at the area's location.
	protected int PlaceIn(string kind, int player, Area area, int count, bool atLocation) {
		float x = 0f, z = 0f;
		area.GetLocation(ref x, ref z);
		float radius = atLocation ? 0f : (float)System.Math.Sqrt(area.Record.MaxSize / System.Math.PI);
		x = System.Math.Clamp(x + RandomMap.RandFloat(-radius, radius), 0f, 1f);
		z = System.Math.Clamp(z + RandomMap.RandFloat(-radius, radius), 0f, 1f);
		return Place(kind, player, x, z, count, area.Record.Name);
	}
	public int PlaceInArea(int player, Area area, int count = 1) {
		return PlaceIn("object", player, area, count, false);
	}
	public int PlaceAtAreaLoc(int player, Area area, int count = 1) {
		return PlaceIn("object", player, area, count, true);
	}
	public void PlacePerPlayer(bool atPlayerLoc, int count) {
		for (int i = 1; i <= EngineHost.Players.Count; i++) {
			if (!RandomMap.IsPlayerSpectator(i)) {
				PlaceAtLoc(i, RandomMap.PlayerLocXFraction(i), RandomMap.PlayerLocZFraction(i), count);
			}
		}
	}
	public int GetUnitPlaced(int index) {
		List<int> ids = placed.SelectMany(p => p.UnitIds).ToList();
		return index < ids.Count ? ids[index] : -1;
	}
	public int GetUnitPlacedOfPlayer(int player, int index = 0) {
		List<int> ids = placed.Where(p => p.Player == player).SelectMany(p => p.UnitIds).ToList();
		return index < ids.Count ? ids[index] : -1;
	}
}

public class Grouping : ObjectDef {
	public string GroupingName;

	public Grouping(string name, string grouping) : base(name) {
		GroupingName = grouping;
		Units.Add(grouping);
	}
	public void SetGroupingPlaceOffMapOK(bool ok) { }
	public void SetRotateUnitOrientations(bool rotate) { }
	public void SetRotationType(GroupingRotationType type) { }
	public new int PlaceAtLoc(int player, float x, float z, int count = 1) {
		return Place("grouping", player, x, z, count, null);
	}
	public new int PlaceInArea(int player, Area area, int count = 1) {
		return PlaceIn("grouping", player, area, count, false);
	}
	public new int PlaceAtAreaLoc(int player, Area area, int count = 1) {
		return PlaceIn("grouping", player, area, count, true);
	}
}

public class Nugget {
	public int Index;
	public List<Constraint> Constraints = new List<Constraint>();
	public List<string> Classes = new List<string>();
	float minDistance;
	float maxDistance;

	public Nugget(int index) {
		Index = index;
	}
	public bool IsValid() { return Index >= 0; }
	public void AddConstraint(Constraint c) { Constraints.Add(c); }
	public void AddToClass(Class c) { Classes.Add(c.Name); }
	public void SetMinDistance(float meters) { minDistance = meters; }
	public void SetMaxDistance(float meters) { maxDistance = meters; }
	public int PlaceAtLoc(int player, float x, float z, int count = 1) {
		PlacementRecord p = new PlacementRecord { Kind = "nugget", Name = "Nugget" + Index, Player = player, Count = count, X = x, Z = z };
		for (int i = 0; i < count; i++) {
			EngineHost.NewUnit(p, x, z);
		}
		EngineHost.Record.Placements.Add(p);
		return count;
	}
}

public class Connection {
	public string Name;
	public List<string> Areas = new List<string>();
	public List<Constraint> Constraints = new List<Constraint>();

	public Connection(string name) {
		Name = name;
	}
	public void AddArea(Area area) { Areas.Add(area.Record.Name); }
	public void AddConstraint(Constraint c) { Constraints.Add(c); }
	public void AddToClass(Class c) { }
	public void SetType(ConnectionType type) { }
	public void SetWidth(float width, float variance) { }
	public void SetBaseHeight(float height) { }
	public void SetCoherence(float coherence) { }
	public void SetHeightBlend(int blend) { }
	public void SetPositionVariance(float variance) { }
	public void SetSmoothDistance(int distance) { }
	public bool Build() {
		AreaRecord r = new AreaRecord { Name = Name, Built = true };
		r.Settings["Connects"] = string.Join(",", Areas);
		EngineHost.Record.Areas.Add(r);
		return true;
	}
}
