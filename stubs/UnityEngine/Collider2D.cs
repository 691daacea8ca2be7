// Stand-in for Unity's Collider2D (not the engine).
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }
}
