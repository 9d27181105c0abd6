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
		// The game's dim plate and board span the screen in front of the field, the slots in front of them (a word
		// dropped on one sits at z -29, a dragged one at -30).
		game.Black = Span(Hidden("WordGame_Black"), -27);
		game.BG = Span(Hidden("WordGame_BG"), -27.5f);
		game.Autumn = Depth(Hidden("WordGame_WordSlot_Autumn"), -28);
		game.Spring = Depth(Hidden("WordGame_WordSlot_Spring"), -28);
		game.Summer = Depth(Hidden("WordGame_WordSlot_Summer"), -28);
		game.Winter = Depth(Hidden("WordGame_WordSlot_Winter"), -28);
		game.Autumn_Word = SeasonWord("Autumn");
		game.Spring_Word = SeasonWord("Spring");
		game.Summer_Word = SeasonWord("Summer");
		game.Winter_Word = SeasonWord("Winter");
		// The clouds start where their drift starts, at depth -10.
		Add<Stage12_CloudControl>("Cloud01").transform.position = new Vector3(3.877f, 1.455f, -10);
		Obj("Cloud02").transform.position = new Vector3(-17.218f, 2.937f, -10);
		Obj("Guard");
		Hidden("NextScene");
		Hidden("ArrowDown");
		TalkOverlay();
		HiddenTalk("Guard", 3);
	}

	/// <summary>A season word "WordGame_NAME" inside its empty box "WordGame_NAMEBox" (the box the game moves), both hidden, in front of the slots.</summary>
	static GameObject SeasonWord(string season)
	{
		GameObject box = Hidden("WordGame_" + season + "Box");
		GameObject word = Child(box, "WordGame_" + season);
		Depth(box, -29);
		return Hidden(word.name);
	}
}
