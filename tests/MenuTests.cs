/*
 * Tests the menu scene from Program.BuildScene: the startup language from the device culture or
 * from Localization's isTest fields, language changes that refresh the title and both flag images,
 * a link opened through SendMessage, the info bar, and the rain's fade.
 */
using RENNOTIA;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void Startup_language_is_the_devices_or_with_isTest_the_components()
	{
		StartMenu("de-DE");
		// The culture de-DE maps to German, which is index 3 in the menu's language order.
		Assert.Equal(3, Localization.Instance.langId);
		Assert.Equal("Hauptmenü", Title);

		Fresh();
		GameObject go = new GameObject("Localization");
		// The object stays inactive so that isTest and language are set before Awake reads them.
		go.SetActive(false);
		Localization localization = go.AddComponent<Localization>();
		localization.isTest = true;
		localization.language = SystemLanguage.Italian;
		go.SetActive(true);
		Assert.Equal(4, localization.langId);
	}

	[Fact]
	public void ChangeLanguage_refreshes_the_labels_and_an_unlisted_language_is_English()
	{
		StartMenu("ru-RU");
		Localization.Instance.ChangeLanguage(SystemLanguage.Japanese);
		Assert.Equal(5, Localization.Instance.langId);
		Assert.Equal("メインメニュー", Title);
		// Unknown is not among the menu's languages, so the expected index is English's 0.
		Localization.Instance.ChangeLanguage(SystemLanguage.Unknown);
		Assert.Equal(0, Localization.Instance.langId);
		Assert.Equal("Main menu", Title);
	}

	[Fact]
	public void Switcher_wraps_both_ways_and_shows_the_flag_in_both_images()
	{
		StartMenu("ja-JP");
		MainMenu menu = Find<MainMenu>("MainMenu");
		Assert.Equal("Japanese", Find<Image>("LangImage").sprite.name);
		// Japanese is the last index, 5, so Next wraps to English at 0. Two Prev steps then go to
		// 5 and 4 (Italian).
		menu.NextLanguage();
		Assert.Equal("English", Find<Image>("LangImage").sprite.name);
		Assert.Equal("English", Find<Image>("LangImageMini").sprite.name);
		Assert.Equal("Main menu", Title);
		menu.PrevLanguage();
		menu.PrevLanguage();
		Assert.Equal(SystemLanguage.Italian, Localization.Instance.language);
		Assert.Equal("Italian", Find<Image>("LangImageMini").sprite.name);
	}

	[Fact]
	public void OpenURL_opens_the_link()
	{
		StartMenu();
		GameObject.Find("MainMenu").SendMessage("OpenURL", "https://example.org/rate");
		Assert.Contains("https://example.org/rate", log.ToString());
	}

	[Fact]
	public void Info_bar_is_drawn_along_the_bottom_every_frame()
	{
		StartMenu();
		Frames(2);
		// GUIDraw records compare by value, so positions are checked after group offsets; the
		// box's y is 600 - 45 = 555.
		Assert.Equal(new[] {
			new GUIDraw("Box", new Rect(0, Screen.height - 45, Screen.width, 45), ""),
			new GUIDraw("Label", new Rect(10, Screen.height - 35, Screen.width, 50), "INFO: Moving the Character with keyboard arrows.") }, GUI.drawn);
	}

	[Fact]
	public void Rain_fades_in_while_playing_and_fades_out_to_a_stop()
	{
		StartMenu();
		AudioSource source = Find<AudioSource>("Rain");
		Find<Rain>("Rain").Play(0.8f);
		Frames(10);
		Assert.True(source.isPlaying);
		// After 0.2 s (10 frames of 0.02 s) the volume is partway up. After 60 frames in all it
		// reaches exactly 0.8.
		Assert.InRange(source.volume, 0.1f, 0.3f);
		Frames(50);
		Assert.Equal(0.8f, source.volume);
		Find<Rain>("Rain").Stop();
		Frames(50);
		Assert.False(source.isPlaying);
		Assert.Equal(0f, source.volume);
	}
}
