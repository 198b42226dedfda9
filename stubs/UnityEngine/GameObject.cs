/*
 * Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
 * MonoBehaviour): not Unity, only the members the app's scripts call. A GameObject is a named list
 * of components; GetComponent returns null where it lacks one, as Unity does.
 * StartCoroutine runs a coroutine to its first yield and hands the rest to Engine, which the host
 * resumes frame by frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        /// <summary>As the scene file would hold it: the components are there, their Awake not yet run.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            foreach (var type in components) Attach(type);
        }

        public GameObject gameObject => this;

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (c is T found) return found;
            return null;
        }

        /// <summary>The host's scenes are flat, so the search up the parents ends at the object itself.</summary>
        public T GetComponentInParent<T>() where T : class => GetComponent<T>();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        /// <summary>Adds the component and, for a MonoBehaviour, runs its Awake at once, as Unity does.</summary>
        public Component AddComponent(Type type)
        {
            var c = Attach(type);
            Engine.Call(c, "Awake");
            return c;
        }

        Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public IEnumerable<Component> Components => components;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Coroutine
    {
        internal readonly IEnumerator routine;
        internal Coroutine(IEnumerator routine) { this.routine = routine; }
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(routine);
            if (routine.MoveNext()) Engine.Waiting.Add(c);
            return c;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
