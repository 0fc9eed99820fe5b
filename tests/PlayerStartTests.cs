/*
 * Tests the pieces every player start depends on: each RMScript formation, called directly through
 * reflection, must keep the two teams of a four-versus-four game on separate sides. The other
 * tests generate whole maps and check the starting gold, stone and berries per playing player and
 * how they grow with resources. They also check the Dueling Islands ring and where quest objects
 * from EngineHost.ExternalObjects land.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

// The members that every map's player start rests on.
public class PlayerStartTests {
	public static IEnumerable<object[]> Formations() {
		// The eMaxPlayerFormations value is left out, and the rest are passed as ints and cast
		// back before the call.
		return Enum.GetValues(typeof(RMScript.ePlayerFormations)).Cast<RMScript.ePlayerFormations>()
			.Where(f => f != RMScript.ePlayerFormations.eMaxPlayerFormations).Select(f => new object[] { (int)f });
	}

	[Theory]
	[MemberData(nameof(Formations))]
	public void EachFormationPutsEveryTeamOnItsOwnSide(int formation) {
		EngineHost.Setup(Host.FourVsFour());
		RMScript script = new RMScript();
		// PlacePlayersInFormation is non-public, so it is found through reflection and called with
		// the formation and the value 1.
		typeof(RMScript).GetMethod("PlacePlayersInFormation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, new object[] { (RMScript.ePlayerFormations)formation, 1 });
		Dictionary<int, float[]> at = EngineHost.Record.PlayerLocations;
		Assert.Equal(8, at.Count);
		float[][] centre = new float[2][];
		// Only teams 0 and 1 are averaged, so this test needs the four-versus-four setup's players
		// to be on those two teams.
		for (int team = 0; team < 2; team++) {
			List<float[]> members = Enumerable.Range(1, 8).Where(p => EngineHost.Players[p - 1].Team == team).Select(p => at[p]).ToList();
			centre[team] = new[] { members.Average(m => m[0]), members.Average(m => m[1]) };
		}
		foreach (KeyValuePair<int, float[]> p in at) {
			int team = EngineHost.Players[p.Key - 1].Team;
			Assert.InRange(p.Value[0], 0f, 1f);
			Assert.InRange(p.Value[1], 0f, 1f);
			// Every player must be nearer its own team's centre than the other team's; for
			// example, a team 0 player at (0.2, 0.5) passes when team 0's centre is (0.25, 0.5)
			// and team 1's is (0.75, 0.5).
			Assert.True(Host.Distance(p.Value, centre[team][0], centre[team][1]) < Host.Distance(p.Value, centre[1 - team][0], centre[1 - team][1]), "player " + p.Key);
		}
	}

	[Fact]
	public void StartingResourcesGoToEveryPlayingPlayerAndGrowWithTheMapResources() {
		List<PlayerSetup> players = Host.OneVsOne();
		players.Add(new PlayerSetup("Celtic", 1, true, true));
		EngineRecord low = Host.Generate(players, "Settings-MapTypeDropdown=11", "Settings-MapResourcesDropdown=0");
		foreach (int p in new[] { 1, 2 }) {
			PlacementRecord gold = Assert.Single(low.Placements, x => x.Name == "starting gold " + p);
			Assert.Equal("Skirmish_MineGoldSmall_2", gold.Units.Single());
			// The gold mine must sit within 0.01 of the player's start.
			Assert.True(Host.Distance(low.PlayerLocations[p], gold.X, gold.Z) < 0.01f);
			PlacementRecord stone = Assert.Single(low.Placements, x => x.Name == "starting stone " + p);
			Assert.Contains("starting stone vs gold", stone.Constraints);
			Assert.Contains("starting stone vs stone", stone.Constraints);
			Assert.Equal(4, Assert.Single(low.Placements, x => x.Name == "starting berries " + p).Units.Count);
		}
		// The added Celtic player must get no "starting ... 3" placement at all.
		Assert.DoesNotContain(low.Placements, x => x.Name.EndsWith(" 3") && x.Name.StartsWith("starting"));
		EngineRecord high = Host.Generate(players, "Settings-MapTypeDropdown=11", "Settings-MapResourcesDropdown=2");
		// High resources swap the _2 gold mine for the _4 one and raise the berries from 4 to 6.
		Assert.Equal("Skirmish_MineGoldSmall_4", high.Placements.Single(x => x.Name == "starting gold 1").Units.Single());
		Assert.Equal(6, high.Placements.Single(x => x.Name == "starting berries 1").Units.Count);
	}

	[Fact]
	public void DuelingIslandsPlacesThePlayersOnTheirCircle() {
		EngineRecord record = Host.Generate(Host.FourVsFour(), "Settings-MapTypeDropdown=5");
		Assert.Equal(8, record.PlayerLocations.Count);
		foreach (float[] at in record.PlayerLocations.Values) {
			// Each start must lie between 0.3 and 0.3125 from the map centre.
			Assert.InRange(Host.Distance(at, 0.5f, 0.5f), 0.3f, 0.3125f);
		}
	}

	[Fact]
	public void QuestTargetsGoToTheCentreOfPlayerAreasAndAnywhereInOthers() {
		EngineHost.Setup(Host.OneVsOne(), Host.Lobby(Host.OneVsOne(), "Settings-MapTypeDropdown=11"));
		// Objects are added before GenerateMap so that generation places them.
		EngineHost.ExternalObjects.Add(new ExternalObject { Area = "Player1", Team = 1, Data = "Statue", Name = "in player area" });
		EngineHost.ExternalObjects.Add(new ExternalObject { Area = "big cliff", Team = 0, Data = "Statue", Name = "in cliff" });
		new RMScript().GenerateMap();
		PlacementRecord centred = Assert.Single(EngineHost.Record.Placements, x => x.Name == "in player area");
		Assert.Equal(1, centred.Player);
		// Assert.Equal on two arrays compares them element by element, so the object must sit
		// exactly on player 1's start.
		Assert.Equal(EngineHost.Record.PlayerLocations[1], new[] { centred.X, centred.Z });
		AreaRecord cliff = EngineHost.Record.Areas.Single(a => a.Name == "big cliff");
		PlacementRecord anywhere = Assert.Single(EngineHost.Record.Placements, x => x.Name == "in cliff");
		// The cliff object only has to land somewhere other than the area's own centre point.
		Assert.NotEqual(new[] { cliff.X, cliff.Z }, new[] { anywhere.X, anywhere.Z });
	}
}
