// Stand-in for the game engine that loads RMScript: what the host sets up before a script
// is created, and the record of what the script asked of the engine. It renders nothing.
using System.Collections.Generic;

public class PlayerSetup {
	public string Civ;
	public int Team;
	public bool Human;
	public bool Spectator;

	public PlayerSetup(string civ, int team, bool human, bool spectator = false) {
		Civ = civ;
		Team = team;
		Human = human;
		Spectator = spectator;
	}
}

public class AreaRecord {
	public string Name;
	public string Parent;
	public float MinSize;
	public float MaxSize;
	public float X = -1f;
	public float Z = -1f;
	public int Player = -1;
	public List<string> Classes = new List<string>();
	public string TerrainType;
	public string Mix;
	public string CliffType;
	public string WaterType;
	public string ForestType;
	public bool Built;
	public Dictionary<string, object> Settings = new Dictionary<string, object>();
}

public class PlacementRecord {
	public string Kind;
	public string Name;
	public List<string> Units = new List<string>();
	public List<string> Constraints = new List<string>();
	public int Player;
	public int Count;
	public float X = -1f;
	public float Z = -1f;
	public string Area;
	public List<int> UnitIds = new List<int>();
}

public class TriggerEntry {
	public string Name;
	public Dictionary<string, string> Params = new Dictionary<string, string>();
}

public class TriggerRecord {
	public int Id;
	public string Name;
	public bool Active = true;
	public bool RunImmediately;
	public bool Loop;
	public int Priority;
	public bool Not;
	public bool Or;
	public List<TriggerEntry> Conditions = new List<TriggerEntry>();
	public List<TriggerEntry> Effects = new List<TriggerEntry>();
}

public class ArmyRecord {
	public int Id;
	public int Player;
	public string Name;
	public List<int> Units = new List<int>();
}

public class EngineRecord {
	public float MapSizeX;
	public float MapSizeZ;
	public List<string> MapTypes = new List<string>();
	public string LandMix;
	public string WaterType;
	public string Elevation;
	public List<string> LightingSets = new List<string>();
	public List<AreaRecord> Areas = new List<AreaRecord>();
	public List<PlacementRecord> Placements = new List<PlacementRecord>();
	public List<TriggerRecord> Triggers = new List<TriggerRecord>();
	public List<ArmyRecord> Armies = new List<ArmyRecord>();
	public Dictionary<int, float[]> PlayerLocations = new Dictionary<int, float[]>();
	public Dictionary<string, string> Replacements = new Dictionary<string, string>();
	public List<string> Info = new List<string>();
	public List<string> Status = new List<string>();
}
