// Stand-in for the engine's objects and components (UnityEngine). There is no renderer and no
// physics world: components hold and record their values, and Engine (Runtime.cs) runs the
// scripts on them. Only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>False for null and for a destroyed object.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>Clones a game object (or a component's game object) with its components into the level.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Engine.Instantiate(original, position, rotation);

        /// <summary>Removes the object at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.Destroy(obj);

        internal Object Copy() => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool live;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            AddComponent<Transform>();
            this.live = live;
            if (live) Engine.Enter(this);
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            Engine.Added(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        /// <summary>The first live object in the loaded level with this name, or null.</summary>
        public static GameObject Find(string name) => Engine.Find(name);

        /// <summary>Calls the named method on every script of this object.</summary>
        public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value);
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public Renderer renderer => gameObject.renderer;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public GUIText guiText => gameObject.guiText;
        public GUITexture guiTexture => gameObject.guiTexture;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield now, then once a frame as it asks.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Position and rotation in the world; there is no parent hierarchy.</summary>
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        /// <summary>
        /// Equal to position here because nothing has a parent; in Unity it is relative to the
        /// parent and matches position only for a root object.
        /// </summary>
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 forward => rotation * Vector3.forward;

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation *= Quaternion.Euler(xAngle, yAngle, zAngle);

        public void Rotate(Vector3 eulerAngles) => Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.magnitude == 0) return;
            double yaw = Math.Atan2(d.x, d.z), pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
            rotation = Quaternion.Euler((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
        }
    }

    public class Renderer : Component
    {
        Material instance;

        public Material sharedMaterial { get; set; }

        /// <summary>This renderer's own copy of the shared material, named "NAME (Instance)".</summary>
        public Material material
        {
            get
            {
                if (instance == null || sharedMaterial != instance)
                {
                    instance = sharedMaterial != null ? (Material)sharedMaterial.Copy() : new Material();
                    instance.name = (sharedMaterial?.name ?? "Default-Material") + " (Instance)";
                    sharedMaterial = instance;
                }
                return instance;
            }
        }
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    public class CharacterController : Collider
    {
        /// <summary>Moves by speed times deltaTime; nothing stops it.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            // Unity's SimpleMove ignores the y part of speed and applies gravity; here all three
            // parts move the object and nothing pulls it down.
            transform.position += speed * Time.deltaTime;
            return true;
        }
    }

    public class Rigidbody : Component
    {
        internal Vector3 force;

        public bool detectCollisions { get; set; } = true;
        public bool isKinematic { get; set; }
        public Vector3 velocity { get; set; }

        /// <summary>
        /// Forces only add up in this field, and velocity and position never change from them,
        /// where Unity's physics would accelerate the body.
        /// </summary>
        public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
    }

    public class Animation : Behaviour
    {
        internal string playing;

        public bool Play(string animationName)
        {
            // Always true here; Unity returns false when the animation has no clip to play.
            playing = animationName;
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public bool playOnAwake { get; set; } = true;
        public bool loop { get; set; }

        /// <summary>There is no sound device: nothing plays.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class GUITexture : Behaviour
    {
        public Texture texture { get; set; }
    }

    public class ParticleEmitter : Component { }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class Font : Object { }

    public class GUISkin : Object { }

    public class GUIStyle { }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }

        public void SetColor(string propertyName, Color value)
        {
            // Any other property name is dropped here, while Unity stores a colour under whatever
            // property name it is given.
            if (propertyName == "_Color") color = value;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class ControllerColliderHit
    {
        public GameObject gameObject => collider.gameObject;
        public Collider collider { get; internal set; }
        public Vector3 moveDirection { get; internal set; }
    }

    public struct RaycastHit { }

    public static class Physics
    {
        /// <summary>There is no physics world, so no ray hits anything.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default;
            return false;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The required type is ignored here, so adding a script adds no other component; Unity
        /// adds the required component along with it.
        /// </summary>
        public RequireComponent(Type requiredComponent) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
