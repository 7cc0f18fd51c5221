/*
 * Eases the camera between a close and a far offset relative to its parent, depending on trigger
 * contact and on whether something lies behind it.
 */
using UnityEngine;

[System.Serializable]
public class cameraCollider : MonoBehaviour {

	public Transform target;
	public float smoothTime = 0.3f;
	private Vector3 velocity = Vector3.zero;
	private bool colliding = false;
	
	public  void  OnTriggerEnter (){
	colliding = true;
	
	}
	public  void  OnTriggerExit (){
	colliding = false;
	
	}

	
	
	public  void Update (){
		
		// Inside a trigger the camera eases toward local (0,1,0). Otherwise it eases to
		// (0,3.5,-6), but only when a ray cast 1.5 units backward hits nothing.
		if(colliding == true)
		transform.localPosition = Vector3.SmoothDamp(transform.localPosition, new Vector3(0, 1 , 0), ref velocity, smoothTime);
		else{
			RaycastHit hit = new RaycastHit();
			if(Physics.Raycast(transform.position, -transform.forward, out hit, 1.5f))
				print("ray has hit");
			else transform.localPosition = Vector3.SmoothDamp(transform.localPosition, new Vector3(0, 3.5f , -6), ref velocity, smoothTime);
	}

	}
	}
