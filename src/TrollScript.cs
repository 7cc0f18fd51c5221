/*
 * Each frame, picks the troll's action from its distance to the other transform: within 0.5 it
 * strikes and triggers the sign clearing and energy calls, up to 1 it strikes while pushed along
 * negative z, and farther away it walks.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class TrollScript : MonoBehaviour
{
	public Transform other;
	public AudioClip[] TrollSound;
	[NonSerialized]
	public static int score = 0;
    
	static TrollScript ()
	{
		score = 0;
	}
	
	public virtual void  Update ()
	{
		// With no target the distance stays infinite, so the troll only walks.
		float distance = Mathf.Infinity;
		if (other)
		{
			distance = Vector3.Distance(other.position, transform.position);
		}
		if (distance <= 0.5f)
		{
			rigidbody.detectCollisions = true;
			animation.Play("Troll_golpea");
			// Runs on every frame the target stays within 0.5, not once per hit.
			LetreroSala.Limpia();
			LetreroSala.vLimpia();
			LetreroSala.ApagarSilabas();
			AstridEnergia.energia();
		}
		else
		{
			if (distance <= 1)
			{
				rigidbody.detectCollisions = true;
				rigidbody.AddForce(0, 0, - 3);
				animation.Play("Troll_golpea");
			}
			else
			{
				rigidbody.detectCollisions = true;
				animation.Play("Troll_Camina");
			}
		}
		audio.playOnAwake = false;
		audio.loop = false;
	}
	
	public virtual void  Main ()
	{
	}
}
