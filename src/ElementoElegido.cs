/*
 * Handles clicks on one game piece. Pressing the piece, or entering it with the button held, tints
 * it red and compares the object's name with GeneraPlantilla's category id. A match spawns
 * particles, destroys the piece, adds 50 points and counts a hit. The name "99" instead counts a
 * logo and sets SoundMicro. Any other name plays a clip and counts an error, and too many errors
 * reset the counters and load "finAlterno". The counters are static, so every piece shares them
 * and ConectorDB reads them.
 */
using System;
using UnityEngine;

[Serializable]
public class ElementoElegido : MonoBehaviour
{
	public ElementoElegido()
	{
	}

	public AudioClip clip;

	public ParticleEmitter Pstars;

	public bool wasClicked;

	public bool Sound;

	[NonSerialized]
	public static string figNombre;

	[NonSerialized]
	public static bool VALOR;

	[NonSerialized]
	public static int CAT;

	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int aciertos;

	[NonSerialized]
	public static int aciertosTotales;

	[NonSerialized]
	public static int aciertosTotalesDB;

	[NonSerialized]
	public static int errores;

	[NonSerialized]
	public static int logo;

	[NonSerialized]
	public static bool SoundMicro;

	public GameObject[] bloqueLogoCiber;

	public virtual void Start()
	{
		// The flag is cleared, so only the first piece to start loads the saved score. Pieces that
		// start later keep the running score.
		if (iniciojs.cargarPartida)
		{
			score = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(iniciojs.juegoPuntajeUsuario);
			iniciojs.cargarPartida = false;
		}
	}

	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		muestraDescripciones();
		wasClicked = true;
		// wasClicked is set before the delay, so OnMouseEnter on another piece while the button is
		// held also activates it.
		yield return new WaitForSeconds(0.1f);
		Activate();
	}

	public virtual void OnMouseOver()
	{
		if (Level2.sala == 1)
		{
			callDescripciones();
		}
	}

	public virtual System.Collections.IEnumerator OnMouseUp()
	{
		wasClicked = false;
		yield return new WaitForSeconds(0.1f);
		StartCoroutine_Auto(Deactivate());
	}

	public virtual void OnMouseEnter()
	{
		if (wasClicked)
		{
			Activate();
		}
	}

	public virtual void OnMouseExit()
	{
		StartCoroutine_Auto(Deactivate());
	}

	public virtual void Activate()
	{
		renderer.material.color = Color.red;
		elementoElegido();
	}

	public virtual System.Collections.IEnumerator Deactivate()
	{
		// Room 1 clears the name at once. Other rooms keep it for five seconds after release or
		// exit, and the tint stays red until then.
		if (Level2.sala == 1)
		{
			figNombre = string.Empty;
		}
		else
		{
			yield return new WaitForSeconds(5f);
			figNombre = string.Empty;
		}
		renderer.material.color = Color.white;
	}

	public virtual void muestraDescripciones()
	{
		if (Level2.sala == 2)
		{
			callDescripciones();
		}
		else if (Level2.sala == 3)
		{
			callDescripciones();
		}
		else if (Level2.sala == 4)
		{
			callDescripciones();
		}
	}

	public virtual void callDescripciones()
	{
		figNombre = string.Empty + renderer.material.name;
		char abreParentesis = '(';
		char cierraParentesis = ')';
		// Takes the text before the first '(' and then before any ')'. For example, "Cubo
		// (Instance)" becomes "Cubo ", keeping the trailing space.
		string[] partes = figNombre.Split(new char[1] { abreParentesis });
		System.Collections.ArrayList listaPartes = new System.Collections.ArrayList();
		foreach (string parte in partes)
		{
			listaPartes.Add(parte.Split(new char[1] { cierraParentesis }));
		}
		object[] partesDivididas = listaPartes.ToArray();
		figNombre = ((string[])partesDivididas[0])[0];
	}

	public virtual void elementoElegido()
	{
		string nombre = gameObject.name;
		string idCategoria = string.Empty + GeneraPlantilla.id_catDb;
		if (idCategoria == nombre)
		{
			UnityEngine.Object.Instantiate(Pstars, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
			score += 50;
			aciertos++;
			aciertosTotales++;
			aciertosDB();
		}
		else if (string.Empty + 99 == nombre)
		{
			figNombre = string.Empty;
			logo++;
			UnityEngine.Object.Destroy(gameObject);
			Debug.Log(" logo " + nombre + logo);
			SoundMicro = true;
		}
		else
		{
			AudioSource.PlayClipAtPoint(clip, new Vector3(5f, 1f, 2f));
			errores++;
			// Allowed misses grow with the room. In room 2 the limit is 4, so the fourth error
			// triggers the reset.
			int erroresPermitidos = Level2.sala + 2;
			if (errores >= erroresPermitidos)
			{
				errores = 0;
				fondo.tiempoJuego = 0;
				aciertos = 0;
				// Removes 50 points per counted hit, which undoes the hit points. With 3 hits, the
				// score drops by 150.
				score -= aciertosTotales * 50;
				aciertosTotales = 0;
				aciertosDB();
				StartCoroutine_Auto(cargaNivel());
			}
		}
	}

	public virtual void aciertosDB()
	{
		// Runs after each hit and after a reset, so ConectorDB sees the current count.
		aciertosTotalesDB = aciertosTotales;
	}

	public virtual System.Collections.IEnumerator cargaNivel()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("finAlterno");
	}
}
