/*
 * Shows DividePalabra_2[INDICE] on a GUITexture every frame. Start rewinds the static INDICE to 0,
 * and INDICE must stay below the array's length.
 */
using UnityEngine;

[System.Serializable]
public class SyllableText_2 : MonoBehaviour
{
    public Texture2D[] DividePalabra_2;
    public static int INDICE;
    public virtual void Start()
    {
        SyllableText_2.INDICE = 0;
        guiTexture.texture = DividePalabra_2[0];
    }
    public virtual void Update()
    {
        guiTexture.texture = DividePalabra_2[SyllableText_2.INDICE];
    }
}
