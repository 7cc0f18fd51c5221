/*
 * Plays the clip at a fixed point on every frame that ElementoElegido.SoundMicro is set; Start
 * clears the flag first.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class microSound : MonoBehaviour
{
	public AudioClip clip;
    
	public virtual void  Start ()
	{
		ElementoElegido.SoundMicro = false;
	}
	
	public virtual void  Update ()
	{
		if (ElementoElegido.SoundMicro)
		{
			AudioSource.PlayClipAtPoint(this.clip, new Vector3(1, 1, 1));
		}
	}
	
	public virtual void  Main ()
	{
	}
}
