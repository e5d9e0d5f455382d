// Stand-in for Unity's Android Java bridge (AndroidJavaClass, AndroidJavaObject): no Java here; each
// object keeps the calls made on it, and static fields are kept by class, so what a script asked
// Android to do can be read back. A static field never set reads as its own qualified name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public readonly string ClassName;
        /// <summary>The methods called on this object, in order, with their arguments.</summary>
        public readonly List<(string method, object[] args)> Calls = new List<(string, object[])>();

        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }
        public void Call(string method, params object[] args) => Calls.Add((method, args));
        public T Call<T>(string method, params object[] args)
        {
            Calls.Add((method, args));
            return this is T self ? self : default;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public static readonly Dictionary<string, object> Statics = new Dictionary<string, object>();
        public AndroidJavaClass(string className) : base(className) { }
        public T GetStatic<T>(string field)
        {
            string key = ClassName + "." + field;
            if (!Statics.TryGetValue(key, out var value))
                Statics[key] = value = typeof(T) == typeof(string) ? key : (object)new AndroidJavaObject(key);
            return (T)value;
        }
    }
}
