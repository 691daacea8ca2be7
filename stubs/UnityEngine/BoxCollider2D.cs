// Stand-in for Unity's BoxCollider2D (not the engine): a box centred on its object, never turned.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal float Izquierda
        {
            get { return transform.position.x - size.x / 2; }
        }

        internal float Derecha
        {
            get { return transform.position.x + size.x / 2; }
        }

        internal float Abajo
        {
            get { return transform.position.y - size.y / 2; }
        }

        internal float Arriba
        {
            get { return transform.position.y + size.y / 2; }
        }
    }
}
