/*
 * Draws a 160-pixel texture button whose bottom sits 20 pixels above the screen edge; clicking it
 * loads tomaUNO.
 */
using UnityEngine;

public class instrucciones : MonoBehaviour {

	public string myLevel;
	
	public GUIStyle style;
	
	public Texture btnTexture;
	
	public virtual void OnGUI (){
		
		if(GUI.Button(new Rect(Screen.width/10 + 330 ,Screen.height-180, 160, 160), btnTexture)) Application.LoadLevel("tomaUNO");
		
		
		
	}
	
	
	public virtual void Main (){
	}
}
