/*
 * Plays the prologue, Stage1 and Stage2 through scripted steps (waits, taps, press-drag-release
 * moves and drops) and checks saved PlayerPrefs values, shown objects, animation clips, static
 * game fields and the loaded scene at each point. Each test builds its own Game from a named scene
 * and then depends on the order of its steps: an item must be equipped before the event that needs
 * it, and taps made while an event plays are dropped, so the waits are sized to let each event end
 * first. The longer runs also check that no engine errors were logged before leaving the scene.
 */
using UnityEngine;
using Xunit;
using static Game;

public class PrologueStage1Stage2Tests
{
	[Fact]
	public void PrologueTalksInTheSavedLanguageGivesGogglesAndDaggerAndLeadsToStage1()
	{
		Game game = new Game("StagePrologue");
		// Language 1 makes the talk use the Talk_ texts rather than the Talk_E_ ones, as the next
		// asserts check; it is set before the first wait, while the talk has not appeared yet.
		PlayerPrefs.SetInt("Language", 1);
		game.Do("wait 6.7");
		Assert.True(Shows("Talk_GrandMotherText1"));
		Assert.False(Shows("Talk_E_GrandMotherText1"));
		game.Do("tap Talk_GrandMotherTouch");
		Assert.True(Shows("Talk_GrandMotherText2"));
		Assert.False(Shows("Talk_GrandMotherText1"));
		// Taps on the manual and on the grandmother are mixed into the talk, and 0.1 s later the
		// third line must still follow.
		game.Do("tap Talk_GrandMotherTouch", "tap UI_Manual1", "tap GrandMother_idle", "wait 0.1");
		Assert.True(Shows("Talk_GrandMotherText3"));
		game.Do("tap Talk_GrandMotherTouch", "tap Talk_GrandMotherTouch", "wait 2.7");
		// PlayerPrefs.GetInt gives 0 for a key never set, so these checks fail unless the gift
		// step saved 1 under both keys.
		Assert.Equal(1, PlayerPrefs.GetInt("Item1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Item6"));
		Assert.True(Shows("Talk_GrandMotherText5"));
		Assert.Empty(Engine.Errors);
		// The first NextScene tap does not leave: 0.5 s later the prologue is still loaded, and
		// only after one more talk tap does NextScene reach Stage1, 8.4 s later.
		game.Do("tap NextScene", "wait 0.5");
		Assert.Equal("StagePrologue", game.Scene);
		game.Do("tap Talk_GrandMotherTouch", "wait 1.7", "tap NextScene", "wait 8.4");
		Assert.Equal("Stage1", game.Scene);
	}

	[Fact]
	public void Stage1TwisterNeedsTheGogglesThenGivesTheGloveAndLeadsToStage2()
	{
		Game game = new Game("Stage1");
		game.Do("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Stage"));
		// Without the goggles the twister trigger only makes the hero refuse: at 2.5 s the last
		// clip is disagree, and 1.5 s later the stage counter is still 0 and the grave is hidden.
		game.Do("tap Stage1_TwisterEventTriger", "wait 2.5");
		Assert.Equal("disagree", Game.Get("Onule").animation.lastClip);
		game.Do("wait 1.5");
		Assert.Equal(0, OnuleController._stage1Stage);
		Assert.False(Shows("Stage1_DustGrave"));
		// Opening the bag and dragging the goggle icon onto the hero equips them; the twister then
		// plays for 11 s and uncovers the grave.
		game.Do("tap Bag", "press UI_Goggle", "drag OnuleBox", "release");
		Assert.True(Shows("Goggle"));
		game.Do("tap Stage1_TwisterEventTriger", "wait 11");
		Assert.True(Shows("Stage1_DustGrave"));
		Assert.Equal(20f, Game.Get("OnuleBox").transform.position.z);
		// The arrival's lock (control 2) swallows the first tap after the twister; the second digs.
		game.Do("tap Stage1_DustGrave", "tap Stage1_DustGrave", "wait 4");
		Assert.True(Shows("UI_Glove"));
		// Tapping the glove saves its item flag and moves it to the inventory; a third twister tap
		// then needs 12 s to load Stage2.
		game.Do("tap UI_Glove", "wait 4");
		Assert.Equal(1, PlayerPrefs.GetInt("Item11"));
		Assert.True(Shows("UI_GloveInven"));
		game.Do("tap Stage1_TwisterEventTriger", "wait 12");
		Assert.Equal("Stage2", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void GogglesDroppedBesideTheHeroGoBackToTheirSlot()
	{
		Game game = new Game("Stage1");
		game.Do("wait 0.1");
		// The slot position is read before any drag so the return can be checked against it; only
		// x is compared here.
		Vector3 slot = Game.Get("UI_Goggle").transform.position;
		// The ground is not the hero, so the goggles stay unequipped and the icon's collider is
		// turned back on for the next pick.
		game.Do("press UI_Goggle", "drag Stage1_MoveArea", "release");
		Assert.False(Shows("Goggle"));
		Assert.True(Game.Get("UI_Goggle").collider.enabled);
		Assert.Equal(slot.x, Game.Get("UI_Goggle").transform.position.x);
		// Where the hidden grave lies the drop lands on the ground, and the goggles go back to the same slot.
		Vector3 back = Game.Get("UI_Goggle").transform.position;
		game.Drop("UI_Goggle", "Stage1_DustGrave");
		Assert.True(Game.Get("UI_Goggle").collider.enabled);
		Assert.Equal(back, Game.Get("UI_Goggle").transform.position);
		// Let go where no collider lies (the hidden loading screen's spot, off the field): back to the slot too.
		game.Drop("UI_Goggle", "Loading");
		Assert.True(Game.Get("UI_Goggle").collider.enabled);
		Assert.Equal(back, Game.Get("UI_Goggle").transform.position);
		// After three failed drops the icon still shows its normal picture.
		Assert.Equal("goggle_nor", Picture("UI_Goggle"));
	}

	[Fact]
	public void Stage2ExitOpensOnlyAfterTheThreeFlowersAndLeavesFromLayerZero()
	{
		Game game = new Game("Stage2");
		game.Do("wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("Stage"));
		// The bubble needs 15 s of walking and pickup before its item flag is saved.
		game.Do("tap BG_Bubble", "wait 15");
		Assert.Equal(1, PlayerPrefs.GetInt("Item7"));
		game.Do("tap MoveLayer2", "wait 14");
		Assert.Equal(1, PlayerPrefs.GetInt("Item16"));
		// While the hero is on layer 2 and a flower is still missing, the exit's collider stays
		// off.
		Assert.False(Game.Get("MoveArea2").collider.enabled);
		// From layer 2 the daisy only brings the hero back to layer 0; a second tap gathers it.
		game.Do("tap BG_Daisy", "wait 6");
		Assert.Equal(0, PlayerPrefs.GetInt("Item2"));
		game.Do("tap BG_Daisy", "wait 12");
		Assert.Equal(1, PlayerPrefs.GetInt("Item2"));
		// The third flower turns the exit's collider on.
		Assert.True(Game.Get("MoveArea2").collider.enabled);
		Assert.Empty(Engine.Errors);
		game.Do("tap MoveArea2", "wait 21");
		Assert.Equal("Stage3", game.Scene);
	}

	[Fact]
	public void Stage2LeavesFromTheFirstLayer()
	{
		Game game = new Game("Stage2");
		// Here the flowers come in another order, daisy and rose first and the bubble last, which
		// leaves the layer counter at 1 when the exit is tapped.
		game.Do("tap BG_Daisy", "wait 12", "tap BG_Rose", "wait 17", "tap BG_Bubble", "wait 14");
		Assert.Equal(1, PlayerPrefs.GetInt("Item7"));
		Assert.Equal(1, Stage2Interaction._LayerMoveStage);
		// The test allows 16 s to leave from layer 1, against 21 s from layer 0 in the test above.
		game.Do("tap MoveArea2", "wait 16");
		Assert.Equal("Stage3", game.Scene);
	}

	[Fact]
	public void TapOnOpenGroundWalksTheHeroTowardItFacingIt()
	{
		Game game = new Game("Stage1");
		Vector3 start = Game.Get("OnuleBox").transform.position;
		Vector3 ground = Game.Get("Stage1_MoveArea").transform.position;
		game.Do("tap Stage1_MoveArea", "wait 0.5");
		Transform hero = Game.Get("OnuleBox").transform;
		// Within 0.5 s the hero must have closed at least 0.3 units of the distance; the Vector3
		// values turn into Vector2, so depth is ignored.
		Assert.True(Vector2.Distance(hero.position, ground) < Vector2.Distance(start, ground) - 0.3f);
		// Facing the target shows as a y angle of 225 once the walk starts.
		Assert.Equal(225f, hero.eulerAngles.y);
		Assert.Equal("walk", Game.Get("Onule").animation.lastClip);
		game.Do("wait 3");
		// 3 s later the hero is within 0.1 of the target and back on the idle clip.
		Assert.True(Vector2.Distance(hero.position, ground) <= 0.1f);
		Assert.Equal("idle_001", Game.Get("Onule").animation.lastClip);
		// Stage5's ground too (StageManager walks on the tag "MoveArea").
		game = new Game("Stage5");
		game.Do("wait 0.1", "tap MoveArea", "wait 2");
		Assert.True(Vector2.Distance(Game.Get("OnuleBox").transform.position, Game.Get("MoveArea").transform.position) <= 0.1f);
	}

	[Fact]
	public void TapsAreIgnoredWhileAnEventRuns()
	{
		Game game = new Game("Stage1");
		// At 2.2 s the refusal is still playing, so two taps and 0.5 s leave the hero where he
		// stood; by 4.2 s it is over and one tap moves him.
		game.Do("tap Stage1_TwisterEventTriger", "wait 2.2");
		Vector3 refusing = Game.Get("OnuleBox").transform.position;
		game.Do("tap Stage1_MoveArea", "tap Stage1_MoveArea", "wait 0.5");
		Assert.Equal(refusing, Game.Get("OnuleBox").transform.position);
		game.Do("wait 1.5", "tap Stage1_MoveArea", "wait 0.5");
		Assert.NotEqual(refusing, Game.Get("OnuleBox").transform.position);
	}
}
