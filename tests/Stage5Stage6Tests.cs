/*
 * Plays Stage5 and Stage6 through taps, drops and messages sent straight to the hero box, checking
 * saved item flags, shown objects and static counters. Stage5 chains the lotus talk, the blade,
 * the bamboo spray, the pebbles, the tiger trap, the garlic juice and three mites; Stage6 sinks
 * the hero in the mud, then makes snowshoes from rope and linen. The refusal tests check that
 * steps out of order leave nothing behind.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Stage5Stage6Tests
{
	[Fact]
	public void Stage5SprayFromBambooAndGarlicKillsTheMitesAndTheLotusOpensTheWayToStage6()
	{
		Game game = new Game("Stage5");
		game.Do("wait 0.1");
		Assert.Equal(5, PlayerPrefs.GetInt("Stage"));
		game.Do("tap Lotus", "wait 1.5", "tap Talk_OnuleTouch");
		Assert.True(Shows("Talk_E_LotusText1"));
		game.Do("tap Talk_LotusTouch", "wait 1.2");
		Assert.True(Shows("UI_Blade"));
		game.Drop("UI_Blade", "OnuleBox");
		Assert.True(Shows("Blade"));
		game.Do("tap Bambusoideae_01", "wait 3", "tap Bambusoideae_02", "wait 3", "tap UI_Bambus_1", "wait 4", "tap UI_Bambus_2", "wait 4");
		Assert.Equal(1, PlayerPrefs.GetInt("Item15"));
		// Two bamboo pieces combined become the spray, saved under Item3.
		game.Drop("UI_Bambusoideae_1", "UI_Bambusoideae_2");
		Assert.Equal(1, PlayerPrefs.GetInt("Item3"));
		Assert.True(Shows("UI_Spray"));
		game.Do("tap UI_SmallStone2", "wait 1", "tap UI_SmallStone", "wait 11");
		Assert.Equal(1, PlayerPrefs.GetInt("Item8"));
		Assert.True(Shows("Tiger_Cry"));
		// TigerRelease and Land are sent to OnuleBox after the trap tap, then 9 s pass before the
		// garlic.
		game.Do("tap Tiger_Trap", "wait 4", "send OnuleBox TigerRelease", "send OnuleBox Land", "wait 9");
		game.Do("tap UI_Garlic", "wait 3", "tap UI_Rope", "wait 4");
		Assert.Equal(1, PlayerPrefs.GetInt("Item17"));
		Assert.True(Shows("UI_RopeInv"));
		// Garlic on the stone makes juice, the empty spray on the juice fills it, and the full
		// spray on the hero equips it.
		game.Drop("UI_GarlicInv", "UI_SmallStoneInv");
		game.Drop("UI_Spray", "UI_GarlicJuice");
		game.Drop("UI_SprayFull", "OnuleBox");
		Assert.True(Stage5Interect._sprayEquip);
		// Waits differ per mite (5.5, 2.5 and 5.5 s); all three must die for the count to reach 3.
		game.Do("tap Acari01", "wait 5.5", "tap Acari02", "wait 2.5", "tap Acari03", "wait 5.5");
		Assert.Equal(3, Stage5Interect._acariKillCnt);
		game.Do("tap Lotus", "wait 1", "tap Talk_LotusTouch", "tap Talk_OnuleTouch", "tap Talk_LotusTouch",
			"tap Talk_OnuleTouch", "tap Talk_OnuleTouch", "tap Talk_LotusTouch", "wait 1.2");
		Assert.True(Shows("ArrowRight2"));
		Assert.Empty(Engine.Errors);
		// The talk's last tap leaves the tap latch set (its release falls in the hero's nod), so one tap goes by.
		game.Do("tap NextScene", "tap NextScene", "wait 6.5");
		Assert.Equal("Stage6", game.Scene);
	}

	[Fact]
	public void Stage5RefusesThePebbleBeforeTheTalkTheBambooWithoutTheBladeAndTheMiteWithoutTheSpray()
	{
		Game game = new Game("Stage5");
		// The pebble before the lotus talk picks up nothing.
		game.Do("wait 0.1", "tap UI_SmallStone2", "wait 1");
		Assert.False(Shows("UI_SmallStone"));
		game.Do("tap Lotus", "wait 1.5", "tap Talk_OnuleTouch", "tap Talk_LotusTouch", "wait 1.2");
		// After the talk but without the blade the bamboo drops nothing, and without the spray the
		// mite stays and the kill count stays 0.
		game.Do("tap Bambusoideae_01", "wait 3");
		Assert.False(Shows("UI_Bambus_1"));
		game.Do("tap Acari01", "wait 3");
		Assert.True(Shows("Acari01"));
		Assert.Equal(0, Stage5Interect._acariKillCnt);
	}

	[Fact]
	public void Stage6SnowshoesFromRopeAndLinenCrossTheMudWhereTheHeroSankWithoutThem()
	{
		Game game = new Game("Stage6");
		game.Do("wait 0.1");
		Assert.Equal(6, PlayerPrefs.GetInt("Stage"));
		// Without shoes, CallMudDownAni is sent to sink the hero; 6.5 s later the box plays
		// ReturnMoveArea.
		game.Do("tap MudMoveArea", "wait 1", "send OnuleBox CallMudDownAni", "wait 1");
		Assert.True(Shows("MudDown"));
		game.Do("wait 6.5");
		Assert.Equal("ReturnMoveArea", Game.Get("OnuleBox").animation.lastClip);
		// PlayIdle is sent to reset the hero before the linen is gathered.
		game.Do("send OnuleBox PlayIdle", "tap HolyTree_Linen_Left", "wait 1", "tap UI_Linen", "wait 3");
		Assert.True(Shows("UI_LinenInv"));
		// Rope on linen makes the shoes, saved under Item13; worn, they let the mud walk play
		// MudAreaMoveTrue, and LoadNextScene is sent to reach Stage7.
		game.Drop("UI_Rope", "UI_LinenInv");
		Assert.Equal(1, PlayerPrefs.GetInt("Item13"));
		game.Drop("UI_Snowshose", "OnuleBox");
		Assert.True(Shows("SnowShoes"));
		game.Do("tap MudMoveArea", "wait 3");
		Assert.Equal("MudAreaMoveTrue", Game.Get("OnuleBox").animation.lastClip);
		Assert.Equal("Stage6", game.Scene);
		Assert.Empty(Engine.Errors);
		game.Do("send OnuleBox LoadNextScene", "wait 1.5");
		Assert.Equal("Stage7", game.Scene);
	}

	[Fact]
	public void Stage6RopeDroppedOnTheHeroGoesBackToItsSlotAndMakesNoShoes()
	{
		Game game = new Game("Stage6");
		game.Do("wait 0.1");
		// Only x is compared: the rope on the hero comes back to that x, pickable, and makes no
		// shoes.
		float slot = Game.Get("UI_Rope").transform.position.x;
		game.Drop("UI_Rope", "OnuleBox");
		Assert.True(Game.Get("UI_Rope").collider.enabled);
		Assert.Equal(slot, Game.Get("UI_Rope").transform.position.x);
		Assert.False(Shows("UI_Snowshose"));
	}
}
