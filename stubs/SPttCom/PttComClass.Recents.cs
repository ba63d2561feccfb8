// Stand-in for the native engine's recent list (see PttComClass.cs): it comes with its own issue.
// Until then no OnRecentList is sent, and the client makes these calls only for recent items.
using System;

namespace SPttComLib
{
    public partial class PttComClass
    {
        public void RecentListRead(ulong aMaxTrId)
        {
            throw new NotImplementedException("Recents are not in the engine stand-in yet.");
        }

        public void DeleteRecentItem(Array aTrIds)
        {
            throw new NotImplementedException("Recents are not in the engine stand-in yet.");
        }
    }
}
