/*
 * Empty behaviour: its per-frame Update does nothing.
 */
using System;
using System.IO.Ports;

using UnityEngine;


	[System.Serializable]
public class silabaElegida : MonoBehaviour {
	
	public  void  Update (){
	
	}
}
