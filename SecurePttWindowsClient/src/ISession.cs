/*
 * Declares callbacks that each take a CreatedSessions sender and typed event data about audio
 * activity, microphone or wave-out volume, sign-off, closing or disabling the GUI, and topmost
 * changes.
 */
using SPttComLib;

namespace SecurePttWindowsClient
{
    internal interface ISession
    {
        void UpdateAudioActive(CreatedSessions sender, AudioActiveEventArgs e);
        void UpdateMicrophoneVolume(CreatedSessions sender, MicrophoneVolumeEventArgs e);
        void UpdateWaveOutVolume(CreatedSessions sender, WaveOutVolumeEventArgs e);
        void UpdateSignOff(CreatedSessions sender, SignOffEventArgs e);
        void UpdateCloseGui(CreatedSessions sender, CloseGuiEventArgs e);
        void UpdateDisableGui(CreatedSessions sender, DisableGuiEventArgs e);
        void UpdateTopMost(CreatedSessions sender, TopMostEventArgs e);
    }
}
