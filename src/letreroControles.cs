/*
 * On every GUI pass, writes the fixed label Controles into the object named LetreroControles.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class letreroControles : MonoBehaviour
{
	public string catInicio = "";
    
	public virtual void  OnGUI ()
	{
		GameObject cambio = GameObject.Find("LetreroControles");
		cambio.guiText.text = "Controles ";
	}
	
	public virtual void  Main ()
	{
	}
}
