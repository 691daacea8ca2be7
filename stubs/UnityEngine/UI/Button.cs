// Stand-in for Unity's UI Button (not the engine): what a click calls.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
