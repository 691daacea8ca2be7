// Stand-in for Unity's Collision2D (not the engine): the other object of a contact.
namespace UnityEngine
{
    public class Collision2D
    {
        internal Collision2D(GameObject otro)
        {
            gameObject = otro;
        }

        public GameObject gameObject { get; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }
}
