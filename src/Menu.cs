using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{
	//IMAGENES PARA EL MENÚ
	private Texture2D background;
	private Texture2D buttonMenu;
	private Texture2D buttonReplay;
	private Texture2D buttonRankin;
	private Texture2D boxPopUp;
	private Texture2D gloria;
	private Texture2D contador;
	
	//SKINS
	public GUISkin skinPoints;
	public GUISkin skinPointsRight;
	private GUISkin skinPunts;
	private int width, height;
	
	private string texto;
	/// <summary>
	/// Screen size is read once, when the component wakes, so later resolution changes are not
	/// picked up.
	/// </summary>
	void Awake()
    {
		//MEDIDAS DE PANTALLA
		width = Screen.width; height = Screen.height; 
		texto = "TEXTO TEMPORAL";
	}
	// Use this for initialization
	void Start () {
		//CARGAR TODAS LAS IMAGENES
		ChartBoostAndroid.showInterstitial(null);
		boxPopUp	= (Texture2D) Resources.Load("Elementos/PopUp");
		gloria 		= (Texture2D) Resources.Load("Elementos/gloriaALesSantes");
		buttonMenu	= (Texture2D) Resources.Load("Elementos/pauseButtonHome");
		buttonReplay	= (Texture2D) Resources.Load("Elementos/Boton-replay");
		buttonRankin	= (Texture2D) Resources.Load("Elementos/Boton-rank");
		contador		= (Texture2D) Resources.Load("Elementos/Contador");
		
		skinPunts =(GUISkin) Resources.Load("GUISkin/PuntosColles");
		
		// Example: 500 points with a best bonus of 6 gives 500 + 20*6 = 620. The result is local
		// and is not used after this line.
		int puntosConBono = GameStaticValues.puntosTotales + 20*GameStaticValues.bonoMax;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		// AREA DE GUI PARA PINTAR
		GUI.skin = skinPoints;
		GUI.Label (new Rect(0,height-100,width,100), "Toca la pantalla "); 
		// The button covers the whole screen, so a tap anywhere opens the tutorial.
		if( GUI.Button(new Rect(0,0,width,height),""))
			Application.LoadLevel("Tutorial");
	}	
}
