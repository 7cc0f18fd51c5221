/*
 * On any collision, spawns a copy of the Pstars emitter at this object's position and rotation,
 * then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class aStars : MonoBehaviour
{
    public ParticleEmitter Pstars;
    public virtual void OnCollisionEnter(Collision col)
    {
        Object.Instantiate(Pstars, transform.position, transform.rotation);
        Object.Destroy(gameObject);
    }
}
