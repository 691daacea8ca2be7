// Stand-in for Unity's Camera (not the engine): an orthographic view, 10 high and 16:9, with nothing rendered.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float alto = 10, ancho = alto * 16 / 9;

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(d.x / ancho + 0.5f, d.y / alto + 0.5f, d.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3((position.x - 0.5f) * ancho, (position.y - 0.5f) * alto, position.z);
        }
    }
}
