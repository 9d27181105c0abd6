/*
 * Plays Stage10, Stage10-1 and Stage11 through timed taps and drops, checking items, icons, the
 * saved stage, the camera and the weather display. Stage10's chain cuts and picks up plant and
 * resin (the shared CutAndPick steps), combines them through the bucket, drops the mix on the rock
 * and hands the repaired bucket to the fairy for the hammer. Stage11Puzzle replays the guard talks
 * up to the zoomed block puzzle so a test can start there. Wrong drops are expected to send icons
 * back to their slot with their colliders on, so they can be picked again.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Stage10Stage11Tests
{
	/// <summary>
	/// Cut the grass and pick up its drop, then take the resin and pick up its drop, each wait long
	/// enough for the walk and pickup; both Stage10 tests replay it after the opening wait.
	/// </summary>
	static readonly string[] CutAndPick = { "tap Grass02", "wait 8", "tap UI_DropPlant", "wait 6", "tap Resin", "wait 6",
		"tap UI_DropResin", "wait 5" };

	[Fact]
	public void Stage10RepairsTheBucketAndTheFairyGivesTheHammer()
	{
		// Stage9-1 has no StageManager, so the stage number left over is 9 when Stage10 wakes.
		StageManager.StageInfo = 9;
		Game game = new Game("Stage10");
		game.Do("wait 0.5");
		Assert.Equal(11, PlayerPrefs.GetInt("Stage"));
		game.Do("tap Taoist Fairy 2", "wait 4");
		Assert.True(Shows("Talk_Onule") && Shows("Talk_E_OnuleText1"));
		// The talk alternates hero and fairy touches; 3 s after the fifth tap the text background
		// is gone.
		game.Do("tap Talk_OnuleTouch", "tap Talk_TaoistTouch", "tap Talk_OnuleTouch", "tap Talk_TaoistTouch", "tap Talk_OnuleTouch", "wait 3");
		Assert.False(Shows("UI_TextBG"));
		game.Do("tap Bucket_Broken", "wait 2");
		Assert.True(Shows("UI_Bucket"));
		game.Do(CutAndPick);
		Assert.True(Shows("UI_Plant") && Shows("UI_Resin"));
		// Plant on the bucket makes the first mix; resin on that mix makes the second, which
		// replaces both the first mix and the bucket icon.
		game.Drop("UI_Plant", "UI_Bucket");
		game.Drop("UI_Resin", "UI_Mix1");
		Assert.True(Shows("UI_Mix2") && !Shows("UI_Mix1") && !Shows("UI_Bucket"));
		// The second mix goes on the rock; the repaired bucket can then be tapped and shows in the
		// inventory 6 s later.
		game.Drop("UI_Mix2", "Rock");
		game.Do("wait 2", "tap Bucket_Fine", "wait 6");
		Assert.True(Shows("UI_BucketFine"));
		// The repaired bucket given to the fairy opens her next talk one second later.
		game.Drop("UI_BucketFine", "Taoist Fairy 2");
		game.Do("wait 1");
		Assert.True(Shows("Talk_TaoistFairy") && Shows("Talk_E_TaoistText3"));
		game.Do("tap Talk_TaoistTouch", "tap Talk_OnuleTouch", "tap Talk_TaoistTouch", "wait 3");
		Assert.True(Shows("UI_HammerField"));
		game.Do("tap UI_HammerField", "wait 6");
		Assert.Equal(1, PlayerPrefs.GetInt("Item10"));
		Assert.True(Shows("UI_Hammer"));
		game.Do("tap NextScene", "wait 8");
		Assert.Equal("Stage10-1", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Stage10WrongDropsGoBackToTheirSlots()
	{
		Game game = new Game("Stage10");
		game.Do("wait 0.5");
		game.Do(CutAndPick);
		Vector3 plant = Game.Get("UI_Plant").transform.position;
		Vector3 resin = Game.Get("UI_Resin").transform.position;
		// Four wrong drops: plant on resin, resin on the hero, resin on the rock before any mix
		// exists, and plant on empty space; none may combine anything.
		game.Drop("UI_Plant", "UI_Resin");
		game.Drop("UI_Resin", "OnuleBox");
		game.Drop("UI_Resin", "Rock");
		// Let go where no collider lies (the hidden loading screen's spot, off the field).
		game.Drop("UI_Plant", "Loading");
		// Only x comes from the slot read before the drops; y and z are fixed values, the same
		// ones the grass and hammer checks use.
		Assert.Equal(new Vector3(plant.x, -2.205f, -25f), Game.Get("UI_Plant").transform.position);
		Assert.Equal(new Vector3(resin.x, -2.205f, -25f), Game.Get("UI_Resin").transform.position);
		Assert.True(Game.Get("UI_Plant").collider.enabled && Game.Get("UI_Resin").collider.enabled);
		Assert.False(Shows("UI_Mix1") || Shows("UI_Mix2") || Shows("Bucket_Fine"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Stage10_1WalksOnToStage11()
	{
		Game game = new Game("Stage10-1");
		// After 3 s Stage10-1 has saved 12 and plays its walking clip; NextScene is then sent to
		// Onule itself, and Stage11 is loaded 1.5 s later.
		game.Do("wait 3");
		Assert.Equal(12, PlayerPrefs.GetInt("Stage"));
		Assert.Equal("10-1 OnuleMove", Game.Get("Onule").animation.lastClip);
		game.Do("send Onule NextScene", "wait 1.5");
		Assert.Equal("Stage11", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>Stage11 from its start to the zoomed-in puzzle: the three talks with the guard, then the starter.</summary>
	static Game Stage11Puzzle()
	{
		Game game = new Game("Stage11");
		// Same steps as the start of Stage11BlockPuzzleOpensTheGate, with its 1 s and 3 s waits
		// merged into one 4 s wait.
		game.Do("wait 0.5", "tap Guard", "wait 3", "tap Talk_OnuleTouch", "wait 6", "tap Talk_GuardTouch",
			"tap Guard", "tap Talk_GuardTouch", "tap Talk_GuardTouch", "wait 4", "tap MiniGameStarter", "wait 6");
		return game;
	}

	[Fact]
	public void Stage11BlockPuzzleOpensTheGate()
	{
		Game game = new Game("Stage11");
		game.Do("wait 0.5");
		Assert.Equal(13, PlayerPrefs.GetInt("Stage"));
		game.Do("tap Guard", "wait 3", "tap Talk_OnuleTouch");
		Assert.True(Shows("Guard_Angry"));
		game.Do("wait 6");
		Assert.True(Shows("Talk_E_GuardText1"));
		game.Do("tap Talk_GuardTouch");
		Assert.True(Shows("Guard_Helpless"));
		game.Do("tap Guard", "tap Talk_GuardTouch", "tap Talk_GuardTouch", "wait 1");
		Assert.True(Shows("Guard_Hand") || Shows("Guard_Hand2") || Shows("Guard_Point"));
		game.Do("wait 3", "tap MiniGameStarter", "wait 6");
		// An orthographic size under 4 shows the camera has zoomed in for the puzzle; once solved
		// it is back at 5.
		Assert.True(Camera.main.orthographicSize < 4f);
		// The hammer on the stone uncovers Block04; until then that block's collider is off, as
		// the next test checks.
		game.Drop("UI_Hammer", "Stone");
		game.Do("wait 2");
		Assert.True(Shows("Block04") && !Shows("Stone"));
		Vector3 start = Game.Get("Block01").transform.position;
		// Block01 dropped on another block's place goes back to where it started.
		game.Drop("Block01", "LocationBlock02");
		Assert.Equal(start, Game.Get("Block01").transform.position);
		// Names are built by joining strings, so the loop only fits one-digit numbers: i = 8 drops
		// Block08 on LocationBlock08.
		for (int i = 1; i <= 8; i++)
			game.Drop("Block0" + i, "LocationBlock0" + i);
		// A right drop snaps the block to its place's position.
		Assert.Equal(Game.Get("LocationBlock05").transform.position, Game.Get("Block05").transform.position);
		game.Do("wait 4");
		// Precision 3 compares the size rounded to three decimals, 4 s after the last block.
		Assert.Equal(5f, Camera.main.orthographicSize, 3);
		Assert.Equal(new Vector3(0, 0, -50), Camera.main.transform.position);
		game.Do("tap Guard", "wait 4", "tap Talk_GuardTouch", "wait 5");
		// Only after the guard's last talk is the Next collider on, 5 s after the talk tap.
		Assert.True(Game.Get("Next").collider.enabled);
		Assert.Empty(Engine.Errors);
		game.Do("tap Next", "wait 4");
		Assert.Equal("Stage12", game.Scene);
	}

	[Fact]
	public void Stage11HammerMissesAndTheHiddenBlockWaitsForTheStone()
	{
		Game game = Stage11Puzzle();
		Vector3 hammer = Game.Get("UI_Hammer").transform.position;
		// The hammer on a block rather than the stone goes back to its slot x with the fixed y and
		// z; the stone stays and Block04 stays unpickable.
		game.Drop("UI_Hammer", "Block01");
		Assert.Equal(new Vector3(hammer.x, -2.205f, -25f), Game.Get("UI_Hammer").transform.position);
		Assert.True(Shows("Stone") && Shows("UI_Hammer"));
		Assert.False(Game.Get("Block04").collider.enabled);
		Assert.True(Game.Get("Block01").collider.enabled);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Stage11WeatherIconsChangeTheWeather()
	{
		Game game = new Game("Stage11");
		game.Do("wait 0.5");
		// Sub2 on the main icon shows rain, starts the rain emitter and plays its sound at a
		// point.
		game.Drop("UI_Weather_Icon_Sub2", "UI_Weather_Main");
		Assert.Equal("wether_rain_367x174", Picture("UI_Weather_Main"));
		Assert.True(Game.Get("Rain").particleEmitter.emit);
		Assert.Contains("weather_rainy", AudioSource.clipsPlayedAtPoint);
		Vector3 snow = Game.Get("UI_Weather_Icon_Sub3").transform.position;
		// Dropped on the gate the icon leaves the weather as it was and comes back to its own x
		// and y at depth -25.2, not the -25 of inventory icons.
		game.Drop("UI_Weather_Icon_Sub3", "Gate");
		Assert.Equal("wether_rain_367x174", Picture("UI_Weather_Main"));
		Assert.Equal(new Vector3(snow.x, snow.y, -25.2f), Game.Get("UI_Weather_Icon_Sub3").transform.position);
		// Let go where no collider lies (the hidden loading screen's spot): back as well, and it can be picked again.
		game.Drop("UI_Weather_Icon_Sub3", "Loading");
		Assert.Equal(new Vector3(snow.x, snow.y, -25.2f), Game.Get("UI_Weather_Icon_Sub3").transform.position);
		// Choosing snow starts its emitter and turns the rain emitter off.
		game.Drop("UI_Weather_Icon_Sub3", "UI_Weather_Main");
		Assert.Equal("wether_snow_367x174", Picture("UI_Weather_Main"));
		Assert.True(Game.Get("SnowParticle").particleEmitter.emit);
		Assert.False(Game.Get("Rain").particleEmitter.emit);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void OtherStagesShowTheirFixedWeather()
	{
		new Game("Stage1").Do("wait 0.5");
		// Stage1 shows its fixed weather picture half a second in, without any drop.
		Assert.Equal("wether_wind_367x174", Picture("UI_Weather_Main"));
		Game game = new Game("Stage10");
		game.Do("wait 0.5");
		Vector3 icon = Game.Get("UI_Weather_Icon_Sub2").transform.position;
		// In Stage10 a dropped icon only goes back; the main icon has no texture, and tapping it
		// plays the cloudy sound from its own audio source.
		game.Drop("UI_Weather_Icon_Sub2", "UI_Weather_Main");
		Assert.Equal(icon, Game.Get("UI_Weather_Icon_Sub2").transform.position);
		Assert.Null(Game.Get("UI_Weather_Main").renderer.material.mainTexture);
		game.Do("tap UI_Weather_Main");
		Assert.Equal("weather_cloudy", Game.Get("UI_Weather_Main").audio.lastPlayed);
		Assert.Empty(Engine.Errors);
	}
}
