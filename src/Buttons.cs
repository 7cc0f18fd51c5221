/*
 * Makes a GUITexture act as a scene button. Hovering shows clickTexture, pressing shows
 * downTexture, leaving restores normalTexture, and releasing the mouse loads the scene named in
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class Buttons : MonoBehaviour
{
    public string scene;
    public Texture2D normalTexture;
    public Texture2D clickTexture;
    public Texture2D downTexture;
    public virtual void OnMouseEnter()
    {
        guiTexture.texture = clickTexture;
    }
    public virtual void OnMouseExit()
    {
        guiTexture.texture = normalTexture;
    }
    public virtual void OnMouseUp()
    {
        Application.LoadLevel(scene);
    }
    public virtual void OnMouseDown()
    {
        guiTexture.texture = downTexture;
    }
}
