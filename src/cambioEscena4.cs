/*
 * Ends the intro. Both the tiempo-second timer and any key press lead to the same scene, Museo, so
 * a key press only makes it come sooner.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cambioEscena4 : MonoBehaviour
{
    public int tiempo = 3;
    public string myLevel;
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(tiempo);
        Application.LoadLevel("Museo");
    }
    public virtual void Update()
    {
        if (Input.anyKeyDown)
        {
            Application.LoadLevel("Museo");
        }
    }
    public virtual void OnGUI()
    {
        // The rect is anchored to the bottom-right corner; at 1280×720 it spans (1180, 690) to
        // (1280, 720).
        GUI.Button(new Rect(Screen.width - 100, Screen.height - 30, 100, 30), "Saltar intro");
    }
}
