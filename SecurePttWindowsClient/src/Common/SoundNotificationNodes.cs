/*
 * Holds the keys of the sound notification events as string constants, one per event such as
 * sign-in, session invite or incoming call, which callers read as static members.
 */
namespace SecurePttWindowsClient.Common
{
    internal sealed class SoundNotificationNodes
    {
        public const string Welcome = "nodeWelcome";
        public const string SignIn = "nodeSignIn";
        public const string SignOut = "nodeSignOut";
        public const string SessionInvite = "nodeSessionInvite";
        public const string SessionClose = "nodeSessionClose";
        public const string TbAssigned = "nodeTbAssigned";
        public const string TbReleased = "nodeTbReleased";
        public const string PictureReceived = "nodePictureReceived";
        public const string TextReceived = "nodeTextReceived";
        public const string IncommingCall = "nodeIncommingCall";
        public const string OutgoingCall = "nodeOutgoingCall";
        public const string NewMessage = "nodeNewMessage";

        /// <summary>
        /// The private constructor stops instances from being created, so the class only serves as
        /// a holder of constants.
        /// </summary>
        private SoundNotificationNodes()
        { }
    }
}
