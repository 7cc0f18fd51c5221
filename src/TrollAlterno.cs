/*
 * Asks for the troll's laugh animation on every frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TrollAlterno : MonoBehaviour
{
    public TrollAlterno () {}
    public virtual void  Update ()
	{
		animation.Play("Troll_risa");
	}
	
	public virtual void  Main ()
	{
	}
}
