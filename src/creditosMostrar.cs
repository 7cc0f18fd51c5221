/*
 * Loads the creditos scene 0.1 s after this object is pressed, or at once if the pointer re-enters
 * it while wasClicked is still set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[Serializable]
public class creditosMostrar : MonoBehaviour
{
	public AudioClip clip;
	public bool wasClicked = false;
	
	public virtual void  Start ()
	{
	}
	
	public virtual IEnumerator  OnMouseDown ()
	{
		wasClicked = true;
		yield return new WaitForSeconds(0.1f);
		Activate();
	}
	
	public virtual void  OnMouseOver ()
	{
	}
	
	public virtual IEnumerator  OnMouseUp ()
	{
		// Cleared on release, so entering the object after that no longer loads the scene; the
		// Deactivate started below only waits.
		wasClicked = false;
		yield return new WaitForSeconds(0.1f);
		StartCoroutine(Deactivate());
	}
	
	public virtual void  OnMouseEnter ()
	{
		if (wasClicked)
		{
			Activate();
		}
	}
	
	public virtual void  OnMouseExit ()
	{
		StartCoroutine(Deactivate());
	}
	
	public virtual void  Activate ()
	{
		Application.LoadLevel("creditos");
	}
	
	public virtual IEnumerator  Deactivate ()
	{
		yield return new WaitForSeconds(0.1f);
	}
	
	public virtual void  Main ()
	{
	}
}
