/*
 * Picks this object's material from the current room in Level2.sala when it starts, treating room
 * 0 as room 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FinAlternoFondo : MonoBehaviour
{
	public Material[] materials;
	public float changeInterval;
    public FinAlternoFondo () {}
    
    public virtual void  Start ()
	{
		if (Level2.sala == 0)
		{
			Level2.sala = 1;
		}
		Material randomMaterial = materials[Level2.sala - 1];
		renderer.sharedMaterial = randomMaterial;
	}
	
	public virtual void  Main ()
	{
	}
}
