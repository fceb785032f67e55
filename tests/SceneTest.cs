using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a new run of the player with an empty scene.</summary>
public abstract class SceneTest {
	protected SceneTest() {
		Host.Reset();
	}

	/// <summary>What the scripts log while act runs.</summary>
	protected static string Logged(Action act) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			act();
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
