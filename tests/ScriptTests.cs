/*
 * Checks that a new RMScript counts the players from the setup, maps a civilization to its
 * villager, and that UtilsCT_ZeroOutQuestVar records a trigger naming the variable. The assembly
 * attribute runs all test classes one at a time, since they share EngineHost's static setup and
 * record.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests {
	[Fact]
	public void ScriptBuildsItsTablesAndRecordsATrigger() {
		EngineHost.Setup(new[] { new PlayerSetup("Greek", 0, true), new PlayerSetup("Egyptian", 1, false) });
		RMScript script = new RMScript();
		// Two players set up give 3, so the count is one more than the setup list.
		Assert.Equal(3, script.cNumberPlayers);
		Assert.Equal("Gr_Civ_Villager", script.UtilsCH_GetVillager(1));
		int id = script.UtilsCT_ZeroOutQuestVar("SkirmishComplete");
		TriggerRecord trigger = EngineHost.Record.Triggers.Single(t => t.Id == id);
		Assert.Contains(trigger.Effects, e => e.Params.ContainsValue("SkirmishComplete"));
	}
}
