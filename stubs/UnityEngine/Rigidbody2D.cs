// Stand-in for Unity's Rigidbody2D (not the engine): a body that falls and takes impulses.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>
        /// Degrees a second.
        /// </summary>
        public float angularVelocity;

        public float mass = 1;

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity = velocity + force / mass;
        }

        /// <summary>
        /// The impulse over the box's moment of inertia, in degrees a second.
        /// </summary>
        public void AddTorque(float torque, ForceMode2D mode)
        {
            Vector2 size = GetComponent<BoxCollider2D>().size;
            float inercia = mass * (size.x * size.x + size.y * size.y) / 12;
            angularVelocity += torque / inercia * 180 / (float)System.Math.PI;
        }
    }
}
