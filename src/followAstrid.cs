/*
 * Pulls the object toward a target transform once it is within 5 units, logging the distance every
 * frame.
 */
using System;

using UnityEngine;


[System.Serializable]
public class followAstrid : MonoBehaviour {
	

	public Transform other;
	public int smooth =5;
	
	
	
	public  void Update  (){
		
		float Distance = Mathf.Infinity;
		if (other) {
			Distance = Vector3.Distance(other.position, transform.position);
		print ("Distance to other: " + Distance);}
		
		if (Distance <= 5) {
			print ("follow Distance to other: " + Distance);
			// Both the lerp and MoveTowards apply in the same frame, so each step covers a
			// fraction of the gap plus up to deltaTime*smooth units more.
			transform.position = Vector3.Lerp(transform.position, other.position, Time.deltaTime * smooth);
        	transform.position = Vector3.MoveTowards(transform.position, other.position, Time.deltaTime * smooth);
		}
        
        
        
    }
}
