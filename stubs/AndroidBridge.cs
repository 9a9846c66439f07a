// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass and the raw JNI calls). A Java class is
// the C# stand-in of the same full name in this assembly; an unknown name fails, as on a device. Each call writes
// one line with class, method and arguments, then runs the stand-in's method of that name where it has one.
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly Type type;
        readonly object instance;

        AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        public AndroidJavaObject(string className, params object[] args)
        {
            type = FindClass(className);
            Log("new " + className, args);
            instance = Activator.CreateInstance(type, args.Select(Unwrap).ToArray());
        }

        protected AndroidJavaObject(string className) : this(FindClass(className), null) { }

        static Type FindClass(string className) =>
            typeof(AndroidJavaObject).Assembly.GetType(className) ?? throw new Exception("java.lang.ClassNotFoundException: " + className);

        static object Unwrap(object arg) => arg is AndroidJavaObject javaObject ? javaObject.instance : arg;

        static T Wrap<T>(object result)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)(result == null ? null : new AndroidJavaObject(result.GetType(), result));
            return result == null ? default : (T)result;
        }

        internal static void Log(string call, IEnumerable<object> args) =>
            Console.WriteLine("[Java] " + call + "(" + string.Join(", ", args) + ")");

        internal static object Invoke(Type type, object target, MethodInfo method, string methodName, object[] args)
        {
            Log(type.FullName + "." + methodName, args);
            return method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args.Select(Unwrap).ToArray(), null);
        }

        object Invoke(string methodName, object[] args, bool isStatic)
        {
            var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            // A method is matched by name and argument count only, and a missing one is logged and
            // gives null or the default, unlike Unity, which throws for a Java method that does
            // not exist.
            var method = type.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            return Invoke(type, instance, method, methodName, args);
        }

        public void Call(string methodName, params object[] args) => Invoke(methodName, args, false);

        public T Call<T>(string methodName, params object[] args) => Wrap<T>(Invoke(methodName, args, false));

        public T CallStatic<T>(string methodName, params object[] args) => Wrap<T>(Invoke(methodName, args, true));

        public T GetStatic<T>(string fieldName) => Wrap<T>(type.GetField(fieldName).GetValue(null));

        public IntPtr GetRawObject() => AndroidJNIHelper.Handle(instance);

        public IntPtr GetRawClass() => AndroidJNIHelper.Handle(type);

        /// <summary>
        /// Releases nothing in this stub, whereas Unity's Dispose deletes the Java reference the
        /// object holds.
        /// </summary>
        public void Dispose() { }

        // What Java's toString gives, so that logs show the object.
        public override string ToString() => instance?.ToString() ?? type.FullName;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public struct jvalue
    {
        public IntPtr l;
    }

    public static class AndroidJNIHelper
    {
        // Raw pointers are handles to the stand-in objects, classes and methods.
        internal static IntPtr Handle(object target) => target == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(target));

        internal static object Target(IntPtr handle) => handle == IntPtr.Zero ? null : GCHandle.FromIntPtr(handle).Target;

        /// <summary>
        /// The signature is ignored here and the method is found by name alone; Unity resolves it
        /// by the JNI signature.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature) =>
            Handle(((Type)Target(javaClass)).GetMethod(methodName));

        public static jvalue[] CreateJNIArgArray(object[] args) =>
            args.Select(arg => new jvalue { l = arg is AndroidJavaObject javaObject ? javaObject.GetRawObject() : Handle(arg) }).ToArray();
    }

    public static class AndroidJNI
    {
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
        {
            var target = AndroidJNIHelper.Target(obj);
            var method = (MethodInfo)AndroidJNIHelper.Target(methodID);
            var values = args.Select(arg => AndroidJNIHelper.Target(arg.l)).ToArray();
            return AndroidJNIHelper.Handle(AndroidJavaObject.Invoke(target.GetType(), target, method, method.Name, values));
        }
    }
}
