/*
 * Holds game-wide state as public static fields on a MonoBehaviour, so any script can read or
 * change it without a reference to a component instance. Integer fields that share a prefix act as
 * codes for one kind of value, and a matching variable in each group holds the current code. All
 * of these codes are plain static ints, not const, so they can be reassigned at run time. The
 * nested Defaults class keeps a second, independent set of the player-state and character codes.
 */
using UnityEngine;

public class infoSingleton : MonoBehaviour {
	static public int HERO_STAND = 0;
	static public int HERO_DANCE_L = 1;
	static public int HERO_DANCE_R = 2;
	static public int HERO_SING = 3;
	static public int HERO_DIED = 4;

	/// <summary>
	/// Static fields are initialized in textual order, so HERO_STAND is already 0 here. The value
	/// is copied once, and a later change to HERO_STAND does not carry over to stateHero.
	/// </summary>
	static public int stateHero = HERO_STAND;

	static public string texto = "hola";

	static public int NO_DIRECTION = 0;
	static public int DIRECTION_LEFT = 1;
	static public int DIRECTION_RIGHT = 2;
	static public int directionActual = NO_DIRECTION;

	static public int totalPoints = 0;
	/// <summary>
	/// Both life counters start at 3 and are separate fields, so each is tracked on its own.
	/// </summary>
	static public int numLifes = 3;
	static public int numLifesFrend = 3;

	static public int PLAYER_STAND = 0;
	static public int PLAYER_DEAD = 1;
	static public int PLAYER_POWER = 2;

	static public int statePlayer = PLAYER_STAND;

	static public int CHARACTER_ICE = 1;
	static public int CHARACTER_YETI = 2;
	static public int CHARACTER_SUPER = 3;
	static public int CHARACTER_SAILOR = 4;
	static public int CHARACTER_SAMURAI = 5;
	/// <summary>
	/// At 99 this code lies outside the character range 1 to 5. typePlayer2 starts at this value,
	/// while the first player starts as CHARACTER_ICE.
	/// </summary>
	static public int PLAYER_NONE = 99;
	static public int typePlayer = CHARACTER_ICE;
	static public int typePlayer2 = PLAYER_NONE;

	static public int LEVEL_ICE = 1;
	static public int LEVEL_VEGETABLES = 2;
	static public int LEVEL_HONEY = 3;
	static public int LEVEL_ASIAN = 4;
	static public int LEVEL_HOT = 5;
	static public int LEVEL_NOTHING = 6;
	static public int actualLevel = LEVEL_ICE;

	static public int distance_P1 = 0;
	static public int distance_P2 = 0;
	static public int distance_FinalBoss = 0;
	static public bool isContinue = false;

	/// <summary>
	/// Holds a numeric value, not a bool, even though it sits next to the isContinue flag.
	/// </summary>
	static public int initFinalBoss = 0;

	static public int pointsPlayer = 0;
	static public int gemsPlayer = 0;

	static public int AYUDANTE_OFF = 0;
	static public int AYUDANTE_SHOOT = 1;
	static public int AYUDANTE_HELMER = 2;
	static public int AYUDANTE_POWER = 3;
	
	static public int helperActived = AYUDANTE_OFF;

	static public int actualPower = 0;
	static public float movPlayerX = 0;
	static public float movPlayerY = 0;
	static public bool shootPush = false;

	static public int MENU_LOGO = 0;
	static public int MENU_GALLERY = 1;

	/// <summary>
	/// Both fields start at MENU_LOGO, so the current and requested screen values are equal at
	/// startup.
	/// </summary>
	static public int STATE_MENU_WIIUPAD = MENU_LOGO;
	static public int NEW_MENU_WIIUPAD = MENU_LOGO;	

	static public int posXGallery = 0;
	static public int posYGallery = 0;

	static public string LANGUAGE_CH = "Chinese";		// Chinese 
	static public string LANGUAGE_KO = "Korean";	// Korean 
	static public string LANGUAGE_DT = "Dutch";	// Dutch  
	static public string LANGUAGE_RS = "Russian";		// Russian
	static public string LANGUAGE_TW = "Taiwanese";		// Taiwanese
	static public string LANGUAGE_JA = "Japanese";		// Japanese
	static public string LANGUAGE_FH = "French";		// French
	static public string LANGUAGE_GR = "German";		// German
	static public string LANGUAGE_IT = "Italian";		// Italian
	static public string LANGUAGE_IN = "Invalid";		// Invalid language
	static public string LANGUAGE_EN = "English";		// English
	static public string LANGUAGE_SP = "Spanish";		// Spanish
	/// <summary>
	/// Set to the literal "English", not assigned from LANGUAGE_EN. The two strings are equal, but
	/// reassigning LANGUAGE_EN does not change this field.
	/// </summary>
	static public string LANGUAGE = "English";

	static public int OPTION_NEWGAME = 0;
	static public int OPTION_LEVEL = 1;
	static public int OPTION_GALLERY = 2;

	static public int OPTION_SELECTED = OPTION_NEWGAME;

	static public int MENU_MAIN = 0;
	static public int MENU_SELECTPLAYER = 1;
	static public int MENU_SELECTLEVEL = 2;
	static public int MENU_GALERIA = 3;

	/// <summary>
	/// ACTUAL_MENU and NEW_MENU both start at MENU_MAIN, 0, which is the same number as MENU_LOGO
	/// and OPTION_NEWGAME in their own groups.
	/// </summary>
	static public int ACTUAL_MENU = MENU_MAIN;
	static public int NEW_MENU = MENU_MAIN;

	static public bool isSing = false;

	/// <summary>
	/// Each array has 5 slots that start as null until a Texture2D is stored in them.
	/// </summary>
	static public Texture2D[] facesMenu = new Texture2D[5];
	static public Texture2D[] ilustracionesMenu = new Texture2D[5];

	static public int STATE_GUI_STAND = 0;
	static public int STATE_GUI_FINISH = 1;
	static public int stateSceneIngameGui = STATE_GUI_STAND;

	static public int OPENING_0 = 0;
	static public int OPENING_1 = 1;
	static public int OPENING_2 = 2;
	static public int OPENING_3 = 3;
	static public int OPENING_4 = 4;
	static public int stateOpen = OPENING_0;

	static public string textFinal = "";

	static public int ENDING_0 = 0;
	static public int ENDING_1 = 1;
	static public int ENDING_2 = 2;
	static public int ENDING_3 = 3;
	static public int ENDING_4 = 4;

	static public int MF_ENDING = 0;
	static public int MF_CREDITS = 1;
	static public int MF_FINISH = 2;

	static public int stateEnding = ENDING_0;

	/// <summary>
	/// Has 30 flags, and every entry starts as false.
	/// </summary>
	static public bool[] galleryBloq = new bool[30];

	static public int powerP1 = 0;
	static public int powerP2 = 0;

	static public bool finishActived = false;
	static public int gemsSuper = 0;

	static public void Init(GameObject target){
	}

	/// <summary>
	/// Each field here is a separate copy. Changing infoSingleton.PLAYER_DEAD or a CHARACTER_ code
	/// leaves these values as they are.
	/// </summary>
	public static class Defaults
	{
		/// <summary>
		/// Has no initializer, so C# sets it to 0, which equals the outer PLAYER_STAND.
		/// </summary>
		public static int PLAYER_STAND;
		public static int PLAYER_DEAD = 1;
		public static int PLAYER_POWER = 2;

		public static int CHARACTER_ICE = 1;
		public static int CHARACTER_YETI = 2;
		public static int CHARACTER_SUPER = 3;
		public static int CHARACTER_SAILOR = 4;
		public static int CHARACTER_SAMURAI = 5;

	}

	void Awake() {
	}
}
