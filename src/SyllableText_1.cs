/*
 * Shows DividePalabra_1[INDICE] on a GUITexture every frame. Start rewinds the static INDICE to 0,
 * and INDICE must stay below the array's length.
 */
using UnityEngine;

[System.Serializable]
public class SyllableText_1 : MonoBehaviour
{
    public Texture2D[] DividePalabra_1;
    public static int INDICE;
    public virtual void Start()
    {
        SyllableText_1.INDICE = 0;
        guiTexture.texture = DividePalabra_1[0];
    }
    public virtual void Update()
    {
        guiTexture.texture = DividePalabra_1[SyllableText_1.INDICE];
    }
}
