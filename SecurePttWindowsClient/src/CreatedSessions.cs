/*
 * Keeps the list of open sessions and broadcasts commands to them. Attach adds a session once and
 * subscribes its eight Update handlers to the matching events. Each public command, such as
 * MicrophoneVolume or TopMost, wraps its value in an event-argument object and raises the event
 * through the virtual On method, so each subscribed session handles it synchronously. Detach can
 * drop only the five per-call subscriptions, leaving the session listed and still receiving
 * sign-off, close and top-most, or it can remove the session completely. Lookups scan the list
 * linearly, and CheckIfSessionExist matches a set of contacts against sessions by a hash of their
 * sorted names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SPttComLib;

namespace SecurePttWindowsClient
{
    public class CreatedSessions
    {
        /// <summary>
        /// Kept in attachment order; Clear depends on a full Detach removing the session so the
        /// next one moves to index 0.
        /// </summary>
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
            // Counts down from the starting size and always detaches element 0, because each full
            // Detach shrinks the list and shifts the rest forward; indexing by i would run past
            // the end. With three sessions the loop runs three times and leaves the list empty.
            for (int i = _sessions.Count; i >= 1; i--)
            {
                Detach(_sessions[0], true);
            }
            
        }
        #region Session events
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
        /// <summary>
        /// Each On method invokes the multicast delegate directly. Handlers therefore run one after
        /// another on the caller's thread in subscription order, and an exception in one stops the
        /// rest and propagates to the caller. Being virtual, the method can be overridden to
        /// intercept a broadcast.
        /// </summary>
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
        public void Attach(Session session)
        {
            // The early return on a duplicate keeps a session's handlers from being subscribed
            // twice, which would make them run twice per broadcast.
            if (_sessions.Contains(session))
            {
                return;
            }
            _sessions.Add(session);
            this.ChangeAudioActive += session.UpdateAudioActive;
            this.ChangeMicrophoneVolume += session.UpdateMicrophoneVolume;
            this.ChangeWaveOutVolume += session.UpdateWaveOutVolume;
            this.ChangeDisableGui += session.UpdateDisableGui;
            this.ChangeContactsChanged += session.UpdateContactChanged;

            // These three stay subscribed when Detach is called with removeFromList false, which
            // is why they are grouped apart from the five above.
            this.ChangeSignOff += session.UpdateSignOff;
            this.ChangeCloseGui += session.UpdateCloseGui;
            this.ChangeTopMost += session.UpdateTopMost;
        }

        public void Detach(Session session, bool removeFromList)
        {
            if (!_sessions.Contains(session))
            {
                return;
            }
            this.ChangeAudioActive -= session.UpdateAudioActive;
            this.ChangeMicrophoneVolume -= session.UpdateMicrophoneVolume;
            this.ChangeWaveOutVolume -= session.UpdateWaveOutVolume;
            this.ChangeDisableGui -= session.UpdateDisableGui;
            this.ChangeContactsChanged -= session.UpdateContactChanged;

            // With false, the session stays in the list and still reacts to SignOff, CloseGui and
            // TopMost. A later Detach with true passes the Contains check, and unsubscribing the
            // five again does nothing because removing a delegate that is not subscribed has no
            // effect. The remaining three are then removed along with the list entry.
            if (removeFromList)
            {
                this.ChangeSignOff -= session.UpdateSignOff;
                this.ChangeCloseGui -= session.UpdateCloseGui;
                this.ChangeTopMost -= session.UpdateTopMost;
                _sessions.Remove(session);
            }
        }

        public Session[] GetSessionsWithCallInProgress()
        {
            List<Session> sessionsWithCallInProgress = new List<Session>();
            foreach (Session session in _sessions)
            {
                // Builds a new array on each call, empty when no session is in eInCallCallState,
                // so the caller's copy is unaffected by later list changes.
                if (session.CallState == ECallState.eInCallCallState)
                {
                    sessionsWithCallInProgress.Add(session);
                } 
            }
            return sessionsWithCallInProgress.ToArray();
        }
        public Session GetSessionById(string sessionId)
        {
            foreach (Session session in _sessions)
            {
                // String equality here is ordinal and case-sensitive; the first match is returned
                // and null when none matches.
                if (session.SessionId == sessionId)
                {
                    return session;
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

        public bool CheckIfSessionExist(GroupableList.Item[] contacts)
        {
            StringBuilder userIds = new StringBuilder();

            // Sized for all contacts, but only ready ones are written, so the slots from idCount
            // onward stay null.
            string[] sortedUserIds = new string[contacts.Length];
            int idCount = 0;
            foreach (var item in contacts)
            {
                if (item.IsReady)
                {
                    sortedUserIds[idCount++] = item.Name;
                }
            }

            // Array.Sort places nulls before strings, and appending a null string to a
            // StringBuilder adds nothing, so the unused slots drop out. Example: u2 ready, u1
            // ready and u3 not ready give [u2, u1, null], sorted to [null, u1, u2] and joined as
            // "u1u2". The order of the contacts therefore does not change the hash.
            Array.Sort(sortedUserIds);

            foreach (string userId in sortedUserIds)
                userIds.Append(userId);

            // Only this hash is compared, not the names themselves; a session matches when its
            // SessionUsersHash holds the same value.
            int _sessionUsersHash = userIds.ToString().GetHashCode();


            foreach (Session session in _sessions)
            {
                // Only sessions with an active interface are considered. The first match has its
                // window brought forward if it has a Gui, and it ends the search with true.
                if (session.HasActiveInterface && _sessionUsersHash == session.SessionUsersHash)
                {
                    if (session.Gui != null)
                        session.Gui.ActivateWindow();
                    return true;
                }
            }
            return false;
        }
    }
}
