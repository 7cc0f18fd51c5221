/*
 * Shows DividePalabra_4[INDICE] on a GUITexture every frame. Start rewinds the static INDICE to 0,
 * and INDICE must stay below the array's length.
 */
using UnityEngine;

[System.Serializable]
public class SyllableText_4 : MonoBehaviour
{
    public Texture2D[] DividePalabra_4;
    public static int INDICE;
    public virtual void Start()
    {
        SyllableText_4.INDICE = 0;
        guiTexture.texture = DividePalabra_4[0];
    }
    public virtual void Update()
    {
        guiTexture.texture = DividePalabra_4[SyllableText_4.INDICE];
    }
}
