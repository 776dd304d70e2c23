using UnityEngine;
[System.Serializable]
public class splash : MonoBehaviour
{
	//TEXTURAS DEL SPLASH
    private Texture2D background;
    private int width, height;
    private float timerSplash;
   
    private bool isFinish;
	
	void Awake()
    {
		//CAPTURA MEDIDAS DE PANTALLA
       width = Screen.width; height = Screen.height; 
    }
    void Start()
    {
		// The ad SDK starts here, in the first scene, before Menu asks it for an interstitial.
		ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
		
		ChartBoostAndroid.onStart();
		//CARREGAMOS LA IMATGE DEL SPLASH
        background = (Texture2D) Resources.Load("splash/dolores_high");
    }
    void Update()
    {
        //CONTAMOS EL TIEMPO EN MOSTRAR EL SPLASH, TIEMPO NECESARIO PARA QUE SE CARGEN CORRECTAMENTE LAS IMAGENES -> CREO
        timerSplash += Time.deltaTime;
        // isFinish makes sure Home is requested only once, even if Update keeps running during the
        // load.
        if(timerSplash>3 && !isFinish){
            isFinish = true;
           Application.LoadLevel("Home");
        }
       
    } 
	void OnEnable() {
	}
	void OnDisable() {
	}
    //FUNCION PARA PINTAR EN PANTALLA
    void OnGUI()
    {
		// AREA DE GUI PARA PINTAR
        GUI.DrawTexture(new Rect (width/4,height/4,width/2,height/2),background, ScaleMode.StretchToFill);

	}

}
