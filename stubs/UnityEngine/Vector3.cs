// Stand-in for Unity's Vector3 (not the engine).
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Moves toward the target as a critically damped spring that takes about smoothTime to
        /// get there, over one fixed frame.
        /// </summary>
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            float omega = 2f / smoothTime;
            float paso = omega * Engine.paso;
            float amortiguacion = 1f / (1f + paso + 0.48f * paso * paso + 0.235f * paso * paso * paso);
            Vector3 cambio = current - target;
            Vector3 temporal = (currentVelocity + cambio * omega) * Engine.paso;
            currentVelocity = (currentVelocity - temporal * omega) * amortiguacion;
            // Unity's SmoothDamp also takes maxSpeed and a deltaTime and keeps the result from
            // passing the target; this stub has no maxSpeed and no overshoot check, and it always
            // steps by Engine.paso.
            return target + (cambio + temporal) * amortiguacion;
        }

        /// <summary>
        /// Unity's Vector3.Equals compares components exactly; here it uses the tolerance of ==.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is Vector3 v && this == v;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z);
        }

        public override string ToString()
        {
            return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")";
        }
    }
}
