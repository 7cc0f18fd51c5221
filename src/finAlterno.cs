/*
 * Draws two buttons near the bottom of the screen that load the scenes at build index 1 and 2.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class finAlterno : MonoBehaviour
{
    public finAlterno () {}
    public virtual void  OnGUI ()
	{
		// The left button spans from 150 to 20 px left of centre.
		if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height - 50, 130, 30), "Ir al museo "))
		{
			Application.LoadLevel(1);
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 40, Screen.height - 50, 130, 30), "Buscar objetos "))
		{
			Application.LoadLevel(2);
		}
	}
	
	public virtual void  Main ()
	{
	}
}
