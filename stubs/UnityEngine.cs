// Stand-in for the Unity engine, which this machine lacks: only the members that the plug-in, the
// example and the tests call. It keeps the scene's objects in a list, so that Find and Destroy
// work, and delivers SendMessage by reflection as the engine does. Its bridge to Java reaches the
// class of the Java name among the loaded assemblies instead.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxEditor, Android, IPhonePlayer }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public static class Application
    {
        /// <summary>Stands in for the device the game runs on.</summary>
        public static RuntimePlatform platform { get; set; }
        /// <summary>Stands in for the build index of the scene that is loaded.</summary>
        public static int loadedLevel { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public struct Vector2
    {
        public float x;
        public float y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>What DontDestroyOnLoad was given, so a run can see what was kept.</summary>
        public static readonly List<Object> keptOnLoad = new List<Object>();

        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                GameObject.scene.Remove(go);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            keptOnLoad.Add(target);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            scene.Add(this);
        }

        public Transform transform { get; }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(go => go.name == name);
        }

        /// <summary>Only attaches: the engine calls Awake when the scene loads.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return _components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName, object value = null,
            SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component component in _components.ToList())
            {
                MethodInfo method = component.GetType().GetMethods(
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                if (method == null)
                {
                    continue;
                }
                received = true;
                method.Invoke(component, method.GetParameters().Length == 1 ? new[] { value } : null);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AndroidJavaClass
    {
        private readonly Type _class;

        public AndroidJavaClass(string className)
        {
            _class = AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => assembly.GetType(className)).First(type => type != null);
        }

        public T GetStatic<T>(string fieldName)
        {
            object value = _class.GetField(fieldName, BindingFlags.Static | BindingFlags.Public).GetValue(null);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value) : (T)value;
        }
    }

    public class AndroidJavaObject
    {
        private readonly object _object;

        internal AndroidJavaObject(object javaObject)
        {
            _object = javaObject;
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        /// <summary>The method is chosen by name and number of arguments.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            MethodInfo method = _object.GetType().GetMethods()
                .First(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            return (T)method.Invoke(_object, args);
        }
    }
}
