/*
 * Menu button that swaps its GUITexture on hover and press. On release it loads the configured
 * scene, or, when iniciojs.cargarPartida is set, shows the load-game screen instead.
 */
using UnityEngine;

public class btnJugar : MonoBehaviour {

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
		
		if(!iniciojs.cargarPartida)
			Application.LoadLevel(scene);
		else
			ActivarCargarJuego ();
		
	}
	
	public virtual void OnMouseDown (){
		guiTexture.texture = downTexture;
	}
	
	
	
	/// <summary>
	/// Enables four GUITextures found by object name; each of those objects must exist in the
	/// scene, since GameObject.Find returns null otherwise.
	/// </summary>
	public virtual void ActivarCargarJuego (){
		
		GameObject pantallaCargar = GameObject.Find ("pantallaCargarDatos");
		pantallaCargar.guiTexture.enabled = true;
		
		GameObject btnC = GameObject.Find ("btnContinuar");
		btnC.guiTexture.enabled = true;
		
		GameObject btnN = GameObject.Find ("btnNuevo");
		btnN.guiTexture.enabled = true;
		
		GameObject btnH = GameObject.Find ("imgHacer");
		btnH.guiTexture.enabled = true;
	}
	
	
	public virtual void Main (){
	}
}
