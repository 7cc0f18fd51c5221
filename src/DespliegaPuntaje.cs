using UnityEngine;
using System.Collections;

public class DespliegaPuntaje : MonoBehaviour {

	/// <summary>
	/// Screen.width is read once, when the component is created. Later resizes do not move the
	/// window.
	/// </summary>
	public Rect windowRect = new Rect (Screen.width/2 - 162,100,615,235);    // The position of the window

	public static string secretKey = "mySecretKey";
	public static string highscoreUrl = "http://scores.example/unity/getScoreJuego04.php";
	
	// Start is called just in the first frame update
	public virtual void  Start (){
		StartCoroutine (getScores());
	}
	
	private object dataPairs;
	public object elementos;
	public object i;
	
	private bool hayInfo;
    // remember to use StartCoroutine when calling this function!
	
    public virtual IEnumerator getScores(){
		
		//Cargando el id estático del juego
		int idgame = 4;
		
		// Create a form object for sending high score data to the server
        WWWForm form = new WWWForm();
        // Game 4, matching the id used by the fetch script.
        form.AddField( "myform_nJuego", idgame );

		
		//Generando la conexion para obtener los datos de MySQL
		WWW hs_get = new WWW(highscoreUrl, form);
		
		
		yield return hs_get;
		
		
		// Handles both a null and an empty error as success.
		if(!string.IsNullOrEmpty(hs_get.error))
			print("There was an error getting the high score: " + hs_get.error);
		else{
			
			//desagrupamos la string formalmente
			char returnChar = '\n';
			char commaChar = ',';
			string[] dataLines = hs_get.text.Split (returnChar);
			
			System.Collections.ArrayList buildDataPairs = new System.Collections.ArrayList();
			
			foreach( string s in dataLines ){
				
				string[] dataPair = s.Split (commaChar);
				buildDataPairs.Add (dataPair);
				
			}
			
			dataPairs = buildDataPairs.ToArray();
			// Hay datos
			hayInfo = true;
			
		}
		
		hs_get.Dispose();
		
	}
	
	
	public virtual void OnGUI (){
		GUI.color = Color.green;
		if(hayInfo){
			windowRect = GUI.Window(0, windowRect, delegate(int id) { WindowFunction(); }, "MEJOR PUNTAJE");
			
		}
		
	}
	
	//This is the actual window.
	public virtual void WindowFunction (){ 
		int offset = 0;
		
		object[] filas = (object[]) dataPairs;
		
		// Stops at Length - 2, skipping the last line, which is empty when the reply ends in a
		// newline. "a,10\nb,8\n" gives two rows.
		for ( i = 0 ; (int)i <= filas.Length - 2 ; i = (int)i + 1 ) {
			
			// Rank starts at 1. Each row sits 30 px below the previous one, starting 420 px above
			// the bottom.
			GUI.Label (new Rect(Screen.width/2-200 , Screen.height - (420 - offset), 90, 50), "" + ((int)i + 1) ); //numeros del 1 al 10
			
			// Column 0 is the name, column 1 the score. A line without a comma throws on column 1.
			GUI.Label (new Rect(Screen.width/2-170,Screen.height - (420 - offset), 250, 50),((string[]) filas[(int)i])[0]);
			
			GUI.Label (new Rect(Screen.width/2 +150, Screen.height - (420 - offset), 100, 50),((string[]) filas[(int)i])[1]);
			
			offset += 30;
			
        }
		
		
		

	}
	
	public virtual void Main (){
	}
}
