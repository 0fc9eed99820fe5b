/*
 * Builds player lists and lobby values, then runs RMScript.GenerateMap after EngineHost.Setup with
 * seed 1, so whole-map facts see the same random draws every run. Lobby turns the players into
 * T{team}AI{slot}Civ keys and then adds explicit key=value settings, which Generate passes on to
 * Setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Sets up the engine stand-in as the lobby would and runs the script's start.
static class Host {
	/// <summary>
	/// A civ's index here is the number Lobby writes for it, and Teams can take at most eight
	/// players in all.
	/// </summary>
	public static readonly string[] Civs = { "Greek", "Egyptian", "Celtic", "Persian", "Roman", "Babylonian", "Norse", "Indian" };

	public static List<PlayerSetup> OneVsOne() {
		return new List<PlayerSetup> { new PlayerSetup("Greek", 0, true), new PlayerSetup("Egyptian", 1, false) };
	}

	public static List<PlayerSetup> FourVsFour() {
		return Enumerable.Range(0, 8).Select(i => new PlayerSetup(Civs[i], i / 4, i == 0)).ToList();
	}

	public static List<PlayerSetup> Teams(int first, int second) {
		return Enumerable.Range(0, first + second).Select(i => new PlayerSetup(Civs[i], i < first ? 0 : 1, i == 0)).ToList();
	}

	// Each team's slots are numbered from 1, humans included; each AI slot gets its civilization.
	public static Dictionary<string, string> Lobby(List<PlayerSetup> players, params string[] values) {
		Dictionary<string, string> lobby = new Dictionary<string, string>();
		int[] slots = new int[2];
		foreach (PlayerSetup p in players) {
			// Example: in OneVsOne the Egyptian AI is slot 1 of team 1, giving T2AI1Civ = 1; a civ
			// missing here gives -1.
			int slot = ++slots[p.Team];
			if (!p.Human) {
				lobby["T" + (p.Team + 1) + "AI" + slot + "Civ"] = Array.IndexOf(Civs, p.Civ).ToString();
			}
		}
		foreach (string v in values) {
			lobby[v.Split('=')[0]] = v.Split('=')[1];
		}
		return lobby;
	}

	public static EngineRecord Generate(List<PlayerSetup> players, params string[] values) {
		EngineHost.Setup(players, Lobby(players, values), 1);
		new RMScript().GenerateMap();
		return EngineHost.Record;
	}

	public static float Distance(float[] a, float x, float z) {
		return (float)Math.Sqrt((a[0] - x) * (a[0] - x) + (a[1] - z) * (a[1] - z));
	}
}
