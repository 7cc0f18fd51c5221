/*
 * Shows one of DivideMicro_0's textures per room: index 0 at start, then Level2.sala each frame,
 * capping the shared room at 5, so six textures are needed.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class microG : MonoBehaviour
{
	public Texture2D[] DivideMicro_0;
	[NonSerialized]
	public static int INDICE = 0;
    
	public virtual void  Start ()
	{
		INDICE = 0;
		guiTexture.texture = DivideMicro_0[0];
	}
	
	public virtual void  Update ()
	{
		if (Level2.sala > 5)
		{
			Level2.sala = 5;
		}
		INDICE = Level2.sala;
		guiTexture.texture = DivideMicro_0[INDICE];
	}
	
	public virtual void  Main ()
	{
	}
}
