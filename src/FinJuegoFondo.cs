/*
 * Picks the background material by room number. A Level2.sala of 3 selects materials[2], and a
 * sala of 0 or empty falls back to 1, which gives materials[0].
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class FinJuegoFondo : MonoBehaviour
{
    public Material[] materials;
    public virtual void Start()
    {
        if (Level2.sala == 0 || RuntimeServices.EqualityOperator(Level2.sala, string.Empty))
        {
            Level2.sala = 1;
        }
        Material p = materials[Level2.sala - 1];
        renderer.sharedMaterial = p;
    }
}
