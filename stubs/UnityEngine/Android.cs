// Part of the stand-in for the Unity engine: the Android bridge, which fails off Android as it does in the engine.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            throw new Exception("AndroidJavaObject is available on Android only.");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            throw new Exception("AndroidJavaObject is available on Android only.");
        }

        public T Get<T>(string fieldName)
        {
            throw new Exception("AndroidJavaObject is available on Android only.");
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName)
        {
            throw new Exception("AndroidJavaClass is available on Android only.");
        }
    }
}
