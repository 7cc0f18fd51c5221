/*
 * Asks the legacy Animation component to play its default clip every frame.
 */
using UnityEngine;

[System.Serializable]
public class EstatuaNave : MonoBehaviour
{
    public virtual void Update()
    {
        animation.Play("Default LW Animation");
    }
}
