using UnityEngine;

public class LetreroUsuario : MonoBehaviour {

	
	public virtual void OnGUI (){
		// Re-read on every GUI event, so the name appears once the fetch completes.
		GameObject LetusNj = GameObject.Find ("textoUsuario");
		LetusNj.guiText.text = "Bienvenido: " + iniciojs.NombreJugador;
	}

	
	public virtual void Main (){
	}
}
