/*
 * Reports the player's result to the page hosting the game. Start asks the page for an id through
 * Application.ExternalCall, then copies the hit count and score from ElementoElegido and the room
 * number from Level2 into fields. After two one-second waits it sends three external calls. SetId
 * and setUsuario store the values that those calls send as the user.
 */
using System;
using UnityEngine;

[Serializable]
public class ConectorDB : MonoBehaviour
{
	public ConectorDB()
	{
		usuario = string.Empty;
	}

	[NonSerialized]
	public static int paso;

	[NonSerialized]
	public static int paso1;

	[NonSerialized]
	public static int paso2;

	[NonSerialized]
	public static string id = "0";

	[NonSerialized]
	public static string nombreJugador = string.Empty;

	public string usuario;

	public string puntosFinales;

	public string aciertosFinales;

	public int nivelPuntaje;

	public virtual void Start()
	{
		callGetId();
	}

	public virtual void Update()
	{
	}

	public virtual void callGetId()
	{
		Application.ExternalCall("getID", "ConectorBD");
		// The id request and the snapshot coroutine start together, so callApi runs about two
		// seconds after Start.
		StartCoroutine_Auto(callValoresVariables());
	}

	public virtual System.Collections.IEnumerator callValoresVariables()
	{
		// The values are copied once, before the wait, so changes to score or hits made after this
		// point are not reported.
		aciertosFinales = ElementoElegido.aciertosTotalesDB + string.Empty;
		puntosFinales = ElementoElegido.score + string.Empty;
		nivelPuntaje = Level2.sala;
		yield return new WaitForSeconds(1f);
		StartCoroutine_Auto(llamarEnviarPuntaje());
	}

	public virtual System.Collections.IEnumerator SetPausa()
	{
		yield return new WaitForSeconds(1f);
		Debug.Log("pausa");
	}

	public virtual void SetId(string id)
	{
		Debug.Log("SetId" + id);
		ConectorDB.id = id;
	}

	public virtual void SetSave()
	{
		Application.ExternalCall("SaveInfo", usuario, aciertosFinales);
	}

	public virtual void SceneChanged()
	{
		Application.ExternalCall("SceneChanged", usuario, nivelPuntaje, 0);
	}

	public virtual void GameEnded()
	{
		int valor = 36;
		Application.ExternalCall("GameEnded", usuario, valor, puntosFinales, nivelPuntaje, 1);
	}

	public virtual void callApi()
	{
		// The calls run in a fixed order: save info, then scene changed with 0 as the last
		// argument, then game ended with 1.
		SetSave();
		SceneChanged();
		GameEnded();
	}

	public virtual void setUsuario(string usuario)
	{
		MonoBehaviour.print("usuario" + usuario);
		this.usuario = usuario;
	}

	public virtual System.Collections.IEnumerator llamarEnviarPuntaje()
	{
		// If no user name has been set, the static id becomes the user. It stays "0" until SetId
		// runs.
		if (usuario == string.Empty)
		{
			usuario = id;
			yield return new WaitForSeconds(1f);
			callApi();
			paso1 = 222;
		}
		else
		{
			yield return new WaitForSeconds(1f);
			callApi();
			paso2 = 333;
		}
	}
}
