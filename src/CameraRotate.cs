/*
 * Turns its object about its own up axis at one degree per second.
 */
using UnityEngine;

[System.Serializable]
public class CameraRotate : MonoBehaviour {
	public  void Update  (){
        transform.Rotate(Vector3.up * Time.deltaTime);
    }
	
	
}
