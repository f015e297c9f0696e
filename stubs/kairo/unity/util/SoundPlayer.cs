// Plain stand-in for the sound device: nothing is heard. Playing a sound marks it playing (its
// state 2, which the game reads to stop it later) and keeps it as the last one asked for.
using kairo.unity.ui;

namespace kairo.unity.util
{
    public class SoundPlayer
    {
        private static readonly SoundPlayer instance_ = new SoundPlayer();

        private ResourceManager.Sound playing_;

        private SoundPlayer()
        {
        }

        public static SoundPlayer GetInstance()
        {
            return instance_;
        }

        public void Play(ResourceManager.Sound sound)
        {
            sound.Play();
            playing_ = sound;
        }
    }
}
