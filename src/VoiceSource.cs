/*
 * Loads voice clips from Unity's Resources folders into static fields when this component starts,
 * so other code can read them through the class name without a reference to the instance. Every
 * Start loads all item-description clips first. Then StageManager.StageInfo picks one branch: the
 * map-name clips for 0, or the object and weather clips for stages 1 to 11. StageInfo must already
 * hold the right value when Start runs. Fields the chosen branch does not touch keep whatever an
 * earlier Start stored, or null if nothing has been stored yet.
 */
using UnityEngine;

/// <summary>
/// Holds no per-instance state; every field is static, so each VoiceSource in a scene writes to the
/// same set of clips, and the last Start to run decides their values.
/// </summary>
public class VoiceSource : MonoBehaviour
{
	/// <summary>
	/// Object-voice clips; each stage branch in Start fills only its own subset. Some clips are
	/// shared between branches: fairy is loaded for stages 1, 2 and 4, and dragon_balls for stages
	/// 7 and 8.
	/// </summary>
	public static AudioClip bamboo;
	public static AudioClip bare_tree;
	public static AudioClip barrel;
	public static AudioClip bell;
	public static AudioClip bell_flower;
	public static AudioClip books;
	public static AudioClip cactus;
	public static AudioClip chimney;
	public static AudioClip cloth;
	public static AudioClip cloud;
	public static AudioClip crab;
	public static AudioClip dazy;
	public static AudioClip dragon_balls;
	public static AudioClip fairy;
	public static AudioClip frog;
	public static AudioClip gloves;
	public static AudioClip goat;
	public static AudioClip goggles;
	public static AudioClip hermit_crab;
	public static AudioClip horse;
	public static AudioClip light_dagger;
	public static AudioClip loom;
	public static AudioClip lotus;
	public static AudioClip mountain;
	public static AudioClip mushrooms;
	public static AudioClip oak_tree;
	public static AudioClip pavilion;
	public static AudioClip pebble;
	public static AudioClip pine_tree;
	public static AudioClip pond;
	public static AudioClip pumpkin;
	public static AudioClip rock;
	public static AudioClip rose;
	public static AudioClip sacred_tree;
	public static AudioClip saddle;
	public static AudioClip sea_shell;
	public static AudioClip snowman;
	public static AudioClip spray;
	public static AudioClip spring_cooler;
	public static AudioClip starfish;
	public static AudioClip thieves;
	public static AudioClip ticks;
	public static AudioClip trumpet_shell;
	public static AudioClip twister;
	/// <summary>
	/// The six weather clips are spread over stages 1 to 10 one or two at a time, while stage 11
	/// loads all six at once.
	/// </summary>
	public static AudioClip weather_cloudy;
	public static AudioClip weather_foggy;
	public static AudioClip weather_rainy;
	public static AudioClip weather_snowing;
	public static AudioClip weather_sunny;
	public static AudioClip weather_windy;
	public static AudioClip well;
	public static AudioClip white_birch;
	public static AudioClip wind;

	// MapSoundEffect
	public static AudioClip map_black_desert;
	/// <summary>
	/// These map-name clips, together with map_black_desert just above, are filled only when
	/// StageInfo is 0, so on any other stage they stay null unless an earlier stage-0 Start set
	/// them.
	/// </summary>
	public static AudioClip map_blue_sea_shore;
	public static AudioClip map_castle_gate;
	public static AudioClip map_four_seasons_palace;
	public static AudioClip map_lotus_pond;
	public static AudioClip map_north_hill;
	public static AudioClip map_river_forest;
	public static AudioClip map_royal_chamber;
	public static AudioClip map_starlit_pavilion;
	public static AudioClip map_sweet_dew_drop_well;
	public static AudioClip map_white_desert;
	public static AudioClip map_white_starlit_pavilion;
	public static AudioClip map_yellow_desert;

	// Item Description
	public static AudioClip desc_bamboo;
	/// <summary>
	/// These description clips, together with desc_bamboo above, are loaded on every Start whatever
	/// the stage. desc_garlic, desc_hat, desc_snowshoes and desc_thor_hammer have no matching
	/// object clip among the fields above.
	/// </summary>
	public static AudioClip desc_bell_flower;
	public static AudioClip desc_crab;
	public static AudioClip desc_dazy;
	public static AudioClip desc_garlic;
	public static AudioClip desc_gloves;
	public static AudioClip desc_goggle;
	public static AudioClip desc_hat;
	public static AudioClip desc_hermit_crab;
	public static AudioClip desc_light_dagger;
	public static AudioClip desc_pebble;
	public static AudioClip desc_rose;
	public static AudioClip desc_saddle;
	public static AudioClip desc_sea_shell;
	public static AudioClip desc_snowman;
	public static AudioClip desc_snowshoes;
	public static AudioClip desc_spray;
	public static AudioClip desc_starfish;
	public static AudioClip desc_thor_hammer;
	public static AudioClip desc_trumpet_shell;

	/// <summary>
	/// Unity calls Start once, before the component's first frame update. A path without an
	/// extension is resolved against any Resources folder. If no asset exists at the path,
	/// Resources.Load returns null. If the asset there is not an AudioClip, the "as" cast gives
	/// null instead of throwing, so a bad path turns up only later as a null clip.
	/// </summary>
	void Start ()
	{
        //VOICE

		//PUBLIC
		desc_bamboo = Resources.Load("Sound/Voice/00Item Description/desc_bamboo") as AudioClip;
		// These loads sit outside the stage check, so description clips exist on every stage,
		// including values of StageInfo that match no branch below.
		desc_bell_flower = Resources.Load("Sound/Voice/00Item Description/desc_bell_flower") as AudioClip;
		desc_crab = Resources.Load("Sound/Voice/00Item Description/desc_crab") as AudioClip;
		desc_dazy = Resources.Load("Sound/Voice/00Item Description/desc_dazy") as AudioClip;
		desc_garlic = Resources.Load("Sound/Voice/00Item Description/desc_garlic") as AudioClip;
		desc_gloves = Resources.Load("Sound/Voice/00Item Description/desc_gloves") as AudioClip;
		desc_goggle = Resources.Load("Sound/Voice/00Item Description/desc_goggle") as AudioClip;
		desc_hat = Resources.Load("Sound/Voice/00Item Description/desc_hat") as AudioClip;
		desc_hermit_crab = Resources.Load("Sound/Voice/00Item Description/desc_hermit_crab") as AudioClip;
		desc_light_dagger = Resources.Load("Sound/Voice/00Item Description/desc_light_dagger") as AudioClip;
		desc_pebble = Resources.Load("Sound/Voice/00Item Description/desc_pebble") as AudioClip;
		desc_rose = Resources.Load("Sound/Voice/00Item Description/desc_rose") as AudioClip;
		desc_saddle = Resources.Load("Sound/Voice/00Item Description/desc_saddle") as AudioClip;
		desc_sea_shell = Resources.Load("Sound/Voice/00Item Description/desc_sea_shell") as AudioClip;
		desc_snowman = Resources.Load("Sound/Voice/00Item Description/desc_snowman") as AudioClip;
		desc_snowshoes = Resources.Load("Sound/Voice/00Item Description/desc_snowshoes") as AudioClip;
		desc_spray = Resources.Load("Sound/Voice/00Item Description/desc_spray") as AudioClip;
		desc_starfish = Resources.Load("Sound/Voice/00Item Description/desc_starfish") as AudioClip;
		desc_thor_hammer = Resources.Load("Sound/Voice/00Item Description/desc_thor_hammer") as AudioClip;
		desc_trumpet_shell = Resources.Load("Sound/Voice/00Item Description/desc_trumpet_shell") as AudioClip;

		// Only the first matching branch runs. For example, with StageInfo 4 Start loads chimney,
		// cactus, fairy and weather_sunny. Every other object and map field keeps its earlier
		// value, because static fields are never cleared here. A StageInfo of 12, or any value
		// outside 0 to 12, loads nothing beyond the descriptions.
		if(StageManager.StageInfo == 0)
		{
			// Stage 0 loads map-name voices only and no object or weather clips.
			map_black_desert = Resources.Load("Sound/Voice/map_black_desert") as AudioClip;
			map_blue_sea_shore = Resources.Load("Sound/Voice/map_blue_sea_shore") as AudioClip;
			map_castle_gate = Resources.Load("Sound/Voice/map_castle_gate") as AudioClip;
			map_four_seasons_palace = Resources.Load("Sound/Voice/map_four_seasons_palace") as AudioClip;
			map_lotus_pond = Resources.Load("Sound/Voice/map_lotus_pond") as AudioClip;
			map_north_hill = Resources.Load("Sound/Voice/map_north_hill") as AudioClip;
			map_river_forest = Resources.Load("Sound/Voice/map_river_forest") as AudioClip;
			map_royal_chamber = Resources.Load("Sound/Voice/map_royal_chamber") as AudioClip;
			map_starlit_pavilion = Resources.Load("Sound/Voice/map_starlit_pavilion") as AudioClip;
			map_sweet_dew_drop_well = Resources.Load("Sound/Voice/map_sweet_dew_drop_well") as AudioClip;
			map_white_desert = Resources.Load("Sound/Voice/map_white_desert") as AudioClip;
			map_white_starlit_pavilion = Resources.Load("Sound/Voice/map_white_starlit_pavilion") as AudioClip;
			map_yellow_desert = Resources.Load("Sound/Voice/map_yellow_desert") as AudioClip;
		}
		else if(StageManager.StageInfo == 1)
		{
			// Stage 1 loads fairy and weather_windy, and stage 2 loads the same two, so switching
			// between these stages reloads both clips into the same fields.
			bare_tree = Resources.Load("Sound/Voice/bare_tree") as AudioClip;
			wind = Resources.Load("Sound/Voice/wind") as AudioClip;
			twister = Resources.Load("Sound/Voice/twister") as AudioClip;
			fairy = Resources.Load("Sound/Voice/fairy") as AudioClip;
			weather_windy = Resources.Load("Sound/Voice/weather_windy") as AudioClip;
		}
		else if(StageManager.StageInfo == 2)
		{
			// Of the flower clips here, only dazy and rose have a description clip loaded above;
			// bell_flower has one too, as desc_bell_flower.
			dazy = Resources.Load("Sound/Voice/dazy") as AudioClip;
			bell_flower = Resources.Load("Sound/Voice/bell_flower") as AudioClip;
			rose = Resources.Load("Sound/Voice/rose") as AudioClip;
			cloud = Resources.Load("Sound/Voice/cloud") as AudioClip;
			mountain = Resources.Load("Sound/Voice/mountain") as AudioClip;
			fairy = Resources.Load("Sound/Voice/fairy") as AudioClip;
			weather_windy = Resources.Load("Sound/Voice/weather_windy") as AudioClip;
		}
		else if(StageManager.StageInfo == 3)
		{
			// Stages 3, 4 and 5 each load weather_sunny, and stage 11 loads it as well.
			pavilion = Resources.Load("Sound/Voice/pavilion") as AudioClip;
			pumpkin = Resources.Load("Sound/Voice/pumpkin") as AudioClip;
			books = Resources.Load("Sound/Voice/books") as AudioClip;
			goat = Resources.Load("Sound/Voice/goat") as AudioClip;
			oak_tree = Resources.Load("Sound/Voice/oak_tree") as AudioClip;
			weather_sunny = Resources.Load("Sound/Voice/weather_sunny") as AudioClip;
		}
		else if(StageManager.StageInfo == 4)
		{
			chimney = Resources.Load("Sound/Voice/chimney") as AudioClip;
			cactus = Resources.Load("Sound/Voice/cactus") as AudioClip;
			fairy = Resources.Load("Sound/Voice/fairy") as AudioClip;
			weather_sunny = Resources.Load("Sound/Voice/weather_sunny") as AudioClip;
		}
		else if(StageManager.StageInfo == 5)
		{
			bamboo = Resources.Load("Sound/Voice/bamboo") as AudioClip;
			pebble = Resources.Load("Sound/Voice/pebble") as AudioClip;
			lotus = Resources.Load("Sound/Voice/lotus") as AudioClip;
			ticks = Resources.Load("Sound/Voice/ticks") as AudioClip;
			weather_sunny = Resources.Load("Sound/Voice/weather_sunny") as AudioClip;
		}
		else if(StageManager.StageInfo == 6)
		{
			// Stage 6 is one of the two branches that set weather_rainy; the other is stage 11.
			spring_cooler = Resources.Load("Sound/Voice/spring_cooler") as AudioClip;
			mushrooms = Resources.Load("Sound/Voice/mushrooms") as AudioClip;
			sacred_tree = Resources.Load("Sound/Voice/sacred_tree") as AudioClip;
			weather_rainy = Resources.Load("Sound/Voice/weather_rainy") as AudioClip;
		}
		else if(StageManager.StageInfo == 7)
		{
			// Stages 7 and 8 both load dragon_balls and weather_foggy; stage 11 also loads
			// weather_foggy.
			dragon_balls = Resources.Load("Sound/Voice/dragon_balls") as AudioClip;
			thieves = Resources.Load("Sound/Voice/thieves") as AudioClip;
			bell = Resources.Load("Sound/Voice/bell") as AudioClip;
			horse = Resources.Load("Sound/Voice/horse") as AudioClip;
			saddle = Resources.Load("Sound/Voice/saddle") as AudioClip;
			weather_foggy = Resources.Load("Sound/Voice/weather_foggy") as AudioClip;
		}
		else if(StageManager.StageInfo == 8)
		{
			// The five sea-creature and shell clips loaded here each have a matching description
			// clip loaded earlier in Start.
			hermit_crab = Resources.Load("Sound/Voice/hermit_crab") as AudioClip;
			sea_shell = Resources.Load("Sound/Voice/sea_shell") as AudioClip;
			starfish = Resources.Load("Sound/Voice/starfish") as AudioClip;
			trumpet_shell = Resources.Load("Sound/Voice/trumpet_shell") as AudioClip;
			crab = Resources.Load("Sound/Voice/crab") as AudioClip;
			dragon_balls = Resources.Load("Sound/Voice/dragon_balls") as AudioClip;
			weather_foggy = Resources.Load("Sound/Voice/weather_foggy") as AudioClip;
		}
		else if(StageManager.StageInfo == 9)
		{
			// Stage 9 is the only stage whose branch loads weather_snowing besides stage 11.
			cloth = Resources.Load("Sound/Voice/cloth") as AudioClip;
			loom = Resources.Load("Sound/Voice/loom") as AudioClip;
			white_birch = Resources.Load("Sound/Voice/white_birch") as AudioClip;
			snowman = Resources.Load("Sound/Voice/snowman") as AudioClip;
			frog = Resources.Load("Sound/Voice/frog") as AudioClip;
			pond = Resources.Load("Sound/Voice/pond") as AudioClip;
			weather_snowing = Resources.Load("Sound/Voice/weather_snowing") as AudioClip;
		}
		else if(StageManager.StageInfo == 10)
  		{
			// Stage 10 loads its four object clips with weather_cloudy. Stage 11 is the only other
			// branch that sets weather_cloudy.
			well = Resources.Load("Sound/Voice/well") as AudioClip;
			rock = Resources.Load("Sound/Voice/rock") as AudioClip;
			barrel = Resources.Load("Sound/Voice/barrel") as AudioClip;
			pine_tree = Resources.Load("Sound/Voice/pine_tree") as AudioClip;
			weather_cloudy = Resources.Load("Sound/Voice/weather_cloudy") as AudioClip;
		}
		else if(StageManager.StageInfo == 11)
		{
			// Stage 11 loads every weather clip and no object clips, so any object field read on
			// this stage holds only what an earlier stage left in it.
			weather_cloudy = Resources.Load("Sound/Voice/weather_cloudy") as AudioClip;
			weather_foggy = Resources.Load("Sound/Voice/weather_foggy") as AudioClip;
			weather_rainy = Resources.Load("Sound/Voice/weather_rainy") as AudioClip;
			weather_snowing = Resources.Load("Sound/Voice/weather_snowing") as AudioClip;
			weather_sunny = Resources.Load("Sound/Voice/weather_sunny") as AudioClip;
			weather_windy = Resources.Load("Sound/Voice/weather_windy") as AudioClip;
		}
		else if(StageManager.StageInfo == 12)
		{

		}
	}
}
