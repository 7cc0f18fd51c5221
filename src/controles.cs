/*
 * On every GUI pass, sets the text of the object named LetreroControles to a fixed label.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class controles : MonoBehaviour
{
	public virtual void  OnGUI ()
	{
		GameObject cambio = GameObject.Find("LetreroControles");
		cambio.guiText.text = "Controles ";
	}
	
	public virtual void  Main ()
	{
	}
}
