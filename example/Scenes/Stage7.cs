// Scene table: Stage7, the dragon by the bandits' cliff: the climb, stones thrown at the bandits, the bell, the
// horse's saddle and the ride on the dragon.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage7()
	{
		Managers("StageManager", 7).gameObject.AddComponent<Stage7TalkControl>();
		GameObject hero = Hero();
		Stage7Interaction stage = hero.AddComponent<Stage7Interaction>();
		StageUI();
		ItemSelect();

		stage.Onule = Child(hero, "Onule");
		stage.Bandit_Hammer = Obj("Bandit_Hammer_Smile");
		stage.Bandit_Hunter = Obj("Bandit_Hunter_LOL");
		stage.Bandit_Shovel = Obj("Bandit_Shovel_Smile");
		stage.Stone = Hidden("Stone");
		stage.Stone.AddComponent<Stone>();
		stage.StoneHit = Hidden("StoneHit");

		Add<DragonIdle>("Dragon");
		Hidden("Dragon_Hit");
		Hidden("ClimbArea");
		// The grounds halve Stage3's band behind the field (the code walks on both alike; the climb turns both off and on):
		// MoveArea (its tag walks the hero) the left half, with the dragon's spot;
		Ground("MoveArea", -2.05f, -1.9f, 5, 4.7f, 3.6f, "MoveArea");
		// MoveArea2 (by name) the right half, with the saddle's and the climb's spots.
		Ground("MoveArea2", 2.65f, -1.9f, 5, 4.7f, 3.6f);

		// The bandits: the hunter's shot, laugh and reload loop, and the two that laugh with him.
		Bandit_Hunter_LOL hunter = Add<Bandit_Hunter_LOL>("Bandit_Hunter_LOL");
		hunter.BanditHammer = stage.Bandit_Hammer;
		hunter.BanditShovel = stage.Bandit_Shovel;
		hunter.BanditHunterHit = Hidden("Bandit_Hunter_Hit");
		hunter.BanditHunterShot = Hidden("Bandit_Hunter_Shot2");
		hunter.Hit = Hidden("Bandit_Hunter_HitEffect");
		Add<Bandit_Hunter_Reload>("Bandit_Hunter_Reload");
		Add<Bandit_Hunter_Shot>("Bandit_Hunter_Shot");
		Bandit_Hammer hammer = Add<Bandit_Hammer>("Bandit_Hammer_Smile");
		hammer.BanditHammer_Hit = Hidden("Bandit_Hammer_Hit");
		hammer.Hit = Hidden("Bandit_Hammer_HitEffect");
		Bandit_Shovel shovel = Add<Bandit_Shovel>("Bandit_Shovel_Smile");
		shovel.BanditShovelHit = Hidden("Bandit_Shovel_Hit");
		shovel.Hit = Hidden("Bandit_Shovel_HitEffect");

		// The bell they fall with (its drop is sent to "StageManager"), and the horse it startles.
		Bandit_Drop drop = Obj("StageManager").AddComponent<Bandit_Drop>();
		drop.Shovel = stage.Bandit_Shovel;
		drop.Hammer = stage.Bandit_Hammer;
		drop.Hunter = stage.Bandit_Hunter;
		drop.Shovel2 = Hidden("Bandit_Shovel_Fall");
		drop.Hammer2 = Hidden("Bandit_Hammer_Fall");
		drop.Hunter2 = Hidden("Bandit_Hunter_Fall");
		drop.Effect01 = Hidden("Bandit_FallEffect01");
		drop.Effect02 = Hidden("Bandit_FallEffect02");
		drop.Effect03 = Hidden("Bandit_FallEffect03");
		drop.BanditDrop = Hidden("Bandit_Fallen");
		Bell bell = Add<Bell>("Bell01");
		drop.Bell = bell.gameObject;
		bell.bell01 = Hidden("Bell_Fall01");
		bell.bell02 = Hidden("Bell_Fall02");
		bell.bell03 = Hidden("Bell_Fall03");
		bell.bell04 = Hidden("Bell_Swing");
		bell.Horse = Obj("Horse");
		Hidden("Bell_Shadow");
		Horse horse = Add<Horse>("Horse");
		Horse_Surprise surprise = Add<Horse_Surprise>("Horse_Surprise");
		Hidden("Horse_Surprise");
		horse._horseSurprise = surprise.gameObject;
		surprise._horse = horse.gameObject;
		surprise._saddle = Hidden("UI_Saddle");
		Hidden("UI_SaddleInv");

		Hidden("ArrowDown");
		TalkPart("UI_TextBG");
		DimPlate();
		Hidden("Loading");
		HiddenTalk("Dragon", 5);
		HiddenTalk("Onule", 2);
	}
}
