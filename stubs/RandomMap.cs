// Stand-in for the game engine that loads RMScript: the engine's base class of a random-map
// script. It keeps no terrain and solves no constraints; it records in EngineHost.Record what
// the script asks of it and answers from the players, lobby values and seed that the host set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public enum ElevationType {
	ELEVATION_NONE, ELEVATION_FLAT, ELEVATION_FLAT_AND_HILLS, ELEVATION_HILL, ELEVATION_HILLS, ELEVATION_BUMPS,
	ELEVATION_FBM, ELEVATION_MODIFICATION, ELEVATION_MOUNTAINS, ELEVATION_RESAMPLE, ELEVATION_RIDGE, ELEVATION_TYPE_RUGGED,
	ElevNone, ElevTurbulence, ElevationConstant, ElevationNone, ElevationWetNoise, FLAT, HIGH, NONE, Turbulence,
	cElevFBMNoise, cElevHills
}

public enum GroupingRotationType { ROTATE_TOWARDS_LOCATION, RotateToLocation, eGroupingRotationToLocationZ }

public enum ConnectionType { cConnectEdgeToEdgeContinuous }

public class ExternalObject {
	public string Area = "";
	public int Team;
	public string Data = "";
	public string Type = "proto";
	public string Name = "";
	public int Count = 1;
	public bool ForceToCenter;
	public bool UseQuestTargetIndicator;
	public GroupingRotationType RotationType;
	public bool RotateUnitOrientations;
}

public static class EngineHost {
	public const float MetersPerTile = 1f;
	public static List<PlayerSetup> Players = new List<PlayerSetup>();
	public static Dictionary<string, string> Lobby = new Dictionary<string, string>();
	public static List<ExternalObject> ExternalObjects = new List<ExternalObject>();
	public static EngineRecord Record = new EngineRecord();
	internal static Random Random = new Random(1);
	internal static TriggerRecord CurrentTrigger;
	internal static int NextUnitId = 1;
	internal static int PlacementTeam = -1;
	internal static float SectionFrom;
	internal static float SectionTo = 1f;
	internal static Dictionary<string, Area> AreasByName = new Dictionary<string, Area>();
	internal static Dictionary<int, float[]> UnitPositions = new Dictionary<int, float[]>();

	// Sets up the next script: players 1..n in order (player 0, nature, is added by the engine),
	// the lobby values that VariableGet reads, and the seed of RandInt and RandFloat.
	public static void Setup(IEnumerable<PlayerSetup> players, IDictionary<string, string> lobby = null, int seed = 1) {
		Players = players.ToList();
		Lobby = lobby == null ? new Dictionary<string, string>() : new Dictionary<string, string>(lobby);
		ExternalObjects = new List<ExternalObject>();
		Record = new EngineRecord();
		Random = new Random(seed);
		CurrentTrigger = null;
		NextUnitId = 1;
		PlacementTeam = -1;
		SectionFrom = 0f;
		SectionTo = 1f;
		AreasByName = new Dictionary<string, Area>();
		UnitPositions = new Dictionary<int, float[]>();
		Record.MapSizeX = Record.MapSizeZ = 400f;
	}

	internal static PlayerSetup Player(int id) {
		return (id >= 1 && id <= Players.Count) ? Players[id - 1] : null;
	}

	internal static int NewUnit(PlacementRecord placement, float x, float z) {
		int id = NextUnitId++;
		placement.UnitIds.Add(id);
		UnitPositions[id] = new float[] { x, z };
		return id;
	}
}

public class RandomMap {
	public const int cPercentMax = 100;
	public int cNumberPlayers;
	public int cNumberNonGaiaPlayers;
	public int cNumberNonSpectatorPlayers;
	public int cNumberExternalObjects;

	public RandomMap() {
		cNumberNonGaiaPlayers = EngineHost.Players.Count;
		cNumberPlayers = cNumberNonGaiaPlayers + 1;
		cNumberNonSpectatorPlayers = EngineHost.Players.Count(p => !p.Spectator);
		cNumberExternalObjects = EngineHost.ExternalObjects.Count;
	}

	static EngineRecord Record { get { return EngineHost.Record; } }

	// Random numbers: RandInt takes inclusive bounds.
	public static int RandInt(int min, int max) {
		return max < min ? min : EngineHost.Random.Next(min, max + 1);
	}
	public static float RandFloat(float min, float max) {
		return min + (float)EngineHost.Random.NextDouble() * (max - min);
	}
	public static float DegreesToRadians(float degrees) {
		return degrees * (float)Math.PI / 180f;
	}
	public static bool NoCaseCompare(string a, string b) {
		return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
	}

	// Lobby values.
	public static int VariableGet(string name, int defaultValue) {
		string v;
		int result;
		return EngineHost.Lobby.TryGetValue(name, out v) && int.TryParse(v, out result) ? result : defaultValue;
	}
	public static string VariableGet(string name, string defaultValue) {
		string v;
		return EngineHost.Lobby.TryGetValue(name, out v) ? v : defaultValue;
	}

	// Players and teams.
	public static string GetPlayerCiv(int player) {
		PlayerSetup p = EngineHost.Player(player);
		return p == null ? "" : p.Civ;
	}
	public static int GetPlayerTeam(int player) {
		PlayerSetup p = EngineHost.Player(player);
		return p == null ? -1 : p.Team;
	}
	public static bool IsPlayerHuman(int player) {
		PlayerSetup p = EngineHost.Player(player);
		return p != null && p.Human;
	}
	public static bool IsPlayerSpectator(int player) {
		PlayerSetup p = EngineHost.Player(player);
		return p != null && p.Spectator;
	}
	// The non-spectator players of a team, or of all teams one team after another when team < 0.
	static IEnumerable<int> PlayersOnTeam(int team) {
		return Enumerable.Range(1, EngineHost.Players.Count)
			.Where(i => !EngineHost.Players[i - 1].Spectator && (team < 0 || EngineHost.Players[i - 1].Team == team))
			.OrderBy(i => EngineHost.Players[i - 1].Team);
	}
	public static int GetNumberPlayersOnTeam(int team) {
		return PlayersOnTeam(team).Count();
	}
	public static int GetFirstPlayerOnTeam(int team) {
		return PlayersOnTeam(team).DefaultIfEmpty(-1).First();
	}

	// Player placement.
	public static void SetPlacementTeam(int team) {
		EngineHost.PlacementTeam = team;
	}
	public static void SetPlacementSection(float from, float to) {
		EngineHost.SectionFrom = from;
		EngineHost.SectionTo = to;
	}
	public static void SetTeamSpacingModifier(float modifier) {
	}
	public static void PlacePlayer(int player, float x, float z) {
		Record.PlayerLocations[player] = new float[] { x, z };
	}
	public static void PlacePlayersCircular(float minFraction, float maxFraction, float angleVariation) {
		List<int> players = PlayersOnTeam(EngineHost.PlacementTeam).ToList();
		float from = EngineHost.SectionFrom, to = EngineHost.SectionTo;
		if (to < from) {
			to += 1f;
		}
		for (int i = 0; i < players.Count; i++) {
			double angle = 2.0 * Math.PI * (from + (to - from) * (i + 0.5) / players.Count);
			float radius = RandFloat(minFraction, maxFraction);
			PlacePlayer(players[i], 0.5f + radius * (float)Math.Cos(angle), 0.5f + radius * (float)Math.Sin(angle));
		}
	}
	public static void PlacePlayersLine(float x1, float z1, float x2, float z2, float distVariation = 0f, float spacingVariation = 0f) {
		List<int> players = PlayersOnTeam(EngineHost.PlacementTeam).ToList();
		for (int i = 0; i < players.Count; i++) {
			float t = players.Count == 1 ? 0.5f : (float)i / (players.Count - 1);
			PlacePlayer(players[i], x1 + (x2 - x1) * t, z1 + (z2 - z1) * t);
		}
	}
	public static float PlayerLocXFraction(int player) {
		float[] loc;
		return Record.PlayerLocations.TryGetValue(player, out loc) ? loc[0] : 0.5f;
	}
	public static float PlayerLocZFraction(int player) {
		float[] loc;
		return Record.PlayerLocations.TryGetValue(player, out loc) ? loc[1] : 0.5f;
	}

	// Map size and conversions between meters, tiles and fractions of the map.
	public static void SetMapSize(float x, float z) {
		Record.MapSizeX = x;
		Record.MapSizeZ = z;
	}
	public static float GetMapXSize() {
		return Record.MapSizeX;
	}
	public static float XMetersToFraction(float meters) {
		return meters / Record.MapSizeX;
	}
	public static float ZMetersToFraction(float meters) {
		return meters / Record.MapSizeZ;
	}
	public static float XFractionToMeters(float fraction) {
		return fraction * Record.MapSizeX;
	}
	public static float ZFractionToMeters(float fraction) {
		return fraction * Record.MapSizeZ;
	}
	public static float XTilesToFraction(float tiles) {
		return tiles * EngineHost.MetersPerTile / Record.MapSizeX;
	}
	public static float AreaTilesToFraction(float tiles) {
		return tiles * EngineHost.MetersPerTile * EngineHost.MetersPerTile / (Record.MapSizeX * Record.MapSizeZ);
	}
	public static float AreaFractionToTiles(float fraction) {
		return fraction * Record.MapSizeX * Record.MapSizeZ / (EngineHost.MetersPerTile * EngineHost.MetersPerTile);
	}

	// The map as a whole.
	public static void SetMapType(string type) {
		Record.MapTypes.Add(type);
	}
	public static void InitializeAsLandWithMix(string mix, float height, float variance = 0f) {
		Record.LandMix = mix;
	}
	public static void InitializeAsWater(string waterType, float height, float variance) {
		Record.WaterType = waterType;
	}
	public static void SetMapElevationParameters(ElevationType type, float frequency, int octaves, float persistence, float variation) {
		Record.Elevation = type.ToString();
	}
	public static void SetLightingSet(string name) {
		Record.LightingSets.Add(name);
	}
	public static void SetSkipBeautify(bool skip) {
	}
	public static void AddCliffReplacement(string from, string to) {
		Record.Replacements[from] = to;
	}
	public static void AddObjectReplacement(string from, string to) {
		Record.Replacements[from] = to;
	}
	public static Area FindArea(string name) {
		Area area;
		return EngineHost.AreasByName.TryGetValue(name, out area) ? area : null;
	}
	public static bool BuildAllAreas() {
		foreach (Area area in EngineHost.AreasByName.Values) {
			area.Record.Built = true;
		}
		return true;
	}
	public static void GetUnitPosition(int unitID, out float x, out float z) {
		float[] p;
		EngineHost.UnitPositions.TryGetValue(unitID, out p);
		x = p == null ? -1f : p[0];
		z = p == null ? -1f : p[1];
	}

	// Messages.
	public static void Info(string text) {
		Record.Info.Add(text);
	}
	public static void SetStatusText(string text, float progress) {
		Record.Status.Add(text + " " + progress.ToString(CultureInfo.InvariantCulture));
	}

	// Triggers: a new trigger starts with the condition "Always" and becomes the current one.
	public static int CreateTrigger(string name) {
		TriggerRecord t = new TriggerRecord { Id = Record.Triggers.Count, Name = name };
		t.Conditions.Add(new TriggerEntry { Name = "Always" });
		Record.Triggers.Add(t);
		EngineHost.CurrentTrigger = t;
		return t.Id;
	}
	public static void SwitchToTrigger(int id) {
		EngineHost.CurrentTrigger = Record.Triggers[id];
	}
	public static string GetTriggerLocationString(float x, float z) {
		return string.Format(CultureInfo.InvariantCulture, "{0},0,{1}", x, z);
	}
	static TriggerRecord Current { get { return EngineHost.CurrentTrigger ?? Record.Triggers[CreateTrigger("")]; } }
	public static void SetTriggerActive(bool active) {
		Current.Active = active;
	}
	public static void SetTriggerRunImmediately(bool runImmediately) {
		Current.RunImmediately = runImmediately;
	}
	public static void SetTriggerLoop(bool loop) {
		Current.Loop = loop;
	}
	public static void SetTriggerPriority(int priority) {
		Current.Priority = priority;
	}
	public static void SetTriggerNot(bool not) {
		Current.Not = not;
	}
	public static void SetTriggerOr(bool or) {
		Current.Or = or;
	}
	public static void AddTriggerCondition(string name) {
		Current.Conditions.Add(new TriggerEntry { Name = name });
	}
	public static void RemoveTriggerCondition(string name) {
		Current.Conditions.RemoveAll(c => c.Name == name);
	}
	public static void AddTriggerEffect(string name) {
		Current.Effects.Add(new TriggerEntry { Name = name });
	}
	static void ConditionParam(string name, object value) {
		Current.Conditions.Last().Params[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
	}
	static void EffectParam(string name, object value) {
		Current.Effects.Last().Params[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
	}
	public static void SetTriggerConditionParam(string name, string value, bool useDefault = false) {
		ConditionParam(name, value);
	}
	public static void SetTriggerConditionParamInt(string name, int value, bool useDefault = false) {
		ConditionParam(name, value);
	}
	public static void SetTriggerConditionParamFloat(string name, float value, bool useDefault = false) {
		ConditionParam(name, value);
	}
	public static void SetTriggerConditionParamUnit(string name, int unitID, bool useDefault = false) {
		ConditionParam(name, unitID);
	}
	public static void SetTriggerConditionParamUnit(string name, string unit, bool useDefault = false) {
		ConditionParam(name, unit);
	}
	public static void SetTriggerConditionParamArmy(string name, int player, int army, bool useDefault = false) {
		ConditionParam(name, player + "," + army);
	}
	public static void SetTriggerEffectParam(string name, string value, bool useDefault = false) {
		EffectParam(name, value);
	}
	public static void SetTriggerEffectParamInt(string name, int value, bool useDefault = false) {
		EffectParam(name, value);
	}
	public static void SetTriggerEffectParamFloat(string name, float value, bool useDefault = false) {
		EffectParam(name, value);
	}
	public static void SetTriggerEffectParamUnit(string name, int unitID, bool useDefault = false) {
		EffectParam(name, unitID);
	}
	public static void SetTriggerEffectParamUnit(string name, string unit, bool useDefault = false) {
		EffectParam(name, unit);
	}
	public static void SetTriggerEffectParamArmy(string name, int player, int army, bool useDefault = false) {
		EffectParam(name, player + "," + army);
	}

	// Armies.
	public static int CreateArmy(int player, string name) {
		ArmyRecord army = new ArmyRecord { Id = Record.Armies.Count, Player = player, Name = name };
		Record.Armies.Add(army);
		return army.Id;
	}
	public static void AddUnitsToArmy(int player, int army, int unitID) {
		Record.Armies[army].Units.Add(unitID);
	}

	// Objects that the scenario hands to the script.
	static ExternalObject Extern(int i) {
		return EngineHost.ExternalObjects[i];
	}
	public static string ExternObjGetArea(int i) { return Extern(i).Area; }
	public static int ExternObjGetTeam(int i) { return Extern(i).Team; }
	public static string ExternObjGetData(int i) { return Extern(i).Data; }
	public static string ExternObjGetType(int i) { return Extern(i).Type; }
	public static string ExternObjGetName(int i) { return Extern(i).Name; }
	public static int ExternObjGetCount(int i) { return Extern(i).Count; }
	public static bool ExternObjGetForceToCenter(int i) { return Extern(i).ForceToCenter; }
	public static bool ExternObjGetUseQuestTargetIndicator(int i) { return Extern(i).UseQuestTargetIndicator; }
	public static GroupingRotationType ExternObjGetGroupingRotationType(int i) { return Extern(i).RotationType; }
	public static bool ExternObjGetGroupingRotateUnitOrientations(int i) { return Extern(i).RotateUnitOrientations; }
}
