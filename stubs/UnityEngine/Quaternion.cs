// Stand-in for Unity's Quaternion (not the engine): a turn about z alone, as a 2D game has.
namespace UnityEngine
{
    public struct Quaternion
    {
        readonly float z;

        Quaternion(float z)
        {
            this.z = z;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0); }
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(z);
        }

        /// <summary>
        /// z kept in 0 to 360.
        /// </summary>
        public Vector3 eulerAngles
        {
            get { return new Vector3(0, 0, (z % 360 + 360) % 360); }
        }
    }
}
