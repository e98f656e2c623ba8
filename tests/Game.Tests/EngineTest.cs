using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Every test starts from a new world of the engine stand-in, with empty PlayerPrefs.</summary>
public abstract class EngineTest : IDisposable
{
	protected EngineTest()
	{
		Host.Reset();
		Host.Output = null;
		Host.SceneLayout = Scenes.Layout;
	}

	public virtual void Dispose() { Host.Reset(); }

	// The scripts ran without an exception.
	protected static void NoErrors() { Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors)); }
}
