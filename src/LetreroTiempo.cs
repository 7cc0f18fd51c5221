/*
 * Shows fondo's remaining time as a whole number in the Reloj text, refreshing it on every GUI
 * pass.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LetreroTiempo : MonoBehaviour
{
	public float tiempoDisplay;
    
	public virtual void  OnGUI ()
	{
		tiempoDisplay = fondo.tiempoJuego;
		int displayTime = UnityBuiltins.parseInt(tiempoDisplay);
		GameObject mostrarreloj = GameObject.Find("Reloj");
		mostrarreloj.guiText.text = "" + displayTime;
	}
	
	public virtual void  Main ()
	{
	}
}
