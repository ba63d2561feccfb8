/*
 * Wraps the WaveMixer library to read and set the playback (wave-out) and recording (microphone)
 * volumes of the system mixer. The constructor opens the mixers once, picks one speaker line and
 * one microphone line, sets the presence flags and forwards each mixer's line-change notifications
 * to the handler passed in. Volumes run from 0 to 65535. The setters throw on values outside that
 * range, while the getters turn any failure into NotSupportedVolume. On a stereo line the reported
 * volume is the louder channel, and setting a volume rescales both channels so the existing
 * left-right balance is kept.
 */
using System;
using WaveMixer;

namespace SecurePttWindowsClient
{
    public class SoundDevice
    {
        private Mixers _mixers;
        private MixerLine mixerLineMicrophone;
        private MixerLine mixerLineSpeaker;
        public enum AudioVolume
        {
            Minimum = 0,
            Maximum = ushort.MaxValue,
        }

        /// <summary>
        /// Returned by the getters when a line is missing or reading it fails; it lies outside 0 to
        /// 65535, so CheckAudioVolumeValue rejects it.
        /// </summary>
        public const int NotSupportedVolume = -1;

        public event Mixer.MixerLineChangeHandler OnMixerLineChanged;

        public bool IsAudioDevicePresent;
        public bool IsPlaybackDevicePresent;
        public bool IsRecordingDevicePresent;
        public bool IsSpeakerLineMixer;
        public bool IsMicrophoneLineMixer;

        public SoundDevice(Mixer.MixerLineChangeHandler MixerLineChangedEvent)
        {
            OnMixerLineChanged = MixerLineChangedEvent;
            try
            {
                _mixers = new Mixers();
            }
            catch (MixerException)
            {
                // A MixerException leaves _mixers null, so both lines stay null and every presence
                // flag stays false.
                _mixers = null;
            }

            if (_mixers != null && _mixers.Playback != null)
            {
                IsPlaybackDevicePresent = true;
                _mixers.Playback.MixerLineChanged += OnMixerLineChanged;
                // Null when the playback mixer has no wave-out source line, and IsSpeakerLineMixer
                // records that case.
                mixerLineSpeaker = _mixers.Playback.UserLines.GetMixerFirstLineByComponentType
                    (MIXERLINE_COMPONENTTYPE.SRC_WAVEOUT);
                IsSpeakerLineMixer = mixerLineSpeaker != null;
            }
            if (_mixers != null && _mixers.Recording != null)
            {
                IsRecordingDevicePresent = true;
                _mixers.Recording.MixerLineChanged += OnMixerLineChanged;
                mixerLineMicrophone = _mixers.Recording.UserLines.GetMixerFirstLineByComponentType
                    (MIXERLINE_COMPONENTTYPE.DST_WAVEIN);
                // The wave-in destination line is preferred, with the microphone source line as
                // the fallback.
                if (mixerLineMicrophone == null)
                    mixerLineMicrophone = _mixers.Recording.UserLines.
                        GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE);
                IsMicrophoneLineMixer = mixerLineMicrophone != null;
            }
            // True only when both a playback and a recording mixer were found.
            IsAudioDevicePresent = IsPlaybackDevicePresent & IsRecordingDevicePresent;
        }

        public void SetMixerWaveOutVolume(int volume)
        {
            if (volume < (int) AudioVolume.Minimum || volume > (int) AudioVolume.Maximum)
            {
                throw new ArgumentOutOfRangeException("volume", 
                    "Incorrect volume value [" + AudioVolume.Minimum + " - " + AudioVolume.Maximum + "].");
            }
            // SetVolume dereferences the line, so this requires IsSpeakerLineMixer to be true.
            SetVolume(mixerLineSpeaker, volume);
        }

        public int GetMixerWaveOutVolume()
        {
            try
            {
                // If the speaker line is null, reading it throws and the catch returns
                // NotSupportedVolume; an out-of-range reading ends the same way.
                return GetLineVolume(mixerLineSpeaker);
            }
            catch
            {
                return NotSupportedVolume;
            }
        }
         
        public void SetMixerMicrophoneVolume(int volume)
        {
            if (volume < (int)AudioVolume.Minimum || volume > (int)AudioVolume.Maximum)
            {
                throw new ArgumentOutOfRangeException("volume",
                  "Incorrect volume value [" + AudioVolume.Minimum + " - "
                  + AudioVolume.Maximum + "].");
            }
            SetVolume(mixerLineMicrophone, volume);
        }

        public int GetMixerMicrophoneVolume()
        {
            try
            {
                return GetLineVolume(mixerLineMicrophone);
            }
            catch
            {
                return NotSupportedVolume;
            }
        }

        //getting the volume of the mixer line, in another words the volume in mono or 
        //the biggest volume in stereo
        public int GetVolume(MixerLine line)
        {
            try
            {
                return GetLineVolume(line);
            }
            catch
            {
                return NotSupportedVolume;
            }
        }

        private int GetLineVolume(MixerLine line)
        {
            int volume;
            // A non-stereo line reports the Volume of its currently selected channel. For stereo
            // the louder channel wins: left 20000 and right 45000 give 45000. The line is left on
            // the right channel afterwards, and SetVolume selects a channel before each write.
            if (line.Channels != 2)
            {
                volume = line.Volume;
            }
            else
            {
                line.Channel = Channel.Left;
                double volumeLeft = line.Volume;
                line.Channel = Channel.Right;
                double volumeRight = line.Volume;
                volume = (int)(volumeLeft > volumeRight ? volumeLeft : volumeRight);
            }
            // The resulting InvalidDataException is caught by the public getters and turned into
            // NotSupportedVolume.
            if (volume < (int)AudioVolume.Minimum || volume > (int)AudioVolume.Maximum)
            {
                throw new System.IO.InvalidDataException(
                    "Incorrect volume value [" + AudioVolume.Minimum + " - " 
                    + AudioVolume.Maximum + "].");
            }
            return volume;
        }
        /// <summary>
        /// Does not check the range itself; SetMixerWaveOutVolume and SetMixerMicrophoneVolume do
        /// that before calling.
        /// </summary>
        public void SetVolume(MixerLine line, int volume)
        {
            float balance = 0;
            if (line.Channels != 2)
            {
                line.Channel = Channel.Mono;
                line.Volume = volume;
                return;
            }
            line.Channel = Channel.Left;
            int volumeLeft = line.Volume;
            line.Channel = Channel.Right;
            int volumeRight = line.Volume;

            // Balance runs from -1 to 1: negative when left is louder, positive when right is
            // louder, and 0 when they are equal or both silent. Example: left 40000 and right
            // 20000 give -(1 - 0.5) = -0.5. Setting 30000 then writes left 30000 and right 30000 *
            // 0.5 = 15000.
            if (volumeLeft > volumeRight)
            {
                if (volumeLeft != 0 || volumeRight != 0)
                {
                    balance = volumeLeft > 0
                            ? -(1 - ((float)volumeRight / (float)volumeLeft))
                            : 0;
                }
            }
            else
            {
                if (volumeLeft != 0 || volumeRight != 0)
                {
                    balance = volumeRight > 0
                               ? 1 - ((float)volumeLeft / (float)volumeRight)
                               : 0;
                }
            }
            // At zero balance the mono write is followed by the balance <= 0 branch, which writes
            // the same volume to left and right as well.
            if (balance == 0)
            {
                line.Channel = Channel.Mono;
                line.Volume = volume;
            }
            if (balance <= 0)
            {
                line.Channel = Channel.Left;
                line.Volume = volume;
                line.Channel = Channel.Right;
                line.Volume = checked((int)(volume * (1 + balance)));
            }
            else
            {
                // Here right is louder: left 10000 and right 40000 give a balance of 0.75, so
                // right gets the requested volume and left gets a quarter of it.
                line.Channel = Channel.Right;
                line.Volume = volume;
                line.Channel = Channel.Left;
                line.Volume = checked((int)(volume * (1 - balance)));
            }

        }
        /// <summary>
        /// True exactly for 0 to 65535 inclusive; NotSupportedVolume fails this test.
        /// </summary>
        public bool CheckAudioVolumeValue(int volume)
        {
            if (volume < (int) SoundDevice.AudioVolume.Minimum || volume > (int) SoundDevice.AudioVolume.Maximum)
            {
                return false;
            }
            return true;
        }
    }
}
