// Stand-in for Unity's Animator (not the engine): it animates nothing; its presence marks an animated floor.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
    }
}
