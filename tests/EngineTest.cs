using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Engine state is static: tests run one at a time, each on an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Resets the engine, collects what is printed, and plays the example host's scene.</summary>
public abstract class EngineTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected EngineTest()
	{
		Engine.Reset();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>How many times the text has been printed.</summary>
	protected int Printed(string text)
	{
		return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	}

	/// <summary>Builds the gameplay scene and runs its first frame, as the host does.</summary>
	protected static void Begin(int chapter = 1, int stage = 1)
	{
		GamePlayScene.Build(chapter, stage);
		Engine.Frame();
	}

	protected static void RunUntil(Func<bool> done)
	{
		for (int frame = 0; frame < 3600 && !done(); frame++)
			Engine.Frame();
		Assert.True(done());
	}

	protected static GameObject GameOverPanel
	{
		get { return GameObject.Find("GamePlayUIHandler").GetComponent<GamePlayInterface>().gameOver; }
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
