/*
 * Each frame, when aciertos is exactly 1, clears it and lowers aciertosTotales by one, so each
 * such hit counts once.
 */
using UnityEngine;

[System.Serializable]
public class ControlAciertos : MonoBehaviour
{
    public virtual void Update()
    {
        if (ElementoElegido.aciertos == 1)
        {
            ElementoElegido.aciertos = 0;
            ElementoElegido.aciertosTotales -= 1;
        }
    }
}
