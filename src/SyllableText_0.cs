/*
 * Shows DividePalabra_0[INDICE] on a GUITexture every frame. Start rewinds the static INDICE to 0,
 * and INDICE must stay below the array's length.
 */
using UnityEngine;

[System.Serializable]
public class SyllableText_0 : MonoBehaviour
{
    public Texture2D[] DividePalabra_0;
    public static int INDICE;
    public virtual void Start()
    {
        SyllableText_0.INDICE = 0;
        guiTexture.texture = DividePalabra_0[0];
    }
    public virtual void Update()
    {
        guiTexture.texture = DividePalabra_0[SyllableText_0.INDICE];
    }
}
