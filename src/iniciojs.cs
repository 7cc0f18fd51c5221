/// <summary>
/// Loads the player's session and game data through a chain of coroutines that write to static
/// fields shared by every instance. Start runs getidSession, which reads a user id from a web page
/// and passes it to GetNameEstado. When that lookup returns a saved game line, the name, game id,
/// rooms, score and state are read from it and cargarPartida is set; otherwise GetName reads only
/// the name and hides the load-game screen. Both branches end in GetMaxPuntaje, which stores the
/// best score as a string and as an int. GetUsuarioDrupal is another entry point that reads the id
/// as the whole response body.
/// </summary>
[System.Serializable]
public class iniciojs : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static  string URL = "http://games.example/sites/default/files/prueba.php";

	[System.NonSerialized]
	public static  string UrlName = "http://games.example/unity/getName.php?";

	[System.NonSerialized]
	public static  string UrlMaxPuntuacion = "http://games.example/unity/getPuntuacionMaxima.php?";

	[System.NonSerialized]
	public static  int uidphp;

	[System.NonSerialized]
	public static  string sUsuario = string.Empty;

	[System.NonSerialized]
	public static  string sName = string.Empty;

	[System.NonSerialized]
	public static  string NombreJugador = string.Empty;

	/// <summary>
	/// Holds a boxed int once GetNameEstado parses the score field.
	/// </summary>
	[System.NonSerialized]
	public static  object juegoPuntajeUsuario;

	[System.NonSerialized]
	public static  object juegoEstado;

	/// <summary>
	/// Must stay a string, because GetMaxPuntaje casts it to string before parsing it into
	/// puntajephp.
	/// </summary>
	[System.NonSerialized]
	public static  object PuntajeUsuarioMax = "0";

	[System.NonSerialized]
	public static  int puntajephp;

	[System.NonSerialized]
	public static  int identificadorJuego;

	[System.NonSerialized]
	public static  int salasAbiertas;

	[System.NonSerialized]
	public static  bool usuarioDatos;

	[System.NonSerialized]
	public static  bool partidaGuardada;

	[System.NonSerialized]
	public static  bool cargarPartida;

	public virtual void  Start (  )  {
		// The user id is known only after this request and any it starts have finished, so the
		// static fields start out empty or zero.
		this.StartCoroutine_Auto(this.getidSession());
	}

	public virtual void  Update (  )  {
	}

	public virtual System.Collections.IEnumerator  getidSession (  ) 
	{
		UnityEngine.WWW w = new UnityEngine.WWW("http://games.example/canales/espacio/ordena-el-cibermuseo");
		yield return w;
		if (w.error != null)
		{
			UnityEngine.MonoBehaviour.print(w.error);
		}
		else
		{
			char returnCharP = '$';
			char commaCharP = '*';
			// Segments are split on '$' and fields on '*'. For example, "x$42*y" gives segment 1
			// as "42*y", and field 0 of that is "42".
			System.String[] dataLinesP = w.text.Split(returnCharP);
			System.Collections.ArrayList buildDataPairsP = new System.Collections.ArrayList();
			int f = 0;
			while (f < dataLinesP.Length)
			{
				System.String[] dataPairP = dataLinesP[f].Split(commaCharP);
				buildDataPairsP.Add(dataPairP);
				f++;
			}
			object[] dataPairsP = buildDataPairsP.ToArray();
			// With no '$' in the page there is only one segment, and the chain stops here with no
			// id.
			if (dataPairsP.Length > 1)
			{
				iniciojs.sUsuario = ((string[])dataPairsP[1])[0];
				// Throws if the field is not an integer. The coroutine then ends and GetNameEstado
				// never starts.
				iniciojs.uidphp = System.Int32.Parse(iniciojs.sUsuario);
				w.Dispose();
				this.StartCoroutine_Auto(this.GetNameEstado(iniciojs.sUsuario));
			}
		}
	}

	public virtual System.Collections.IEnumerator  GetUsuarioDrupal (  ) 
	{
		UnityEngine.WWW w = new UnityEngine.WWW(URL);
		yield return w;
		if (w.error != null)
		{
			UnityEngine.Debug.Log("no hay datos" + w.error);
		}
		else
		{
			iniciojs.sUsuario = w.text;
			this.StartCoroutine_Auto(this.GetNameEstado(iniciojs.sUsuario));
			// StartCoroutine has already run GetNameEstado up to its first yield, so the request
			// is sent even if this parse throws.
			iniciojs.uidphp = System.Int32.Parse(iniciojs.sUsuario);
		}
	}

	public virtual System.Collections.IEnumerator  GetNameEstado ( System.Object sUsuario ) 
	{
		// Both this query and the one in GetMaxPuntaje send 4 as idJuego.
		int idJuego = 4;
		int op = 0;
		string envioDatosE = UrlName + "sUsuario=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(sUsuario, typeof(string))) + "&op=" + op + "&idJuego=" + idJuego;
		UnityEngine.WWW wE = new UnityEngine.WWW(envioDatosE);
		yield return wE;
		if (wE.error != null)
		{
			UnityEngine.Debug.Log("no hay datos" + wE.error);
		}
		else
		{
			char returnCharE = '\n';
			char commaCharE = ',';
			System.String[] dataLinesE = wE.text.Split(returnCharE);
			System.Collections.ArrayList buildDataPairsE = new System.Collections.ArrayList();
			int f = 0;
			while (f < dataLinesE.Length)
			{
				System.String[] dataPairE = dataLinesE[f].Split(commaCharE);
				buildDataPairsE.Add(dataPairE);
				f++;
			}
			object[] dataPairsE = buildDataPairsE.ToArray();
			// Splitting on '\n' gives more than one element only when the body holds a newline.
			// "Ana,4,2,100,1\n" yields ["Ana,4,2,100,1", ""] and takes this branch, while a body
			// with no newline falls through to GetName.
			if (dataPairsE.Length > 1)
			{
				iniciojs.NombreJugador = ((string[])dataPairsE[0])[0];
				// Only the first line is read. Fields 1 to 4 must be integers, or Int32.Parse
				// throws and the remaining fields and calls are skipped.
				iniciojs.identificadorJuego = System.Int32.Parse(((string[])dataPairsE[0])[1]);
				UnityEngine.Debug.Log("identificadorJuego:" + iniciojs.identificadorJuego);
				iniciojs.salasAbiertas = System.Int32.Parse(((string[])dataPairsE[0])[2]);
				UnityEngine.Debug.Log("salasAbiertas: " + iniciojs.salasAbiertas);
				iniciojs.juegoPuntajeUsuario = System.Int32.Parse(((string[])dataPairsE[0])[3]);
				UnityEngine.Debug.Log("juegoPuntajeUsuario: " + iniciojs.juegoPuntajeUsuario);
				iniciojs.juegoEstado = System.Int32.Parse(((string[])dataPairsE[0])[4]);
				UnityEngine.Debug.Log("juegoEstado: " + iniciojs.juegoEstado);
				this.StartCoroutine_Auto(this.GetMaxPuntaje(sUsuario));
				// This is set after GetMaxPuntaje has started, but within the same frame, since
				// that coroutine waits on its own request.
				iniciojs.cargarPartida = true;
				UnityEngine.Debug.Log("caso 1 NombreJugador: " + iniciojs.NombreJugador);
			}
			else
			{
				this.StartCoroutine_Auto(this.GetName(sUsuario));
			}
		}
	}

	public virtual System.Collections.IEnumerator  GetName ( System.Object sUsuario ) 
	{
		// Cleared before the request, so it stays false even if the request fails.
		iniciojs.cargarPartida = false;
		int op = 1;
		string envioDatosA = UrlName + "sUsuario=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(sUsuario, typeof(string))) + "&op=" + op;
		UnityEngine.Debug.Log("s:" + envioDatosA);
		UnityEngine.WWW wD = new UnityEngine.WWW(envioDatosA);
		yield return wD;
		if (wD.error != null)
		{
			UnityEngine.Debug.Log("no hay datos" + wD.error);
		}
		else
		{
			char returnCharDa = '\n';
			char commaCharDa = ',';
			System.String[] dataLinesDa = wD.text.Split(returnCharDa);
			System.Collections.ArrayList buildDataPairsDa = new System.Collections.ArrayList();
			int f = 0;
			while (f < dataLinesDa.Length)
			{
				System.String[] dataPairDa = dataLinesDa[f].Split(commaCharDa);
				buildDataPairsDa.Add(dataPairDa);
				f++;
			}
			object[] dataPairsDa = buildDataPairsDa.ToArray();
			// Field 0 of the first line is taken even from an empty body, where it is "".
			iniciojs.NombreJugador = ((string[])dataPairsDa[0])[0];
			UnityEngine.Debug.Log("caso 2 NombreJugador:" + iniciojs.NombreJugador);
			this.DesactivarCargarJuego();
		}
		// Runs after an error as well, so the best score is always fetched.
		this.StartCoroutine_Auto(this.GetMaxPuntaje(sUsuario));
	}

	public virtual System.Collections.IEnumerator GetMaxPuntaje ( System.Object sUsuario ) 
	{
		int op = 4;
		string UrlSend = UrlMaxPuntuacion + "sUsuario=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(sUsuario, typeof(string))) + "&idJuego=" + op;
		UnityEngine.WWW wN = new UnityEngine.WWW(UrlSend);
		yield return wN;
		if (wN.error != null)
		{
			UnityEngine.MonoBehaviour.print(wN.error);
		}
		else
		{
			char returnCharNames = '\n';
			char commaCharNames = ',';
			System.String[] dataLinesNames = wN.text.Split(returnCharNames);
			System.Collections.ArrayList buildDataPairsNames = new System.Collections.ArrayList();
			int f = 0;
			while (f < dataLinesNames.Length)
			{
				System.String[] dataPairNames = dataLinesNames[f].Split(commaCharNames);
				buildDataPairsNames.Add(dataPairNames);
				f++;
			}
			object[] dataPairsNames = buildDataPairsNames.ToArray();
			// Keeps the raw response body, not a parsed field.
			iniciojs.sName = wN.text;
			// An empty body or one without a newline splits into a single element and counts as no
			// score. "250\n" gives "250", but "250" alone gives "0".
			if (dataPairsNames.Length == 1)
			{
				iniciojs.PuntajeUsuarioMax = "0";
			}
			else
			{
				iniciojs.PuntajeUsuarioMax = ((string[])dataPairsNames[0])[0];
			}
		}
		// Runs even after a request error; PuntajeUsuarioMax then keeps its earlier value, "0" if
		// it was never set.
		iniciojs.puntajephp = System.Int32.Parse((string)iniciojs.PuntajeUsuarioMax);
	}

	/// <summary>
	/// Each named object is looked up, and if it exists its GUITexture is turned off. Missing
	/// objects are skipped. ActivarCargarJuego mirrors this and turns the same four back on.
	/// </summary>
	public virtual void  DesactivarCargarJuego (  ) 
	{
		UnityEngine.GameObject f;
		if (UnityEngine.GameObject.Find("pantallaCargarDatos"))
		{
			f = UnityEngine.GameObject.Find("pantallaCargarDatos");
			f.guiTexture.enabled = false;
		}
		if (UnityEngine.GameObject.Find("btnContinuar"))
		{
			f = UnityEngine.GameObject.Find("btnContinuar");
			f.guiTexture.enabled = false;
		}
		if (UnityEngine.GameObject.Find("btnNuevo"))
		{
			f = UnityEngine.GameObject.Find("btnNuevo");
			f.guiTexture.enabled = false;
		}
		if (UnityEngine.GameObject.Find("imgHacer"))
		{
			f = UnityEngine.GameObject.Find("imgHacer");
			f.guiTexture.enabled = false;
		}
	}

	public virtual void  ActivarCargarJuego (  ) 
	{
		UnityEngine.GameObject f;
		if (UnityEngine.GameObject.Find("pantallaCargarDatos"))
		{
			f = UnityEngine.GameObject.Find("pantallaCargarDatos");
			f.guiTexture.enabled = true;
		}
		if (UnityEngine.GameObject.Find("btnContinuar"))
		{
			f = UnityEngine.GameObject.Find("btnContinuar");
			f.guiTexture.enabled = true;
		}
		if (UnityEngine.GameObject.Find("btnNuevo"))
		{
			f = UnityEngine.GameObject.Find("btnNuevo");
			f.guiTexture.enabled = true;
		}
		if (UnityEngine.GameObject.Find("imgHacer"))
		{
			f = UnityEngine.GameObject.Find("imgHacer");
			f.guiTexture.enabled = true;
		}
	}

	public virtual void  Main (  ) 
	{
	}
}
