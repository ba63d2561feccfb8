// Stand-in for the native engine's sessions (calls and conferences; see PttComClass.cs): they come
// with their own issue. Until then no session is made; the client calls these only for a call.
using System;

namespace SPttComLib
{
    public partial class PttComClass
    {
        public PttSession CreateSession(string aSessionId)
        {
            throw new NotImplementedException("Sessions are not in the engine stand-in yet.");
        }

        public PttSession CreateSession(ESessionTypes aSessionType)
        {
            throw new NotImplementedException("Sessions are not in the engine stand-in yet.");
        }
    }
}
