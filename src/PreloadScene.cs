/*
 * Shows a streaming-load percentage and a rotating riddle on a loading screen. Each frame, Update
 * first advances the riddle timer and then reports progress. While Museo is still streaming, only
 * its half counts, so the display tops out at 50%. Once Museo can be loaded, sJuegoMuseo's
 * progress fills the second half, and when both can be loaded the Inicio scene is loaded.
 */
using UnityEngine;

[System.Serializable]
public class PreloadScene : MonoBehaviour {

	public int adivinanzaNumero;
	public string pregunta = "";
	public string respuesta = "";
	public int contadorAviso;
	/// <summary>
	/// Each entry is a question and its answer; index 0 is shown first and index 1 later.
	/// </summary>
	public UnityScript.Lang.Array arrAdivina = new string[][] {
		new string[] {"¿Qué le dijo el cerillo a la caja?", "¡Por tí pierdo la cabeza!"},
		new string[] {"¿Cuál es el animal más viejo del mundo?", "¡La vaca porque aun se ve en blanco y negro!"},
		new string[] {"¿Qué le dijo una pared a otra pared?", "¡Nos vemos en la esquina!"},
		new string[] {"¿Qué le dijo un gusano a otro gusano?", "¡Vamos a dar la vuelta a la manzana!"},
		new string[] {"¿Qué le dijo el ganso a la gansa?", "¡Ven gansa!"},
		new string[] {"¿Qué le dijo un semáforo a otro semáforo?", "¡No me mires que me estoy cambiando!"},
		new string[] {"¿Qué le dijo un pato a otro pato?", "¡Vamos empatados!"},
		new string[] {"¿Qué le dijo un celular a otro celular?", "¡Tengo celulitis!"},
		new string[] {"¿Qué le dijo la cuchara a la gelatina?", "¡No tiembles cobarde!"},
		new string[] {"¿Qué le dijo un botón a otro botón?", "¡Tengo la vida en un hilo!"},
		new string[] {"¿Qué le dijo el cuadro a la pared?", "¡Perdón que te de la espalda!"},
		new string[] {"¿Qué le dijo una piedra a otra piedra?", "¡La vida es dura!"},
		new string[] {"¿Qué le dijo la gata a la escopeta?", "¡Las 2 tenemos gatillos!"},
		new string[] {"¿Qué le dijo un pez a otro pez?", "¡Nada!"},
		new string[] {"¿Qué le dijo un jardinero a otro jardinero?", "¡Hablemos mientras podamos!"},
		new string[] {"¿Qué le dijo el 0 al 8?", "¡Qué bonito cinturón!"},
		new string[] {"¿Qué le dijo un 0 a otro 0?", "¡No somos nada!"},
		new string[] {"¿Qué le dijo un árbol a otro árbol?", "¡Nos han dejado plantados!"},
		new string[] {"¿Qué le dijo la cuchara al azúcar?", "¡En el café nos vemos!"},
		new string[] {"¿Qué le dijo una copa de árbol a otra?", "¡Brindemos!"},
		new string[] {"¿Qué le dijo el huevo a la sartén?", "¡Me tienes frito!"},
		new string[] {"¿Qué le dijo el 2 al 0?", "¡Veinte conmigo!"}
	};

	public  void  Start (){
	}

	public  void  Update (){
		generaAdivinanza();
		GameObject porcentaje = GameObject.Find("Porcentaje");
		float progreso;
		if (Application.CanStreamedLevelBeLoaded("Museo"))
		{
			if (Application.CanStreamedLevelBeLoaded("sJuegoMuseo"))
				Application.LoadLevel("Inicio");
			else
			{
				// Each level contributes half: Museo at 1.0 and sJuegoMuseo at 0.37 give 100/2 +
				// 37/2 = 68.5.
				progreso = Mathf.Round(Application.GetStreamProgressForLevel("Museo") * 100) / 2 + Mathf.Round(Application.GetStreamProgressForLevel("sJuegoMuseo") * 100) / 2;
				porcentaje.guiText.text = "Cargando: " + progreso.ToString() + "%";
				if (progreso == 50)
					Application.GetStreamProgressForLevel("Inicio");
			}
		}
		else
		{
			progreso = Mathf.Round(Application.GetStreamProgressForLevel("Museo") * 100) / 2;
			porcentaje.guiText.text = "Cargando: " + progreso.ToString() + "%";
		}
	}

	public  void  generaAdivinanza (){
		// The counter advances once per frame, so riddle timing depends on frame rate.
		contadorAviso++;
		GameObject adivinanza = GameObject.Find("Adivinanza");
		// At frame 250 a random question is shown; past 500 its answer is shown and the counter
		// restarts, giving a cycle of 501 frames.
		if (contadorAviso == 250)
		{
			// Random.Range with an int upper bound excludes that bound, so every array index is a
			// valid pick.
			adivinanzaNumero = Random.Range(0, arrAdivina.length);
			pregunta = ((string[])arrAdivina[adivinanzaNumero])[0];
			adivinanza.guiText.text = pregunta;
		}
		else if (contadorAviso > 500)
		{
			// Uses the index chosen at frame 250, so the answer matches the question shown.
			respuesta = ((string[])arrAdivina[adivinanzaNumero])[1];
			adivinanza.guiText.text = respuesta;
			contadorAviso = 0;
		}
	}
}
