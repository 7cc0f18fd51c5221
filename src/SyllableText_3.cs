/*
 * Shows DividePalabra_3[INDICE] on a GUITexture every frame. Start rewinds the static INDICE to 0,
 * and INDICE must stay below the array's length.
 */
using UnityEngine;

[System.Serializable]
public class SyllableText_3 : MonoBehaviour
{
    public Texture2D[] DividePalabra_3;
    public static int INDICE;
    public virtual void Start()
    {
        SyllableText_3.INDICE = 0;
        guiTexture.texture = DividePalabra_3[0];
    }
    public virtual void Update()
    {
        guiTexture.texture = DividePalabra_3[SyllableText_3.INDICE];
    }
}
