using System;
using System.Collections.Generic;
using System.Text;
using SPttComLib;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Holds the open sessions and forwards each broadcast (audio, volumes, sign-off, window and
    /// contact changes) to every attached session through the events below.
    /// </summary>
    public class CreatedSessions
    {
        private readonly List<Session> _sessions = new List<Session>();
        private int _activeSessionId;
        public int ActiveSessionId
        {
            get { return _activeSessionId; }
        }


        public int Count
        {
            get { return _sessions.Count; }
        }

        public void Clear()
        {
            // Always takes the first element because each Detach with removeFromList shrinks the
            // list; iterating by index would skip entries.
            for (int i = _sessions.Count; i >= 1; i--)
            {
                Detach(_sessions[0], true);
            }
            
        }
        #region Investors events
        public event ChangeEventHandler<CreatedSessions, AudioActiveEventArgs> ChangeAudioActive;
        public event ChangeEventHandler<CreatedSessions, MicrophoneVolumeEventArgs> ChangeMicrophoneVolume;
        public event ChangeEventHandler<CreatedSessions, WaveOutVolumeEventArgs> ChangeWaveOutVolume;
        public event ChangeEventHandler<CreatedSessions, SignOffEventArgs> ChangeSignOff;
        public event ChangeEventHandler<CreatedSessions, CloseGuiEventArgs> ChangeCloseGui;
        public event ChangeEventHandler<CreatedSessions, DisableGuiEventArgs> ChangeDisableGui;
        public event ChangeEventHandler<CreatedSessions, TopMostEventArgs> ChangeTopMost;
        public event ChangeEventHandler<CreatedSessions, ContactChangedEventArgs> ChangeContactsChanged;

        #endregion

        #region public virtual Event methods
        public virtual void OnChangeAudioActive(AudioActiveEventArgs e)
        {
            if (ChangeAudioActive != null)
            {
                ChangeAudioActive(this, e);
            }
        }
        public virtual void OnChangeMicrophoneVolume(MicrophoneVolumeEventArgs e)
        {
            if (ChangeMicrophoneVolume != null)
            {
                ChangeMicrophoneVolume(this, e);
            }
        }
        public virtual void OnChangeWaveOutVolume(WaveOutVolumeEventArgs e)
        {
            if (ChangeWaveOutVolume != null)
            {
                ChangeWaveOutVolume(this, e);
            }
        }
        public virtual void OnChangeSignOff(SignOffEventArgs e)
        {
            if (ChangeSignOff != null)
            {
                ChangeSignOff(this, e);
            }
        }
        public virtual void OnChangeCloseGui(CloseGuiEventArgs e)
        {
            if (ChangeCloseGui != null)
            {
                ChangeCloseGui(this, e);
            }
        }
        public virtual void OnChangeDisableGui(DisableGuiEventArgs e)
        {
            if (ChangeDisableGui != null)
            {
                ChangeDisableGui(this, e);
            }
        }
        public virtual void OnChangeTopMost(TopMostEventArgs e)
        {
            if (ChangeTopMost != null)
            {
                ChangeTopMost(this, e);
            }
        }

        public virtual void OnChangeContactsChanged(ContactChangedEventArgs e)
        {
            if (ChangeContactsChanged != null)
            {
                ChangeContactsChanged(this, e);
            }
        }

        #endregion
        /// <summary>
        /// Adding the same session twice is ignored, so its handlers are never subscribed twice.
        /// </summary>
        public void Attach(Session investor)
        {
            if (_sessions.Contains(investor))
            {
                return;
            }
            _sessions.Add(investor);
            this.ChangeAudioActive += investor.UpdateAudioActive;
            this.ChangeMicrophoneVolume += investor.UpdateMicrophoneVolume;
            this.ChangeWaveOutVolume += investor.UpdateWaveOutVolume;
            this.ChangeDisableGui += investor.UpdateDisableGui;
            this.ChangeContactsChanged += investor.UpdateContactChanged;

            this.ChangeSignOff += investor.UpdateSignOff;
            this.ChangeCloseGui += investor.UpdateCloseGui;
            this.ChangeTopMost += investor.UpdateTopMost;
        }

        /// <summary>
        /// With removeFromList false the session stays in the list and still receives sign-off,
        /// close and top-most events, while audio, volume, disable and contact events stop.
        /// </summary>
        public void Detach(Session investor, bool removeFromList)
        {
            if (!_sessions.Contains(investor))
            {
                return;
            }
            this.ChangeAudioActive -= investor.UpdateAudioActive;
            this.ChangeMicrophoneVolume -= investor.UpdateMicrophoneVolume;
            this.ChangeWaveOutVolume -= investor.UpdateWaveOutVolume;
            this.ChangeDisableGui -= investor.UpdateDisableGui;
            this.ChangeContactsChanged -= investor.UpdateContactChanged;

            if (removeFromList)
            {
                this.ChangeSignOff -= investor.UpdateSignOff;
                this.ChangeCloseGui -= investor.UpdateCloseGui;
                this.ChangeTopMost -= investor.UpdateTopMost;
                _sessions.Remove(investor);
            }
        }

        /// <summary>
        /// Returns a new array; changes to it do not affect the held list.
        /// </summary>
        public Session[] GetSessionsWithCallInProgress()
        {
            List<Session> sessionsWithCallInProgress = new List<Session>();
            foreach (Session investor in _sessions)
            {
                if (investor.CallState == ECallState.eInCallCallState)
                {
                    sessionsWithCallInProgress.Add(investor);
                } 
            }
            return sessionsWithCallInProgress.ToArray();
        }
        /// <summary>
        /// Returns null when no session has that id.
        /// </summary>
        public Session GetSessionById(string sessionId)
        {
            foreach (Session investor in _sessions)
            {
                if (investor.SessionId == sessionId)
                {
                    return investor;
                } 
            }
            return null;
        }
         
        public void ActivateAudio(bool isActiveAudioSupported, int audioActiveSessionId)
        {
            OnChangeAudioActive(new AudioActiveEventArgs(isActiveAudioSupported, audioActiveSessionId));
        }

        public void MicrophoneVolume(int volume)
        {
            OnChangeMicrophoneVolume(new MicrophoneVolumeEventArgs(volume));
        }
        public void WaveOutVolume(int volume)
        {
            OnChangeWaveOutVolume(new WaveOutVolumeEventArgs(volume));
        }
        public void SignOff()
        {
            OnChangeSignOff(new SignOffEventArgs());
        }
        public void CloseGui()
        {
            OnChangeCloseGui(new CloseGuiEventArgs());
        }

        public void DisableGui()
        {
            OnChangeDisableGui(new DisableGuiEventArgs());
        }
        public void TopMost(bool alwaysOnTop)
        {
            OnChangeTopMost(new TopMostEventArgs(alwaysOnTop));
        }

        public void ContactsChanged(GroupableList.Item ContactItem)
        {
            OnChangeContactsChanged(new ContactChangedEventArgs(ContactItem)); 
        }

        /// <summary>
        /// Builds a key from the names of ready contacts, sorted so that contact order does not
        /// matter, then compares its hash with each session's SessionUsersHash.
        /// </summary>
        public bool CheckIfSessionExist(GroupableList.Item[] contacts)
        {
            StringBuilder userIds = new StringBuilder();

            // Sized for all contacts; entries for contacts that are not ready stay null, and
            // Array.Sort places nulls first, which StringBuilder appends as nothing.
            string[] sortedUserIds = new string[contacts.Length];
            int idCount = 0;
            foreach (var item in contacts)
            {
                if (item.IsReady)
                {
                    sortedUserIds[idCount++] = item.Name;
                }
            }

            Array.Sort(sortedUserIds);

            foreach (string userId in sortedUserIds)
                userIds.Append(userId);

            // Only the hash is compared, so two different name sets with equal hashes are treated
            // as the same session.
            int _sessionUsersHash = userIds.ToString().GetHashCode();


            foreach (Session investor in _sessions)
            {
                // Only sessions with an active interface count; a match brings its window forward
                // when one exists.
                if (investor.HasActiveInterface && _sessionUsersHash == investor.SessionUsersHash)
                {
                    if (investor.Gui != null)
                        investor.Gui.ActivateWindow();
                    return true;
                }
            }
            return false;
        }
    }
}
