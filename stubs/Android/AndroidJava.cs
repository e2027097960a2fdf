// Stand-in for the Android Java bridge (AndroidJavaClass/AndroidJavaObject): each call is written to
// the console and gives a default value, except what a job needs to go on (see Answer).
using System;

namespace UnityEngine
{
    public partial class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        public void Dispose() { }

        public void Call(string method, params object[] args) => Answer<object>(method, args);
        public T Call<T>(string method, params object[] args) => Answer<T>(method, args);
        public T Get<T>(string field) => Answer<T>(field, Array.Empty<object>());
        public T GetStatic<T>(string field) => Answer<T>(field, Array.Empty<object>());
        public void CallStatic(string method, params object[] args) => Answer<object>(method, args);
        public T CallStatic<T>(string method, params object[] args) => Answer<T>(method, args);

        T Answer<T>(string member, object[] args)
        {
            Engine.Print($"[android] {className}.{member}({string.Join(", ", args)})");
            // Results other than objects and strings are always default(T) here, unlike Unity,
            // where the call returns what the Java member gives.
            object v = default(T);
            if (typeof(T) == typeof(AndroidJavaObject)) v = new AndroidJavaObject(className + "." + member);
            else if (typeof(T) == typeof(string)) v = member == "versionName" ? Application.version
                : member == "toString" && className == "android.os.Environment.getExternalStorageDirectory"
                ? System.IO.Path.Combine(Application.persistentDataPath, "sdcard") : "";
            return (T)v;
        }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
