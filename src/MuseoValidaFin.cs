/*
 * Declares a component with only an empty Main, so it adds no behaviour.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MuseoValidaFin : MonoBehaviour
{
	public virtual void  Main ()
	{
	}
}
