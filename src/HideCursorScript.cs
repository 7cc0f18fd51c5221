/*
 * Once Escape is pressed, sets the time scale to zero, freezing scaled time.
 */
using UnityEngine;

public class HideCursorScript : MonoBehaviour {


	public virtual void Update () {
		
		if(Input.GetKey("escape")){
			
			Time.timeScale = 0;
		}
	
	
	}
	

	
	
	public virtual void Main (){
	}
}
