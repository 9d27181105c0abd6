/*
 * Plays Stage3 and Stage4: the guardian talks, the goat's walk, cutting grass and pumpkin leaves
 * with the blade, combining inventory icons by dropping one on another, and equipping items by
 * dropping them on the hero. FirstTalk is shared by two tests so both go on from the second talk.
 * The full runs follow the chain to the next scene; the others check that each step is refused
 * until the one before it is done, leaving colliders on and drops hidden.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Stage3Stage4Tests
{
	// Stage3's first talk: the hero walks to the guardian, the two speak in turns, then the goat walks over (about
	// 5 s), bites and the angry guardian opens the second talk.
	static readonly string[] FirstTalk = {
		"wait 0.5", "tap JangSang", "wait 2.5", "tap Talk_OnuleTouch", "tap Talk_JangSangTouch", "tap Talk_OnuleTouch",
		"tap Talk_JangSangTouch", "tap Talk_JangSangTouch", "wait 11" };

	[Fact]
	public void BagOpensAndClosesAndAnIconGoesBackEquipsOrCombines()
	{
		Game game = new Game("Stage4");
		// Opening the bag plays InvenAni and closing it plays InvenAni2.
		game.Do("wait 0.5", "tap Bag", "wait 0.5");
		Assert.Equal("InvenAni", Game.Get("Inven").animation.lastClip);
		Vector3 slot = Game.Get("UI_Glove").transform.position;
		// While held the glove follows the drag off its slot; released on the cactus it goes back
		// and is not equipped.
		game.Do("press UI_Glove", "drag Cactus");
		Assert.NotEqual(slot, Game.Get("UI_Glove").transform.position);
		game.Do("release");
		Assert.Equal(slot, Game.Get("UI_Glove").transform.position);
		Assert.True(Game.Get("UI_Glove").collider.enabled);
		Assert.False(Stage4OnuleController._gloveEquip);
		// On the hero it equips: the glove shows, its icon hides and the second child of
		// Onule@Glove is drawn.
		game.Do("press UI_Glove", "drag OnuleBox", "release");
		Assert.True(Shows("Glove"));
		Assert.False(Shows("UI_Glove"));
		Assert.True(Stage4OnuleController._gloveEquip);
		Assert.True(Game.Get("Onule@Glove").transform.GetChild(1).renderer.enabled);
		// Two leaf icons dropped on each other become one mixed icon.
		game.Do("press UI_PumpkinLeaf1", "drag UI_PumpkinLeaf2", "release");
		Assert.True(Shows("UI_PumpkinLeafMix"));
		Assert.False(Shows("UI_PumpkinLeaf1") || Shows("UI_PumpkinLeaf2"));
		game.Do("tap Bag", "wait 0.5");
		Assert.Equal("InvenAni2", Game.Get("Inven").animation.lastClip);
		Assert.Equal("Stage4", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Stage3TalksFeedsTheGoatCutsTheLeavesAndLeadsToStage4()
	{
		Game game = new Game("Stage3");
		game.Do("wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt("Stage"));
		game.Do(FirstTalk);
		// The goat must be within 0.1 of this point once the first talk ends.
		Assert.True(Vector2.Distance(new Vector2(1.108693f, -0.5269907f), Game.Get("Goat").transform.position) < 0.1f);
		Assert.True(Shows("Talk_JangSang") && Shows("Talk_E_JangSangText4"));
		Assert.False(Shows("Talk_J_JangSangText4"));
		// Closing the second talk and equipping the blade set both static flags the grass cutting
		// waits for.
		game.Do("tap Talk_JangSangTouch", "tap Talk_OnuleTouch", "tap Bag", "press UI_Blade", "drag OnuleBox", "release");
		Assert.True(Jangsang._talkAfter && Jangsang._bladeEquip);
		// Each grass is cut (4.5 s) and its drop picked up (2.5 s); i runs 1 to 3 to match
		// BG_Grass1 to 3 and UI_DropGrass1 to 3.
		for (int i = 1; i <= 3; i++)
			game.Do("tap BG_Grass" + i, "wait 4.5", "tap UI_DropGrass" + i, "wait 2.5");
		Assert.True(Shows("UI_GrassInv1") && Shows("UI_GrassInv2") && Shows("UI_GrassInv3"));
		// Let go where no collider lies (the hidden loading screen's spot): the grass goes back to its slot.
		Vector3 grass = Game.Get("UI_GrassInv1").transform.position;
		game.Drop("UI_GrassInv1", "Loading");
		// Only x comes from the slot; y and z are the fixed values other inventory icons return
		// to.
		Assert.Equal(new Vector3(grass.x, -2.205f, -25f), Game.Get("UI_GrassInv1").transform.position);
		Assert.True(Game.Get("UI_GrassInv1").collider.enabled);
		// Inv1 on Inv3 makes UI_Grass+, and that on Inv2 makes UI_Grass++; the three singles and
		// the first mix are then gone.
		game.Do("press UI_GrassInv1", "drag UI_GrassInv3", "release", "press UI_Grass+", "drag UI_GrassInv2", "release");
		Assert.True(Shows("UI_Grass++"));
		Assert.False(Shows("UI_GrassInv1") || Shows("UI_GrassInv2") || Shows("UI_GrassInv3") || Shows("UI_Grass+"));
		// UI_Grass++ on GrassDumy feeds the goat: 12 s later the dummy is opaque and the goat has
		// walked to its second spot.
		game.Do("press UI_Grass++", "drag GrassDumy", "release", "wait 12");
		Assert.Equal(1f, Game.Get("GrassDumy").renderer.material.color.a, 3);
		Assert.True(Vector2.Distance(new Vector2(-2.552f, -0.68449f), Game.Get("Goat").transform.position) < 0.1f);
		// The third talk sets _talkAfter2, which the leaves wait for.
		game.Do("tap JangSang", "wait 3", "tap Talk_JangSangTouch", "tap Talk_OnuleTouch", "tap Talk_JangSangTouch",
			"tap Talk_JangSangTouch", "tap Talk_JangSangTouch", "wait 2");
		Assert.True(Jangsang._talkAfter2);
		game.Do("tap Stage3_Pumpkin_L_Leaf", "wait 6", "tap UI_DropPumpkin01", "wait 2");
		Assert.True(Shows("UI_PumpkinLeaf1"));
		// One leaf is not enough: the exit stays shut until the second, which also shows the
		// arrow.
		Assert.False(Game.Get("NextScene").collider.enabled);
		game.Do("tap Stage3_Pumpkin_R_Leaf", "wait 6", "tap UI_DropPumpkin02", "wait 2");
		Assert.True(Shows("UI_PumpkinLeaf2") && Shows("ArrowRight"));
		Assert.Empty(Engine.Errors);
		game.Do("tap NextScene", "wait 7");
		Assert.Equal("Stage4", game.Scene);
	}

	[Fact]
	public void Stage4GloveGetsTheNeedleTheLeavesAndNeedleMakeTheHatAndTheHatOpensTheExit()
	{
		Game game = new Game("Stage4");
		game.Do("wait 0.1");
		Assert.Equal(4, PlayerPrefs.GetInt("Stage"));
		// The glove goes on first, so the cactus gives the needle and loses its collider.
		game.Do("tap Bag", "press UI_Glove", "drag OnuleBox", "release", "tap Cactus", "wait 4.5");
		Assert.False(Game.Get("Cactus").collider.enabled);
		Assert.True(Shows("UI_NiddleDrop"));
		game.Do("tap UI_NiddleDrop", "wait 2.5");
		Assert.True(Shows("UI_Niddle"));
		// Leaf on leaf makes the mix and mix on needle the hat, saved under Item12.
		game.Do("press UI_PumpkinLeaf1", "drag UI_PumpkinLeaf2", "release", "press UI_PumpkinLeafMix", "drag UI_Niddle", "release");
		Assert.True(Shows("UI_Hat"));
		Assert.Equal(1, PlayerPrefs.GetInt("Item12"));
		// Without the hat the exit event ends in disagree and the scene stays; with it on, 10.5 s
		// reaches Stage5.
		game.Do("tap MoveAreaEvent", "wait 7.2");
		Assert.Equal("disagree", Game.Get("Onule").animation.lastClip);
		Assert.Equal("Stage4", game.Scene);
		game.Do("press UI_Hat", "drag OnuleBox", "release");
		Assert.True(Shows("Hat") && Stage4OnuleController._hatEquip);
		Assert.Empty(Engine.Errors);
		game.Do("tap MoveAreaEvent", "wait 10.5");
		Assert.Equal("Stage5", game.Scene);
	}

	[Fact]
	public void Stage3GrassWaitsForTheTalksAndTheBladeTheLeavesForTheThirdTalkTheExitForTheLeaves()
	{
		Game game = new Game("Stage3");
		// Before the talks, grass and leaf taps do nothing: both keep their colliders and no drop
		// shows.
		game.Do("wait 0.5", "tap BG_Grass1", "wait 4", "tap Stage3_Pumpkin_L_Leaf", "wait 4");
		Assert.True(Game.Get("BG_Grass1").collider.enabled && Game.Get("Stage3_Pumpkin_L_Leaf").collider.enabled);
		Assert.False(Shows("UI_DropGrass1") || Shows("UI_DropPumpkin01"));
		game.Do(FirstTalk);
		// After the second talk but without the blade the grass still gives nothing; the leaf also
		// waits for the third talk, and NextScene does nothing without the leaves.
		game.Do("tap Talk_JangSangTouch", "tap Talk_OnuleTouch", "tap BG_Grass1", "wait 4");
		Assert.True(Jangsang._talkAfter);
		Assert.True(Game.Get("BG_Grass1").collider.enabled);
		Assert.False(Shows("UI_DropGrass1"));
		game.Do("tap Stage3_Pumpkin_L_Leaf", "wait 4");
		Assert.True(Game.Get("Stage3_Pumpkin_L_Leaf").collider.enabled);
		game.Do("tap NextScene", "wait 8");
		Assert.Equal("Stage3", game.Scene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Stage4CactusWithoutTheGloveOnlyHurtsAndALeafDroppedOnTheHeroGoesBack()
	{
		Game game = new Game("Stage4");
		// Without the glove the cactus plays ache and stays pickable.
		game.Do("wait 0.5", "tap Cactus", "wait 4.5");
		Assert.Equal("ache", Game.Get("Onule").animation.lastClip);
		game.Do("wait 2");
		Assert.True(Game.Get("Cactus").collider.enabled);
		Assert.False(Shows("UI_NiddleDrop"));
		Vector3 slot = Game.Get("UI_PumpkinLeaf1").transform.position;
		// A leaf dropped on the hero goes back to its slot, still pickable and not mixed.
		game.Do("tap Bag", "press UI_PumpkinLeaf1", "drag OnuleBox", "release");
		Assert.Equal(slot, Game.Get("UI_PumpkinLeaf1").transform.position);
		Assert.True(Shows("UI_PumpkinLeaf1") && Game.Get("UI_PumpkinLeaf1").collider.enabled);
		Assert.False(Shows("UI_PumpkinLeafMix"));
		Assert.Empty(Engine.Errors);
	}
}
