/*
 * Shows one of six word images on a GUITexture, chosen by the static PAROL. Start sets PAROL to 0
 * and shows palabra_0. Update then compares PAROL against 5 down to 0 each frame and shows the
 * matching texture, so other code changes the shown word by setting PAROL.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class BackGroundText : MonoBehaviour
{
    public Texture2D palabra_0;
    public Texture2D palabra_1;
    public Texture2D palabra_2;
    public Texture2D palabra_3;
    public Texture2D palabra_4;
    public Texture2D palabra_5;
    /// <summary>
    /// Typed as object, so its values are boxed and compared through the Boo runtime's equality
    /// operator; plain == on object would compare references.
    /// </summary>
    public static object PAROL;
    public virtual void Start()
    {
        BackGroundText.PAROL = 0;
        guiTexture.texture = palabra_0;
    }
    public virtual void Update()
    {
        object palabraActual = BackGroundText.PAROL;
        if (RuntimeServices.EqualityOperator(palabraActual, 5))
        {
            guiTexture.texture = palabra_5;
        }
        else
        {
            if (RuntimeServices.EqualityOperator(palabraActual, 4))
            {
                guiTexture.texture = palabra_4;
            }
            else
            {
                if (RuntimeServices.EqualityOperator(palabraActual, 3))
                {
                    guiTexture.texture = palabra_3;
                }
                else
                {
                    if (RuntimeServices.EqualityOperator(palabraActual, 2))
                    {
                        guiTexture.texture = palabra_2;
                    }
                    else
                    {
                        if (RuntimeServices.EqualityOperator(palabraActual, 1))
                        {
                            guiTexture.texture = palabra_1;
                        }
                        else
                        {
                            // A PAROL that matches none of 0 to 5, such as 6, leaves the current
                            // texture in place.
                            if (RuntimeServices.EqualityOperator(palabraActual, 0))
                            {
                                guiTexture.texture = palabra_0;
                            }
                        }
                    }
                }
            }
        }
    }
}
