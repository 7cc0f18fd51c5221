/*
 * Menu button that shows clickTexture on hover, downTexture on press and normalTexture on exit;
 * releasing it sets iniciojs.partidaGuardada to true and loads the scene TomaUNO.
 */
using UnityEngine;

public class btnContinuarJuego : MonoBehaviour {

	public string scene;
	public Texture2D normalTexture;
	public Texture2D clickTexture;
	public Texture2D downTexture;
	
	public virtual void OnMouseEnter (){
		guiTexture.texture = clickTexture;
	}
	
	public virtual void OnMouseExit (){
		guiTexture.texture = normalTexture;
	}
	
	public virtual void OnMouseUp (){
		
		iniciojs.partidaGuardada = true;
		
		Application.LoadLevel("TomaUNO");
		
	}
	
	public virtual void OnMouseDown (){
		guiTexture.texture = downTexture;
	}
	
	
	public virtual void Main (){
	}
}
