using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean slate, with the assets loaded by examples/Play, and keeps what the
/// screens print.
/// </summary>
public abstract class Scene : IDisposable
{
	protected readonly Play play;

	private readonly StringWriter output = new StringWriter();

	private readonly TextWriter console = Console.Out;

	protected Scene()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Engine.Clear();
		Console.SetOut(this.output);
		this.play = new Play();
	}

	/// <summary>
	/// Runs the commands as typed into examples/Play and returns what they printed.
	/// </summary>
	protected string Run(params string[] lines)
	{
		int start = this.output.GetStringBuilder().Length;
		foreach (string line in lines)
		{
			this.play.Run(line);
		}
		return this.output.ToString().Substring(start);
	}

	protected static T Find<T>(int index = 0)
	{
		return Engine.objects.SelectMany(g => g.components).OfType<T>().ElementAt(index);
	}

	public void Dispose()
	{
		Console.SetOut(this.console);
		Engine.Clear();
	}
}
