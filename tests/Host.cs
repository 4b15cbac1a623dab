using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh engine with empty PlayerPrefs and every stand-in at its default.
/// </summary>
public abstract class Host : IDisposable
{
	protected Host()
	{
		PlayerPrefs.DeleteAll();
		Scenes.Start();
	}

	public void Dispose() { Assert.Empty(Engine.Exceptions); }

	protected static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }
}
