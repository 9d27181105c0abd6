// Scene table: Stage12-1, the guard of the weather and the weather word game.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage12_1()
	{
		StageManager manager = Managers("StageManager", 13);
		manager.gameObject.AddComponent<Stage12_1TextControl>();
		WeatherWordGame game = manager.gameObject.AddComponent<WeatherWordGame>();
		GameObject box = Obj("OnuleBox", "OnuleBox");
		Child(box, "Onule", "Onule");
		box.AddComponent<Stage12_1Interaction>();
		TalkOverlay();
		game.BG = Hidden("WeatherWordGame_BG");
		game.AlphaBlackBG = Obj("AlphaBlackBG70Per");
		game.Icon_Cloudy = Hidden("UI_Weather_Icon_Cloudy");
		game.Icon_Windy = Hidden("UI_Weather_Icon_Windy");
		game.Icon_Rainy = Hidden("UI_Weather_Icon_Rainy");
		game.Icon_Sunny = Hidden("UI_Weather_Icon_Sunny");
		game.Icon_Foggy = Hidden("UI_Weather_Icon_Foggy");
		game.Icon_Snowing = Hidden("UI_Weather_Icon_Snowing");
		game.Text_Cloudy = Hidden("WeatherText_Cloudy");
		game.Text_Windy = Hidden("WeatherText_Windy");
		game.Text_Rainy = Hidden("WeatherText_Rainy");
		game.Text_Sunny = Hidden("WeatherText_Sunny");
		game.Text_Foggy = Hidden("WeatherText_Foggy");
		game.Text_Snowing = Hidden("WeatherText_Snowing");
		foreach (string slot in new[] { "Cloud", "Fog", "Rain", "Snow", "Sun", "Wind" })
			Hidden("WeatherSlot_" + slot);
		Obj("Guard");
		Hidden("NextScene");
		Hidden("ArrowDown");
		Hidden("Talk_Guard");
		Hidden("Talk_GuardTouch");
		HiddenTalkTexts("GuardText", 2);
	}
}
