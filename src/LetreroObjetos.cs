/*
 * On every GUI pass, copies ElementoElegido.figNombre into the text of the object named Letrero.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LetreroObjetos : MonoBehaviour
{
	public virtual void  OnGUI ()
	{
		GameObject mostrar = GameObject.Find("Letrero");
		mostrar.guiText.text = "" + ElementoElegido.figNombre;
	}
	
	public virtual void  Main ()
	{
	}
}
