// Stand-in for Unity's MonoBehaviour (not the engine): a game script; the engine sends it Awake, Start, updates and physics messages.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
