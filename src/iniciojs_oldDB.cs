/*
 * Fetches a player's data from web endpoints through a chain of coroutines and keeps it in static
 * fields. GetUsuarioDrupal reads a user id, then GetNameEstado asks for a saved game. A returned
 * record fills the name, game id, rooms, score and state and enables loading; otherwise GetName
 * fetches only the name and hides the load screen. Both paths end in GetMaxPuntaje. Replies are
 * split into lines on newline and into fields on comma. Start and Update are empty.
 */
using UnityEngine;
using System.Collections;

public class iniciojs_oldDB : MonoBehaviour {

	
	public static string URL = "http://scores.example/sites/default/files/prueba.php";
	public static string UrlName = "http://scores.example/unity/getName.php?";
	
	public static string UrlMaxPuntuacion = "http://scores.example/unity/getPuntuacionMaxima.php?";
	
	public static string sUsuario = string.Empty;
	public static string sName = string.Empty;
	public static string NombreJugador = string.Empty;
	public static int uidphp;
	public static object juegoPuntajeUsuario;
	public static object juegoEstado;
	/// <summary>
	/// Always assigned a string, which GetMaxPuntaje casts and parses; the "0" default keeps that
	/// parse valid before any reply arrives.
	/// </summary>
	public static object PuntajeUsuarioMax = "0";
	public static int puntajephp;
	public static int identificadorJuego;
	public static int salasAbiertas;
	public static bool usuarioDatos;
	public static bool partidaGuardada;
    /// <summary>
    /// True only after GetNameEstado finds a saved record; GetName clears it.
    /// </summary>
    public static bool cargarPartida;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual System.Collections.IEnumerator GetUsuarioDrupal (){
		WWW w = new WWW (URL);
		yield return w;
		
		if (w.error != null)
			Debug.Log("no hay datos" + w.error);
		else{
			
			sUsuario = w.text;
			
			Debug.Log(w.text);
			
			// The raw reply is both the key passed on and the integer uid, so it must be a bare
			// number for int.Parse.
			StartCoroutine(GetNameEstado(sUsuario) );
			uidphp = int.Parse (sUsuario);
			
		}
		
	}
	
	
	//obtienen los datos desde MYSQL
	
	public virtual IEnumerator GetNameEstado(object sUsuario){
		
		int idJuego = 4;
		int op = 0;
		
		// op=0 with the fixed game id 4 requests the saved game; GetName sends op=1 and no game
		// id.
		string envioDatosB = string.Concat(UrlName, "sUsuario=", WWW.EscapeURL( sUsuario as string ),"&op=", op,"&idJuego=", idJuego );
		
		WWW wE = new WWW(envioDatosB);
		
		yield return wE;
		
		if (wE.error != null)
			Debug.Log("no hay datos" + wE.error);
		else{
			
			//desagrupamos la string formalmente
			char returnCharE = '\n';
			char commaCharE = ',';
			string[] dataLinesE = wE.text.Split (returnCharE);
			
			System.Collections.ArrayList buildDataPairsE = new System.Collections.ArrayList();
			
			foreach( string s in dataLinesE ){
			
				string[] dataPairE = s.Split (commaCharE);
				
				buildDataPairsE.Add (dataPairE);	
				
			}
			
			object[] dataPairsE = buildDataPairsE.ToArray();
			
			// A length above one means the reply held a newline: "name,4,2,150,1\n" splits into
			// the record and an empty line, while the same text without a newline goes to GetName.
			if(dataPairsE.Length > 1){
				
				// Fields are read by position: name, game id, open rooms, score, state; fewer than
				// five makes the indexing throw.
				string[] primerRegistro = (string[]) dataPairsE[0];
				
				NombreJugador = primerRegistro[0];
				
				identificadorJuego = int.Parse( primerRegistro[1] );
				
				Debug.Log(string.Concat("identificadorJuego:", identificadorJuego));
				
				salasAbiertas = int.Parse( primerRegistro[2] );
				
				Debug.Log("salasAbiertas: " + salasAbiertas);
				
				juegoPuntajeUsuario = int.Parse( primerRegistro[3] );
				
				Debug.Log("juegoPuntajeUsuario: "+ juegoPuntajeUsuario);
				
				juegoEstado = int.Parse( primerRegistro[4] );
				
				Debug.Log("juegoEstado: "+ juegoEstado);
				
				StartCoroutine(GetMaxPuntaje(sUsuario));
				cargarPartida = true;
				
				Debug.Log(string.Concat("caso 1 NombreJugador: ", NombreJugador));
			}else{
				
				StartCoroutine(GetName(sUsuario));
			}
		}
		
		
	}
	
	public virtual IEnumerator GetName(object sUsuario){
		
		// Cleared first, so the flag is false even if this request fails.
		cargarPartida = false;
		
		string UrlNameE = string.Concat(UrlName, "sUsuario=");
		
		
		int op = 1;	
		
		string envioDatosA = string.Concat(UrlNameE, WWW.EscapeURL( sUsuario as string ),"&op=", op);
		
		WWW wD = new WWW(envioDatosA);
		
		yield return wD;
		
		if (wD.error != null)
			Debug.Log("no hay datos" + wD.error);
		else{
			
			//desagrupamos la string formalmente
			char returnCharDa = '\n';
			char commaCharDa = ',';
			string[] dataLinesDa = wD.text.Split (returnCharDa);
			
			System.Collections.ArrayList buildDataPairsDa = new System.Collections.ArrayList();
			
			foreach( string s in dataLinesDa ){
			
				string[] dataPairDa = s.Split (commaCharDa);
			
				buildDataPairsDa.Add (dataPairDa);
				
			}
			
			// Only the first field of the first line is used; an empty reply gives an empty name.
			object[] dataPairsDa = buildDataPairsDa.ToArray();
				
			
			  // dataPairsDa[0][0] contiene el nombre del usuario de la base de datos MYSQL
			NombreJugador = ((string[]) dataPairsDa[0])[0];
			
			 Debug.Log("caso 2 NombreJugador:" + NombreJugador);
			//Desactiva cargar datos de juego
			DesactivarCargarJuego();
			
		}
		
		// Sits outside the branches, so the best score is requested even after a failed name
		// request.
		StartCoroutine(GetMaxPuntaje(sUsuario));
	}
	
	public virtual IEnumerator GetMaxPuntaje(object sUsuario){
		
		int opt = 4;
		
		
		// opt goes out as idJuego, the same fixed 4 used by GetNameEstado.
		string envioDatosPM = string.Concat(UrlMaxPuntuacion, "sUsuario=", WWW.EscapeURL( sUsuario as string ), "&idJuego=", opt);
		WWW wPM = new WWW(envioDatosPM);
		
		yield return wPM;
		
		if (wPM.error != null)
			print(wPM.error);
		else{	
			//desagrupamos la string formalmente
			char returnCharPM = '\n';
			char commaCharPM = ',';
			string[] dataLinesPM = wPM.text.Split (returnCharPM);
			
			System.Collections.ArrayList buildDataPairsPM = new System.Collections.ArrayList();
			
			foreach( string s in dataLinesPM ){
			
				string[] dataPairPM = s.Split (commaCharPM);
				buildDataPairsPM.Add (dataPairPM);
				
			}
			
			object[] dataPairsPM = buildDataPairsPM.ToArray();
			
			sName = wPM.text;  // puntaje
			
			// No newline means no score: "150" alone gives one element and "0", while "150\n"
			// splits into "150" and "" and keeps "150".
			if(dataPairsPM.Length == 1){
				PuntajeUsuarioMax = "0";
				
			}else{
				
				PuntajeUsuarioMax = ((string[]) dataPairsPM[0])[0];
			}
			
		}
		
		// Runs after both branches. On a request error, PuntajeUsuarioMax keeps its earlier value,
		// "0" if it was never set.
		puntajephp = int.Parse( (string) PuntajeUsuarioMax );
		
		
		
	}//fin GetMaxPuntaje
	
	/// <summary>
	/// Hides the four load-game GUITextures by object name; each of those objects must exist in the
	/// scene.
	/// </summary>
	public virtual void DesactivarCargarJuego (){
		
		GameObject pantallaCargar = GameObject.Find ("pantallaCargarDatos");
		pantallaCargar.guiTexture.enabled = false;
		
		GameObject btnC = GameObject.Find ("btnContinuar");
		btnC.guiTexture.enabled = false;
		
		GameObject btnN = GameObject.Find ("btnNuevo");
		btnN.guiTexture.enabled = false;
		
		GameObject btnH = GameObject.Find ("imgHacer");
		btnH.guiTexture.enabled = false;
		
	}
	
	/// <summary>
	/// Shows the same four objects that DesactivarCargarJuego hides.
	/// </summary>
	public virtual void ActivarCargarJuego (){
		
		GameObject pantallaCargar = GameObject.Find ("pantallaCargarDatos");
		pantallaCargar.guiTexture.enabled = true;
		
		GameObject btnC = GameObject.Find ("btnContinuar");
		btnC.guiTexture.enabled = true;
		
		GameObject btnN = GameObject.Find ("btnNuevo");
		btnN.guiTexture.enabled = true;
		
		GameObject btnH = GameObject.Find ("imgHacer");
		btnH.guiTexture.enabled = true;
	}
	
	public virtual void Main (){
	}
}
