// Stand-in for the Unity engine: the object model (objects, components, transforms) that the game's
// scripts use. Unity is not rebuilt; this keeps the members the scripts call and computes from them.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public AudioSource audio => GetComponent<AudioSource>();

        /// <summary>A new object joins the scene that is being built.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>Calls the named method, public or private, on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in GetComponents<MonoBehaviour>())
            {
                Engine.Send(script, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => gameObject.audio;
        public Animation animation => GetComponent<Animation>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named method after the given seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);

        public static void print(object message) => Console.WriteLine(message);
    }

    /// <summary>No parents: position and localPosition are the same.</summary>
    public class Transform : Component
    {
        Vector3 angles;

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            get => localPosition;
            set => localPosition = value;
        }

        /// <summary>Each angle is kept in 0..360.</summary>
        public Vector3 localEulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0f ? angle + 360f : angle;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => localEulerAngles = angles + new Vector3(xAngle, yAngle, zAngle);

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) => Rotate(xAngle, yAngle, zAngle);

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        /// <summary>Moves along the object's own axes: the vector is turned by the Euler angles in
        /// Unity's order, Z, then X, then Y.</summary>
        public void Translate(Vector3 translation)
        {
            const float rad = MathF.PI / 180f;
            float cx = MathF.Cos(angles.x * rad), sx = MathF.Sin(angles.x * rad);
            float cy = MathF.Cos(angles.y * rad), sy = MathF.Sin(angles.y * rad);
            float cz = MathF.Cos(angles.z * rad), sz = MathF.Sin(angles.z * rad);
            var v = translation;
            v = new Vector3(v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
            v = new Vector3(v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
            v = new Vector3(v.x * cy + v.z * sy, v.y, -v.x * sy + v.z * cy);
            localPosition = localPosition + v;
        }
    }
}
