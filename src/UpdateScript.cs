using UnityEngine;

public class UpdateScript : MonoBehaviour {

		
	// Update is called once per frame
	public virtual void Update () {

		// The branch is empty; the flag is read and nothing is done with it.
		if(iniciojs.cargarPartida == true){
			
		}
	}//fin update
	
	
	
	public virtual void Main (){
	}
}
