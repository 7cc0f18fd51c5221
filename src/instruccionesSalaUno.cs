/*
 * Draws a 160-pixel texture button, its top 180 pixels above the screen bottom, that loads
 * sJuegoMuseo when clicked.
 */
using UnityEngine;

public class instruccionesSalaUno : MonoBehaviour {

	public string myLevel;
	
	public GUIStyle style;
	
	public Texture btnTexture;
	
	public virtual void OnGUI (){
		
		if(GUI.Button(new Rect(Screen.width/10 + 330 ,Screen.height-180, 160, 160), btnTexture)) Application.LoadLevel("sJuegoMuseo");
		
		
		
	}
	
	
	public virtual void Main (){
	}
}
