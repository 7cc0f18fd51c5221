/*
 * On each GUI pass, writes the best score from iniciojs.puntajephp into the textoPuntaje GUIText.
 */
using UnityEngine;

public class LetreroPuntaje : MonoBehaviour {


	public virtual void OnGUI (){
		GameObject mostrarPuntaje = GameObject.Find ("textoPuntaje");
		
		mostrarPuntaje.guiText.text = 	string.Concat("Mejor Puntaje: ", iniciojs.puntajephp);
	}

	
	public virtual void Main (){
	}
}
