// Stand-in for Unity's Behaviour (not the engine): a component that can be enabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;

        internal bool despierto, iniciado;
    }
}
