using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using com.unity3d.player;
using RENNOTIA;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with the scripts' singletons cleared, as a fresh play session
/// does, and reads what the scripts log.
/// </summary>
public abstract class EngineTest
{
	protected readonly StringWriter log = new StringWriter();

	protected EngineTest()
	{
		Fresh();
		Console.SetOut(log);
	}

	protected static void Fresh()
	{
		PlayerLoop.Reset();
		foreach (Type type in new[] { typeof(Localization), typeof(Advertisement2), typeof(MyAdsManager) })
			type.GetField("instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, null);
		UnityPlayer.currentActivity = new UnityPlayer();
	}

	/// <summary>The start's menu scene on a device in that culture, after its first frame.</summary>
	protected static void StartMenu(string culture = "en-US")
	{
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Program.BuildScene();
		Frames(1);
	}

	protected static void Frames(int count, float deltaTime = 0.02f)
	{
		for (; count > 0; count--)
			PlayerLoop.RunFrame(deltaTime);
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Title => Find<Text>("Title").text;
}
