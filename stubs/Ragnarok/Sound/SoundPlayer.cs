// Stand-in for the maker's library (Ragnarok): the sound player. There is no sound device here,
// so a played sound is only written to the log.
using System;
using System.IO;

namespace Ragnarok.Sound
{
    /// <summary>A sound that was handed to the player.</summary>
    public sealed class SoundObject
    {
        public SoundObject(string filePath, double volume)
        {
            FilePath = filePath;
            Volume = volume;
        }

        public string FilePath { get; private set; }
        public double Volume { get; private set; }
        public bool IsPlaying { get; private set; }

        public void Play()
        {
            IsPlaying = true;
            Log.Info("sound: play {0} (volume {1:F2}{2})", FilePath, Volume, File.Exists(FilePath) ? "" : ", no file");
        }

        public void Stop()
        {
            if (!IsPlaying) return;
            IsPlaying = false;
            Log.Info("sound: stop {0}", FilePath);
        }
    }
}

namespace Ragnarok.Forms.Sound
{
    using Ragnarok.Sound;

    /// <summary>Plays sound files by logging them.</summary>
    public sealed class SoundPlayer
    {
        public SoundPlayer()
        {
            Volume = 1.0;
            IsEnabled = true;
        }

        /// <summary>Volume from 0 to 1 applied to every sound.</summary>
        public double Volume { get; set; }
        public bool IsEnabled { get; set; }

        /// <summary>Plays a file; null when the player is off.</summary>
        public SoundObject PlaySE(string filePath, double volume = 1.0)
        {
            if (!IsEnabled || string.IsNullOrEmpty(filePath)) return null;
            var sound = new SoundObject(filePath, Math.Max(0.0, Math.Min(1.0, volume * Volume)));
            sound.Play();
            return sound;
        }
    }
}
