/*
 * Plays Stage12, Stage12-1, Stage13, the return story and the epilogue. Helpers replay each
 * scene's opening talk up to its drag game: season words onto slots in Stage12, weather icons onto
 * slots in Stage12-1, and word rounds onto strings in Stage13. A right drop is expected to turn
 * colliders off and a wrong one to send the piece back with its collider on, while finishing hides
 * the game and opens the next talk. The story scenes are stepped by talk taps and waits and
 * checked through textures, alphas and the loaded scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Stage12EpilogueTests
{
	static Game Stage12WordGame()
	{
		// Do returns the game, so the helper builds, steps and returns it in one expression; the
		// guard is tapped 1 s in and two talk taps open the word game 1.5 s later.
		return new Game("Stage12").Do("wait 1", "tap Guard", "wait 0.5", "tap Talk_GuardTouch", "tap Talk_GuardTouch", "wait 1.5");
	}

	[Fact]
	public void Stage12SeasonWordGameThenExitLoadsStage12_1()
	{
		Game game = Stage12WordGame();
		Assert.Equal(14, PlayerPrefs.GetInt("Stage"));
		// The clouds drift at their depth.
		Assert.Equal(-10f, Game.Get("Cloud01").transform.position.z);
		Assert.Equal(-10f, Game.Get("Cloud02").transform.position.z);
		Assert.True(Game.Get("Cloud01").transform.position.x < 3.877f);
		Assert.True(Game.Get("WordGame_Autumn").renderer.enabled);
		// Each season word goes on the slot of its own name; 1.2 s after the fourth the words are
		// hidden, but the exit stays shut until the guard's talk tap.
		foreach (string season in new[] { "Autumn", "Spring", "Summer", "Winter" })
			game.Drop("WordGame_" + season, "WordGame_WordSlot_" + season);
		game.Do("wait 1.2");
		Assert.False(Game.Get("WordGame_Autumn").renderer.enabled);
		Assert.False(Game.Get("NextScene").collider.enabled);
		game.Do("tap Talk_GuardTouch", "tap NextScene", "wait 15");
		Assert.Equal("Stage12-1", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Stage12SeasonWordStaysOnItsSlotAndGoesBackFromAnother()
	{
		Game game = Stage12WordGame();
		Vector3 start = Game.Get("WordGame_SpringBox").transform.position;
		// While dragged over a slot the box sits 0.5 left of and 0.3 above the slot at depth -30,
		// and is back at its start 0.6 s after a wrong release.
		game.Do("press WordGame_Spring", "drag WordGame_WordSlot_Winter");
		Vector3 slot = Game.Get("WordGame_WordSlot_Winter").transform.position;
		Assert.Equal(new Vector3(slot.x - 0.5f, slot.y + 0.3f, -30), Game.Get("WordGame_SpringBox").transform.position);
		game.Do("release", "wait 0.6");
		Assert.Equal(start, Game.Get("WordGame_SpringBox").transform.position);
		// Dropped on another word's slot it goes back as well and can be picked again.
		game.Drop("WordGame_Spring", "WordGame_WordSlot_Autumn");
		game.Do("wait 0.6");
		Assert.Equal(start, Game.Get("WordGame_SpringBox").transform.position);
		Assert.True(Game.Get("WordGame_Spring").collider.enabled);
		// Another word picked while the wrong one still shows: each goes back to its own start.
		Vector3 summer = Game.Get("WordGame_SummerBox").transform.position;
		// Two wrong drops before the 0.6 s return: each box must go back to the start read for it,
		// not to the other's.
		game.Drop("WordGame_Spring", "WordGame_WordSlot_Winter");
		game.Drop("WordGame_Summer", "WordGame_WordSlot_Autumn");
		game.Do("wait 0.6");
		Assert.Equal(start, Game.Get("WordGame_SpringBox").transform.position);
		Assert.Equal(summer, Game.Get("WordGame_SummerBox").transform.position);
		// A right drop parks the box at a fixed place, locks the word and shows the game
		// background.
		game.Drop("WordGame_Autumn", "WordGame_WordSlot_Autumn");
		game.Do("wait 0.6");
		Assert.Equal(new Vector3(2.16f, 0.58f, -29f), Game.Get("WordGame_AutumnBox").transform.position);
		Assert.False(Game.Get("WordGame_Autumn").collider.enabled);
		Assert.True(Game.Get("WordGame_BG").renderer.enabled);
	}

	static Game Stage12_1WeatherGame()
	{
		// Stage12-1 needs one guard talk tap before its game, one fewer than Stage12.
		return new Game("Stage12-1").Do("wait 1", "tap Guard", "wait 0.5", "tap Talk_GuardTouch", "wait 1.5");
	}

	[Fact]
	public void Stage12_1WeatherWordGameThenExitLoadsStage13()
	{
		Game game = Stage12_1WeatherGame();
		Assert.True(Game.Get("UI_Weather_Icon_Cloudy").renderer.enabled);
		string[] icons = { "Cloudy", "Foggy", "Rainy", "Snowing", "Sunny", "Windy" };
		string[] slots = { "Cloud", "Fog", "Rain", "Snow", "Sun", "Wind" };
		// icons and slots are paired by index, so their order must match: Cloudy with Cloud
		// through Windy with Wind.
		for (int i = 0; i < 6; i++)
			game.Drop("UI_Weather_Icon_" + icons[i], "WeatherSlot_" + slots[i]);
		// The last icon placed shows its focus texture at once; 1.2 s later the icons are hidden
		// and the guard's next line shows.
		Assert.Equal("wether_wind_focus", Game.Get("UI_Weather_Icon_Windy").renderer.material.mainTexture.name);
		game.Do("wait 1.2");
		Assert.False(Game.Get("UI_Weather_Icon_Windy").renderer.enabled);
		Assert.True(Game.Get("Talk_E_GuardText2").renderer.enabled);
		game.Do("tap Talk_GuardTouch", "wait 1.2", "tap NextScene", "wait 1.5");
		Assert.Equal("Stage13", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Stage12_1WeatherIconOnAnotherWordGoesBack()
	{
		Game game = Stage12_1WeatherGame();
		Vector3 start = Game.Get("UI_Weather_Icon_Sunny").transform.position;
		// Sunny on the rain slot goes back with its normal texture and collider, and the slot
		// stays open for its own icon.
		game.Drop("UI_Weather_Icon_Sunny", "WeatherSlot_Rain");
		Assert.Equal(start, Game.Get("UI_Weather_Icon_Sunny").transform.position);
		Assert.True(Game.Get("UI_Weather_Icon_Sunny").collider.enabled);
		Assert.Equal("wether_sun_nor", Game.Get("UI_Weather_Icon_Sunny").renderer.material.mainTexture.name);
		Assert.True(Game.Get("WeatherSlot_Rain").collider.enabled);
		// On its own slot the icon is taken and both colliders go off.
		game.Drop("UI_Weather_Icon_Sunny", "WeatherSlot_Sun");
		Assert.False(Game.Get("UI_Weather_Icon_Sunny").collider.enabled);
		Assert.False(Game.Get("WeatherSlot_Sun").collider.enabled);
	}

	/// <summary>Drops each word of the round shown (still in the icon column) on its own string.</summary>
	static void PlayWordRound(Game game)
	{
		// The three checks pick the current round's words: shown, pickable and still at x below
		// -2; the wait after the loop separates one round from the next.
		for (int i = 1; i <= 20; i++)
		{
			GameObject word = Game.Get("Word_" + i);
			if (word.renderer.enabled && word.collider.enabled && word.transform.position.x < -2f)
				game.Drop("Word_" + i, "String_" + i);
		}
		game.Do("wait 1.2");
	}

	static Game Stage13WordGame()
	{
		// Skips to the game: 11.7 s covers the 6.5 s and 5.2 s waits of the full test, then the
		// three talk taps start the first round.
		return new Game("Stage13").Do("wait 11.7", "tap Talk_VoiceTouch", "tap Talk_OnuleTouch", "tap Talk_VoiceTouch", "wait 1.2");
	}

	[Fact]
	public void Stage13ThreeWordRoundsThenTheParentsAndStageReturn()
	{
		Game game = new Game("Stage13").Do("wait 6.5");
		Assert.Equal(15, PlayerPrefs.GetInt("Stage"));
		// At 6.5 s the hero stands within 0.1 of his spot.
		Assert.True(Vector2.Distance(new Vector2(-2.548f, -2.053f), Game.Get("OnuleBox").transform.position) <= 0.1f);
		game.Do("wait 5.2");
		Assert.True(Game.Get("Talk_E_VoiceText1").renderer.enabled);
		game.Do("tap Talk_VoiceTouch", "tap Talk_OnuleTouch", "tap Talk_VoiceTouch", "wait 1.2");
		// Three rounds clear the game; the background is then hidden and the voice's last line
		// shows.
		for (int round = 0; round < 3; round++)
			PlayWordRound(game);
		Assert.False(Game.Get("WordGameBG").renderer.enabled);
		Assert.True(Game.Get("Talk_E_VoiceText3").renderer.enabled);
		game.Do("tap Talk_VoiceTouch", "wait 4");
		// 4 s after that tap the mother is fully faded in.
		Assert.Equal(1f, Game.Get("Mother").renderer.material.color.a, 3);
		game.Do("tap Talk_MotherTouch", "tap Talk_MotherTouch", "tap Talk_MotherTouch", "tap Talk_FatherTouch", "tap Talk_OnuleTouch", "wait 8");
		Assert.Equal("StageReturn", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Stage13WrongWordGoesBackAndBlocksInputForAMoment()
	{
		Game game = Stage13WordGame();
		// Five of the twenty words show in the first round.
		List<int> shown = Enumerable.Range(1, 20).Where(i => Game.Get("Word_" + i).renderer.enabled).ToList();
		Assert.Equal(5, shown.Count);
		string word = "Word_" + shown[0];
		Vector3 start = Game.Get(word).transform.position;
		// The first word on the second's string goes back, stays pickable and sets
		// StageManager.control2 to 1; after 0.6 s the right drop is taken and closes its string.
		game.Drop(word, "String_" + shown[1]);
		Assert.Equal(start, Game.Get(word).transform.position);
		Assert.True(Game.Get(word).collider.enabled);
		Assert.Equal(1, StageManager.control2);
		game.Do("wait 0.6");
		game.Drop(word, "String_" + shown[0]);
		Assert.False(Game.Get("String_" + shown[0]).collider.enabled);
	}

	[Fact]
	public void ReturnStoryStepsThroughTheScenesInTheSavedLanguage()
	{
		Game game = new Game("StageReturn");
		// As in the prologue, language 1 picks the Talk_ texts over the Talk_E_ ones.
		PlayerPrefs.SetInt("Language", 1);
		game.Do("wait 2.5");
		Assert.Equal(16, PlayerPrefs.GetInt("Stage"));
		Assert.True(Game.Get("Talk_OnuleText1").renderer.enabled);
		Assert.False(Game.Get("Talk_E_OnuleText1").renderer.enabled);
		// Each change of scene in the story takes a 6.5 s wait; the ReturnBG1 texture name shows
		// which one is up.
		game.Do("tap Talk_OnuleTouch", "tap Talk_FatherTouch", "wait 6.5");
		Assert.Equal("06_Return", Game.Get("ReturnBG1").renderer.material.mainTexture.name);
		game.Do("tap Talk_FatherTouch", "wait 6.5", "tap Talk_OnuleTouch", "wait 6.5");
		Assert.Equal("03_Return", Game.Get("ReturnBG1").renderer.material.mainTexture.name);
		game.Do("tap Talk_DragonTouch", "tap Talk_OnuleTouch", "wait 6.5",
			"tap Talk_OnuleTouch", "tap Talk_LotusTouch", "tap Talk_OnuleTouch", "tap Talk_OnuleTouch", "wait 6.5");
		Assert.True(Game.Get("ReturnBG2").renderer.enabled);
		Assert.True(Game.Get("Talk_OnuleText7").renderer.enabled);
		game.Do("tap Talk_OnuleTouch", "wait 4.5");
		Assert.Equal("StageEpilogue", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EpilogueFadesInTurnThenTheCreditsReturnToTheTitle()
	{
		Game game = new Game("StageEpilogue").Do("wait 1.5");
		// At 1.5 s the first picture is in and its second layer still out; the credit tap swaps
		// them, fades in the second picture and turns the credit collider off.
		Assert.Equal(1f, Game.Get("EP_01").renderer.material.color.a, 3);
		Assert.Equal(0f, Game.Get("EP_01g").renderer.material.color.a, 3);
		game.Do("tap Credit", "wait 3");
		Assert.Equal(0f, Game.Get("EP_01").renderer.material.color.a, 3);
		Assert.Equal(1f, Game.Get("EP_01g").renderer.material.color.a, 3);
		Assert.Equal(1f, Game.Get("EP_02").renderer.material.color.a, 3);
		Assert.False(Game.Get("Credit").collider.enabled);
		// 22 s later the credit is fully shown, and a tap returns to the title within 0.1 s.
		game.Do("wait 22");
		Assert.Equal(1f, Game.Get("Credit").renderer.material.color.a, 3);
		Assert.Empty(Engine.Errors);
		game.Do("tap Credit", "wait 0.1");
		Assert.Equal("Stage_Title", game.Scene);
	}
}
