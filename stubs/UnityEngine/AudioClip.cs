// Stand-in for Unity's AudioClip (not the engine): a silent placeholder with a name and a length.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }

        /// <summary>
        /// Seconds.
        /// </summary>
        public float length { get; }
    }
}
