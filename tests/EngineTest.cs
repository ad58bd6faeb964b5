using System;
using System.IO;
using UnityEngine;
using Xunit;

// Engine state is static: tests run one at a time, each on an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Resets the engine and collects what the scripts and stand-ins print.</summary>
public abstract class EngineTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected EngineTest()
	{
		Engine.Reset();
		Console.SetOut(output);
	}

	protected string Output
	{
		get { return output.ToString(); }
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}
}
