// Stand-in for the Unity engine, which no registry serves: only what the scripts in src/Assets call.
namespace UnityEngine
{
    /// <summary>
    /// Unity calls Update each frame itself; nothing here does, so callers invoke it.
    /// </summary>
    public class MonoBehaviour
    {
    }

    public static class Debug
    {
        //Unity shows this in its console; here it goes to standard error
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
