// Stand-in for Unity's GameObject, Component, Behaviour, MonoBehaviour, Transform, Vector3 and
// Mathf: only the members the scripts call and the few the example needs to build a scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform;
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Also prints the change and calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active != value)
            {
                active = value;
                Engine.Tell(name + (value ? " shown" : " hidden"));
            }
        }

        /// <summary>
        /// Runs no Awake, unlike Unity, which calls Awake at once on a MonoBehaviour added to an
        /// active object; here Engine.Load calls it after the scene is built.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string name
        {
            get { return gameObject.name; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>Calls the named method, private too, and runs its IEnumerator as a coroutine.</summary>
        public void StartCoroutine(string methodName)
        {
            Engine.Run(new Coroutine { owner = this, methodName = methodName, routine = (IEnumerator)Engine.Call(this, methodName) });
        }

        /// <summary>Stops every coroutine that this behaviour started under that method name.</summary>
        public void StopCoroutine(string methodName)
        {
            Engine.coroutines.RemoveAll(coroutine => coroutine.owner == this && coroutine.methodName == methodName);
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        readonly List<Transform> children = new List<Transform>();
        Vector3 angles;

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// A null parent throws here, unlike Unity, where it makes the transform a root.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent.children.Add(this);
        }

        /// <summary>Each angle is kept within 0..360.</summary>
        public Vector3 localEulerAngles
        {
            get { return angles; }
            set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0f ? angle + 360f : angle;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
