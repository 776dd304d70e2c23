using UnityEngine;
using System;

/// <summary>
/// Static fields hold the score and the highest bonus across scene loads, so the game over scene
/// can read what the game scene wrote.
/// </summary>
[System.Serializable]
public class GameStaticValues : MonoBehaviour
{
    //VALORES UTILES DEL JUEGO
    [System.NonSerialized]
    public static int puntosTotales; //PUNTUACIÓN DEL JUEGO
    [System.NonSerialized]
    public static int bonoMax; 		//EL BÓNUS MÁS ALTO
    
    //ENUMERACIÓN DESTINADA PARA EL USO DE LOS TUTORIALS
    [System.NonSerialized]
    public static int TUTORIAL_1;
    [System.NonSerialized]
    public static int TUTORIAL_2 = 1;
    [System.NonSerialized]
    public static int TUTORIAL_3 = 2;
    [System.NonSerialized]
    public static int TUTORIAL_4 = 3;
    [System.NonSerialized]
    public static int TUTORIAL_FINISH = 4;
    
    //ENUMERACIÓN PARA EL USO DE LOS COLORES
    [System.NonSerialized]
    public static int MY_COLOR;
    [System.NonSerialized]
    public static int COLOR_BLUE = 1;
    [System.NonSerialized]
    public static int COLOR_WHITE = 2;
    
    [System.NonSerialized]
    public static String MAX_POINTS_BLUE = "connectant";
    [System.NonSerialized]
    public static String MAX_POINTS_WHITE = "connectant";
}
