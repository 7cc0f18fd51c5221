// Place the script in the Camera-Control group in the component menu
using UnityEngine;

/// <summary>
/// Keeps the camera behind and above the target, easing toward it each frame.
/// </summary>
[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    public virtual void LateUpdate()
    {
        if (!target)
        {
            return;
        }
        // Early out if we don't have a target
        // Calculate the current rotation angles
        float wantedRotationAngle = target.eulerAngles.y;
        // The target's height plus the offset; only the camera's height is damped toward this.
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Starts from the target and backs off along the damped heading, so x and z follow the
        // damped angle, not the target's own rotation.
        transform.position = transform.position - currentRotation * Vector3.forward * distance;
        // Set the height of the camera
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        // Always look at the target
        transform.LookAt(target);
    }
}
