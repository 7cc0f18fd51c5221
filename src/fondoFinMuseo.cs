/*
 * Puts the first entry of materials on this renderer, so the array needs at least one element.
 */
using UnityEngine;

[System.Serializable]
public class fondoFinMuseo : MonoBehaviour
{
    public Material[] materials;
    public virtual void Start()
    {
        Material p = materials[0];
        renderer.sharedMaterial = p;
    }
}
