/// <summary>
/// What MmediaAdAndroid reaches the native Android plugin through.
/// </summary>
public interface IMmediaAdNativeHelper
{
    /// <summary>
    /// Takes the native object that every later call goes to.
    /// </summary>
    /// <param name="className">Native class name.</param>
    /// <param name="instanceName">Name of the class's static instance.</param>
    void CreateInstance(string className, string instanceName);

    /// <summary>
    /// Calls a method of the native object.
    /// </summary>
    void Call(string methodName, params object[] args);

    /// <summary>
    /// Calls a method of the native object and returns its result.
    /// </summary>
    T Call<T>(string methodName, params object[] args);
}
