// Stand-in for WaveMixer.dll (the wave audio mixer wrapper, a device): a mixer line and its volume.
namespace WaveMixer
{
    /// <summary>
    /// Windows' MIXERLINE_COMPONENTTYPE values: destinations from 0, sources from 0x1000.
    /// </summary>
    public enum MIXERLINE_COMPONENTTYPE
    {
        DST_WAVEIN = 7,
        SRC_MICROPHONE = 0x1003,
        SRC_WAVEOUT = 0x1008,
    }

    public enum MixerType
    {
        Destination,
        Source,
    }

    /// <summary>
    /// Which channel MixerLine.Volume reads and writes; Mono means all channels at once.
    /// </summary>
    public enum Channel
    {
        Mono = -1,
        Left = 0,
        Right = 1,
    }

    /// <summary>
    /// One line of a mixer with its volume control, 0 to 65535 on each channel.
    /// </summary>
    public class MixerLine
    {
        public enum ComponentTypes
        {
            DestinationWaveIn = MIXERLINE_COMPONENTTYPE.DST_WAVEIN,
            SourceMicrophone = MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE,
            SourceWaveOut = MIXERLINE_COMPONENTTYPE.SRC_WAVEOUT,
        }

        private const int SourceFirst = 0x1000;

        private readonly Mixer _mixer;
        private readonly int[] _levels;

        internal MixerLine(Mixer mixer, MIXERLINE_COMPONENTTYPE componentType, int[] levels)
        {
            _mixer = mixer;
            ComponentType = (ComponentTypes)componentType;
            _levels = levels;
            Channel = Channel.Mono;
        }

        public ComponentTypes ComponentType { get; private set; }

        public MixerType Direction
        {
            get { return (int)ComponentType >= SourceFirst ? MixerType.Source : MixerType.Destination; }
        }

        public int Channels
        {
            get { return _levels.Length; }
        }

        public Channel Channel { get; set; }

        /// <summary>
        /// Read on Mono, the loudest channel; set on Mono, every channel. Each set is reported
        /// through the mixer's MixerLineChanged, as the device reports a control change.
        /// </summary>
        public int Volume
        {
            get
            {
                if (Channel != Channel.Mono)
                    return _levels[(int)Channel];
                int loudest = 0;
                foreach (int level in _levels)
                    if (level > loudest)
                        loudest = level;
                return loudest;
            }
            set
            {
                if (Channel != Channel.Mono)
                    _levels[(int)Channel] = value;
                else
                    for (int i = 0; i < _levels.Length; i++)
                        _levels[i] = value;
                _mixer.OnMixerLineChanged(this);
            }
        }
    }
}
