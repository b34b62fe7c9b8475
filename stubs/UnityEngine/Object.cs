// Stand-in for the Unity engine, which no registry serves: objects, components and behaviours,
// with only the members that the game's scripts, the host in play/ and the tests call.
// No rendering, physics or audio.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Unity copies the original with all its components and children; this stub makes only a
        /// bare object named after it plus "(Clone)", with the given position and rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Unity delays destruction to the end of the frame; this stub destroys at once, so the
        /// object leaves Find and the frame loop immediately and compares equal to null right after
        /// the call.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (var component in gameObject.components) component.destroyed = true;
                Engine.objects.Remove(gameObject);
            }
            else if (obj is Component component) component.gameObject.components.Remove(component);
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.Send(behaviour, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        internal T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in GetComponents<MonoBehaviour>()) Engine.Send(behaviour, methodName, value);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localEulerAngles;

        // The scripts only turn objects about their up axis, which leaves it pointing up.
        public Vector3 up => new Vector3(0, 1, 0);

        // Turns by angle degrees about axis; the point is the transform's own position for every
        // caller, so the position stays.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turned = localEulerAngles + axis * angle;
            localEulerAngles = new Vector3(Mathf.Repeat(turned.x, 360), Mathf.Repeat(turned.y, 360), Mathf.Repeat(turned.z, 360));
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, 0);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvoke(this);
        public static void print(object message) => Debug.Log(message);
    }
}
