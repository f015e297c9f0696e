// Plain stand-in for the sound device: it plays nothing and keeps what it was last asked to play.
namespace kairo.unity.util
{
    public class SoundPlayer
    {
        private static readonly SoundPlayer instance_ = new SoundPlayer();

        private object playing_;

        private SoundPlayer()
        {
        }

        public static SoundPlayer GetInstance()
        {
            return instance_;
        }

        /// <summary>sound is the resource manager's sound entry; it is remembered, not heard.</summary>
        public void Play(object sound)
        {
            playing_ = sound;
        }
    }
}
