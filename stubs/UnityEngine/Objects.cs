// A stand-in for the Unity engine: game objects and their components, only the members Tonneru_On calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        // Like Unity, a new object belongs to the loaded scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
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
            return default;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    // Its Start, FixedUpdate and Update are found by name and called by the Engine's frame loop.
    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// Moves along world axes whatever the rotation, unlike Unity, whose Translate by default
        /// moves along the object's own axes.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }

        // Turns about z only, the one axis of a 2D game: rotation times the turn, so a zero quaternion stays zero.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            float half = zAngle * MathF.PI / 360f;
            float s = MathF.Sin(half), c = MathF.Cos(half);
            rotation = new Quaternion(rotation.x * c + rotation.y * s, rotation.y * c - rotation.x * s,
                rotation.w * s + rotation.z * c, rotation.w * c - rotation.z * s);
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color32 color = new Color32(255, 255, 255, 255);
        public bool enabled = true;
        public int sortingOrder;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
    }

    // A blank placeholder for a piece of art, known by its name.
    public class Sprite
    {
        public readonly string name;

        public Sprite(string name)
        {
            this.name = name;
        }
    }
}
