using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// A ListView that paints through a back buffer, so the owner-drawn message lists do not
    /// flicker while they are updated.
    /// </summary>
    public class DbListView : ListView
    {
        public DbListView()
        {
            DoubleBuffered = true;
        }
    }
}
