using System.Linq;
using Microsoft.Xna.Framework.Audio;
namespace XBOX_Platforming_Test
{
    /// <summary>
    /// Singleton wrapper around the XACT audio engine, sound bank and wave bank.
    /// Handles background music and sound effect playback and volumes.
    /// </summary>
    public class MIRIZOAudioEngine
    {
        private const int MAX_SIMULTANEOUS_SFX = 30;
        private static MIRIZOAudioEngine instance;
        private AudioEngine engine;
        private SoundBank soundBank;
        private WaveBank waveBank;
        private float pitch;
        private Cue currentMusic;

        /// <summary>
        /// The first call loads all banks and reads the volume settings from Game1.Instance, so the
        /// game instance must exist before this is called.
        /// </summary>
        public static MIRIZOAudioEngine GetInstance()
        {
            if (instance == null)
            {
                instance = new MIRIZOAudioEngine();
            }

            return instance;
        }

        private MIRIZOAudioEngine()
        {
            customLoadContent();
        }

        public Cue CurrentMusic
        {
            get { return currentMusic; }
        }

        private void customLoadContent()
        {
            engine = new AudioEngine(@"Content\Audio\Frequency.xgs");
            soundBank = new SoundBank(engine, @"Content\Audio\Sound Bank.xsb");
            waveBank = new WaveBank(engine, @"Content\Audio\Wave Bank.xwb");

            engine.Update();
            currentMusic = soundBank.GetCue("Silence");
            currentMusic.Stop(AudioStopOptions.Immediate); //Load music "Silence" and stop it to make sure there are no errors in future code

            // Settings are scaled by a tenth, so a setting of 7 gives 0.7; anything above 10 is
            // clamped to full volume.
            SetMusicVolume(Game1.Instance.musicVolume * 0.1f);
            SetSFXVolume(Game1.Instance.sfxVolume * 0.1f);
        }


        public void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            engine.Update();
            // Keeps pitch between 0.25 and 2 every frame; SetPitch applies the same range.
            pitch = Microsoft.Xna.Framework.MathHelper.Clamp(pitch, 0.25f, 2f);
        }

        /// <summary>
        /// Set new background music. Nothing happens if the requested track is already the current one.
        /// </summary>
        /// <param name="trackName">Music queue to play. This music must be in the sound bank. If this is null or empty, music "Silence" will be played.</param>
        public void PlayMusic(string trackName)
        {
            if (trackName == null || trackName == "")
            {
                trackName = "Silence";
            }

            // A matching name leaves the playing cue alone, so asking for the same track again
            // never restarts it. Reading Name relies on currentMusic never being null, which the
            // constructor ensures.
            if (trackName != currentMusic.Name)
            {
                currentMusic.Stop(AudioStopOptions.Immediate);
                currentMusic.Dispose();
                currentMusic = soundBank.GetCue(trackName);
                currentMusic.Play();
            }
        }

        /// <summary>
        /// Plays a sound from the sound bank.
        /// </summary>
        /// <param name="soundName">Name of the cue in the sound bank.</param>
        public void PlaySoundWithoutEffects(string soundName)
        {
            Cue tempCue = soundBank.GetCue(soundName);
            tempCue.Play();
        }

        public void SetPitch(float pitch)
        {
            pitch = Microsoft.Xna.Framework.MathHelper.Clamp(pitch, 0.25f, 2f);
            this.pitch = pitch;
        }

        // Sets the volume of background music
        public void SetMusicVolume(float volume)
        {
            volume = Microsoft.Xna.Framework.MathHelper.Clamp(volume, 0f, 1f);
            engine.GetCategory("Music").SetVolume(volume);
        }

        // Sets the volume of sound effects
        public void SetSFXVolume(float volume)
        {
            volume = Microsoft.Xna.Framework.MathHelper.Clamp(volume, 0f, 1f);
            // Sound effects play through the "Default" category.
            engine.GetCategory("Default").SetVolume(volume);
        }
    }
}
