/*
 * Runs a four-page tutorial screen before the game. Each touch, once half a second has passed
 * since the last page change, moves stateTutorial forward by one. Reaching TUTORIAL_FINISH loads
 * the "disparo" scene. OnGUI draws the stretched background and then the image and caption for the
 * current page. Screen size is read in Awake and used by OnGUI for all layout.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial : MonoBehaviour {

	//TEXTURAS
	private Texture2D background;
	private Texture2D buttonTutorial1;
	private Texture2D buttonTutorial2;
	private Texture2D buttonTutorial3;
	private Texture2D buttonTutorial4;
	
	//SKINS
	public GUISkin skinPoints;
	private int width, height;
	
	/// <summary>
	/// Holds one of the GameStaticValues.TUTORIAL_* values, 0 to 4. Update increments it and OnGUI
	/// reads it to pick the page.
	/// </summary>
	private int stateTutorial;
	/// <summary>
	/// Seconds since the last page change, used to debounce touches.
	/// </summary>
	private float timerTutorial;
	
	void Awake(){
		width = Screen.width; 
		height = Screen.height;
	}
	
	
	// Use this for initialization
	void Start () {
		background = (Texture2D) Resources.Load("splash/menuFondo");
		
		buttonTutorial1	= (Texture2D) Resources.Load("tutorial/tutorial1");
		buttonTutorial2	= (Texture2D) Resources.Load("tutorial/tutorial2");
		buttonTutorial3	= (Texture2D) Resources.Load("tutorial/tutorial3");
		buttonTutorial4	= (Texture2D) Resources.Load("tutorial/tutorial4");
		
		// Screens exactly 320 pixels high swap the inspector skin for a smaller one before any
		// label is drawn.
		if(height == 320)
				skinPoints = (GUISkin) Resources.Load("GUISkin/smallSkin");
		
		// TUTORIAL_1 has no initializer, so the first page is state 0.
		stateTutorial = GameStaticValues.TUTORIAL_1;
		timerTutorial = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		timerTutorial+=Time.deltaTime;
		
		// GetMouseButton stays true for every frame a touch is held, so the 0.5-second gate keeps
		// one touch from skipping pages. Holding for 1.2 seconds still advances twice, at about
		// 0.5 and 1.0 seconds.
		if (Input.GetMouseButton(0) && timerTutorial > 0.5f){
			stateTutorial ++;
			timerTutorial = 0;
			// TUTORIAL_FINISH is 4, so the fourth advance leaves the scene. OnGUI has no branch
			// for state 4.
			if(stateTutorial == GameStaticValues.TUTORIAL_FINISH)
				Application.LoadLevel("disparo");
		}
	}
	
	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0,width,height),background,ScaleMode.StretchToFill);
		GUI.skin = skinPoints;
		
		// The division is done on ints before it is stored in the float. A height of 600 gives
		// 200, 480 gives 120, and 320 gives 80. Any other height keeps height/3.
		float separate = height/3;
		
		if(height == 600)
				separate = height/3;
		else if(height == 480)
				separate = height/4;
		else if(height == 320)
				separate = height/4;
		
		
		if(stateTutorial == GameStaticValues.TUTORIAL_1){
			// Every page is sized from buttonTutorial1's dimensions, whatever texture is drawn.
			// For a 300x300 texture on an 800x480 screen, x = 400-150 = 250, y = 240-100 = 140,
			// and the drawn height is 200.
			GUI.DrawTexture(new Rect(width/2 - buttonTutorial1.width/2,height/2 - buttonTutorial1.height/3,buttonTutorial1.width,buttonTutorial1.height/1.5f),buttonTutorial1,ScaleMode.StretchToFill);
			GUI.Label (new Rect(0,height/2 + separate,width,100),"Pressiona a la diana de color verd, per a fer explotar el petard"); 
		}
		else if(stateTutorial == GameStaticValues.TUTORIAL_2){
			GUI.DrawTexture(new Rect(width/2 - buttonTutorial1.width/2,height/2 - buttonTutorial1.height/3,buttonTutorial1.width,buttonTutorial1.height/1.5f),buttonTutorial2,ScaleMode.StretchToFill);
			GUI.Label (new Rect(0,height/2 + separate,width,100),"Si encadenes explosions, augmentarà la teva bonificació que et farà guanyar més punts"); 
		}
		else if(stateTutorial == GameStaticValues.TUTORIAL_3){
			GUI.DrawTexture(new Rect(width/2 - buttonTutorial1.width/2,height/2 - buttonTutorial1.height/3,buttonTutorial1.width,buttonTutorial1.height/1.5f),buttonTutorial3,ScaleMode.StretchToFill);
			GUI.Label (new Rect(0,height/2 + separate,width,100),"Pressiona als diferents elements que aniran apareixent per aconseguir punts extres"); 
		}
		else if(stateTutorial == GameStaticValues.TUTORIAL_4){
			GUI.DrawTexture(new Rect(width/2 - buttonTutorial1.width/2,height/2 - buttonTutorial1.height/3,buttonTutorial1.width,buttonTutorial1.height/1.5f),buttonTutorial4,ScaleMode.StretchToFill);
			GUI.Label (new Rect(0,height/2 + separate,width,100),"Si s'escapa un petard, perdràs una vida. El joc s'acabarà quan no tinguis més vides"); 
		}
		
		
	}
	
}
