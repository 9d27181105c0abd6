// Scene table: Stage12, the guard of the four seasons and the season word game.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage12()
	{
		Managers("StageManager", 12).gameObject.AddComponent<Stage12_TalkControl>();
		GameObject box = Obj("OnuleBox", "OnuleBox");
		Child(box, "Onule", "Onule");
		Stage12Interaction stage = box.AddComponent<Stage12Interaction>();
		stage.Sun = Obj("Sun");
		stage.SnowMan = Obj("SnowMan");
		stage.LeafParticle = Obj("LeafParticle");
		stage.SnowParticle = Obj("SnowParticle");
		WordGame game = box.AddComponent<WordGame>();
		game.BG = Hidden("WordGame_BG");
		game.Black = Hidden("WordGame_Black");
		game.Autumn = Hidden("WordGame_WordSlot_Autumn");
		game.Spring = Hidden("WordGame_WordSlot_Spring");
		game.Summer = Hidden("WordGame_WordSlot_Summer");
		game.Winter = Hidden("WordGame_WordSlot_Winter");
		game.Autumn_Word = SeasonWord("Autumn");
		game.Spring_Word = SeasonWord("Spring");
		game.Summer_Word = SeasonWord("Summer");
		game.Winter_Word = SeasonWord("Winter");
		Add<Stage12_CloudControl>("Cloud01");
		Obj("Guard");
		Hidden("NextScene");
		Hidden("ArrowDown");
		TalkOverlay();
		Hidden("Talk_Guard");
		Hidden("Talk_GuardTouch");
		HiddenTalkTexts("GuardText", 3);
	}

	/// <summary>A season word "WordGame_NAME" inside its empty box "WordGame_NAMEBox" (the box the game moves), both hidden.</summary>
	static GameObject SeasonWord(string season)
	{
		GameObject word = Child(Hidden("WordGame_" + season + "Box"), "WordGame_" + season);
		return Hidden(word.name);
	}
}
