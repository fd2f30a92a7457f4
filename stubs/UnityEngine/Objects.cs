// Stand-in for the Unity engine: game objects and the components the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Clones the object with its children and components; a field that points inside the
        // original points at the clone's counterpart. The clone joins the loaded scene and wakes.
        public static GameObject Instantiate(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            var clone = Copy(original, map);
            clone.name = original.name + "(Clone)";
            foreach (var component in map.Values.OfType<Component>())
                foreach (var field in Fields(component.GetType()))
                    if (field.GetValue(component) is Object target && map.TryGetValue(target, out var counterpart))
                        field.SetValue(component, counterpart);
            Engine.Awake(map.Values.OfType<MonoBehaviour>());
            return clone;
        }

        /// <summary>
        /// Only game objects can be destroyed here: a component throws an invalid cast, unlike
        /// Unity, which accepts any object.
        /// </summary>
        public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);

        static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            var go = new GameObject(original.name);
            map[original] = go;
            map[original.transform] = go.transform;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localScale = original.transform.localScale;
            foreach (var component in original.components.Skip(1))
            {
                var copy = (Component)Activator.CreateInstance(component.GetType());
                copy.gameObject = go;
                go.components.Add(copy);
                foreach (var field in Fields(component.GetType())) field.SetValue(copy, field.GetValue(component));
                map[component] = copy;
            }
            foreach (var child in original.transform.children) Copy(child.gameObject, map).transform.parent = go.transform;
            return go;
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != typeof(Component); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return field;
        }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public Transform transform => (Transform)components[0];

        // A new object joins the loaded scene; the host takes prefabs out again with Engine.Prefab.
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.live.Add(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.live.Find(go => go.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    // Positions only: a child's position is its parent's plus its local position.
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        public Vector3 position
        {
            // Parent rotation and scale don't count here, unlike Unity, where they change a
            // child's world position.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    // Mass 1; the line y = 0 is the only ground.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        Vector2 force;

        public void AddForce(Vector2 f) => force += f;

        internal void Step()
        {
            velocity += (force + new Vector2(0, -9.81f)) * Engine.Step;
            force = Vector2.zero;
            var p = transform.position + (Vector3)(velocity * Engine.Step);
            // The line y = 0 stops every fall in this stub; Unity has no such ground without a
            // collider.
            if (p.y < 0) { p.y = 0; velocity.y = 0; }
            transform.position = p;
        }
    }

    public class Animator : Behaviour
    {
        public string trigger;
        /// <summary>
        /// Only the latest trigger name is kept, unlike Unity, whose Animator feeds it to a state
        /// machine.
        /// </summary>
        public void SetTrigger(string name) => trigger = name;
    }

    public class SpriteRenderer : Behaviour { }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public class GUITexture : Behaviour { }
}
