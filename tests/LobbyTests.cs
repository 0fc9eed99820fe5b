/*
 * Runs the whole map generation through Host.Generate with chosen lobby values and reads the
 * outcome from the returned EngineRecord: trigger names by prefix, effects by name and the logged
 * fetched data. Has and Effects search every trigger, so a fact holds wherever the script put the
 * trigger or effect.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Each lobby setting through the start reaches what the script does with it.
public class LobbyTests {
	static bool Has(EngineRecord record, string triggerPrefix) {
		return record.Triggers.Any(t => t.Name.StartsWith(triggerPrefix));
	}

	static IEnumerable<TriggerEntry> Effects(EngineRecord record, string name) {
		return record.Triggers.SelectMany(t => t.Effects).Where(e => e.Name == name);
	}

	[Theory]
	[InlineData(0, "UtilsVC_KILLALLVICTORYTRIGGER_", "UtilsVC_TOWNCENTERVICTORYTRIGGER_")]
	[InlineData(1, "UtilsVC_TOWNCENTERVICTORYTRIGGER_", "UtilsVC_KILLALLVICTORYTRIGGER_")]
	[InlineData(2, "UtilsVC_WONDERTRIGGER_", "UtilsVC_TOWNCENTERVICTORYTRIGGER_")]
	public void TheVictoryConditionSetsItsTriggersAndPassesOnTheQuests(int victory, string made, string notMade) {
		// Only the victory dropdown varies: 0 kill-all, 1 town center, 2 wonder; the wonder case
		// must still lack the town-center trigger.
		EngineRecord record = Host.Generate(Host.OneVsOne(), "Settings-MapTypeDropdown=11", "Settings-VictoryConditionDropdown=" + victory, "T2AI1ID=3");
		Assert.True(Has(record, made));
		Assert.False(Has(record, notMade));
		Assert.Equal(victory == 2, Has(record, "UtilsVC_WONDERTRIGGER_"));
		// The last winning trigger of that kind must complete both skirmish achievements besides
		// VICTORY.
		TriggerRecord win = record.Triggers.Last(t => t.Name.StartsWith(made) && t.Effects.Any(e => e.Params.ContainsValue("VICTORY")));
		foreach (string objective in new[] { "VICTORY", "SKIRMISHACHIEVEMENT2-3", "SKIRMISHACHIEVEMENT5" }) {
			Assert.Contains(win.Effects, e => e.Name == "Quest Objective : Complete" && e.Params["ObjectiveName"] == objective);
		}
	}

	[Theory]
	[InlineData(0, "True", "True")]
	[InlineData(1, "True", "False")]
	[InlineData(2, "False", "False")]
	public void TheFogSettingSetsTheMapReveal(int fog, string showFog, string showBlackMap) {
		// Dropdown 0 shows fog and black map, 1 fog only, 2 neither; exactly one reveal effect may
		// exist in the record.
		TriggerEntry reveal = Effects(Host.Generate(Host.OneVsOne(), "Settings-FogOfWarDropdown=" + fog), "Render Fog/Black Map").Single();
		Assert.Equal(showFog, reveal.Params["Fog"]);
		Assert.Equal(showBlackMap, reveal.Params["Black"]);
	}

	[Fact]
	public void HighStartingResourcesGiveTheAIOpponentsACampAndHouses() {
		// Both runs set the same AI difficulty; resources 3 must add a house group owned by player
		// 2 and the END_FREE_UNITS_20 variable.
		EngineRecord normal = Host.Generate(Host.OneVsOne(), "Settings-StartingResourcesDropdown=1", "T2AI1Difficulty=2");
		Assert.DoesNotContain(normal.Placements, x => x.Name.StartsWith("High Resources Houses"));
		EngineRecord high = Host.Generate(Host.OneVsOne(), "Settings-StartingResourcesDropdown=3", "T2AI1Difficulty=2");
		Assert.Equal(2, high.Placements.Single(x => x.Name == "High Resources Houses Player 2").Player);
		Assert.Contains(Effects(high, "Quest Var Set"), e => e.Params.ContainsValue("END_FREE_UNITS_20"));
	}

	[Fact]
	public void TheAgeCapStopsEveryPlayersAgeUps() {
		Assert.False(Has(Host.Generate(Host.OneVsOne()), "UtilsCH_AGECAP_"));
		// StartUnitsDropdown 0 gives one cap trigger for each of the two players.
		EngineRecord capped = Host.Generate(Host.OneVsOne(), "Settings-StartUnitsDropdown=0");
		Assert.Equal(2, capped.Triggers.Count(t => t.Name.StartsWith("UtilsCH_AGECAP_")));
	}

	[Fact]
	public void AIPlayersGetTheirRandomNumbersResignHandlerAndDifficultyQuests() {
		List<PlayerSetup> players = new List<PlayerSetup> { new PlayerSetup("Greek", 0, true), new PlayerSetup("Roman", 0, false), new PlayerSetup("Norse", 1, false), new PlayerSetup("Indian", 1, false) };
		// Lobby writes T1AI2Civ, T2AI1Civ and T2AI2Civ here, and difficulties 4 and 2 fall to
		// players 3 and 4.
		EngineRecord record = Host.Generate(players, "Settings-NumAIOnPlayerTeam=1", "T2AI1Difficulty=4", "T2AI2Difficulty=2");
		foreach (int ai in new[] { 2, 3, 4 }) {
			Assert.Contains(record.Triggers, t => t.Name == "AI Random Numbers " + ai);
		}
		// Every AI, ally 2 included, gets random numbers, but the resign manager lists only
		// opponents 3 and 4, in that order.
		TriggerRecord resign = record.Triggers.Single(t => t.Name == "RESIGN_MANAGER");
		Assert.Equal(new[] { "3", "4" }, resign.Effects.Select(e => e.Params["PlayerID"]));
		// The difficulty-4 opponent's kill trigger also completes global quests 6 to 9.
		List<List<string>> kills = record.Triggers.Where(t => t.Name.StartsWith("UtilsVC_KILLTRIGGER_")).Select(t => t.Effects.Where(e => e.Name == "Quest Objective : Complete").Select(e => e.Params["QuestID"]).ToList()).ToList();
		// One kill trigger per opponent, in creation order: the first puts its four extra quests
		// ahead of the five shared ones.
		Assert.Equal(2, kills.Count);
		Assert.Equal(new[] { "102024", "102025", "102026", "102027", "102021", "102022", "102023", "102020", "102028" }, kills[0]);
		Assert.Equal(new[] { "102021", "102022", "102023", "102020", "102028" }, kills[1]);
	}

	[Fact]
	public void RandomLobbyChoicesStayInTheirRanges() {
		HashSet<string> ageCaps = new HashSet<string>();
		for (int seed = 1; seed <= 40; seed++) {
			List<PlayerSetup> players = Host.OneVsOne();
			// Out-of-range values stand for random choices, and the chosen values are read back
			// from the FETCHED DATA line by regex.
			EngineHost.Setup(players, Host.Lobby(players, "Settings-MapTypeDropdown=42", "Settings-MapSizeDropdown=4", "Settings-MapResourcesDropdown=3", "Settings-StartingResourcesDropdown=4", "Settings-StartUnitsDropdown=3"), seed);
			new RMScript().GenerateMap();
			Match m = Regex.Match(EngineHost.Record.Info.Single(l => l.StartsWith("FETCHED DATA: StartingResources")), @"StartingResources:\[(\d+)\], MapType:\[(\d+)\], MapSize:\[(\d+)\], MapResources:\[(\d+)\]");
			Assert.InRange(int.Parse(m.Groups[1].Value), 0, 3);
			Assert.InRange(int.Parse(m.Groups[2].Value), 0, 43);
			// Map types 32 and 33 must never be drawn although they lie within 0 to 43.
			Assert.DoesNotContain(int.Parse(m.Groups[2].Value), new[] { 32, 33 });
			Assert.InRange(int.Parse(m.Groups[3].Value), 0, 3);
			Assert.InRange(int.Parse(m.Groups[4].Value), 0, 2);
			TriggerRecord cap = EngineHost.Record.Triggers.FirstOrDefault(t => t.Name.StartsWith("UtilsCH_AGECAP_"));
			ageCaps.Add(cap == null ? "none" : cap.Effects.Single().Params["TechID"]);
		}
		// Greek's age-3 and age-4 techs for caps 2 and 3; no cap trigger for a cap of 4.
		Assert.Subset(new HashSet<string> { "1", "2", "none" }, ageCaps);
		// At least two outcomes over 40 seeds show the cap really varies.
		Assert.True(ageCaps.Count > 1);
	}
}
