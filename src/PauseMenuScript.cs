/*
 * On each GUI pass, tints the GUI green, then opens and at once closes a group, so nothing is
 * placed inside it.
 */
using UnityEngine;

public class PauseMenuScript : MonoBehaviour {

	public Font f;

	public virtual void thePauseMenu (){
		
		GUI.BeginGroup(new Rect(Screen.width/2 - 162, 100, 615, 235));
		GUI.EndGroup();
	}
	
	public virtual void OnGUI (){
		
		GUI.color = Color.green;
		
		thePauseMenu();
		

	}

	public virtual void Main (){
	}
}
