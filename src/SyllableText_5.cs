/*
 * Shows DividePalabra_5[INDICE] on a GUITexture every frame. Start rewinds the static INDICE to 0,
 * and INDICE must stay below the array's length.
 */
using UnityEngine;

[System.Serializable]
public class SyllableText_5 : MonoBehaviour
{
    public Texture2D[] DividePalabra_5;
    public static int INDICE;
    public virtual void Start()
    {
        SyllableText_5.INDICE = 0;
        guiTexture.texture = DividePalabra_5[0];
    }
    public virtual void Update()
    {
        guiTexture.texture = DividePalabra_5[SyllableText_5.INDICE];
    }
}
