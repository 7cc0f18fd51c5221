/*
 * Shows a fuel gauge on a GUITexture, driven by the static counter FUEL, and ends the run when the
 * fuel runs out. Start fills FUEL to 5 and Update shows the matching texture each frame. The
 * static energia methods, called from elsewhere, each spend one unit once LetreroSala's timer has
 * reached 2.
 */
using UnityEngine;

[System.Serializable]
public class AstridEnergia : MonoBehaviour
{
    public Texture2D fuel1;
    public Texture2D fuel2;
    public Texture2D fuel3;
    public Texture2D fuel4;
    public Texture2D fuel5;
    public Texture2D fuel0;
    /// <summary>
    /// Static, so every instance and every caller of energia share this one value.
    /// </summary>
    public static int FUEL;
    public virtual void Start()
    {
        AstridEnergia.FUEL = 5;
    }
    public virtual void Update()
    {
        int nivel = AstridEnergia.FUEL;
        if (nivel == 5)
        {
            guiTexture.texture = fuel5;
        }
        else
        {
            if (nivel == 4)
            {
                guiTexture.texture = fuel4;
            }
            else
            {
                if (nivel == 3)
                {
                    guiTexture.texture = fuel3;
                }
                else
                {
                    if (nivel == 2)
                    {
                        guiTexture.texture = fuel2;
                    }
                    else
                    {
                        if (nivel == 1)
                        {
                            guiTexture.texture = fuel1;
                        }
                        else
                        {
                            // At 0 the scene finMuseo loads instead of a texture being shown.
                            // Values below 0 or above 5 match no branch and leave the last texture
                            // on screen.
                            if (nivel == 0)
                            {
                                Application.LoadLevel("finMuseo");
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Spends one unit and zeroes the timer, so the next spend waits until the timer climbs back to
    /// 2.
    /// </summary>
    public static void energia()
    {
        if (LetreroSala.tiempoLetreroSala >= 2)
        {
            LetreroSala.tiempoLetreroSala = 0;
            AstridEnergia.FUEL -= 1;
        }
    }
    /// <summary>
    /// Same check, but the timer is left as it is, so each call while it stays at 2 or more spends
    /// another unit.
    /// </summary>
    public static void energiaSilaba()
    {
        if (LetreroSala.tiempoLetreroSala >= 2)
        {
            AstridEnergia.FUEL -= 1;
        }
    }
}
