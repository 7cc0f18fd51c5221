/*
 * Shows four credit boxes on screen and, ten seconds after the scene starts, sets the fifth room
 * flag and the no-sign flag in SalaActivarFin, then loads museo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class creditos : MonoBehaviour
{
	public virtual void  Start ()
	{
		StartCoroutine(callScene());
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnGUI ()
	{
		// Each box is shifted right and down from the one before it.
		GUI.Box(new Rect(10, 10, 250, 28), "Dirección:  Laura Méndez");
		GUI.Box(new Rect(20, 40, 250, 28), "Arte:  Tomás Rivera");
		GUI.Box(new Rect(30, 70, 250, 28), "3D:  Sergio Luna");
		GUI.Box(new Rect(50, 100, 250, 28), "Programación:  Pablo Ortega");
	}
	
	public virtual IEnumerator  callScene ()
	{
		yield return new WaitForSeconds(10);
		SalaActivarFin.sLetreroSalaNoActivar = true;
		SalaActivarFin.sl5 = true;
		Application.LoadLevel("museo");
	}
	
	public virtual void  Main ()
	{
	}
}
