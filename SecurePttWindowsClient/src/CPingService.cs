/*
 * Sends a ping to the server through the PttCom object at a fixed interval, using a Windows Forms
 * timer whose Tick runs on the UI thread. The timer is created stopped, so pings start only once
 * Enabled is set to true. Dispose stops the timer and drops the core reference.
 */
using System;
using SPttComLib;

namespace SecurePttWindowsClient
{
    public class CPingService : IDisposable
    {
        private PttCom _pttCore;
        private System.Windows.Forms.Timer _pingTimer; // sends ping to server

        public bool Enabled
        {
            get { return _pingTimer.Enabled; }
            set { _pingTimer.Enabled = value; }
        }

        public CPingService(PttCom pttCore, int intervalInMiliseconds)
        {
            _pttCore = pttCore;
            _pingTimer = new System.Windows.Forms.Timer();
            _pingTimer.Interval = intervalInMiliseconds;
            _pingTimer.Tick += new EventHandler(_pingTimer_Tick);

        }

        /// <summary>
        /// Any exception from the send is swallowed, so a failed ping neither reaches the message
        /// loop nor stops later ticks.
        /// </summary>
        private void _pingTimer_Tick(object sender, EventArgs e)
        {
            // SEND PING TO SERVER
            if (_pttCore != null)
            {
                try
                {
                    _pttCore.SendPingToServer();
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            _pingTimer.Stop();
            _pingTimer.Dispose();
            _pttCore = null;
        }
    }
}
