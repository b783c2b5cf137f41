// The start: does the engine's part. It builds the menu scene as its scene file would hold it, runs
// its first frame, then reads commands from standard input, one a line, and runs a frame after each.
using System;
using System.Globalization;
using System.Linq;
using DigitalRuby.RainMaker;
using RENNOTIA;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Seconds per frame. A "wait 1" command runs Math.Round(1 / 0.02) = 50 frames.
	/// </summary>
	const float Step = 0.02f;

	public static void Main()
	{
		BuildScene();
		PlayerLoop.RunFrame(Step);
		// The loop ends at end of input. A frame runs after every line, even one whose command
		// threw.
		for (string line; (line = Console.ReadLine()) != null;)
		{
			try
			{
				// The split keeps at most three words, so the third word keeps its spaces: in
				// "MainMenu OpenURL a b", words[2] is "a b". A blank line gives an empty array.
				Run(line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			PlayerLoop.RunFrame(Step);
		}
	}

	/// <summary>
	/// AddComponent runs Awake at once on an active object, so Localization is awake before every
	/// later component here.
	/// </summary>
	public static void BuildScene()
	{
		new GameObject("Localization").AddComponent<Localization>();
		GameObject title = new GameObject("Title");
		title.AddComponent<Text>();
		title.AddComponent<LocalTranslate>().texts = new[] { "Main menu", "Главное меню", "Menu principal", "Hauptmenü", "Menu principale", "メインメニュー" };
		MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		menu.languages = new[] { SystemLanguage.English, SystemLanguage.Russian, SystemLanguage.Portuguese, SystemLanguage.German, SystemLanguage.Italian, SystemLanguage.Japanese };
		// Each sprite is named after its language, so "screen" prints a flag as that language's
		// name.
		menu.langSprites = menu.languages.Select(language => new Sprite { name = language.ToString() }).ToArray();
		menu.langImage = new GameObject("LangImage").AddComponent<Image>();
		menu.langImageMini = new GameObject("LangImageMini").AddComponent<Image>();
		// Inactive until its asset is set, as a scene's fields are before Awake.
		GameObject advertisement = new GameObject("Advertisement");
		advertisement.SetActive(false);
		advertisement.AddComponent<Advertisement2>().ads = ScriptableObject.CreateInstance<AdvertisementSO>();
		advertisement.SetActive(true);
		new GameObject("GUIUtils").AddComponent<GUIUtils>();
		new GameObject("Rain").AddComponent<Rain>();
		// Prints each ad result as it reaches the callback.
		MyAdsManager.Instance.SetCallback((adsType, result) => Console.WriteLine("Ad " + adsType + (result ? ": completed" : ": rejected")));
	}

	static void Run(string[] words)
	{
		switch (words.ElementAtOrDefault(0))
		{
			case null:
				break;
			case "key":
				// Enum.Parse throws on an unknown key name, and Main prints the message.
				PlayerLoop.PressKey(Enum.Parse<KeyCode>(words[1]));
				break;
			case "wait":
				// InvariantCulture lets "0.5" parse in any locale, which gives 25 frames. Under
				// 0.01 s rounds to no frames.
				for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Step); frames > 0; frames--)
					PlayerLoop.RunFrame(Step);
				break;
			case "screen":
				foreach (GUIDraw draw in GUI.drawn)
					Console.WriteLine(draw);
				foreach (Image image in Object.FindObjectsOfType<Image>())
					Console.WriteLine("Image " + image.gameObject.name + ": " + image.sprite?.name);
				foreach (Text text in Object.FindObjectsOfType<Text>())
					Console.WriteLine("Text " + text.gameObject.name + ": " + text.text);
				foreach (AudioSource source in Object.FindObjectsOfType<AudioSource>())
					Console.WriteLine("AudioSource " + source.gameObject.name + (source.isPlaying ? ": playing" : ": stopped") + ", volume " + source.volume);
				break;
			default:
				// The first word names the object, the second the method and the third a string
				// argument, which SendMessage converts to the parameter's type.
				GameObject target = GameObject.Find(words[0]);
				if (target == null)
					Console.WriteLine("No GameObject named " + words[0]);
				else
					target.SendMessage(words.ElementAtOrDefault(1), words.ElementAtOrDefault(2));
				break;
		}
	}
}

/// <summary>
/// The rain's sound, the caller that LoopingAudioSource is written for.
/// </summary>
public class Rain : MonoBehaviour
{
	LoopingAudioSource sound;

	void Awake()
	{
		// The sound is created once, when the Rain component wakes.
		sound = new LoopingAudioSource(this, new AudioClip());
	}

	void Update()
	{
		// Forwards each frame to the sound; the fade test needs frames to pass while playing.
		sound.Update();
	}

	/// <summary>
	/// Reachable from input as "Rain Play 0.8", since SendMessage converts the text to a float.
	/// </summary>
	public void Play(float volume)
	{
		sound.Play(volume);
	}

	public void Stop()
	{
		sound.Stop();
	}
}
