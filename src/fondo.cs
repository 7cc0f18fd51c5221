/*
 * Runs the room countdown and its background. Start picks the time limit and material from
 * Level2.sala and pauses time; Update derives tiempoJuego, offset from the frame
 * GeneraPlantilla.ControlReloj is first seen, and passes elapsed time to Intermitente, which
 * blinks the background from six seconds before the limit and then loads finAlterno.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class fondo : MonoBehaviour
{
	public Material[] materials;
	public float changeInterval;
	[NonSerialized]
	public static float tiempoJuego = 0;
	[NonSerialized]
	public static float tiempoPuntuacion = 0;
	[NonSerialized]
	public static float startTime = 0;
	[NonSerialized]
	public static bool ControlRelojFondo = false;
	[NonSerialized]
	public static float TiempoIntermitente = 0;
	float replaceTiempo;
	
	public virtual void  Start ()
	{
		Time.timeScale = 0;
		ControlRelojFondo = false;
		tiempoPuntuacion = 0;
		int val = Level2.sala;
		if (val == 1)
		{
			startTime = 30f;
		}
		else
		{
			if (val == 2)
			{
				startTime = 30f;
			}
			else
			{
				if (val == 3)
				{
					startTime = 30f;
				}
				else
				{
					if (val == 4)
					{
						startTime = 40f;
					}
					else
					{
						if (val == 5)
						{
							startTime = 40f;
						}
						else
						{
							startTime = 30f;
						}
					}
				}
			}
		}
		// Room 0 already got the 30 s default above, the same as room 1, before it is turned into
		// room 1 here.
		if (Level2.sala == 0)
		{
			Level2.sala = 1;
		}
		Material randomMaterial = materials[Level2.sala - 1];
		renderer.sharedMaterial = randomMaterial;
	}
	
	public virtual void  Update ()
	{
		tiempoJuego = startTime - Time.timeSinceLevelLoad;
		if (GeneraPlantilla.ControlReloj && !ControlRelojFondo)
		{
			ControlRelojFondo = true;
			// The clock's start, added back in the later frames.
			replaceTiempo = Time.timeSinceLevelLoad;
		}
		else
		{
			// Unpauses the time paused in Start, on every frame except the one where the clock is
			// first seen.
			Time.timeScale = 1;
			tiempoJuego = startTime - Time.timeSinceLevelLoad + replaceTiempo;
		}
		tiempoPuntuacion = Time.timeSinceLevelLoad;
		Intermitente(tiempoPuntuacion);
	}
	
	public virtual void  Intermitente ( float changeInterval )
	{
		tiempoPuntuacion = tiempoJuego;
		TiempoIntermitente = startTime - 6;
		if (changeInterval >= TiempoIntermitente)
		{
			if (changeInterval % 2 < 1)
			{
				// The blink material sits five slots after the base one, so materials needs sala +
				// 5 entries; e.g. room 5 uses index 9.
				Material randomMaterial = materials[Level2.sala + 4];
				renderer.sharedMaterial = randomMaterial;
			}
			else
			{
				// E.g. with a 30 s limit, blinking starts at 24 s elapsed, and in an odd second
				// from 31 s on, such as 31.2, finAlterno is loaded.
				if (changeInterval < startTime + 1)
				{
					Material randomMaterial2 = materials[Level2.sala - 1];
					renderer.sharedMaterial = randomMaterial2;
				}
				else
				{
					Application.LoadLevel("finAlterno");
				}
			}
		}
	}
	
	public virtual void  Main ()
	{
	}
}
