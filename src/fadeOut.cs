using UnityEngine;

[System.Serializable]
public class fadeOut : MonoBehaviour {
	
	// the value to be interpolated from
	public  Color colorStart = Color.red;
	
	// the value to be interpolated to
	public  Color colorEnd = Color.green;
	
	// the length of time in seconds it takes to complete
	public  float duration = 1.0f;
	// Update is called once per frame

/* ******************
 * El componente Mathf.PingPong toma dos parámetros: tiempo y tamaño. 
 * Tiempo regresa como una secuencia de "tamaño" a oscilaciones de cero (es decir, 0, 1, 2, 3, 4, 5, 4, 3, 2, 1, 0). 
Un uso es hacer un objeto hacer un viaje de ida y vuelta a alguna distancia sobre el tiempo.
 */
public  void  Update  (){
		// PingPong climbs from 0 to duration and back, so dividing gives 0 to 1 to 0. With
		// duration 1 the colour goes start to end and back every 2 seconds. duration must be above
		// zero.
		float lerp = Mathf.PingPong(Time.time, duration) / duration;
        renderer.material.color = Color.Lerp (colorStart, colorEnd, lerp);
}

}
