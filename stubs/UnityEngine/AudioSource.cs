// Stand-in for Unity's AudioSource (not the engine): plays silently, keeping what plays and until when.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public float volume = 1;

        public bool loop;

        /// <summary>
        /// The last clip played as a one-shot, for the host's screen.
        /// </summary>
        public AudioClip lastOneShot { get; private set; }

        bool sonando;
        float inicio;

        /// <summary>
        /// True from the start of play until Stop, or until the clip's length has passed unless
        /// it loops; false while the delay runs.
        /// </summary>
        public bool isPlaying
        {
            get { return sonando && clip != null && Engine.time >= inicio && (loop || Engine.time < inicio + clip.length); }
        }

        public void PlayDelayed(float delay)
        {
            sonando = true;
            inicio = Engine.time + delay;
        }

        public void Stop()
        {
            sonando = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            lastOneShot = clip;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            lastOneShot = clip;
        }
    }
}
