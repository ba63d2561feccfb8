/*
 * Session kinds: conference voice, chat room, chat, standard call and high security call.
 */
namespace SPttComLib {
    public enum _ESessionTypes : int {
        eSTUnknown = 0,
        eSTConfVoice = 1,
        eSTConfChatRoom = 2,
        eSTCallStd = 3,
        eSTCallHiSec = 4,
        eSTConfChat = 5,
    }
}
