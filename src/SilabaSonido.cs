/*
 * When a body named Astrid or AstridTrip hits this object, logs the touch and plays the clip at
 * the fixed world point (1,1,1).
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SilabaSonido : MonoBehaviour
{
	public AudioClip clip;
	public float volumen;
    
	public SilabaSonido ()
	{
		// Default 100; a value set in the inspector replaces it.
		volumen = 100;
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnCollisionEnter ( Collision theCollision )
	{
		if (theCollision.gameObject.name == "AstridTrip" || theCollision.gameObject.name == "Astrid")
		{
			Debug.Log(" the Astrid touched me");
			audio.volume = volumen * 10;
			AudioSource.PlayClipAtPoint(this.clip, new Vector3(1, 1, 1));
			audio.volume = volumen / 10;
		}
	}
	
	public virtual void  Main ()
	{
	}
}
