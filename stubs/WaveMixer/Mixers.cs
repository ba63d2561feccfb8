// Stand-in for WaveMixer.dll (the wave audio mixer wrapper, a device): the system's mixers, here one
// plain sound card with a playback and a recording mixer whose lines keep their levels.
using System;

namespace WaveMixer
{
    /// <summary>
    /// The system's playback and recording mixers.
    /// </summary>
    public class Mixers
    {
        // Levels belong to the sound card, so every Mixers opened sees what an earlier one set.
        private static readonly int[] WaveOutLevels = { 0x8000, 0x8000 };
        private static readonly int[] WaveInLevels = { 0x8000, 0x8000 };
        private static readonly int[] MicrophoneLevels = { 0x8000 };

        public Mixer Playback { get; private set; }
        public Mixer Recording { get; private set; }

        public Mixers()
        {
            Playback = new Mixer();
            Playback.UserLines.Add(new MixerLine(Playback, MIXERLINE_COMPONENTTYPE.SRC_WAVEOUT, WaveOutLevels));
            Recording = new Mixer();
            Recording.UserLines.Add(new MixerLine(Recording, MIXERLINE_COMPONENTTYPE.DST_WAVEIN, WaveInLevels));
            Recording.UserLines.Add(new MixerLine(Recording, MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE, MicrophoneLevels));
        }
    }

    /// <summary>
    /// Thrown when the mixers cannot be opened.
    /// </summary>
    public class MixerException : Exception
    {
    }
}
