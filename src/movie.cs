using UnityEngine;

/// <summary>
/// The component has no behaviour; Start is empty.
/// </summary>
public class movie : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	
	}//fin end start


	
	public virtual void Main (){
	}
}
