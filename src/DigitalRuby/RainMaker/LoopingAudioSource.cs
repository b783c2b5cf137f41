/*
 * Wraps an AudioSource added to the script's GameObject so a looping clip fades in and out instead
 * of starting or stopping abruptly. Play starts playback and sets the target volume, Stop only
 * lowers the target to zero, and Update, which the owner must call each frame, moves the volume
 * toward the target and stops playback once a fade-out reaches silence.
 */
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
            AudioSource.loop = true;
            AudioSource.clip = clip;
            AudioSource.playOnAwake = false;
            // Starts silent so the first Play fades in from zero.
            AudioSource.volume = 0.0f;
            TargetVolume = 0.4f;
        }

        public void Play(float targetVolume)
        {
            if (!AudioSource.isPlaying)
            {
                AudioSource.Play();
            }
            TargetVolume = targetVolume;
        }

        public void Stop()
        {
            TargetVolume = 0.0f;
        }

        public void Update()
        {
            if (!AudioSource.isPlaying)
            {
                return;
            }
            // Fades toward the target by one full volume a second; a fade out stops once silent.
            AudioSource.volume = Mathf.MoveTowards(AudioSource.volume, TargetVolume, Time.deltaTime);
            if (TargetVolume == 0.0f && AudioSource.volume == 0.0f)
            {
                AudioSource.Stop();
            }
        }
    }
}
