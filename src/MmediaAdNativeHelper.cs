using UnityEngine;

/// <summary>
/// Reaches the native Android plugin through the engine's bridge to Java.
/// </summary>
public class MmediaAdNativeHelper : IMmediaAdNativeHelper
{
    private AndroidJavaObject _instance = null;

    public void CreateInstance(string className, string instanceName)
    {
        _instance = new AndroidJavaClass(className).GetStatic<AndroidJavaObject>(instanceName);
    }

    public void Call(string methodName, params object[] args)
    {
        _instance.Call(methodName, args);
    }

    public T Call<T>(string methodName, params object[] args)
    {
        return _instance.Call<T>(methodName, args);
    }
}
