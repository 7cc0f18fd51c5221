/*
 * Loads the memoGame scene when the controller touches an object named AstridTrip.
 */
using UnityEngine;

[System.Serializable]
public class loadLevel : MonoBehaviour {
	public void  OnControllerColliderHit ( ControllerColliderHit   hit   ){
		
		if (hit.gameObject.name == "AstridTrip")
			
		Application.LoadLevel("memoGame");
	}
}
