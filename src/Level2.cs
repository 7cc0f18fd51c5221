/*
 * Records which room trigger the player entered. When that room is allowed, it marks the room
 * visited and loads the instructions scene. Room state lives in static fields, so it outlasts
 * scene loads and is shared with other classes. GuardarSala turns the visited flags into the
 * highest room reached.
 */
using System;
using System.IO.Ports;

using UnityEngine;


	[System.Serializable]
public class Level2 : MonoBehaviour {

	public string Level1;
	
	[System.NonSerialized]
	public static int  sala;
	
	[System.NonSerialized]
	public static int  salaMaxima;
	
	
	/// <summary>
	/// Room number this trigger stands for, set per instance in the Inspector and copied into the
	/// shared sala on entry.
	/// </summary>
	public int    salaC;
	[System.NonSerialized]
	public static bool  sala1Boolean;
	[System.NonSerialized]
	public static bool  sala2Boolean;
	[System.NonSerialized]
	public static bool  sala3Boolean;
	[System.NonSerialized]
	public static bool  sala4Boolean;
	[System.NonSerialized]
	public static bool  sala5Boolean;
	
	
	public  void  OnTriggerEnter ( Collider  collider  ){
		sala=salaC;
		Debug.Log("sala "+sala+" s2"+(SalaActivarFin.sl2));
		// Room 1 loads unconditionally; rooms 2 to 5 also need the matching SalaActivarFin flag to
		// be set.
		if (sala == 1) 
			{
				sala1Boolean=true;
				Application.LoadLevel ("instruccionesSala1");}
		if (sala == 2)
			{
				if (SalaActivarFin.sl2)
				{
					sala2Boolean=true;
					Application.LoadLevel ("instruccionesSala1");
				}
			}
			
			if (sala == 3) 
			{
			if (SalaActivarFin.sl3){
				sala3Boolean=true;
				Application.LoadLevel ("instruccionesSala1");}
			}	
			if (sala == 4)
			{
			if (SalaActivarFin.sl4){
				sala4Boolean=true;
				Application.LoadLevel ("instruccionesSala1");}
			}
			if (sala == 5 )
			{
			if (SalaActivarFin.sl5){
				sala5Boolean=true;
					Application.LoadLevel ("instruccionesSala1");}
			}


					}
	public  void  GuardarSala(){
		
		// Only unbroken runs from room 2 count: with rooms 2 and 3 set and 4 and 5 clear, the
		// result is 3. If room 2 is unset or there is a gap, salaMaxima keeps its old value.
		if(sala2Boolean && sala3Boolean==false  && sala4Boolean==false  && sala5Boolean==false)
		{salaMaxima=2;}
		else if(sala2Boolean && sala3Boolean  && sala4Boolean==false  && sala5Boolean==false)
		{salaMaxima=3;}
		else if(sala2Boolean && sala3Boolean  && sala4Boolean && sala5Boolean==false)
		{salaMaxima=4;}
		else if(sala2Boolean && sala3Boolean  && sala4Boolean  && sala5Boolean)
		{salaMaxima=5;}
		
		}
}
