// Stand-in for Unity's RaycastHit2D (not the engine): what a ray hit; true when it hit something.
namespace UnityEngine
{
    public struct RaycastHit2D
    {
        internal RaycastHit2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public Collider2D collider { get; }

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }
}
