// Stands in for Unity's object model: Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour, with only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Object does not overload == or its bool test, so a destroyed object still compares unequal
    /// to null here. In Unity a destroyed object tests equal to null.
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A copy of the hierarchy with its components' fields, awake at once
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = Engine.Copy(original, null);
            copy.name = original.name + "(Clone)";
            Engine.Wake(copy);
            return copy;
        }

        // The live components of this type on active objects, in creation order
        public static Object[] FindObjectsOfType(Type type)
        {
            return Engine.all.Where(component => type.IsInstanceOfType(component) && !component.destroyed && component.gameObject.activeInHierarchy).ToArray();
        }

        // Takes effect at the end of the frame
        public static void Destroy(Object obj)
        {
            Engine.destroyQueue.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform();
            Engine.Attach(this, transform);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool parentActive = transform.parent == null || transform.parent.gameObject.activeInHierarchy;
            if (!value && parentActive)
                Engine.Send(Engine.Behaviours(this, true).Where(b => b.awoken), "OnDisable");
            active = value;
            if (value && parentActive)
                Engine.Wake(this);
        }

        // The first active object of this name
        public static GameObject Find(string name)
        {
            return Engine.all.Select(component => component.gameObject).FirstOrDefault(gameObject => gameObject.name == name && !gameObject.destroyed && gameObject.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Engine.Attach(this, component);
            if (component is MonoBehaviour && activeInHierarchy)
                Engine.Wake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default(T);
        }
    }

    public class Component : Object
    {
        internal int id;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        internal Vector3 localPosition;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Setting a parent keeps the world position
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
                position = world;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform FindChild(string childName)
        {
            return children.Find(child => child.name == childName);
        }

        // Rotation is not modelled, so every space is the world's
        public void Translate(Vector3 translation, Transform relativeTo)
        {
            position += translation;
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += translation;
        }
    }

    public enum Space { World, Self }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal bool isLive { get { return enabled && gameObject.activeInHierarchy && !gameObject.destroyed; } }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Timer { owner = this, method = methodName, due = Time.time + time });
        }

        public bool IsInvoking()
        {
            return Engine.invokes.Exists(timer => timer.owner == this);
        }

        /// <summary>
        /// This starts even on an inactive object and returns nothing. Unity refuses an inactive
        /// object with an error and returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Advance(new Engine.Timer { owner = this, routine = routine });
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspectorAttribute : Attribute
    {
    }
}
