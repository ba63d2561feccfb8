/*
 * Defines the event-argument types that CreatedSessions raises to the sessions subscribed to it.
 * Two carry a volume level, one carries an audio-activation pair, one a top-most flag and one a
 * contact item. The three with no payload are told apart by their type alone. Each value is set
 * through the constructor, and every value except IsActiveAudioSupported can also be overwritten
 * later through its property setter.
 */
using System;

namespace SecurePttWindowsClient
{
    public class AudioActiveEventArgs : EventArgs
    {
        private int _audioActiveSessionId;
        /// <summary>
        /// Readonly, unlike the session id, so it has no setter; it stays as passed to the
        /// constructor for the life of the argument object.
        /// </summary>
        private readonly bool _isActiveAudioSupported;
        public AudioActiveEventArgs(bool isActiveAudioSupported, int audioActiveSessionId)
        {
            _audioActiveSessionId = audioActiveSessionId;
            _isActiveAudioSupported = isActiveAudioSupported;
        }

        public int AudioActiveSessionId
        {
            get
            {
                return _audioActiveSessionId;
            }
            set
            {
                _audioActiveSessionId = value;
            }
        }

        public bool IsActiveAudioSupported
        {
            get
            {
                return _isActiveAudioSupported;
            }
        }



    }

    public class MicrophoneVolumeEventArgs : EventArgs
    {
        private int _volume;
        /// <summary>
        /// The value is stored without a range check; SoundDevice.CheckAudioVolumeValue is where
        /// the 0 to 65535 range is tested.
        /// </summary>
        public MicrophoneVolumeEventArgs(int volume)
        {
            _volume = volume;
        }
        public int Volume
        {
            set
            {
                _volume = value;
            }
            get
            {
                return _volume;
            }
        }
    }
    public class WaveOutVolumeEventArgs : EventArgs
    {
        private int _volume;
        public WaveOutVolumeEventArgs(int volume)
        {
            _volume = volume;
        }
        public int Volume
        {
            set
            {
                _volume = value;
            }
            get
            {
                return _volume;
            }
        }
    }

    /// <summary>
    /// Marker type with no payload: a handler can tell sign-off apart from close and disable only
    /// by the argument type it receives.
    /// </summary>
    public class SignOffEventArgs : EventArgs
    {
        public SignOffEventArgs()
        {
        }
    }
    public class CloseGuiEventArgs : EventArgs
    {
        public CloseGuiEventArgs()
        {
        }
    }

    public class DisableGuiEventArgs : EventArgs
    {
        public DisableGuiEventArgs()
        {
        }
    }

    public class TopMostEventArgs : EventArgs
    {
        private bool _alwaysOnTop;
        public TopMostEventArgs(bool alwaysOnTop)
        {
            _alwaysOnTop = alwaysOnTop;
        }

        public bool AlwaysOnTop
        {
            set
            {
                _alwaysOnTop = value;
            }
            get
            {
                return _alwaysOnTop;
            }
        }

    }

    public class ContactChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Stored as given, with no null check, and handed unchanged to every handler of
        /// ContactsChanged.
        /// </summary>
        private GroupableList.Item _contactItem;
        public ContactChangedEventArgs(GroupableList.Item contactItem)
        {
            _contactItem = contactItem;
        }

        public GroupableList.Item ContactItem
        {
            set
            {
                _contactItem = value;
            }
            get
            {
                return _contactItem;
            }
        }

    }
}
