/*
 * Runs the main game scene. Firecrackers rise from the bottom, and touching one explodes it for
 * points that grow with an unbroken chain. Randomly spawned bonus characters give extra points.
 * Update counts down a 142-second match, expires the burning devil and the finished capgros stack,
 * rolls for a new bonus character, and raycasts touches against tagged colliders. iTween
 * completion callbacks drive the rest: Teleport handles a firecracker that reached the top
 * untouched, and faves counts the movement legs of bonus items. Score and best bonus are copied
 * into GameStaticValues for later scenes. The scene goes to "GameOver" when the timer runs out or
 * when lives reach zero.
 */
using UnityEngine; 
using System.Collections;

[System.Serializable]
public class colisionBox : MonoBehaviour {
	
	//PLANO HORIZONTAL
	private GameObject	plane;

	//ARRAY DINÁMICO PARA LOS PETARDOS
	private ArrayList	petardosActivos;
	
	//LISTADO DE PETARDOS DE DIFERENTES RÁFAGAS
	public GameObject[] listRafaga;
	
	//LISTADO DE EXPLOSIONES DE DIFERENTES RÁFAGAS
	public GameObject[] listexplosions;
	//prefab
	public GameObject	prefab;
	
	//prefab
	public GameObject	prefabExplosion;
	
	//TAULO I NUMERO PETARDOS LLANÇATS
	private int					numObjInstance;
	private int 				width, height;
	
	//LISTADO DE AUDIOS
	
	public AudioClip		rafaga;
	public AudioClip		explosion;
	public AudioClip		explosionBig;
	public AudioClip		gloriaAudio;
	public AudioClip		uepAudio;
	public AudioClip		viscaAudio;
	public AudioClip		diabloAudio;
	public AudioClip		farrasAudio;
	public AudioClip		dianaAudio;
	
	/// <summary>
	/// Index 0 to 7 into both listRafaga and listexplosions, so each array needs at least eight
	/// entries. Index 7 plays explosionBig.
	/// </summary>
	private int numRafagaActual;
	public	GameObject rotacion;
	
	//OBJETOS INSTANCIADOS
	public GameObject  	diable;
	public GameObject  	diableFire;
	public GameObject	robafaves;
	public GameObject	capgros;
	public GameObject	capgrosBandera;
	public GameObject	farras;
	public GameObject	diana;
	
	
	//OBJETOS MOVIMIENTO
	private	GameObject robafavesMove;
	private GameObject farrasMove;
	private GameObject dianaMove;
	private	GameObject	diableMove;
	private	GameObject	capgrosMove;
	
	//TEXTURAS DE MODIFICACIONES
	private	Texture2D buttonPause;
	private Texture2D boxPopUp;
	private Texture2D gloria;
	private Texture2D lifeTexture;
	
	//SKINS
	public GUISkin skinPoints;
	
	//PUNTOS DEL PARTIDO 
	private int totalPoints, bonusPoints;
	/// <summary>
	/// Grows by 0.1 per frame and is compared with an int from 10 to 99. About 100 frames pass
	/// before any spawn can happen. At 50.0, rolls of 10 to 49 succeed, which is 40 of 90 values.
	/// </summary>
	private float spawnChance;
	/// <summary>
	/// Seconds left in the match. Start sets it and Update subtracts deltaTime.
	/// </summary>
	private float timerPartido;
	
	//ROBA FAVES
	private bool isRobafaves;
	private int numberRobafaves;
	
	//DIABLE
	private bool isDiable;
	/// <summary>
	/// After a hit, the devil burns for 4 seconds, counted by timerDiable, before it is destroyed
	/// and isDiable is cleared.
	/// </summary>
	private bool isDiableOnFire;
	private float timerDiable;
	
	//FARRAS
	private bool isFarras;
	private int numberFarras;
	
	//DIANA
	private bool isDiana;
	private int numberDiana;
	
	//CAPGROS
	private bool isCapgros;
	private bool isCapgrosFinish;
	/// <summary>
	/// Index of the capgros that can be touched next. It matches the "capgros_N" names, and
	/// capgrossos keeps the whole stack so it can be destroyed together.
	/// </summary>
	private int numberCapgros;
	private float timerCapgros;
	private ArrayList	capgrossos;

	/// <summary>
	/// Lives left. OnGUI draws one icon per life.
	/// </summary>
	private int numVidasActual ;
	
	
	// Use this for initialization
	void Awake(){
		// The lists are created here because Start's first nuevoPetardo already adds to
		// petardosActivos.
		petardosActivos = new ArrayList();
		width = Screen.width; height = Screen.height;
		capgrossos = new ArrayList();
	}

	void Start () {
		spawnChance = 0;
		timerPartido = 142;
		
		buttonPause	= (Texture2D) Resources.Load("Elementos/Pausa");
		boxPopUp	= (Texture2D) Resources.Load("Elementos/PopUp");
		gloria 		= (Texture2D) Resources.Load("Elementos/gloriaALesSantes");
		
		// Any MY_COLOR other than COLOR_BLUE, including the default 0, selects the white life
		// texture.
		if(GameStaticValues.MY_COLOR == GameStaticValues.COLOR_BLUE)
				lifeTexture =  (Texture2D) Resources.Load("Elementos/panueloVidaAzul");
		else
				lifeTexture =  (Texture2D) Resources.Load("Elementos/panueloVidaBlanca");
		Debug.Log (Random.Range(0, 70));
		numRafagaActual = Random.Range (0, 8);
		//puntuació actual del joc
		totalPoints = 0;
		//bonificació per cadena de cops
		bonusPoints = 1;
		isRobafaves = false;
		numberRobafaves = 0;
		// The static totals are reset so that later scenes only see this match.
		GameStaticValues.puntosTotales = 0;
		GameStaticValues.bonoMax = 0;
		numVidasActual = 3;
		// Launches the first firecracker. Later ones come from the touch handler and from
		// Teleport.
		nuevoPetardo();
	}
	
	// Update is called once per frame
	void Update () {
		
		timerPartido -=Time.deltaTime;
		Debug.Log ("TIMER"+ timerPartido);		
		
		if(isDiableOnFire){
			timerDiable += Time.deltaTime;
			if(timerDiable>4){
				timerDiable = 0;
				isDiableOnFire = false;
				isDiable = false;
				Destroy(diableMove);
			}
		}
		if(isCapgros){
			timerCapgros += Time.deltaTime;
			
			// Once the flag bearer is placed, the stack stays for 3 seconds after the last hit,
			// then it is destroyed and a new capgros may spawn.
			if(isCapgrosFinish && timerCapgros > 3){
				for(int i =0; i< capgrossos.Count; i++){
					Destroy(capgrossos[i] as GameObject);		
				}
				isCapgros = false;
				isCapgrosFinish = false;
				numberCapgros = 0;
			}
		}
		if(timerPartido < 0)
				Application.LoadLevel("GameOver");
		
		//ENCENEM OBJECTE
		spawnChance+=0.1f;
		if (Random.Range (10, 100) < spawnChance) {
			// Gives 0 to 4, one value per kind. A kind only spawns if none of it is active, but a
			// wasted roll still resets spawnChance.
			int objet = Random.Range(0,5);
			if(objet == 0){
				if(!isRobafaves){
					isRobafaves = true;
					robafavesMove = (GameObject)Instantiate (robafaves);
					robafavesMove.name = "robafaves";
					robafavesMove.transform.position= new Vector3(Random.Range(-20,20),robafavesMove.transform.position.y,robafavesMove.transform.position.z);
					// Ping-pongs to y = -19 over 5 seconds. iTween calls faves with the object at
					// the end of each leg.
					iTween.MoveTo(robafavesMove,iTween.Hash("y",-19,"time",5,"loopType","pingPong","onComplete","faves","oncompletetarget",this.gameObject,"oncompleteparams",robafavesMove));	
				}
			}
			else if(objet == 1){
				if(!isDiable){
					isDiable = true;
					diableMove = (GameObject)Instantiate (diable);
					diableMove.name = "diable";
					iTween.RotateBy(diableMove,iTween.Hash("y",0.1f,"time",1,"easeType","easeInOutBack","loopType","pingPong"));
					// The devil only moves in x and has no completion callback, so it stays until
					// it is touched.
					iTween.MoveTo(diableMove,iTween.Hash("x",-40,"time",10,"loopType","pingPong"));	
				}
				
			}
			else if(objet == 2){
				if(!isCapgros){
					isCapgros = true;
					capgrosMove = (GameObject)Instantiate(capgros);
					// The first one is named capgros_0 so that the touch handler's
					// "capgros_"+numberCapgros matches it.
					capgrosMove.name = "capgros_0";
					capgrosMove.transform.position= new Vector3(Random.Range(-20,20),capgrosMove.transform.position.y,capgrosMove.transform.position.z);
					iTween.RotateBy(capgrosMove,iTween.Hash("y",0.03f,"time",1,"easeType","easeInOutBack","loopType","pingPong"));
					numberCapgros = 0;
					capgrossos = new ArrayList();
					capgrossos.Add(capgrosMove);
					isCapgrosFinish = false;
				}
				
			} 
			if(objet == 3){
				if(!isFarras){
					isFarras = true;
					farrasMove = (GameObject)Instantiate (farras);
					farrasMove.name = "farras";
					farrasMove.transform.position= new Vector3(Random.Range(-20,20),farrasMove.transform.position.y,farrasMove.transform.position.z);
					iTween.MoveTo(farrasMove,iTween.Hash("y",-19,"time",5,"loopType","pingPong","onComplete","faves","oncompletetarget",this.gameObject,"oncompleteparams",farrasMove));	
				}
				
			}
			if(objet == 4){
				if(!isDiana){
					isDiana = true;
					dianaMove = (GameObject)Instantiate (diana);
					dianaMove.name = "diana";
					dianaMove.transform.position= new Vector3(Random.Range(-20,20),dianaMove.transform.position.y,dianaMove.transform.position.z);
					iTween.MoveTo(dianaMove,iTween.Hash("y",-19,"time",5,"loopType","pingPong","onComplete","faves","oncompletetarget",this.gameObject,"oncompleteparams",dianaMove));	
				}
				
			}
			spawnChance = 0;
		}
		
		//POR CADA TOC LO DESTRUIMOS I CREEM NOU PETARD
		
			RaycastHit hit = new RaycastHit ();
			//YA DISPONEMOS DE LA POSICIÓN TOCADA DE LA PANTALLA ( Y CREEM UN RAYO)
			if (Input.GetMouseButton (0)) {
				
				//DESEM LA SEVA POSICII DEL TOC EN UN VECTOR ESPAI 3D
				Vector3 v3 = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0);
				
				//CONVERTIM AQUEST TOC EN UN RAYO (ES CONVERTEIX EN UNA FILA DE POSICIONS 3D CONTIGUES)
				Ray ray = Camera.main.ScreenPointToRay (v3);
				//ONCE DISPOSEM DEL RAYO
				
				//COMPROVEM SI AQUEST RAYO TOCA EN ALGUN OBJECTE
				if (Physics.Raycast (ray, out hit)) {
					//SI ACERTEM EN EL PETARD
					
					string tagObject = hit.collider.tag;
					Debug.Log (tagObject);
					// "pim" marks firecrackers and "pam" marks bonus characters.
					if (tagObject.Equals ("pim")) {
						//COMPROVEM SI HEM TOCAT EL PRIMER PETARD DE LA PILA
						for (int i = 0; i < petardosActivos.Count; i++){
							if (hit.collider.name.IndexOf(petardosActivos[i].ToString()) != 0) {
								//ESBORREM EL PETARD DE LA ESCENA
								Destroy (petardosActivos[0] as GameObject);
								//EL REMOVEM DE LA LISTA
								petardosActivos.RemoveAt(0);
								//EXPLOTEM
								esplosion (new Vector3 (ray.origin.x, ray.origin.y, 0));
								//CREEM UN NOU PETARD
								nuevoPetardo ();
							}
						}
					}
					//CATCH POWERUPS
					if (tagObject.Equals ("pam")) {
						Debug.Log ("VICTORIA");
						// Rewards are 2000 for robafaves and 1500 each for farras, diana and the
						// devil.
						if(hit.collider.name.Equals("robafaves")){
							Destroy(robafavesMove);
							audio.PlayOneShot(gloriaAudio);
							isRobafaves = false;
							numberRobafaves = 0;
							totalPoints+= 2000;
						}
						if(hit.collider.name.Equals("farras")){
							Destroy(farrasMove);
							audio.PlayOneShot(farrasAudio);
							isFarras = false;
							numberFarras = 0;
							totalPoints+= 1500;
						}
						if(hit.collider.name.Equals("diana")){
							Destroy(dianaMove);
							audio.PlayOneShot(dianaAudio);
							isDiana = false;
							numberDiana = 0;
							totalPoints+= 1500;
						}
						
						else if(hit.collider.name.Equals("diable")){
							// The burning replacement takes the same position. Its new name no
							// longer matches "diable", and isDiable stays true until the 4-second
							// burn ends, so no second devil spawns.
							Vector3 ultimaPosicio = diableMove.transform.position;
							Destroy(diableMove);
							diableMove = (GameObject)Instantiate (diableFire);
							audio.PlayOneShot(diabloAudio);
							diableMove.name = "diableOnFire";
							diableMove.transform.position = ultimaPosicio;
							iTween.RotateBy(diableMove,iTween.Hash("y",0.1f,"time",1,"easeType","easeInOutBack","loopType","pingPong"));
							isDiableOnFire = true;
							timerDiable = 0;
							totalPoints+=1500;
						} 
						else if(hit.collider.name.Equals("capgros_"+numberCapgros)
							&& 	timerCapgros > 0.5f && !isCapgrosFinish){
							Vector3 ultimaPosicio = (capgrossos[numberCapgros] as GameObject).transform.position;
							GameObject temp = null;
							// Hits at indices 0, 1 and 2 stack another capgros 5 units higher. The
							// hit at index 3 places the flag bearer 6 up and 2.5 left and ends the
							// stack.
							if(numberCapgros <3){
								temp = (GameObject)Instantiate (capgros);
								temp.transform.position = ultimaPosicio;
								temp.transform.position = new Vector3(temp.transform.position.x,temp.transform.position.y +5,temp.transform.position.z);
								iTween.RotateBy(temp,iTween.Hash("y",0.03f,"time",1,"easeType","easeInOutBack","loopType","pingPong"));
								audio.PlayOneShot (uepAudio);
							}
							else{
								temp= (GameObject)Instantiate(capgrosBandera);
								temp.transform.position = ultimaPosicio;
								temp.transform.position = new Vector3(temp.transform.position.x,temp.transform.position.y +6,temp.transform.position.z);
								temp.transform.position = new Vector3(temp.transform.position.x-2.5f,temp.transform.position.y,temp.transform.position.z);
								iTween.MoveTo(temp,iTween.Hash("y",4,"time",0.5f,"easeType","easeInOutBack","loopType","pingPong"));
								isCapgrosFinish = true;
								audio.PlayOneShot (viscaAudio);
							}
							numberCapgros++;
							// Naming it with the incremented index makes it the next target.
							temp.name = "capgros_"+ numberCapgros;
							capgrossos.Add(temp);
							// The index is incremented first, so the four hits give 100, 150, 200
							// and 250 points, 700 in all.
							totalPoints+= 50*(numberCapgros+1);
							// Both the 0.5-second gate and the 3-second end timer count from the
							// latest hit.
							timerCapgros = 0;
						}
						GameStaticValues.puntosTotales = totalPoints;
					}
				}
			}
		
	}
	//PINTAR
	void OnGUI( ){
		
		GUI.skin = skinPoints;
		GUI.Label (new Rect (width -320, 0, 300, 60), "PUNTS  "+ totalPoints);
		GUI.Label (new Rect (width-320, 22, 300, 60), "BONUS X" + bonusPoints);
		
		for(int i = 0; i< numVidasActual; i++){
			// On screens 320 pixels high or less, the life icons are drawn at half size.
			if(height>320)
				GUI.DrawTexture (new Rect(i*(lifeTexture.width+5), 5, lifeTexture.width,lifeTexture.height), lifeTexture, ScaleMode.StretchToFill);
			else
				GUI.DrawTexture (new Rect(i*(lifeTexture.width/2+5), 5, lifeTexture.width/2,lifeTexture.height/2), lifeTexture, ScaleMode.StretchToFill);
		}
	
	}
	
	public void nuevoPetardo() {
		
		//CREO QUE ES POS ALEATORI..
		float posAleatoria = Random.Range (10, 60);
		Debug.Log (posAleatoria);
		
		//CREO PETARD EN UN LLOC ALEATORI
		numRafagaActual = Random.Range (0, 8);
		// The int roll of 10 to 59 puts the start x between -25 and 24, at y = -25.
		GameObject fireCracker = (GameObject)Instantiate (listRafaga [numRafagaActual], new Vector3 (-35 + posAleatoria, -25, 0), Quaternion.identity);
		
		
		//LI ASIGNEM UN RECORREGUT PER A QUE VAGI LLENÇAR-SE I LI DECLAREM UNA RECERCA PER A QUAN ACABI L'ELMOVIMENT DESTRUIR-LO
		float posX = Random.Range (-5,5);
		// Flies up to y = 32 over 5 seconds with an x drift of -5 to 4. If it arrives, iTween
		// calls Teleport with it.
		iTween.MoveTo (fireCracker,iTween.Hash ("position", new Vector3 (-35 + posAleatoria+posX, 32, 0), "time", 5f, "onComplete", "Teleport", "oncompletetarget", this.gameObject, "oncompleteparams", fireCracker));
		
		//AFEGIM EL PETARD A UN LLISTAT DE PETARDS LLENÇATS
		numObjInstance += 1;
		// Names come from a running counter, "1", "2" and so on, and are never reused within the
		// scene.
		fireCracker.name = ""+numObjInstance;
		petardosActivos.Add (fireCracker);
	}

	
	
	//PETARD EXPLOTA O TELETRASPORTAT A LA DIANA
	public void esplosion(Vector3 lugar) {
		GameObject boomPartic = (GameObject)Instantiate(listexplosions[numRafagaActual], new Vector3(lugar.x, lugar.y, -10), Quaternion.identity);
		boomPartic.name = "PIM_PAM_"+ numObjInstance;
		
		if(numRafagaActual == 7)
			audio.PlayOneShot(explosionBig);
		else 
			audio.PlayOneShot(explosion);
		
		
		
		// Each explosion scores 10 times the current bonus and then raises the bonus. Three in a
		// row score 10+20+30 = 60 and leave bonoMax at 4.
		totalPoints += 10*bonusPoints;
		GameStaticValues.puntosTotales = totalPoints;
		bonusPoints++;
		if(bonusPoints>GameStaticValues.bonoMax)
				GameStaticValues.bonoMax = bonusPoints;
	}
	
	//FUNCIO APLICADA SI LLEGEIX FINAL DE RECERCA I SORTIM TOT EL RECORREGUT
	public void Teleport(GameObject objPorter)
	{
		Debug.Log ("Teleported.. "+ objPorter.name); 	
		for (int i = 0; i < petardosActivos.Count; i++){
			if (objPorter.name.IndexOf(petardosActivos[i].ToString()) != 0) {
				//EL REMOVEM
				Destroy (petardosActivos[i] as GameObject);
				//EL REMOVEM DE LA LISTA
				petardosActivos.RemoveAt(i);
			}
		}
		// A missed firecracker resets the chain, launches a replacement and costs a life. Reaching
		// zero lives ends the game.
		bonusPoints = 1;
		nuevoPetardo();
		numVidasActual -- ;
		if(numVidasActual == 0)
			Application.LoadLevel("GameOver");
	}
	
	//FAVES!
	public void faves(GameObject objPorter)
	{
		// The first callback, at y = -19, only counts. The second, back at the start, removes the
		// item, clears its flag and restarts spawnChance, so an untouched item leaves after one
		// round trip of about 10 seconds.
		if(objPorter.name.Equals("robafaves")){
			if(isRobafaves){
				if(numberRobafaves == 0)
					numberRobafaves++;
				else {
					isRobafaves = false;
					Destroy(robafavesMove);
					spawnChance = 0;
					numberRobafaves = 0;
				}
			}
		} 
		else if(objPorter.name.Equals("farras")){
			if(isFarras){
				if(numberFarras == 0)
					numberFarras++;
				else {
					isFarras = false;
					Destroy(farrasMove);
					spawnChance = 0;
					numberFarras = 0;
				}
			}
		}
		else if(objPorter.name.Equals("diana")){
			if(isDiana){
				if(numberDiana == 0)
					numberDiana++;
				else {
					isDiana = false;
					Destroy(dianaMove);
					spawnChance = 0;
					numberDiana = 0;
				}
			}
		}
			
		
	}
}
