// Stand-in for Unity's ForceMode2D (not the engine): forces are applied at once, as impulses.
namespace UnityEngine
{
    public enum ForceMode2D
    {
        Impulse
    }
}
