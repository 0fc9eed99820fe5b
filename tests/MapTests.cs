/*
 * Runs map generation for every lobby map index across player counts, sizes and resource levels,
 * and checks that every player gets a start on the map. It also checks that the map resources
 * setting scales the placed counts, that per-player rows grow with the number of players, and that
 * the map size setting reaches the engine. Each case reads the EngineRecord that Host.Generate
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

// Every map type of the lobby list, through the start.
public class MapTests {
	public static IEnumerable<object[]> LobbyMaps() {
		// Range(0, 43) yields indices 0 through 42, one theory case each.
		return Enumerable.Range(0, 43).Select(i => new object[] { i });
	}

	[Theory]
	[MemberData(nameof(LobbyMaps))]
	public void EveryMapGeneratesAndGivesEachPlayerItsStart(int lobbyIndex) {
		// Three player setups, four sizes and three resource levels give 36 generations for each
		// map index.
		foreach (List<PlayerSetup> players in new[] { Host.OneVsOne(), Host.FourVsFour(), Host.Teams(3, 1) }) {
			for (int size = 0; size < 4; size++) {
				for (int resources = 0; resources < 3; resources++) {
					string setting = "map " + lobbyIndex + ", size " + size + ", resources " + resources + ", " + players.Count + " players";
					EngineRecord record = null;
					// Generation runs on a worker task so that a map that never finishes fails
					// after 30 seconds instead of hanging the run; record is only read once Wait
					// has returned true.
					Task run = Task.Run(() => record = Host.Generate(players, "Settings-MapTypeDropdown=" + lobbyIndex, "Settings-MapSizeDropdown=" + size, "Settings-MapResourcesDropdown=" + resources));
					Assert.True(run.Wait(TimeSpan.FromSeconds(30)), setting + " did not end");
					for (int p = 1; p <= players.Count; p++) {
						float[] at = record.PlayerLocations[p];
						// Locations are fractions of the map, so each coordinate must lie in [0,
						// 1].
						Assert.True(at[0] >= 0f && at[0] <= 1f && at[1] >= 0f && at[1] <= 1f, setting + ": player " + p + " off the map");
						// A start counts if either a built area of player p or a "grouping"
						// placement sits exactly on the location; the floats are compared for
						// exact equality.
						bool ownArea = record.Areas.Any(a => a.Built && a.Player == p && a.X == at[0] && a.Z == at[1]);
						bool startGrouping = record.Placements.Any(x => x.Kind == "grouping" && x.Player == p && x.X == at[0] && x.Z == at[1]);
						Assert.True(ownArea || startGrouping, setting + ": player " + p + " has no start");
						Assert.Contains(record.Placements, x => x.Name == "starting gold " + p);
					}
				}
			}
		}
	}

	[Fact]
	public void TheMapResourcesRowSetsTheCountsPlaced() {
		// Arabia's table gives 3 berry bushes a player on low resources and 6 on high.
		Assert.Equal(6, Host.Generate(Host.OneVsOne(), "Settings-MapTypeDropdown=11", "Settings-MapResourcesDropdown=0").Placements.Where(x => x.Name == "BerryBush").Sum(x => x.Count));
		// Two players at 3 and 6 bushes each give 6 on low and 12 on high, summed over every
		// BerryBush placement.
		Assert.Equal(12, Host.Generate(Host.OneVsOne(), "Settings-MapTypeDropdown=11", "Settings-MapResourcesDropdown=2").Placements.Where(x => x.Name == "BerryBush").Sum(x => x.Count));
	}

	[Fact]
	public void PerPlayerResourcesGrowWithThePlayersAndReachEachOfThem() {
		// Coastal's straggler trees are a per-player row of the table, as on the other maps.
		int oneVsOne = Host.Generate(Host.OneVsOne(), "Settings-MapTypeDropdown=1").Placements.Single(x => x.Name == "straggler tree").Count;
		// Eight players against two makes a per-player count four times larger.
		Assert.Equal(4 * oneVsOne, Host.Generate(Host.FourVsFour(), "Settings-MapTypeDropdown=1").Placements.Single(x => x.Name == "straggler tree").Count);
		// Savannah, Bandit Hideout and Hill Fort give every player its close berry bushes.
		foreach (int map in new[] { 25, 33, 36 }) {
			EngineRecord record = Host.Generate(Host.FourVsFour(), "Settings-MapTypeDropdown=" + map);
			// After sorting, the players must be exactly 1 to 8, so a missing or repeated player
			// fails the sequence comparison.
			Assert.Equal(Enumerable.Range(1, 8), record.Placements.Where(x => x.Name == "close spawn berry bushes").Select(x => x.Player).OrderBy(p => p));
		}
	}

	[Fact]
	public void TheMapSizeSettingSetsTheSizeGivenToTheEngine() {
		Assert.Equal(285f, Host.Generate(Host.OneVsOne(), "Settings-MapTypeDropdown=11", "Settings-MapSizeDropdown=0").MapSizeX);
		Assert.Equal(525f, Host.Generate(Host.OneVsOne(), "Settings-MapTypeDropdown=11", "Settings-MapSizeDropdown=3").MapSizeZ);
		// With eight players the X size is 525 scaled by 1.4 and cast to int, computed here the
		// same way as the expected value.
		Assert.Equal((int)(525 * 1.4f), Host.Generate(Host.FourVsFour(), "Settings-MapTypeDropdown=11", "Settings-MapSizeDropdown=3").MapSizeX);
	}
}
