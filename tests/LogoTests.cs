/*
 * Timed steps check the logo scene: mostly opaque at 2 s, title loaded by 10 s, and a tap at 0.5 s
 * reaching the title by 0.7 s.
 */
using UnityEngine;
using Xunit;

public class LogoTests
{
	[Fact]
	public void LogoFadesInAndOutThenLoadsTheTitle()
	{
		Game game = new Game("Stage_Logo");
		Assert.True(FlurryAndroid.sessionStarted);
		game.Do("wait 2");
		Assert.Equal("Stage_Logo", game.Scene);
		Assert.True(Game.Get("Logo").renderer.material.color.a > 0.5f);
		game.Do("wait 8");
		Assert.Equal("Stage_Title", game.Scene);
	}

	[Fact]
	public void TapOnLogoSkipsToTheTitle()
	{
		Game game = new Game("Stage_Logo");
		game.Do("wait 0.5", "tap Logo", "wait 0.2");
		Assert.Equal("Stage_Title", game.Scene);
	}
}
