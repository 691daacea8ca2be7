// Stand-in for Unity's UI Slider (not the engine).
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float value;
    }
}
