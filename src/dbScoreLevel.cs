using UnityEngine;
using System.Collections;

/// <summary>
/// Posts this game's score, as game id 4, to the score server. Static fields keep state across
/// scene loads.
/// </summary>
[System.Serializable]
public class dbScoreLevel : MonoBehaviour {
	 // Create a secret key which should be the same as the one in highscore.php
	 [System.NonSerialized]
     public static string   secretKey  = "mySecretKey"; 	
	 // Create a addScoreMaximo.php URL
	 [System.NonSerialized]
     public static string  addScoreMax = "http://scores.example/unity/setScoreMaximo04.php"; 
	// Create a addScore.php URL
	 [System.NonSerialized]
     public static string   addScoreUrl = "http://scores.example/unity/setScoreJuego04.php"; 
	// Create a GetScore.php URL
	 [System.NonSerialized]
     public static string   highscoreUrl =  "http://scores.example/unity/getScoreJuego04.php"; 
	 // Create a GetIdJuego.php URL
	 [System.NonSerialized]
     public static string   idJuegoUrl   = "http://scores.example/unity/getIdJuego04.php"; 
	 //Creamos el url para obtener la puntuación máxima
	 [System.NonSerialized]
	 public static string  UrlMaxPuntuacion ="http://scores.example/unity/getPuntuacionMaxima.php?";
	 [System.NonSerialized]
	 public static int op;
	 [System.NonSerialized]
	 public static int idgame;
	 [System.NonSerialized]
	 public static int estado;  // Estado: 0 no terminado , 1 termemino.
	 [System.NonSerialized]
	 public static int numeroJuegos;  // Contador del número de juegos   
	 //Variables corrutinas
	 [System.NonSerialized]
	 public static object pasoJuego;
	 [System.NonSerialized]
	 public static object identificadorJuego;
	 [System.NonSerialized]
	 public static object identificadorUsuario;
	 [System.NonSerialized]
	 public static bool leerIdentificadorJuego;  	
	 [System.NonSerialized]
	 public static int validarPuntaje;
	 [System.NonSerialized]
	 public static int puntajephpN;
	 [System.NonSerialized]
	 public static int salaGuardada;
	
	 public  void Update  ()
	 {	
	 }
	 /// <summary>
	 /// Picks the stored best score to compare against. It comes from iniciojs when no game id is
	 /// known, otherwise it is fetched from the server before Puntaje runs.
	 /// </summary>
	 public IEnumerator Start ()
	 {	 	
	 	Debug.Log ("level start iniciojs.identificadorJuego"+iniciojs.identificadorJuego);
		Debug.Log ("level start iniciojs.salasAbiertas"+iniciojs.salasAbiertas);
		Debug.Log ("level start salaGuardada"+salaGuardada);
		Debug.Log ("level start Level2.sala"+Level2.sala);
		if (iniciojs.identificadorJuego >0) {
			
			identificadorJuego=iniciojs.identificadorJuego;
			leerIdentificadorJuego = true;
			salaGuardada=iniciojs.salasAbiertas;		
			// Keeps the higher of the previously opened rooms and the current room, so saved
			// progress never drops.
			if (salaGuardada > Level2.sala)
				Debug.Log ("salaGuardada if:"+salaGuardada);
			else
			{
				salaGuardada=Level2.sala;
				Debug.Log ("salaGuardada else level2:"+salaGuardada);
			}				
		}
		else 
			if (!leerIdentificadorJuego) {
				// Reset only when no id has been read this session, so an id obtained earlier by
				// funcionIdentificadorJuego stays.
				identificadorJuego=0; //Nulo
			}	
		Debug.Log("salaGuardada:"+salaGuardada);
		if (!leerIdentificadorJuego)		
		{
			validarPuntaje=iniciojs.puntajephp;
			salaGuardada=Level2.sala;
		}
		else		
		{
			// Waits for the fetch so validarPuntaje is set before Puntaje compares against it.
			yield return StartCoroutine(GetMaxPuntaje(iniciojs.uidphp));
			validarPuntaje=puntajephpN;
		}
		idgame=4;		
		Puntaje();
	}
	public void Puntaje ()
	{
		numeroJuegos++; //Número de juegos
		
		// With a known game record it is updated (op 4 or 5). Otherwise a new one is created (op
		// 1, 2 or 3) and its id is requested afterwards.
		if(leerIdentificadorJuego || (int)identificadorJuego>0)
		{
			if((int)identificadorJuego>0)
				{}
			else
		    {  
				// Started, not awaited, so the posts below go out with the current value of
				// identificadorJuego.
				StartCoroutine (funcionIdentificadorJuego(iniciojs.uidphp));
		    }
			// Reaching room 5 counts as the finished game.
			if (Level2.sala==5)
				estado=1;  //Acabó
			else
				estado=0;  //No ha acabado
			// The maximum is posted here only when the current score beats the stored one.
			if(validarPuntaje<ElementoElegido.score)
			{
				op=4;
				Debug.Log("Case Cuatro: actualizo score maximo y actualizo registro :pmax"+iniciojs.puntajephp+"**score"+ElementoElegido.score+"**OP"+op);  // Si PMax < Score, envío score y nivel
				StartCoroutine (postScore(iniciojs.uidphp,idgame,ElementoElegido.score,estado,salaGuardada,op,(int)identificadorJuego)); // Envíando los parametros para guardar puntaje
				StartCoroutine (postScoreMax(iniciojs.uidphp,idgame,ElementoElegido.score,op)); // Envíando los parametros para guardar el score máximo
			}
			else
			{
				op=5;
				
				Debug.Log("Case Cinco: actualizo registro"+iniciojs.puntajephp+"**Score"+ElementoElegido.score+"**idJuego"+identificadorJuego+"**op"+op);
				StartCoroutine (postScore(iniciojs.uidphp,idgame,ElementoElegido.score,estado,salaGuardada,op,(int)identificadorJuego)); // Envíando los parametros para guardar el puntaje
			}
		}   
		else
		{
			 // validarPuntaje 0 means no stored score. Op 3 below still posts to the maximum URL.
			 if(validarPuntaje==0)
			 {
				// Set before the posts so the next call takes the update path.
				leerIdentificadorJuego=true;
				op=1;
				StartCoroutine (postScore(iniciojs.uidphp,idgame,ElementoElegido.score,estado,salaGuardada,op,(int)identificadorJuego)); // Envíando los parametros para guardar puntaje
				StartCoroutine (postScoreMax(iniciojs.uidphp,idgame,ElementoElegido.score,op)); // Envíando los parametros para guardar el score máximo
				Debug.Log("Case Uno: nueva puntuacion y puntajemaximo");
				StartCoroutine (funcionIdentificadorJuego(iniciojs.uidphp));
			 }
			 else 	
			 if(validarPuntaje<ElementoElegido.score)
			 {
				leerIdentificadorJuego=true;
				Debug.Log("Case Dos: actualizo score maximo y nuevo registro"+iniciojs.puntajephp+"**"+ElementoElegido.score);
				op=2;
				StartCoroutine (postScore(iniciojs.uidphp,idgame,ElementoElegido.score,estado,salaGuardada,op,(int)identificadorJuego)); // Envíando los parametros para guardar el puntaje
				StartCoroutine (postScoreMax(iniciojs.uidphp,idgame,ElementoElegido.score,op)); // Envíando los parametros para guardar el score máximo
				StartCoroutine (funcionIdentificadorJuego(iniciojs.uidphp));
			 }
			 else 
			 {
				leerIdentificadorJuego=true;
				op=3;
				Debug.Log("Case Tres: nueva puntuacion");
				StartCoroutine (postScore(iniciojs.uidphp,idgame,ElementoElegido.score,estado,salaGuardada,op,(int)identificadorJuego)); // Envíando los parametros para guardar puntaje
				StartCoroutine (postScoreMax(iniciojs.uidphp,idgame,ElementoElegido.score,op)); // Envíando los parametros para guardar el score máximo
				StartCoroutine (funcionIdentificadorJuego(iniciojs.uidphp));
			 }
		}	
	}	
	
	// Remember to use StartCoroutine when calling this function!
	 public IEnumerator postScore (int uid, int idgame, int score, int estado, int nivel, int op, int identificadorJuego)	
    { 
    	// The same key value goes into every form and has to match what the server expects.
    	string hash = secretKey;
		WWWForm formB = new WWWForm(); //Here we make a WWW form that we will be sending the php script.
        formB.AddField("myform_iUid", uid);
		formB.AddField("myform_iGame", idgame);
		formB.AddField("myform_iScore", score);
        formB.AddField("myform_iEstado", estado);
        formB.AddField("myform_iNivel", nivel);
		formB.AddField("myform_iOp", op);
		formB.AddField("myform_iJuegoId", identificadorJuego);
		formB.AddField("myform_shash", hash); //Add your hashcode to the field.
		
		WWW hs_post = new WWW(addScoreUrl, formB); //This is the line that actually sends the form to the php script for processing.
        // Suspends until the reply arrives. The reply text is printed whether or not an error was
        // reported.
        yield return hs_post; //Wait until the download is done
		
		if(!string.IsNullOrEmpty(hs_post.error)) //This if statement checks the results the php script sent back.
			print("There was an error posting the high score: " + hs_post.error); //If the results returned an error, then it tells you what happened!

		 string formText = hs_post.text;
		 print (formText);		
		 hs_post.Dispose();	
    }
	
	 public IEnumerator postScoreMax (int uid, int idgame, int score, int op)	
    { 
    	string hash = secretKey;	
		WWWForm formMax = new WWWForm(); //Here we make a WWW form that we will be sending the php script.
        formMax.AddField("myform_iUid", uid);
		formMax.AddField("myform_iGame", idgame);
		formMax.AddField("myform_iScore", score);
		formMax.AddField("myform_iOp", op);
		formMax.AddField("myform_shash", hash); //Add your hashcode to the field.
		
		WWW hs_postMax = new WWW(addScoreMax, formMax); //This is the line that actually sends the form to the php script for processing.
        yield return hs_postMax; //Wait until the download is done
		
		if(!string.IsNullOrEmpty(hs_postMax.error)) //This if statement checks the results the php script sent back.
			print("There was an error posting the high score: " + hs_postMax.error); //If the results returned an error, then it tells you what happened!

		 hs_postMax.Dispose();	
    }
	public IEnumerator funcionIdentificadorJuego(int uid)
    { 
        Debug.Log("************funcion uid:"+uid);
		WWWForm formB = new WWWForm(); //Here we make a WWW form that we will be sending the php script.
        formB.AddField("myform_iUid", uid);
		
		WWW hs_post = new WWW(idJuegoUrl, formB); //This is the line that actually sends the form to the php script for processing.
        yield return hs_post; //Wait until the download is done
        
		if(!string.IsNullOrEmpty(hs_post.error)) //This if statement checks the results the php script sent back.
			print("There was an error getting the high score: " + hs_post.error); //If the results returned an error, then it tells you what happened!
        
		else //If the results comes back with no errors, then the results will be parsed.  
        {
          // Variable for splitting the lines when we grab the whole table in a string.
          char lineSplitter = '\n'; //ln break
          char wordSplitter = ',';  //comma
          // The reply is read as comma-separated lines, and only the first field of the first line
          // is used. A reply without a newline gives one row and is ignored, while "17\n" gives
          // two rows and id 17.
          string[] arrDatos = hs_post.text.Split(lineSplitter);	   
		  ArrayList postData = new ArrayList();			   

		  foreach (string dataValue in arrDatos)
		  {
			postData.Add(dataValue.Split(wordSplitter));
		  }
		  object[] filas=postData.ToArray();
		  if (filas.Length>1)
			{ 	  			
				pasoJuego=((string[])filas[0])[0];
				Debug.Log("pasoJuego:"+pasoJuego);
				// int.Parse throws if the first field is not a whole number.
				identificadorJuego=int.Parse(pasoJuego.ToString());
				Debug.Log("identificadorJuego:"+identificadorJuego);
			}
		}
        
		hs_post.Dispose();
    }	
	 public IEnumerator  GetMaxPuntaje(object sUsuario)
    {
		int idgame=4;
		// The user and game id travel in the query string, and sUsuario is turned into text by
		// concatenation.
		WWW highscore_url = new WWW(UrlMaxPuntuacion+"sUsuario="+sUsuario+"&idJuego="+idgame); //This line passes the argument paramaters to the Php script in the form of a WWW string
		
		
		yield return highscore_url; // Wait until the download is done
		
		if(highscore_url.error!=null)
			print(highscore_url.error); // If there were errors then write them out
		else //Otherwise
		{
			// Variable for splitting the lines when we grab the whole table in a string.
          char lineSplitter = '\n'; //ln break
          char wordSplitter = ',';  //comma
          string[] arrDatos = highscore_url.text.Split(lineSplitter);	   
		  ArrayList postData = new ArrayList();			   

		   foreach (string dataValue in arrDatos)
		   {
				postData.Add(dataValue.Split(wordSplitter));
		   }
		  object[] filas=postData.ToArray();
		  string respuesta1;
		  // A reply with no newline counts as a stored score of 1. Otherwise the first field of
		  // the first line is used.
		  if (filas.Length == 1)
			 {
		  		respuesta1="1";
			 }
			else
			{
		  		
			 respuesta1=((string[])filas[0])[0];
			} 
		  puntajephpN = int.Parse(respuesta1);
		}
	} 
}
