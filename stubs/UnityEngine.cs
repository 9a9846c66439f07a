// Stand-in for the Unity engine (UnityEngine): one scene of GameObjects and their components, with only the
// members the scripts call. As in Unity, Awake, OnEnable, Start, OnDisable, OnDestroy and SendMessage reach
// the scripts' own (often private) methods by reflection.
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor, WindowsEditor, IPhonePlayer, Android }

    public static class Application
    {
        // This is the Android build; tests set an editor platform to try the editor paths.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public struct Vector2
    {
        public float x, y;
    }

    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // False once destroyed, as Unity's objects are.
        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        /// <summary>
        /// Takes effect at once here, while Unity finishes destroying an object only after the
        /// current frame's update.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                foreach (var component in gameObject.components.ToList())
                    Destroy(component);
                GameObject.scene.Remove(gameObject);
            }
            else if (obj is Component component)
            {
                if (component.awoken)
                    component.Receive("OnDestroy", null);
                component.gameObject.components.Remove(component);
            }
        }

        // The scene is never unloaded here, so every object already lives on.
        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Components on inactive objects are found here too; Unity's FindObjectOfType skips them.
        /// </summary>
        public static Object FindObjectOfType(Type type) =>
            GameObject.scene.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
    }

    public class Component : Object
    {
        internal bool awoken;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Calls the method of that name, public or private; a text value is converted to its parameter's type.
        internal bool Receive(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            var parameters = method.GetParameters();
            object[] args = null;
            if (parameters.Length > 0)
            {
                var type = parameters[0].ParameterType;
                args = new[] { value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture) };
            }
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            return true;
        }
    }

    public class MonoBehaviour : Component
    {
        bool started;

        // Unity runs Start once on each enabled behaviour before its first frame.
        public static void RunFrame()
        {
            var behaviours = GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components)
                .OfType<MonoBehaviour>().Where(b => b.awoken && !b.started).ToList();
            foreach (var behaviour in behaviours)
            {
                behaviour.started = true;
                behaviour.Receive("Start", null);
            }
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Transform GetChild(int index) => children[index];

        public Transform FindChild(string childName) => children.FirstOrDefault(c => c.name == childName);

        /// <summary>
        /// Only adds to the new parent's list; Unity also removes the child from its old parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Finds inactive objects as well, unlike Unity, whose GameObject.Find returns only active
        /// ones.
        /// </summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
                Enable(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Reaches only this object's components; in Unity, deactivating also disables behaviours
        /// on its children.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (var component in components.ToList())
            {
                if (value)
                    Enable(component);
                else if (component.awoken)
                    component.Receive("OnDisable", null);
            }
        }

        static void Enable(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                component.Receive("Awake", null);
            }
            component.Receive("OnEnable", null);
        }

        public void SendMessage(string methodName, object value = null)
        {
            var received = false;
            foreach (var component in components.ToList())
                received |= component.Receive(methodName, value);
            if (!received)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }

        // The bytes last loaded; the stand-in decodes no image.
        public byte[] loadedBytes { get; private set; }

        public bool LoadImage(byte[] data)
        {
            loadedBytes = data;
            return true;
        }
    }
}
