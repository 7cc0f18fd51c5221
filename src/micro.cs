/*
 * Each frame, shows the material picked by ElementoElegido.logo, capped at 5 in place, and plays
 * the clip at a fixed point.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class micro : MonoBehaviour
{
	public AudioClip clip;
	public Material[] materials;
    
	public virtual void  Update ()
	{
		if (ElementoElegido.logo > 5)
		{
			ElementoElegido.logo = 5;
		}
		Material mat = materials[ElementoElegido.logo];
		renderer.sharedMaterial = mat;
		AudioSource.PlayClipAtPoint(this.clip, new Vector3(5, 1, 2));
	}
	
	public virtual void  Main ()
	{
	}
}
