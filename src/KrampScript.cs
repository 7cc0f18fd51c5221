/*
 * Picks this character's animation each frame from its distance to a target transform. Within 1
 * unit it plays the attack clip. At 0.5 units or closer it also calls the sign, syllable and
 * energy routines of other classes, and it does so on every frame the target stays that close.
 */
using System;
using System.IO.Ports;
using UnityEngine;


[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class KrampScript : MonoBehaviour {
	
	public Transform other;
	public AudioClip[] KrampSound;
	
	//Activar el script solo si Astrid está cerca de kramp ejemplo.
	public  void Update  (){
		  
		// With no target set, the distance stays infinite, so the walk branch is taken.
		float Distance  = Mathf.Infinity;
		if (other) Distance = Vector3.Distance(other.position, transform.position);
		if(Distance <= 0.5)
		{
			rigidbody.detectCollisions = true;
			animation.Play("Kramp_golpe");	
			LetreroSala.Limpia();	
			LetreroSala.vLimpia();		
			LetreroSala.ApagarSilabas();
			AstridEnergia.energia();
		}	
		else 
			
			if(Distance <= 1)
			{
				rigidbody.detectCollisions = true;			
				animation.Play("Kramp_golpe");										
			}
		else
		{
		
				rigidbody.detectCollisions = true;
				animation.Play("Kramp_Camina");
		}
		// These audio settings are reassigned every frame; no clip is played here.
		audio.playOnAwake = false;
        audio.loop = false;
	}	
}
