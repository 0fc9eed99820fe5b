// The host's part: sets up the engine stand-in as the engine would, creates an RMScript, calls its
// start and prints what the stand-in recorded.
// dotnet run --project example -- [players=CIV/TEAM/human|ai,...] [seed=N] [NAME=VALUE ...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

// Two players by default, a human Greek on team 0 and an AI Egyptian on team 1; a players=
// argument replaces this whole list.
List<PlayerSetup> players = new List<PlayerSetup> { new PlayerSetup("Greek", 0, true), new PlayerSetup("Egyptian", 1, false) };
Dictionary<string, string> lobby = new Dictionary<string, string>();
int seed = 1;
foreach (string arg in args) {
	int eq = arg.IndexOf('=');
	// IndexOf gives -1 when there is no '=' and 0 when the name is empty, so both cases print the
	// usage line and exit with code 2.
	if (eq <= 0) {
		Console.Error.WriteLine("usage: [players=CIV/TEAM/human|ai,...] [seed=N] [NAME=VALUE ...]");
		return 2;
	}
	string name = arg.Substring(0, eq), value = arg.Substring(eq + 1);
	if (name == "players") {
		// Each entry is CIV/TEAM/kind split on '/'; any kind other than "human" makes an AI, a
		// non-numeric team makes int.Parse throw, and fewer than three parts throws on indexing.
		players = value.Split(',').Select(p => p.Split('/')).Select(p => new PlayerSetup(p[0], int.Parse(p[1]), p[2] == "human")).ToList();
	} else if (name == "seed") {
		seed = int.Parse(value);
	} else {
		// Every other name becomes a lobby setting, and a repeated name keeps its last value.
		lobby[name] = value;
	}
}

// The lobby numbers each team's slots from 1, humans included, and gives each AI slot its
// civilization: here the civilization's place in the script's order, Greek 0 to Indian 7.
string[] civs = { "Greek", "Egyptian", "Celtic", "Persian", "Roman", "Babylonian", "Norse", "Indian" };
// One counter per team, so a team must be 0 or 1.
int[] slots = new int[2];
foreach (PlayerSetup p in players) {
	// Humans still use up a slot number: with the default players the Greek takes T1AI1Civ and the
	// Egyptian T2AI1Civ, and a second player on team 0 would get T1AI2Civ.
	string slot = "T" + (p.Team + 1) + "AI" + (++slots[p.Team]) + "Civ";
	// A value given on the command line wins, and a civilization missing from civs is stored as
	// -1.
	if (!p.Human && !lobby.ContainsKey(slot)) {
		lobby[slot] = Array.IndexOf(civs, p.Civ).ToString();
	}
}
EngineHost.Setup(players, lobby, seed);
new RMScript().GenerateMap();
EngineRecord record = EngineHost.Record;

// Up to three decimals in invariant culture, so 12.34567 prints as 12.346 and 64 prints as 64.
string F(float f) => f.ToString("0.###", CultureInfo.InvariantCulture);
Console.WriteLine("Map size: " + F(record.MapSizeX) + " x " + F(record.MapSizeZ));
Console.WriteLine("Map types: " + string.Join(", ", record.MapTypes));
Console.WriteLine("Lighting: " + string.Join(", ", record.LightingSets));
Console.WriteLine("Players:");
for (int i = 1; i <= players.Count; i++) {
	float[] loc;
	// Player numbers start at 1 while the list starts at 0; a player with no recorded location
	// shows as not placed.
	string at = record.PlayerLocations.TryGetValue(i, out loc) ? "(" + F(loc[0]) + ", " + F(loc[1]) + ")" : "not placed";
	Console.WriteLine("  " + i + ": " + players[i - 1].Civ + ", team " + players[i - 1].Team + ", " + (players[i - 1].Human ? "human" : "AI") + ", at " + at);
}
List<AreaRecord> built = record.Areas.Where(a => a.Built).ToList();
Console.WriteLine("Areas built: " + built.Count);
foreach (AreaRecord a in built) {
	// The first set field wins, in the order cliff, water, forest, terrain, mix; an area with none
	// of them prints no kind.
	string kind = a.CliffType != null ? "cliff " + a.CliffType : a.WaterType != null ? "water " + a.WaterType : a.ForestType != null ? "forest " + a.ForestType : a.TerrainType ?? a.Mix ?? "";
	Console.WriteLine("  " + a.Name + (a.Player > 0 ? " (player " + a.Player + ")" : "") + " at (" + F(a.X) + ", " + F(a.Z) + ") " + kind);
}
Console.WriteLine("Objects placed:");
// Every unit named by a placement is credited with that placement's full count, then the counts
// are summed per unit name and sorted by name.
foreach (var g in record.Placements.SelectMany(p => p.Units.Select(u => new { Unit = u, p.Count })).GroupBy(u => u.Unit).OrderBy(g => g.Key)) {
	Console.WriteLine("  " + g.Key + ": " + g.Sum(u => u.Count));
}
Console.WriteLine("Triggers: " + record.Triggers.Count);
foreach (TriggerRecord t in record.Triggers) {
	Console.WriteLine("  " + t.Name + ": " + Names(t.Conditions) + " -> " + Names(t.Effects));
}
Console.WriteLine("Info:");
foreach (string line in record.Info) {
	Console.WriteLine("  " + line);
}
return 0;

static string Names(List<TriggerEntry> entries) {
	// Repeated names collapse into one with a count, in first-seen order, so A, B, A prints as "A
	// x2, B".
	return string.Join(", ", entries.GroupBy(e => e.Name).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key));
}
