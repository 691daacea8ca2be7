// Stand-in for Unity's Application (not the engine): frames run at the fixed step whatever rate is asked.
namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate { get; set; }
    }
}
