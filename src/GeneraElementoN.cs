/*
 * Builds a square grid of Tamano by Tamano cells, each cell a UnityScript Array of slots, and
 * reads transforms back out of it by cell coordinates. Awake must run before DameBloque or
 * DameElem, because Bloques is only filled there. Reads outside the grid return null instead of
 * throwing.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GeneraElementoN : MonoBehaviour
{
    public int Tamano = 60;
    int capas = 3;
    /// <summary>
    /// Declared as object, so every read and write goes through the Boo runtime's dynamic slice
    /// calls, which name the field by string.
    /// </summary>
    object Bloques;
    public virtual void Awake()
    {
        Bloques = new Array[Tamano];
        for (int i = 0; i <= Tamano - 1; i++)
        {
            RuntimeServices.SetSlice(this, "Bloques", new object[] { i, new Array() });
            for (int j = 0; j <= Tamano - 1; j++)
            {
                RuntimeServices.SetSlice(RuntimeServices.GetSlice(this, "Bloques", new object[] { i }), string.Empty, new object[] { j, new Array() });
                // Slots 0 to capas−1 start as null. With capas 3 those are slots 0, 1 and 2; slot
                // 3 is then set to 0, giving four slots per cell.
                for (int k = 0; k <= capas - 1; k++)
                {
                    RuntimeServices.SetSlice(RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "Bloques", new object[] { i }), string.Empty, new object[] { j }), string.Empty, new object[] { k, null });
                }
                RuntimeServices.SetSlice(RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "Bloques", new object[] { i }), string.Empty, new object[] { j }), string.Empty, new object[] { 3, 0 });
            }
        }
    }
    public virtual bool isOkXY(int posx, int posy)
    {
        // Both coordinates must lie in 0 to Tamano−1. With Tamano 60, (59, 0) passes, while (60,
        // 0) and (−1, 5) fail.
        return 0 <= posx && posx < Tamano && 0 <= posy && posy < Tamano;
    }
    public virtual Transform DameBloque(int posx, int posy)
    {
        Transform result;
        if (isOkXY(posx, posy))
        {
            // Slot 0 of the cell holds the block. DameElem reads slot 1 the same way.
            object bloque = RuntimeServices.GetSlice(RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "Bloques", new object[] { posx }), string.Empty, new object[] { posy }), string.Empty, new object[] { 0 });
            result = (Transform)(bloque is Transform ? bloque : RuntimeServices.Coerce(bloque, typeof(Transform)));
        }
        else
        {
            result = null;
        }
        return result;
    }
    public virtual Transform DameElem(int posx, int posy)
    {
        Transform result;
        if (isOkXY(posx, posy))
        {
            object elem = RuntimeServices.GetSlice(RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "Bloques", new object[] { posx }), string.Empty, new object[] { posy }), string.Empty, new object[] { 1 });
            result = (Transform)(elem is Transform ? elem : RuntimeServices.Coerce(elem, typeof(Transform)));
        }
        else
        {
            result = null;
        }
        return result;
    }
    public virtual void Update()
    {
    }
}
