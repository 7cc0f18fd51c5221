/*
 * Moves a character tank-style. The horizontal axis turns it by up to rotateSpeed degrees per
 * frame, and the vertical axis walks it forward or back through SimpleMove.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class mov_astron : MonoBehaviour
{
    public float speed = 3;
    public float rotateSpeed = 3;
    public virtual void Update()
    {
        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
        transform.Rotate(0, Input.GetAxis("Horizontal") * rotateSpeed, 0);
        var forward = transform.TransformDirection(Vector3.forward);
        // The result is in units per second: with speed 3 and the axis fully forward, SimpleMove
        // gets a speed of 3.
        var curSpeed = speed * Input.GetAxis("Vertical");
        controller.SimpleMove(forward * curSpeed);
    }
}
