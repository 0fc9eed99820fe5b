/*
 * Calls RMScript's helpers directly on a newly set-up game and checks what they leave in
 * EngineHost.Record: trigger names, conditions and effects, placements, lighting sets and map
 * types. Each fact starts from Script or from EngineHost.Setup, which comes before the RMScript
 * constructor, so player 1 is the first PlayerSetup and player 2 the second. Private helpers are
 * reached by reflection through Call or GetMethod, and Trigger finds one recorded trigger by its
 * exact name. Most facts use the int a helper returns as an index into Record.Triggers and compare
 * it with TriggerRecord.Id, so each trigger's id is expected to equal its position in that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

// The public helpers as a scenario script calls them, for players of each civilization.
public class HelperTests {
	/// <summary>
	/// Indexed like Host.Civs, so Prefixes[c] must stay the unit-name prefix of Host.Civs[c];
	/// reordering either array breaks the first fact.
	/// </summary>
	static readonly string[] Prefixes = { "Gr_", "Eg_", "Ce_", "Pe_", "Ro_", "Ba_", "No_", "In_" };

	/// <summary>
	/// Player 1 is the human civ on team 0 and player 2 the AI other on team 1; Setup runs before
	/// the constructor so the new script sees these players.
	/// </summary>
	static RMScript Script(string civ = "Greek", string other = "Egyptian") {
		EngineHost.Setup(new List<PlayerSetup> { new PlayerSetup(civ, 0, true), new PlayerSetup(other, 1, false) });
		return new RMScript();
	}

	/// <summary>
	/// Picks the one private instance method with this name and argument count; when arguments are
	/// given, the runtime type of the third one separates overloads of equal arity, so such calls
	/// need at least three arguments, and Single throws if none or several match. A boxed value
	/// keeps its type, so the 1 passed third to DELAY must meet an int parameter.
	/// </summary>
	static object Call(RMScript script, string privateMethod, params object[] args) {
		return typeof(RMScript).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Single(m => m.Name == privateMethod && m.GetParameters().Length == args.Length && (args.Length == 0 || m.GetParameters()[2].ParameterType == args[2].GetType())).Invoke(script, args);
	}

	/// <summary>
	/// Single throws unless exactly one recorded trigger bears this name, so each lookup also
	/// checks that the name is not reused.
	/// </summary>
	static TriggerRecord Trigger(string name) {
		return EngineHost.Record.Triggers.Single(t => t.Name == name);
	}

	[Fact]
	public void CivilizationLookUpsUseThePlayersOwnRowAndFallBackToTheFirst() {
		// Player 1 holds each of the eight civilizations in turn; the villager name is checked in
		// full, while town center and infantry only need the civ's prefix.
		for (int c = 0; c < 8; c++) {
			RMScript script = Script(Host.Civs[c]);
			Assert.Equal(Prefixes[c] + "Civ_Villager", script.UtilsCH_GetVillager(1));
			Assert.StartsWith(Prefixes[c], script.UtilsCH_GetTownCenter(1));
			Assert.All(script.UtilsCH_GetInfantryMilitaryUnits(1), u => Assert.StartsWith(Prefixes[c], u));
		}
		// Atlantean is not in Host.Civs, and the expected Greek villager shows the lookup falling
		// back to the first row.
		Assert.Equal("Gr_Civ_Villager", Script("Atlantean").UtilsCH_GetVillager(1));
		// Factory rows are found by subtype: the Indian list holds Mahout Camp rows before the
		// archery range, and Cavalry under two buildings, of which the first counts.
		RMScript indian = Script("Indian");
		Assert.Equal("In_Bldg_ArcheryRange", indian.UtilsCH_GetCivFactory_ARC01(1));
		Assert.Equal("In_Bldg_MahoutCamp", indian.UtilsCH_GetCivFactory_CAV01(1));
		Assert.Equal("In_Bldg_Dock", indian.UtilsCH_GetCivFactory_NAV01(1));
		Assert.Equal("In_Bldg_Fortress", indian.UtilsCH_GetCivFactory_FORT(1));
		// Only the In_Arc_ prefix of the unit given for the archery factory is checked.
		Assert.StartsWith("In_Arc_", indian.UtilsCH_GetCivUnitBuiltBy_ARC01(1, 1, 4));
	}

	[Fact]
	public void UnlocksAndAgeCapsFollowTheAgeLimit() {
		RMScript script = Script("Greek");
		// With 2 as the age limit, the Spearman must be among the unlocked proto-units and the
		// Hoplite must not; unlocks are gathered from every trigger's effects, whichever trigger
		// holds them.
		script.UtilsCH_FullUnitUnlock(1, 2, false);
		List<string> unlocked = EngineHost.Record.Triggers.SelectMany(t => t.Effects).Where(e => e.Name == "Unforbid and Enable Unit").Select(e => e.Params["ProtoUnit"]).ToList();
		Assert.Contains("Gr_Inf_Spearman", unlocked);
		Assert.DoesNotContain("Gr_Inf_Hoplite", unlocked);
		int triggers = EngineHost.Record.Triggers.Count;
		// A cap of 4 must add no trigger at all, hence the count taken just before.
		script.UtilsCH_SetAgeCap(1, 4);
		Assert.Equal(triggers, EngineHost.Record.Triggers.Count);
		script.UtilsCH_SetAgeCap(1, 2);
		// One cap per player gives two differently named triggers in call order: Greek's holds a
		// single tech effect, while the Egyptian one holds a single effect on Eg_Bldg_Temple3.
		script.UtilsCH_SetAgeCap(2, 3);
		List<TriggerRecord> caps = EngineHost.Record.Triggers.Where(t => t.Name.StartsWith("UtilsCH_AGECAP_")).ToList();
		Assert.Equal(2, caps.Select(t => t.Name).Distinct().Count());
		Assert.Equal("1", caps[0].Effects.Single().Params["TechID"]);
		Assert.Equal(new[] { "Eg_Bldg_Temple3" }, caps[1].Effects.Select(e => e.Params["ProtoUnit"]));
	}

	[Fact]
	public void UnitStatChangesGoToEveryUnitGivenOnTriggersOfTheirOwn() {
		RMScript script = Script("Celtic", "Roman");
		// The health change targets player 2's Roman units, and each unit must get its own Modify
		// ProtoUnit effect, in the order given.
		int first = script.UtilsCT_ModifyUnitHealth(2, new List<string> { "Ro_Inf_Legionary", "Ro_Cav_Eques" }, 50f, 0f);
		// Two of the four amounts are zero, and exactly two Field entries are expected, CostGold
		// then CostFood, written as the enum's integer value.
		int second = script.UtilsCT_ModifyUnitCosts(1, "Ce_Inf_Spearman", 10f, 0f, 5f, 0f);
		TriggerRecord health = EngineHost.Record.Triggers[first];
		Assert.Equal(new[] { "Ro_Inf_Legionary", "Ro_Cav_Eques" }, health.Effects.Where(e => e.Name == "Modify ProtoUnit").Select(e => e.Params["ProtoUnit"]));
		Assert.Equal(new[] { ((int)RMScript.ModifyProtoUnitFields.CostGold).ToString(), ((int)RMScript.ModifyProtoUnitFields.CostFood).ToString() }, EngineHost.Record.Triggers[second].Effects.Select(e => e.Params["Field"]));
		Assert.NotEqual(health.Name, EngineHost.Record.Triggers[second].Name);
		// The flags are written through bool.ToString, hence the capitalised True and False; the
		// reveal must be the only effect of the newest trigger.
		script.UtilsCT_SetMapReveal(false, true);
		TriggerEntry reveal = EngineHost.Record.Triggers.Last().Effects.Single();
		Assert.Equal(new[] { "False", "True" }, new[] { reveal.Params["Fog"], reveal.Params["Black"] });
	}

	[Fact]
	public void TheDayAndNightCycleStartsOnce() {
		RMScript script = Script();
		// The first start must add more than one trigger and set Morning as the only lighting set;
		// a second start, even for another player, must add nothing.
		script.UtilsCT_StartDayNightCycle(1, 120f, 230f, 350f);
		int triggers = EngineHost.Record.Triggers.Count;
		Assert.True(triggers > 1);
		Assert.Equal("Morning", EngineHost.Record.LightingSets.Single());
		script.UtilsCT_StartDayNightCycle(2, 120f, 230f, 350f);
		Assert.Equal(triggers, EngineHost.Record.Triggers.Count);
	}

	[Fact]
	public void VictoryAndDefeatNotificationsWatchTheirPlayerAndCompleteTheQuests() {
		RMScript script = Script("Persian", "Norse");
		// The defeat watcher for player 2 returns its trigger index, and its conditions must count
		// player 2's units.
		int defeat = script.UtilsVC_PlayerDefeatedKillAllNotificationTrigger("Player2Defeated", "SkirmishComplete", 2, false);
		TriggerRecord watch = EngineHost.Record.Triggers[defeat];
		Assert.Contains(watch.Conditions, c => c.Name == "Player Unit Count" && c.Params["PlayerID"] == "2");
		// A quest built by hand, ID 7 with the single objective WIN, which the kill trigger must
		// complete, both values written as strings.
		RMScript.GlobalChallengeQuest quest = new RMScript.GlobalChallengeQuest { mQuestID = 7, mStrObjectiveNames = new List<string> { "WIN" } };
		TriggerRecord kill = EngineHost.Record.Triggers[script.CreateKillTrigger("Player2Defeated", new List<RMScript.GlobalChallengeQuest> { quest })];
		Assert.Contains(kill.Effects, e => e.Name == "Quest Objective : Complete" && e.Params["QuestID"] == "7" && e.Params["ObjectiveName"] == "WIN");
		// Set up for player 1, the town-center victory must watch player 2's AbstractTownCenter,
		// and the three triggers must all get distinct names.
		int victory = script.UtilsVC_SetTownCenterVictoryTrigger(true, null, 0, "SkirmishComplete", "VICTORY", 1);
		Assert.Contains(EngineHost.Record.Triggers[victory].Conditions, c => c.Params.ContainsValue("AbstractTownCenter") && c.Params["PlayerID"] == "2");
		Assert.Equal(3, new[] { watch.Name, kill.Name, EngineHost.Record.Triggers[victory].Name }.Distinct().Count());
	}

	[Fact]
	public void AnAttackWaveChainsItsDeployMovesAndLoop() {
		RMScript script = Script("Roman", "Babylonian");
		// CreateArmy gives the army id that the DEPLOY and MOVEMENT helpers take as first
		// argument.
		int army = RandomMap.CreateArmy(2, "wave");
		RMScript.UnitDataSet units = new RMScript.UnitDataSet { UnitType = "Ba_Inf_Spearman", UnitCount = 5 };
		// Arguments follow the private signatures exactly, since Call matches on count and on the
		// third argument's type: a unit list here, a waypoint list for MOVEMENT and the int 1 for
		// DELAY.
		int deploy = (int)Call(script, "UtilsAH_AddTrigger_DEPLOY", army, 2, new List<RMScript.UnitDataSet> { units }, "10,0,10", 1);
		// Two waypoints give MOVE_0, MOVE_1 and MOVE_LOOP, and the index returned is that of the
		// last waypoint trigger, MOVE_1.
		int end = (int)Call(script, "UtilsAH_AddTrigger_MOVEMENT", army, 2, new List<string> { "50,0,50", "90,0,90" }, false, deploy, 1, "10,0,10", false);
		Call(script, "UtilsAH_AddTrigger_DELAY", 30f, deploy, 1);
		int move0 = Trigger("UtilsAH_A1_MOVE_0").Id, move1 = Trigger("UtilsAH_A1_MOVE_1").Id, back = Trigger("UtilsAH_A1_MOVE_LOOP").Id;
		TriggerRecord deployTrigger = EngineHost.Record.Triggers[deploy];
		// Expected chain: the inactive deploy trigger deploys the 5 units and fires MOVE_0, which
		// fires MOVE_1, which fires MOVE_LOOP, which fires MOVE_0 again, so the wave cycles; each
		// move trigger holds just that one Fire Event, whose EventID is the next trigger's id.
		Assert.False(deployTrigger.Active);
		Assert.Equal("5", deployTrigger.Effects.Single(e => e.Name == "Army Deploy").Params["Count"]);
		Assert.Contains(deployTrigger.Effects, e => e.Name == "Fire Event" && e.Params["EventID"] == move0.ToString());
		Assert.Equal(move1.ToString(), EngineHost.Record.Triggers[move0].Effects.Single().Params["EventID"]);
		Assert.Equal(back.ToString(), EngineHost.Record.Triggers[move1].Effects.Single().Params["EventID"]);
		Assert.Equal(move0.ToString(), EngineHost.Record.Triggers[back].Effects.Single().Params["EventID"]);
		Assert.Equal(move1, end);
		// The DELAY trigger must carry the deploy trigger's id among its parameters.
		Assert.Contains(Trigger("UtilsAH_A1_DELAY").Effects, e => e.Params.ContainsValue(deploy.ToString()));
	}

	[Fact]
	public void ACampPlacesItsFactoryAndSpawnsTowardsItsTarget() {
		RMScript script = Script("Norse", "Indian");
		// The first camp passes a target, ATTACK and a count of 4; the second passes 0, null and 0
		// in their places yet reuses the same class name.
		int spawn = script.UtilsCA_MakeCampAtLoc(2, "In_Bldg_Barracks", "In_Inf_Spearman", 60f, 30f, "100,0,100", new Class("spawners"), 0.25f, 0.75f, null, 0f, 0f, false, "ATTACK", 4, null);
		int next = script.UtilsCA_MakeCampAtLoc(2, "In_Bldg_Barracks", "In_Inf_Spearman", 0f, 30f, null, new Class("spawners"), 0.5f, 0.5f, null, 0f, 0f, false, null, 0, null);
		PlacementRecord factory = EngineHost.Record.Placements.First(p => p.Units.Contains("In_Bldg_Barracks"));
		// Player is compared as a float inside the array: the barracks must belong to player 2 at
		// fractions 0.25 and 0.75.
		Assert.Equal(new[] { 2f, 0.25f, 0.75f }, new[] { factory.Player, factory.X, factory.Z });
		TriggerRecord spawner = EngineHost.Record.Triggers[spawn];
		// The first spawner must start inactive, deploy the camp's unit, wait on a condition
		// naming ATTACK and fire an event; the second must have another name and start active.
		Assert.False(spawner.Active);
		Assert.Equal("In_Inf_Spearman", spawner.Effects.Single(e => e.Name == "Army Deploy").Params["ProtoName"]);
		Assert.Contains(spawner.Conditions, c => c.Params.ContainsValue("ATTACK"));
		Assert.Contains(spawner.Effects, e => e.Name == "Fire Event");
		Assert.NotEqual(spawner.Name, EngineHost.Record.Triggers[next].Name);
		Assert.True(EngineHost.Record.Triggers[next].Active);
	}

	[Fact]
	public void TheMarketManagerTradesForEveryAIPlayerOfTheTeam() {
		// Team 1 holds human player 1 and AI players 2 and 3, and Roman player 4 is on team 0, so
		// only 2 and 3 may appear as PlayerID; Setup is called directly because Script only makes
		// two players.
		List<PlayerSetup> players = new List<PlayerSetup> { new PlayerSetup("Greek", 1, true), new PlayerSetup("Egyptian", 1, false), new PlayerSetup("Celtic", 1, false), new PlayerSetup("Roman", 0, false) };
		EngineHost.Setup(players);
		RMScript script = new RMScript();
		script.UtilsEC_AddMarketManager(1, 1000, 200, -100, 100, 30f);
		List<string> traders = EngineHost.Record.Triggers.SelectMany(t => t.Effects.Concat(t.Conditions)).Where(e => e.Params.ContainsKey("PlayerID")).Select(e => e.Params["PlayerID"]).Distinct().OrderBy(p => p).ToList();
		Assert.Equal(new[] { "2", "3" }, traders);
		int before = EngineHost.Record.Triggers.Count;
		// A call with 2 as its last argument must add no trigger.
		script.UtilsEC_AddMarketManager(1000, 200, 100, 100, 30f, 2);
		Assert.Equal(before, EngineHost.Record.Triggers.Count);
	}

	[Fact]
	public void NuggetsGoWhereTheyAreAskedAndOnlyOutsidePvP() {
		RMScript script = Script("Babylonian", "Norse");
		// Players are placed first, at opposite corners, before nuggets are spread.
		RandomMap.PlacePlayer(1, 0.2f, 0.2f);
		RandomMap.PlacePlayer(2, 0.8f, 0.8f);
		// With the last flag true no placement at all may be made; with it false at least one
		// nugget placement must appear.
		script.GenerateNuggets("Standard", new Class("player"), new Class("quest"), new Class("cliff"), true);
		Assert.Empty(EngineHost.Record.Placements);
		script.GenerateNuggets("Standard", new Class("player"), new Class("quest"), new Class("cliff"), false);
		int nuggets = EngineHost.Record.Placements.Count(p => p.Kind == "nugget");
		Assert.True(nuggets > 0);
		// A null first argument still places a nugget, exactly at the given fractions.
		script.GenerateNuggetAtLoc(null, 0.3f, 0.6f);
		PlacementRecord at = EngineHost.Record.Placements.Last();
		Assert.Equal(new[] { 0.3f, 0.6f }, new[] { at.X, at.Z });
		// Every nugget placement, from either call, must carry a distinct name.
		Assert.Equal(EngineHost.Record.Placements.Count(p => p.Kind == "nugget"), EngineHost.Record.Placements.Where(p => p.Kind == "nugget").Select(p => p.Name).Distinct().Count());
		Assert.True(script.placeLegendaryNugget(new List<Constraint>(), null, 0.5f, 0.5f, 0.01f, 0.01f, 2, "", false));
		Assert.Contains(EngineHost.Record.Placements, p => p.Kind == "grouping" && p.Player == 2);
		Assert.Contains(EngineHost.Record.Triggers.SelectMany(t => t.Effects), e => e.Params.ContainsValue("Nugget_Npc_RaiderChief"));
	}

	[Fact]
	public void TerrainTimeOfDayAndStartingUnitsReachTheEngine() {
		RMScript script = Script("Indian", "Celtic");
		// GetRandomTerrain is private and looked up by name; with one candidate the choice is
		// fixed, and the map type is expected with its space removed, along with at least one
		// replacement.
		typeof(RMScript).GetMethod("GetRandomTerrain", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, new object[] { false, new List<string> { "Egyptian Sand" } });
		Assert.Equal("EgyptianSand", EngineHost.Record.MapTypes.Single());
		Assert.NotEmpty(EngineHost.Record.Replacements);
		script.LoadAnimalsForSkirmish();
		HashSet<string> times = new HashSet<string>();
		// Seeds 1 to 59 reuse the players with no lobby; Single relies on each run recording
		// exactly one lighting set, and all four sets must turn up across the seeds.
		for (int seed = 1; seed < 60; seed++) {
			EngineHost.Setup(EngineHost.Players, null, seed);
			new RMScript().SetTimeOfDay(RMScript.timeOfDay.eTimeOfDayRandom, null);
			times.Add(EngineHost.Record.LightingSets.Single());
		}
		Assert.Equal(new[] { "Afternoon", "Evening", "Morning", "Noon" }, times.OrderBy(t => t));
		script = Script("Indian", "Celtic");
		RandomMap.PlacePlayer(1, 0.1f, 0.9f);
		// Player 1's start must be one placement at the location given by PlacePlayer, holding
		// only the named start group.
		script.PlaceStartingUnits("Shared_Start_Large");
		PlacementRecord start = EngineHost.Record.Placements.Single(p => p.Player == 1);
		Assert.Equal(new[] { 0.1f, 0.9f }, new[] { start.X, start.Z });
		Assert.Equal("Shared_Start_Large", start.Units.Single());
	}

	[Fact]
	public void VectorsConvertPerAxisAndAttackOrdersArePermutations() {
		RMScript script = Script();
		// Width 400 and depth 200 convert per axis: 100/400 = 0.25 on X and 100/200 = 0.5 on Z,
		// and the way back gives 100 metres on both.
		RandomMap.SetMapSize(400f, 200f);
		RMScript.Vector<float> fraction = script.VectorMetersToFraction(new RMScript.Vector<float>(100f, 100f));
		Assert.Equal(new[] { 0.25f, 0.5f }, new[] { fraction.X, fraction.Z });
		RMScript.Vector<float> meters = script.VectorFractionToMeters(fraction);
		Assert.Equal(new[] { 100f, 100f }, new[] { meters.X, meters.Z });
		// Sorted, the five indices must be 0 to 4 once each, whatever the drawn order.
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, script.GenerateRandomAttackIndexList(5).OrderBy(i => i));
	}
}
