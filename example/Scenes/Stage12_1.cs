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
		// The dim plate is the game's backdrop: the slots lie in front of it, the icons in front of them (an icon
		// dropped on its slot sits at z -31.1, a dragged one at -32).
		game.Icon_Cloudy = Depth(Hidden("UI_Weather_Icon_Cloudy"), -31);
		game.Icon_Windy = Depth(Hidden("UI_Weather_Icon_Windy"), -31);
		game.Icon_Rainy = Depth(Hidden("UI_Weather_Icon_Rainy"), -31);
		game.Icon_Sunny = Depth(Hidden("UI_Weather_Icon_Sunny"), -31);
		game.Icon_Foggy = Depth(Hidden("UI_Weather_Icon_Foggy"), -31);
		game.Icon_Snowing = Depth(Hidden("UI_Weather_Icon_Snowing"), -31);
		game.Text_Cloudy = Hidden("WeatherText_Cloudy");
		game.Text_Windy = Hidden("WeatherText_Windy");
		game.Text_Rainy = Hidden("WeatherText_Rainy");
		game.Text_Sunny = Hidden("WeatherText_Sunny");
		game.Text_Foggy = Hidden("WeatherText_Foggy");
		game.Text_Snowing = Hidden("WeatherText_Snowing");
		foreach (string slot in new[] { "Cloud", "Fog", "Rain", "Snow", "Sun", "Wind" })
			Depth(Hidden("WeatherSlot_" + slot), -30);
		Obj("Guard");
		Hidden("NextScene");
		Hidden("ArrowDown");
		HiddenTalk("Guard", 2);
	}
}
