using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts as a new start of the program: a new world of the engine stand-in, empty
/// PlayerPrefs, and the game's static fields back at their first values.
/// </summary>
public abstract class EngineTest : IDisposable
{
	static readonly List<KeyValuePair<FieldInfo, object>> firstStatics = new List<KeyValuePair<FieldInfo, object>>();

	static EngineTest()
	{
		foreach (Type t in typeof(mainData).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters) firstStatics.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
	}

	static object Copy(object v) { return v is Array ? ((Array)v).Clone() : v; }

	protected EngineTest()
	{
		foreach (KeyValuePair<FieldInfo, object> s in firstStatics) s.Key.SetValue(null, Copy(s.Value));
		Host.Reset();
		Host.Output = null;
		Host.SceneLayout = Scenes.Layout;
	}

	public virtual void Dispose() { Host.Reset(); }

	// The scripts ran without an exception.
	protected static void NoErrors() { Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors)); }
}
