/*
 * On every GUI pass, writes ElementoElegido.score, with no label, into the text of the object
 * named Puntaje.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LetreroPuntaje_old : MonoBehaviour
{
	public virtual void  OnGUI ()
	{
		GameObject mostrarPuntaje = GameObject.Find("Puntaje");
		mostrarPuntaje.guiText.text = "" + ElementoElegido.score;
	}
	
	public virtual void  Main ()
	{
	}
}
