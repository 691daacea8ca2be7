// Stand-in for Unity's UnityEvent (not the engine): the calls a scene wires to an event.
namespace UnityEngine.Events
{
    public class UnityEvent
    {
        UnityAction llamadas;

        public void AddListener(UnityAction call)
        {
            llamadas += call;
        }

        public void Invoke()
        {
            llamadas?.Invoke();
        }
    }
}
