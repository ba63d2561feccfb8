namespace SecurePttWindowsClient
{
    /// <summary>
    /// Window message numbers that MainForm.WndProc compares with Message.Msg.
    /// </summary>
    public static class WM
    {
        public const int NCHITTEST = 0x0084;
    }

    /// <summary>
    /// Results of WM_NCHITTEST. MainForm answers HTCLIENT points near its edges with these, so the
    /// borderless window can be moved and resized.
    /// </summary>
    public static class HIT
    {
        public const int HTCLIENT = 1;
        public const int HTCAPTION = 2;
        public const int HTLEFT = 10;
        public const int HTRIGHT = 11;
        public const int HTTOP = 12;
        public const int HTTOPLEFT = 13;
        public const int HTTOPRIGHT = 14;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMLEFT = 16;
        public const int HTBOTTOMRIGHT = 17;
    }
}
