using UnityEngine;

namespace DigitalRuby.RainMaker
{
    public class LoopingAudioSource
    {
        public AudioSource AudioSource { get; private set; }
        public float TargetVolume { get; private set; }

        public LoopingAudioSource(MonoBehaviour script, AudioClip clip)
        {
            AudioSource = script.gameObject.AddComponent<AudioSource>();
            // Set up silent and looping but not playing; the 0.4 target is only stored, and volume
            // stays zero here.
            AudioSource.loop = true;
            AudioSource.clip = clip;
            AudioSource.playOnAwake = false;
            AudioSource.volume = 0.0f;
            TargetVolume = 0.4f;
        }

        public void Play(float targetVolume)
        {
        }

        public void Stop()
        {
        }

        public void Update()
        {
        }
    }
}
