/*
 * Plays Stages 7, 8, 9 and 9-1 through scripted Game.Do commands (tap, wait, send,
 * press/drag/release, key). After each run it checks saved PlayerPrefs values, renderer and
 * collider states, last animation clips and the loaded scene. Do returns the Game, so the step
 * arrays and literal steps are chained in play order. The waits are sized so that each tap lands
 * after the clip or event before it has finished. The tests that load a following scene tolerate
 * only engine errors that mention a missing scene table entry.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Stage7Stage9Tests
{
	// Stage7: the dragon's first talk, the climb (its end is the ClimbAni clip's IdleAni event), a stone at the
	// hunter (the stone clip's HitAni event is the hit), the way down (IdleAni2) with the saddle and the second talk.
	static readonly string[] DragonTalk = { "tap Dragon", "wait 2", "tap Talk_OnuleTouch", "tap Talk_DragonTouch", "tap Talk_DragonTouch", "wait 1.5" };
	/// <summary>
	/// The climb's end does not come from the clip here; the test sends the IdleAni event by hand,
	/// and only after that do stones fly.
	/// </summary>
	static readonly string[] Climb = { "tap ClimbArea", "wait 6", "send OnuleBox IdleAni" };
	/// <summary>
	/// One throw and its hit; the bell falls and the climb area reopens only on the fifth repeat,
	/// so the tests chain this array five times.
	/// </summary>
	static readonly string[] HitHunter = { "tap Bandit_Hunter_LOL", "wait 1.5", "send Stone HitAni", "wait 2" };
	static readonly string[] SaddleAndRide =
	{
		"tap ClimbArea", "wait 4.5", "send OnuleBox IdleAni2", "tap UI_Saddle", "wait 3",
		"tap Dragon", "wait 6", "tap Talk_DragonTouch", "tap Talk_OnuleTouch", "tap Talk_DragonTouch", "tap Talk_DragonTouch", "wait 1",
		"press UI_SaddleInv", "drag Dragon", "release", "wait 4",
	};

	// Stage9: the snowshoes put on, Neili's and the frog's talks, which start the card game.
	static readonly string[] ToCardGame =
	{
		"press UI_Snowshose", "drag OnuleBox", "release", "tap Neili_Cry", "wait 2",
		"tap Talk_OnuleTouch", "tap Talk_NeiliTouch", "tap Talk_OnuleTouch", "tap Talk_NeiliTouch", "tap Talk_OnuleTouch",
		"tap Frog_Idle", "wait 3", "tap Talk_FrogTouch", "wait 3.5",
	};
	/// <summary>
	/// Seven pairs of taps on consecutive cards with a wait after each pair: k = 0 gives Card1,
	/// Card2, and k = 6 gives Card13, Card14. Take(3) is therefore exactly the first pair, and
	/// Skip(3) is the other six.
	/// </summary>
	static readonly string[] AllPairs = Enumerable.Range(0, 7).SelectMany(k => new[] { "tap Card" + (2 * k + 1), "tap Card" + (2 * k + 2), "wait 1" }).ToArray();

	/// <summary>
	/// Counts Card1 to Card14 that still carry a Card component: 14 right after the deal and 0 once
	/// every pair is matched.
	/// </summary>
	static int Cards() { return Enumerable.Range(1, 14).Count(n => Game.Get("Card" + n).GetComponent<Card>() != null); }

	[Fact]
	public void Stage7TheBanditsFallTheSaddleIsWonAndTheDragonCarriesTheHeroToStage8()
	{
		// The short wait lets the scene's start code run before the saved Stage value is read.
		Game game = new Game("Stage7").Do("wait 0.1");
		Assert.Equal(7, PlayerPrefs.GetInt("Stage"));
		// Five HitHunter runs give the hunter's fifth hit; the trailing wait lets the bell's fall
		// finish.
		game.Do(DragonTalk).Do(Climb).Do(HitHunter).Do(HitHunter).Do(HitHunter).Do(HitHunter).Do(HitHunter).Do("wait 1");
		Assert.True(Game.Get("Bell_Fall03").renderer.enabled);
		Assert.Equal("DropAniSaddle", Game.Get("UI_Saddle").animation.lastClip);
		game.Do(SaddleAndRide);
		// The saddle, dragged onto the dragon during the ride, leaves Item18 saved as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Item18"));
		Assert.Equal("Stage8", game.Scene);
		// Missing scene table entries are expected when a scene loads; any other error fails the
		// test.
		Assert.DoesNotContain(Engine.Errors, e => !e.Contains("scene table has no"));
	}

	[Fact]
	public void Stage7StonesOnlyFlyAfterTheClimbAndTheBellDropsOnlyAtTheHuntersFifthHit()
	{
		Game game = new Game("Stage7");
		// Tapped before the climb, the hunter draws no stone.
		game.Do(DragonTalk).Do("tap Bandit_Hunter_LOL", "wait 1.5");
		Assert.False(Game.Get("Stone").renderer.enabled);
		// Four hits are one short: the bell stays up and the climb area stays closed.
		game.Do(Climb).Do(HitHunter).Do(HitHunter).Do(HitHunter).Do(HitHunter).Do("wait 1");
		Assert.False(Game.Get("Bell_Fall03").renderer.enabled);
		Assert.False(Game.Get("ClimbArea").collider.enabled);
		game.Do(HitHunter).Do("wait 1");
		// The fifth hit turns the climb area's collider back on.
		Assert.True(Game.Get("ClimbArea").collider.enabled);
	}

	[Fact]
	public void Stage8SixSeaCreaturesAreGatheredThenTheWayLeftLoadsStage9()
	{
		Game game = new Game("Stage8").Do("wait 0.1");
		Assert.Equal(8, PlayerPrefs.GetInt("Stage"));
		Assert.True(Game.Get("Talk_Onule").renderer.enabled);
		// The talk's dim plate holds a tap on the field.
		game.Do("tap Crab", "wait 1.5");
		// The tap was taken by the dim plate, so the crab was not gathered.
		Assert.Equal(0, PlayerPrefs.GetInt("Item5"));
		// The talk is closed first, and then the creatures are tapped in the order the stage
		// allows, each with a wait long enough for the hero's walk.
		game.Do("tap Talk_OnuleTouch", "tap Talk_DragonTouch", "tap Talk_DragonTouch", "wait 1.5",
			"tap Crab", "wait 1.5", "tap SeaShell", "wait 1.5", "tap TrumpetShell2", "wait 1.5",
			"tap StarFish", "wait 4", "tap HermitCrab", "wait 4", "tap TrumpetShell1", "wait 4");
		foreach (int item in new[] { 5, 9, 14, 4, 19 })
			Assert.Equal(1, PlayerPrefs.GetInt("Item" + item));
		// The eight-second wait covers the walk to the left edge and the scene load.
		game.Do("tap ArrowLeft", "wait 8");
		Assert.Equal("Stage9", game.Scene);
		Assert.DoesNotContain(Engine.Errors, e => !e.Contains("scene table has no"));
	}

	[Fact]
	public void Stage8TheStarfishWaitsForTheFirstThreeAndTheWayLeftForAllSix()
	{
		Game game = new Game("Stage8");
		game.Do("tap Talk_OnuleTouch", "tap Talk_DragonTouch", "tap Talk_DragonTouch", "wait 1.5", "tap StarFish", "wait 4",
			"tap Crab", "wait 1.5", "tap SeaShell", "wait 1.5", "tap TrumpetShell2", "wait 1.5");
		// Tapped before the first three, the starfish is neither taken nor hidden, and the way
		// left stays shut.
		Assert.Equal(0, PlayerPrefs.GetInt("Item14"));
		Assert.True(Game.Get("StarFish").renderer.enabled);
		Assert.False(Game.Get("ArrowLeft").collider.enabled);
		// Tapped while the hero walks, the trumpet shell (not allowed before the starfish) draws him over but is
		// not taken nor counted; it is gathered in its turn, and only then does the way left open.
		game.Do("tap MoveArea", "wait 0.1", "tap TrumpetShell1", "wait 5", "tap StarFish", "wait 4", "tap HermitCrab", "wait 4");
		// The trumpet shell tapped mid-walk was not saved, even after the starfish and the hermit
		// crab.
		Assert.Equal(0, PlayerPrefs.GetInt("Item19"));
		Assert.False(Game.Get("ArrowLeft").collider.enabled);
		game.Do("tap TrumpetShell1", "wait 4");
		Assert.Equal(1, PlayerPrefs.GetInt("Item19"));
		Assert.True(Game.Get("ArrowLeft").collider.enabled);
	}

	[Fact]
	public void Stage9TheCardGameIsWonAndTheShuttleGivenToNeiliLoadsStage9_1()
	{
		Game game = new Game("Stage9").Do("wait 0.1");
		Assert.Equal(9, PlayerPrefs.GetInt("Stage"));
		game.Do(ToCardGame);
		// All fourteen cards are dealt once the frog's talk ends.
		Assert.Equal(14, Cards());
		// Card1 and Card3 do not match, and Card3's last clip is CardTouch2.
		game.Do("tap Card1", "tap Card3", "wait 1");
		Assert.Equal("CardTouch2", Game.Get("Card3").animation.lastClip);
		game.Do(AllPairs.Take(3).ToArray());
		// A matching pair (Card1, Card2) leaves Card1's last clip as CardTouch.
		Assert.Equal("CardTouch", Game.Get("Card1").animation.lastClip);
		game.Do(AllPairs.Skip(3).ToArray()).Do("wait 1");
		Assert.Equal(0, Cards());
		// After the win, the frog's talk drops the shuttle, which is dragged onto Neili; her talk
		// then opens the way left.
		game.Do("tap Talk_FrogTouch", "wait 1", "tap UI_ShuttleDrop", "wait 6", "press UI_Shuttle", "drag Neili_Cry", "release",
			"tap Talk_OnuleTouch", "tap Talk_NeiliTouch", "tap Talk_OnuleTouch", "tap Talk_NeiliTouch", "tap Talk_NeiliTouch", "tap Talk_NeiliTouch",
			"wait 1.5", "tap ArrowLeft", "wait 8");
		Assert.Equal("Stage9-1", game.Scene);
		Assert.DoesNotContain(Engine.Errors, e => !e.Contains("scene table has no"));
	}

	[Fact]
	public void Stage9NeiliRefusesTheHeroWithoutSnowshoes()
	{
		Game game = new Game("Stage9");
		game.Do("tap Neili_Cry", "wait 1");
		// Without snowshoes, the hero plays the disagree clip and no talk box opens.
		Assert.Equal("disagree", Game.Get("Onule").animation.lastClip);
		Assert.False(Game.Get("UI_TextBG").renderer.enabled);
	}

	[Fact]
	public void Stage9DealsTheCardsAgainOnASecondVisit()
	{
		Game game = new Game("Stage9");
		game.Do(ToCardGame).Do(AllPairs).Do("wait 2");
		// Restarting the scene keeps the saved prefs; the cards are still dealt a second time.
		game.Player.Start("Stage9");
		game.Do(ToCardGame);
		Assert.Equal(14, Cards());
	}

	[Fact]
	public void Stage9_1TheHerosWalkLoadsStage10()
	{
		Game game = new Game("Stage9-1").Do("wait 3");
		// Entering Stage9-1 already saves Stage as 10.
		Assert.Equal(10, PlayerPrefs.GetInt("Stage"));
		Assert.Equal("9-1 OnuleMove", Game.Get("Onule").animation.lastClip);
		// The walk clip's NextScene event is sent by hand to start the load.
		game.Do("send Onule NextScene", "wait 1.5");
		Assert.Equal("Stage10", game.Scene);
	}
}
