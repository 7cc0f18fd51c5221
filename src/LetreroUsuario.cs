/*
 * On each GUI pass, writes a welcome line with iniciojs.NombreJugador into the textoUsuario
 * GUIText.
 */
using UnityEngine;

public class LetreroUsuario : MonoBehaviour {

	
	public virtual void OnGUI (){
		GameObject mostrarUsuario = GameObject.Find ("textoUsuario");
		mostrarUsuario.guiText.text = "Bienvenido: " + iniciojs.NombreJugador;
	}

	
	public virtual void Main (){
	}
}
