/*
 * Shows the score in the textoPuntaje text on each GUI pass, taking it from iniciojs when a saved
 * game is loaded and from ElementoElegido otherwise.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LetreroPuntajeJugador : MonoBehaviour
{
    public virtual void OnGUI()
    {
        GameObject mostrarPuntaje = GameObject.Find("textoPuntaje");

        if (iniciojs.cargarPartida)
        {
            mostrarPuntaje.guiText.text = "PUNTOS: " + iniciojs.juegoPuntajeUsuario;
        }
        else
        {
            mostrarPuntaje.guiText.text = "PUNTOS: " + ElementoElegido.score;
        }
    }
	
	public virtual void  Main ()
	{
	}
}
