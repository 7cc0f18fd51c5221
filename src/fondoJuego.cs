/*
 * Runs a fixed 25 s countdown for the game scene and shows the room's material. Each frame
 * tiempoPuntuacion grows by a fixed step and tiempoJuego is startTime minus it, so the count runs
 * by frames, not seconds.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class fondoJuego : MonoBehaviour
{
	public Material[] materials;
	public float changeInterval;
	[NonSerialized]
	public static float changeInterval1 = 0;
	[NonSerialized]
	public static float changeInterval2 = 0;
	[NonSerialized]
	public static float changeInterval3 = 0;
	[NonSerialized]
	public static float changeInterval4 = 0;
	[NonSerialized]
	public static float changeInterval5 = 0;
	[NonSerialized]
	public static float tiempoJuego = 0;
	[NonSerialized]
	public static float tiempoPuntuacion = 0;
	[NonSerialized]
	public static float startTime = 0;
    
	public virtual void  Start ()
	{
		startTime = 25f;
		tiempoPuntuacion = 0;
		tiempoJuego = 0;
		if (Level2.sala == 0)
		{
			Level2.sala = 1;
		}
		Material randomMaterial = materials[Level2.sala - 1];
		renderer.sharedMaterial = randomMaterial;
	}
	
	public virtual void  Update ()
	{
		// Counts down from startTime as tiempoPuntuacion, the elapsed time, grows.
		tiempoJuego = startTime - tiempoPuntuacion;
		// At this step, 25 is reached after about 1597 frames, roughly 27 s at 60 fps.
		tiempoPuntuacion += 0.01566f;
		Intermitente(tiempoPuntuacion);
	}
	
	public virtual void  Intermitente ( float changeInterval )
	{
		// The threshold equals startTime, so this runs once tiempoJuego reaches zero.
		if (changeInterval >= 25)
		{
			if (changeInterval % 2 < 1)
			{
				Material randomMaterial = materials[Level2.sala - 1];
				renderer.sharedMaterial = randomMaterial;
			}
			else
			{
				Material randomMaterial2 = materials[Level2.sala - 1];
				renderer.sharedMaterial = randomMaterial2;
			}
		}
	}
	
	public virtual void  Main ()
	{
	}
}
