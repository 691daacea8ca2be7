// Stand-in for Unity's Debug (not the engine): the player's log is standard error.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
