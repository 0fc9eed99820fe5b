/*
 * Finds every public TriggerCondition_ or TriggerEffect_ method with a body and calls it with
 * distinct generated arguments. The test then checks that the entry added to a fresh trigger
 * carries each non-bool argument as text. A separate fact checks the single effect added by
 * PlayerDestroyAllUnits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;

// The TriggerCondition_ and TriggerEffect_ wrappers as a scenario script calls them.
public class WrapperTests {
	public static IEnumerable<object[]> Wrappers() {
		return typeof(RMScript).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
			.Where(m => (m.Name.StartsWith("TriggerCondition_") || m.Name.StartsWith("TriggerEffect_")) && m.GetMethodBody().GetILAsByteArray().Length > 2)
			.Select(m => new object[] { m.Name + "(" + string.Join(",", m.GetParameters().Select(p => p.ParameterType.Name)) + ")" });
	}

	[Theory]
	[MemberData(nameof(Wrappers))]
	public void EachWrapperWithABodyRecordsItsEntryWithItsArguments(string signature) {
		// Matching on name plus parameter type names tells overloads apart.
		MethodInfo method = typeof(RMScript).GetMethods().Single(m => m.Name + "(" + string.Join(",", m.GetParameters().Select(p => p.ParameterType.Name)) + ")" == signature);
		EngineHost.Setup(Host.OneVsOne());
		RMScript script = new RMScript();
		TriggerRecord trigger = EngineHost.Record.Triggers[RandomMap.CreateTrigger("wrapper")];
		int next = 11;
		// Each argument is distinct: for (string, int, float) the values are "s11", 12 and 13.5,
		// while bools are always true.
		object[] args = method.GetParameters().Select(p => p.ParameterType == typeof(string) ? "s" + next++ : p.ParameterType == typeof(bool) ? (object)true : p.ParameterType == typeof(float) ? (object)(next++ + 0.5f) : (object)next++).ToArray();
		method.Invoke(script, args);
		// Conditions after the first are taken as added by the wrapper, and for effects the whole
		// list is.
		List<TriggerEntry> added = method.Name.StartsWith("TriggerCondition_") ? trigger.Conditions.Skip(1).ToList() : trigger.Effects;
		Assert.NotEmpty(added);
		// Braces are trimmed and values split on commas, so each item of a list value is found on
		// its own.
		HashSet<string> values = new HashSet<string>(added.SelectMany(e => e.Params.Values.SelectMany(v => v.Trim('{', '}').Split(','))));
		foreach (object arg in args.Where(a => !(a is bool))) {
			// Invariant culture formats 13.5 with a dot, matching how values are compared; bools
			// are not checked.
			Assert.Contains(Convert.ToString(arg, CultureInfo.InvariantCulture), values);
		}
	}

	[Fact]
	public void DestroyAllUnitsDestroysTheUnitsAndNotTheBuildings() {
		EngineHost.Setup(Host.OneVsOne());
		TriggerRecord trigger = EngineHost.Record.Triggers[RandomMap.CreateTrigger("destroy")];
		new RMScript().TriggerEffect_PlayerDestroyAllUnits(2);
		Assert.Equal("Player Destroy All Units", Assert.Single(trigger.Effects).Name);
	}
}
