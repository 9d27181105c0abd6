/*
 * Tests the title screen: new game with and without saved progress, the save warning, the stage
 * map, the options panel, the collection and the privacy button. Title builds the scene, writes
 * the given prefs, then restarts it so its start code reads them. Early taps are ignored, so most
 * tests wait a little over a second before the first tap. Panels are checked through Shows for
 * rendering and Takes for collider state.
 */
using UnityEngine;
using Xunit;
using static Game;

public class TitleTests
{
	/// <summary>The title opened with these keys already saved, as on a device where a game was played before.</summary>
	static Game Title(params string[] savedKeys)
	{
		// The Game is created before the prefs are written, and Start then reruns the scene with
		// them.
		Game game = new Game("Stage_Title");
		foreach (string key in savedKeys)
			PlayerPrefs.SetInt(key.Split('=')[0], int.Parse(key.Split('=')[1]));
		game.Player.Start("Stage_Title");
		return game;
	}

	static bool Takes(string name) { return Game.Get(name).collider.enabled; }
	/// <summary>
	/// Loads a talk material from Resources and returns its texture's name.
	/// </summary>
	static string TalkPicture(string path) { return ((Material)Resources.Load(path)).mainTexture.name; }

	[Fact]
	public void NewGameWithoutProgressStartsThePrologue()
	{
		Game game = Title();
		// Without any progress, New Game goes straight to the prologue.
		game.Do("wait 1.1", "tap New Game", "wait 0.1");
		Assert.Equal("StagePrologue", game.Scene);
		Assert.Contains("1_UI_button_pressed", AudioSource.clipsPlayedAtPoint);
	}

	[Fact]
	public void NewGameOverProgressWarnsAndYesDeletesTheProgressButNotThePurchase()
	{
		Game game = Title("Stage=3", "Item2=1", "Purchase=1");
		game.Do("tap New Game");
		// A tap before the title's intro wait is ignored.
		Assert.False(Shows("SaveWarningYes"));
		game.Do("wait 1", "tap New Game");
		Assert.True(Shows("SaveWarningYes") && Shows("SaveWarningText_E") && Takes("AlphaBlackBG70Per"));
		// With the warning up, the dim plate keeps Saved from opening the map.
		game.Do("tap Saved", "wait 1.5");
		Assert.False(Shows("Map_Exit"));
		game.Do("tap SaveWarningNo");
		Assert.False(Shows("SaveWarningYes") || Shows("SaveWarningText_E") || Takes("AlphaBlackBG70Per"));
		Assert.Equal(3, PlayerPrefs.GetInt("Stage"));
		Assert.Equal(1, PlayerPrefs.GetInt("Item2"));
		game.Do("tap New Game", "tap SaveWarningYes");
		// Yes deletes Stage and Item2 but keeps Purchase, then shows Loading and turns off the Yes
		// button's collider.
		Assert.False(PlayerPrefs.HasKey("Stage") || PlayerPrefs.HasKey("Item2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Purchase"));
		Assert.True(Shows("Loading"));
		Assert.False(Takes("SaveWarningYes"));
		// The load completes between 1.3 and 1.5 seconds after Yes.
		game.Do("wait 1.3");
		Assert.Equal("Stage_Title", game.Scene);
		Assert.Empty(Engine.Errors);
		game.Do("wait 0.2");
		Assert.Equal("StagePrologue", game.Scene);
	}

	[Fact]
	public void SavedMapOpensTheReachedEntriesClosesAndLoadsTheChosenStage()
	{
		Game game = Title("Stage=3");
		game.Do("wait 1.1", "tap Saved", "wait 1.2");
		Assert.True(Takes("Map") && Shows("Map_Exit"));
		// With Stage saved as 3, map entries up to Stage4 take taps and Stage4 shows its unlock
		// mark; Stage5 shows and takes nothing.
		Assert.True(Takes("Stage1") && Takes("Stage4") && Shows("Stage4_Unlock"));
		Assert.False(Takes("Stage5") || Shows("Stage5_Unlock"));
		game.Do("tap Stage5", "wait 4.5", "tap Map_Exit");
		Assert.Equal("Stage_Title", game.Scene);
		Assert.False(Takes("Stage1") || Shows("Stage4_Unlock") || Shows("Map_Exit"));
		// Choosing Stage4 plays its map sound and ends in scene Stage3.
		game.Do("tap Saved", "wait 1.2", "tap Stage4", "wait 3");
		Assert.True(Shows("Loading"));
		Assert.Contains("map_starlit_pavilion", AudioSource.clipsPlayedAtPoint);
		Assert.Empty(Engine.Errors);
		game.Do("wait 1.4");
		Assert.Equal("Stage3", game.Scene);
		// The talk materials are switched to Stage3's pictures.
		Assert.Equal("J6J17_Stage3", TalkPicture("Texture/Talkimg/Japan/Talk_Japan"));
		Assert.Equal("C6C17_Stage3", TalkPicture("Texture/Talkimg/China/Talk_China"));

		// At Stage 16 the mark goes on entry 17; closing the map hides every mark.
		game = Title("Stage=16");
		game.Do("wait 1.1", "tap Saved", "wait 1.2");
		Assert.True(Shows("Stage17_Unlock"));
		game.Do("tap Map_Exit", "wait 1.2");
		for (int i = 1; i <= 17; i++)
			Assert.False(Shows("Stage" + i + "_Unlock"));
	}

	[Fact]
	public void OptionsSetMusicSoundAndLanguageShowTheCreditsAndGiveTheTitleBack()
	{
		Game game = Title();
		game.Do("wait 1.1", "tap Option");
		Assert.True(Shows("Option_Save") && Takes("Option_Music_Off"));
		game.Do("tap Option_Music_Off", "tap Option_Sound_Off", "tap Option_Language_Left");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(0f, Game.Get("BGM").audio.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		// Left from language 0 wraps around to 3, and Right from 3 wraps back to 0.
		Assert.Equal(3, PlayerPrefs.GetInt("Language"));
		Assert.Equal("btn_chi", Picture("Option_Language"));
		game.Do("tap Option_Music_On", "tap Option_Sound_On", "tap Option_Language_Right");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0, PlayerPrefs.GetInt("Language"));
		Assert.Equal("btn_on_focus", Picture("Option_Sound_On"));
		Assert.Equal("btn_off_nor", Picture("Option_Sound_Off"));
		Assert.Equal("btn_english", Picture("Option_Language"));
		game.Do("tap Option_Credit", "wait 1.2");
		// The credits fade fully in, and one tap fades them out and turns off their collider.
		Assert.True(Takes("Credit") && Game.Get("Credit").renderer.material.color.a == 1f);
		game.Do("tap Credit");
		Assert.False(Takes("Credit") || Game.Get("Credit").renderer.material.color.a > 0f);
		// While the panel is open the title takes no taps; Save hands them back.
		game.Do("tap New Game", "wait 0.1");
		Assert.Equal("Stage_Title", game.Scene);
		game.Do("tap Option_Save");
		Assert.False(Shows("Option_Save") || Takes("Option_Music_Off") || Takes("AlphaBlackBG70Per"));
		game.Do("tap New Game", "wait 0.1");
		Assert.Equal("StagePrologue", game.Scene);
	}

	[Fact]
	public void CollectionShowsOnlyCollectedItemsAndTheirDetailInTheSavedLanguage()
	{
		Game game = Title("Item2=1", "Language=1");
		// The Item button opens the collection with only the collected entries.
		game.Do("wait 1.1", "tap Item");
		Assert.True(Shows("Collection_Inv") && Shows("Collection_2") && Takes("Collection_2"));
		Assert.False(Shows("Collection_1") || Takes("Collection_1"));
		game.Do("tap Collection_1");
		Assert.False(Shows("Item_Info"));
		game.Do("tap Collection_2");
		Assert.True(Shows("Item_Info") && Shows("Item_InfoText"));
		Assert.Equal("img_2", Picture("Item_Info"));
		Assert.Equal("txt_2", Picture("Item_InfoName"));
		Assert.Equal("itxt_02", Picture("Item_InfoText"));
		// Opening a detail also plays that item's voice clip.
		Assert.Equal("desc_dazy", Game.Get("Item_InfoText").audio.lastPlayed);
		game.Do("tap ItemInfo_Close");
		Assert.False(Shows("Item_Info") || Shows("Item_InfoText"));
		Assert.True(Shows("Collection_2"));
		// The dim plate keeps the title's buttons from taps while the collection is open.
		game.Do("tap New Game", "wait 0.1", "tap Collection_Close");
		Assert.Equal("Stage_Title", game.Scene);
		Assert.False(Shows("Collection_Inv") || Shows("Collection_2") || Takes("AlphaBlackBG70Per"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PrivacyPolicyAsksToOpenThePolicyAddress()
	{
		Game game = Title();
		game.Do("wait 1.1", "tap PrivacyPolicy");
		// Exactly one address is asked for, and no other.
		Assert.Equal(new[] { "http://privacy.example/policy" }, Application.openedURLs);
	}
}
