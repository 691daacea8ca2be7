// Stand-in for Unity's UnityAction (not the engine).
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
