/*
 * Start runs as a coroutine: it logs a message, waits tiempo seconds (3 by default), then loads
 * the scene TomaUNO.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cambioEscFinal01 : MonoBehaviour
{
    public int tiempo = 3;
    public string myLevel;
    public virtual IEnumerator Start()
    {
        print("Dentro start");
        yield return new WaitForSeconds(tiempo);
        Application.LoadLevel("TomaUNO");
    }
}
