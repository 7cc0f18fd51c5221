/*
 * Once GeneraPlantilla.StartClock is 1, clears this object's colour each frame; after 15 s of game
 * time it cycles the textures and alternates red and white each second.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class intermitente : MonoBehaviour
{
	public Texture[] textures;
	public float changeInterval;
    
	public intermitente ()
	{
		changeInterval = 0.33f;
	}
	
	public virtual void  Start ()
	{
		Time.timeScale = 1f;
	}
	
	public virtual void  Update ()
	{
		if (GeneraPlantilla.StartClock == 1)
		{
			renderer.material.color = Color.clear;
			Debug.Log(Time.time);
			if (Time.time >= 15)
			{
				// E.g. 16 s / 0.33 gives 48, so with 4 textures the index is 0; textures must not
				// be empty.
				int index = (int)(Time.time / changeInterval);
				index = index % textures.Length;
				renderer.material.mainTexture = textures[index];
				if (Time.timeSinceLevelLoad % 2 < 1)
				{
					renderer.material.SetColor("_Color", Color.red);
					renderer.material.color = Color.red;
					Debug.Log("red");
				}
				else
				{
					renderer.material.SetColor("_Color", Color.white);
					renderer.material.color = Color.white;
					Debug.Log("blanco");
				}
			}
		}
	}
	
	public virtual void  Main ()
	{
	}
}
