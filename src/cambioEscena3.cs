/*
 * Plays an intro shot. Start logs a message and, after tiempo seconds, loads TomaCUATRO, while any
 * key pressed before then jumps straight to Museo.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cambioEscena3 : MonoBehaviour
{
    public int tiempo = 3;
    public string myLevel;
    public virtual IEnumerator Start()
    {
        print("Dentro start");
        yield return new WaitForSeconds(tiempo);
        Application.LoadLevel("TomaCUATRO");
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
