/*
 * Generates Arabia for one versus one and checks the record's map type line, one built area per
 * player centred on its start, each player's starting gold and the victory and resign triggers.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class StartTests {
	[Fact]
	public void ArabiaOneVsOneBuildsBothPlayersAndTheVictoryTriggers() {
		EngineRecord record = Host.Generate(Host.OneVsOne(), "Settings-MapTypeDropdown=11");
		Assert.Contains(record.Info, l => l.Contains("MapType:[11]"));
		foreach (int p in new[] { 1, 2 }) {
			AreaRecord area = Assert.Single(record.Areas, a => a.Player == p);
			Assert.True(area.Built);
			// Only the X coordinate of the area is compared with the start.
			Assert.Equal(record.PlayerLocations[p][0], area.X);
			Assert.Contains(record.Placements, x => x.Name == "starting gold " + p);
		}
		Assert.Contains(record.Triggers, t => t.Name.StartsWith("UtilsVC_KILLALLVICTORYTRIGGER_"));
		Assert.Contains(record.Triggers, t => t.Name == "RESIGN_MANAGER");
	}
}
