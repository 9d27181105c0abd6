/*
 * Exercises the in-stage interface: hint pages, the collection, the options panel, the back key,
 * letterboxing for screen shape and the parental gate. Shows and Picture come from Game through
 * the static import and read whether an object renders and which texture it shows. Each test
 * builds a new Game. Prefs set after construction take effect only through Player.Start, which
 * restarts the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class StageUITests
{
	/// <summary>
	/// Captures the four box positions in icon order so a later call can show that they were
	/// shuffled.
	/// </summary>
	static Vector3[] Boxes() { return Enumerable.Range(1, 4).Select(i => Game.Get("ParentalGateIconBox" + i).transform.position).ToArray(); }

	/// <summary>
	/// True only when the background and all four icons render.
	/// </summary>
	static bool GateShows() { return Shows("ParentalGateBG") && Enumerable.Range(1, 4).All(i => Shows("ParentalGateIcon" + i)); }

	[Fact]
	public void HintOpensOnTheStagesFirstPagePagesAndClosesBackToTheStage()
	{
		Game game = new Game("Stage1");
		game.Do("wait 1", "tap UI_Hint", "wait 2.5");
		Assert.True(Shows("UI_HintBlackBG"));
		// The hint opens on the stage's first page.
		Assert.Equal("h_01", Picture("UI_HintBG"));
		game.Do("tap UI_HintNext");
		Assert.Equal("h_02", Picture("UI_HintBG"));
		// Two Prev taps from the second page end on h_02 again.
		game.Do("tap UI_HintPrev", "tap UI_HintPrev");
		Assert.Equal("h_02", Picture("UI_HintBG"));
		// While open, the dim plate takes the stage's taps.
		game.Do("tap Bag", "wait 0.5");
		// No inventory clip has played, so the bag tap never reached the stage.
		Assert.Null(Game.Get("Inven").animation.lastClip);
		game.Do("tap UI_HintClose", "wait 2.5");
		Assert.False(Shows("UI_HintBlackBG"));
		// Closing also turns off the page buttons' colliders, not just their pictures.
		Assert.False(Game.Get("UI_HintNext").collider.enabled);
		game.Do("tap Bag", "wait 0.5");
		Assert.Equal("InvenAni", Game.Get("Inven").animation.lastClip);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CollectionOpensFromTheOptionTabWithTheCollectedItemsAndClosesBackToTheStage()
	{
		Game game = new Game("Stage3");
		// Set after the first Game so that the restart below reads them.
		PlayerPrefs.SetInt("Item6", 1);
		PlayerPrefs.SetInt("Language", 1);
		game.Player.Start("Stage3");
		// Before the panel is opened, neither the collected item nor the close button is active.
		Assert.False(Shows("Collection_6") || Game.Get("Collection_Close").collider.enabled);
		game.Do("wait 1", "tap UI_OptionPrev", "wait 1", "tap UI_OptionBox", "wait 1");
		Assert.True(Shows("Collection_6") && Game.Get("Collection_6").collider.enabled);
		// Item 2 was never collected, so its entry neither shows nor takes taps, and tapping it
		// opens no detail.
		Assert.False(Shows("Collection_2") || Game.Get("Collection_2").collider.enabled);
		game.Do("tap Collection_2");
		Assert.False(Shows("Item_Info"));
		game.Do("tap Collection_6");
		Assert.Equal("img_6", Picture("Item_Info"));
		Assert.Equal("itxt_06", Picture("Item_InfoText"));
		game.Do("tap ItemInfo_Close", "tap Collection_Close", "wait 0.5");
		// Closing clears the panel, its entries and the dim plate's collider, so the stage takes
		// taps again.
		Assert.False(Shows("Collection_Inv") || Shows("Collection_6") || Game.Get("AlphaBlackBG70Per").collider.enabled);
		game.Do("tap JangSang", "wait 2.5");
		Assert.True(Shows("UI_TextBG"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void OptionsMuteMusicAndSoundTheNextSceneStartsMutedAndExitGoesToTheTitle()
	{
		// Stage3 and Stage5 lay the dim plate that the panel is shown with; the panel's buttons lie in front of it.
		Game game = new Game("Stage3");
		game.Do("wait 1", "tap UI_Option");
		Assert.True(Shows("UI_OptionBG") && Shows("UI_Option_Music_Off") && Shows("UI_OptionResume") && Shows("AlphaBlackBG70Per"));
		game.Do("tap UI_Option_Music_Off");
		// A Music value of 1 means muted, and the BGM volume drops to 0 at once.
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(0f, Game.Get("BGM").audio.volume);
		Assert.Equal("btn_off_focus", Picture("UI_Option_Music_Off"));
		Assert.Equal("btn_on_nor", Picture("UI_Option_Music_On"));
		Assert.Equal("1_UI_button_pressed", AudioSource.clipsPlayedAtPoint.Last());
		// Records the count of clips played at a point; with Sound off, later button taps must add
		// none.
		int played = AudioSource.clipsPlayedAtPoint.Count;
		game.Do("tap UI_Option_Sound_Off", "tap UI_OptionResume");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("btn_off_focus", Picture("UI_Option_Sound_Off"));
		Assert.Equal("btn_on_nor", Picture("UI_Option_Sound_On"));
		Assert.False(Shows("UI_OptionBG") || Shows("UI_OptionResume") || Shows("AlphaBlackBG70Per"));
		game.Do("tap JangSang", "wait 2.5");
		Assert.True(Shows("UI_TextBG"));
		Assert.Empty(Engine.Errors);

		// Stage5 starts with the muted settings already saved.
		game.Player.Start("Stage5");
		game.Do("wait 1");
		Assert.Equal(0f, Game.Get("BGM").audio.volume);
		Assert.Equal("btn_off_focus", Picture("UI_Option_Music_Off"));
		Assert.Equal("btn_off_focus", Picture("UI_Option_Sound_Off"));
		game.Do("tap UI_Hint", "wait 2.5", "tap UI_HintClose", "wait 2.5");
		// The count is unchanged, so the hint's taps played no sound.
		Assert.Equal(played, AudioSource.clipsPlayedAtPoint.Count);
		// Exit leaves the stage for the title screen.
		game.Do("tap UI_Option", "tap UI_OptionExit", "wait 1.5");
		Assert.Equal("Stage_Title", game.Scene);
	}

	[Fact]
	public void BackButtonEndsTheAnalyticsSessionAndQuits()
	{
		Game game = new Game("Stage1");
		// The escape key stands for the device's back button.
		game.Do("wait 1", "key escape");
		Assert.True(FlurryAndroid.sessionEnded);
		Assert.True(game.Player.Stopped);
	}

	[Fact]
	public void ResolutionBandsATallerScreenTo16By9AndLeavesA16By9ScreenWhole()
	{
		// Screen size is shared state, so it is saved here and restored in the finally block for
		// other tests.
		int width = Screen.width, height = Screen.height;
		try
		{
			Screen.width = 1280;
			Screen.height = 1024;
			Game game = new Game("Stage1");
			// At 1280 by 1024, a 16:9 picture needs 720 rows, and 720 / 1024 ≈ 0.703 of the
			// height; the leftover (1 − 0.703) / 2 ≈ 0.148 goes to each band.
			Assert.Equal(0.703f, Camera.main.rect.height, 3);
			Assert.Equal(0.148f, Camera.main.rect.y, 3);
			Assert.Equal(1f, Camera.main.rect.width);
			// Taps still land through the band.
			game.Do("wait 1", "tap UI_Hint", "wait 2.5");
			Assert.True(Shows("UI_HintBlackBG"));

			// 1280 by 720 is exactly 16:9, so the camera keeps the whole screen.
			Screen.height = 720;
			new Game("Stage1");
			Assert.Equal(new Rect(0, 0, 1, 1), Camera.main.rect);
		}
		finally
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	// The gate's right and wrong sounds are loaded in Stage3, the stage with the store's objects.
	[Fact]
	public void ParentalGateNeedsFiveSnowPicksWrongOnesShakeAndItClosesForTheStore()
	{
		Game game = new Game("Stage3");
		game.Do("wait 1");
		Assert.False(Shows("ParentalGateBG"));
		// The gate is opened by message rather than by a store tap.
		game.Do("send ParentalGate ShowParentalGate");
		Assert.True(GateShows());
		// control2 is 1 while the gate is open and returns to 0 when it closes.
		Assert.Equal(1, StageManager.control2);
		Vector3[] slots = Boxes();
		// Icon1 is a wrong pick: it plays its shake and the boxes stay in place.
		game.Do("tap ParentalGateIcon1");
		Assert.True(Game.Get("ParentalGateIcon1").animation.isPlaying);
		Assert.Equal(slots, Boxes());
		// Four right picks leave the gate open but reshuffle the boxes.
		game.Do("tap ParentalGateIcon3", "tap ParentalGateIcon3", "tap ParentalGateIcon3", "tap ParentalGateIcon3");
		Assert.True(GateShows());
		Assert.NotEqual(slots, Boxes());
		// Sorted by x, the positions are equal, so only the icons' order among the same slots
		// changed.
		Assert.Equal(slots.OrderBy(p => p.x), Boxes().OrderBy(p => p.x));
		// The fifth right pick closes the gate and plays the correct-answer sound.
		game.Do("tap ParentalGateIcon3");
		Assert.False(Shows("ParentalGateBG") || Shows("ParentalGateIcon3"));
		Assert.Equal(0, StageManager.control2);
		Assert.Equal("54_correct_answer", AudioSource.clipsPlayedAtPoint.Last());
		// StageOption reads StageManager's last hit on every release; none exists while the gate holds the taps.
		Assert.DoesNotContain(Engine.Errors, e => e.Contains("ParentalGate"));
	}

	[Fact]
	public void ParentalGateCancelClosesAtAnyCountAndTheCountStartsAgain()
	{
		Game game = new Game("Stage3");
		// Cancel after two picks closes the gate and resets control2.
		game.Do("wait 1", "send ParentalGate ShowParentalGate", "tap ParentalGateIcon3", "tap ParentalGateIcon3", "tap ParentalGateCancel");
		Assert.False(GateShows());
		Assert.Equal(0, StageManager.control2);
		// Four more picks leave the gate open, so the two earlier picks were not kept.
		game.Do("send ParentalGate ShowParentalGate", "tap ParentalGateIcon3", "tap ParentalGateIcon3", "tap ParentalGateIcon3", "tap ParentalGateIcon3");
		Assert.True(GateShows());
		game.Do("tap ParentalGateCancel");
		Assert.False(GateShows());
		Assert.DoesNotContain(Engine.Errors, e => e.Contains("ParentalGate"));
	}
}
