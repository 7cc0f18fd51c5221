/*
 * Each frame, zeroes the hit and error counters in ElementoElegido, and latches noMostrarLetrero
 * once SalaActivarFin.sLetreroSalaNoActivar is set.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NoMostrarLetrero : MonoBehaviour
{
	[NonSerialized]
	public static bool noMostrarLetrero = false;
    
	public virtual void  Update ()
	{
		ElementoElegido.aciertosTotales = 0;
		ElementoElegido.errores = 0;
		ElementoElegido.aciertos = 0;
		if (SalaActivarFin.sLetreroSalaNoActivar)
		{
			noMostrarLetrero = true;
		}
	}
	
	public virtual void  Main ()
	{
	}
}
