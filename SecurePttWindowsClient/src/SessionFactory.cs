namespace SecurePttWindowsClient
{
    using SPttComLib;
    using log4net;
    using System.Windows.Forms;
    using System.Media;

    public static class SessionFactory
    {
        public static CreatedSessions Sessions;

        /// <summary>
        /// Runs once, before the first use of SessionFactory.
        /// </summary>
        static SessionFactory()
        {
            if (Sessions == null)
            {
                Sessions = new CreatedSessions();
            }
        }

        /// <summary>
        /// Creates a conference call session for the given session interface
        /// (a new one is created by id if none is given) and adds it to the Sessions
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="sessionIFace"></param>
        /// <returns></returns>
        public static Session GetSession(string Id = "", PttSession sessionIFace = null)
        {
            if (sessionIFace == null)
            {
                // When no interface is passed, the core creates one for Id.
                sessionIFace = MainForm.Instance.PttCore.CreateSession(Id);
            }
            var session = new ConfCallSession(sessionIFace, null);
            // Every session returned here has already been attached to Sessions.
            Sessions.Attach(session);
            return session;
        }
    }
}
