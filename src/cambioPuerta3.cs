/*
 * Start waits tiempo seconds, 3 unless changed on the component, then loads the scene PuertaTRESB.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cambioPuerta3 : MonoBehaviour
{
    public int tiempo = 3;
    public string myLevel;
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(tiempo);
        Application.LoadLevel("PuertaTRESB");
    }
}
