// Stand-in for WaveMixer.dll (the wave audio mixer wrapper, a device): one mixer and its lines.
using System.Collections.Generic;

namespace WaveMixer
{
    /// <summary>
    /// One mixer device: its lines, and the event raised when one of them changes.
    /// </summary>
    public class Mixer
    {
        public delegate void MixerLineChangeHandler(Mixer mixer, MixerLine line);

        public event MixerLineChangeHandler MixerLineChanged;

        public MixerLines UserLines { get; private set; }

        internal Mixer()
        {
            UserLines = new MixerLines();
        }

        internal void OnMixerLineChanged(MixerLine line)
        {
            MixerLineChangeHandler handler = MixerLineChanged;
            if (handler != null)
                handler(this, line);
        }
    }

    /// <summary>
    /// The lines of a mixer, in the order the device lists them.
    /// </summary>
    public class MixerLines
    {
        private readonly List<MixerLine> _lines = new List<MixerLine>();

        internal void Add(MixerLine line)
        {
            _lines.Add(line);
        }

        /// <summary>
        /// Null when the mixer has no line of that type.
        /// </summary>
        public MixerLine GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE componentType)
        {
            return _lines.Find(line => line.ComponentType == (MixerLine.ComponentTypes)componentType);
        }
    }
}
