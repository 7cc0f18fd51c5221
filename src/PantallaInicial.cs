/*
 * Start runs as a coroutine: it logs, waits tiempo seconds (four by default), then loads the
 * instrucciones scene.
 */
using UnityEngine;
using System.Collections;

public class PantallaInicial : MonoBehaviour {

	
	public int tiempo = 4;
	public string myLevel;
	
	// Use this for initialization
	public virtual IEnumerator Start () {
		print ("Dentro start");
		yield return new WaitForSeconds(tiempo);
		

		
		Application.LoadLevel("instrucciones");
	}//fin end start

	
	
	public virtual void Main (){
	}
}
