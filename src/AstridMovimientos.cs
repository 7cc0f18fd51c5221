/*
 * Drives a character that has a CharacterController. Update turns it with the horizontal axis and
 * walks it with the vertical one. Touching a trigger saves that object's name in the static silaba
 * and destroys the object. astrid nudges otherA when this object comes close to otherT or otherK.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class AstridMovimientos : MonoBehaviour
{
    public float speed = 3;
    public float rotateSpeed = 3;
    public Transform otherT;
    public Transform otherK;
    public Transform otherA;
    public static string silaba;
    /// <summary>
    /// Records the touched trigger's name as the current syllable, then removes the touched object.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        AstridMovimientos.silaba = other.GetComponent<Collider>().name;
        GameObject g = other.gameObject;
        Destroy(g);
    }
    public virtual void astrid()
    {
        // An unassigned target counts as infinitely far, so it never moves otherA.
        float distT = Mathf.Infinity;
        if (otherT)
        {
            distT = Vector3.Distance(otherT.position, transform.position);
        }
        float distK = Mathf.Infinity;
        if (otherK)
        {
            distK = Vector3.Distance(otherK.position, transform.position);
        }
        // otherT is checked first, with a 0.5 radius. otherK's 0.2 radius only counts when otherT
        // is farther away, so otherA moves at most once per call, by 0.1 on x and z in its own
        // local axes.
        if (distT <= 0.5f)
        {
            otherA.transform.Translate(0.1f, 0, 0.1f);
        }
        else
        {
            if (distK <= 0.2f)
            {
                otherA.transform.Translate(0.1f, 0, 0.1f);
            }
        }
    }
    public virtual void Update()
    {
        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
        // Turning is applied per frame, not scaled by frame time, so the turn rate follows the
        // frame rate.
        transform.Rotate(0, Input.GetAxis("Horizontal") * rotateSpeed, 0);
        var forward = transform.TransformDirection(Vector3.forward);
        var curSpeed = speed * Input.GetAxis("Vertical");
        controller.SimpleMove(forward * curSpeed);
    }
}
