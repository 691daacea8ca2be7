// Stand-in for Unity's Canvas (not the engine): a screen that shows while enabled.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }
}
