using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Selnoria.SecurePtt
{
    /// <summary>
    /// Keeps one instance of the application per user. The first instance holds a named mutex and
    /// a lock on a file in the user's local application data; it listens on a loopback port, whose
    /// number it writes into that file. A later instance connects to that port, and the first
    /// instance then hands WM_SHOWFIRSTINSTANCE to each of its open forms, as a broadcast would.
    /// </summary>
    public static class CheckInstance
    {
        /// <summary>
        /// WM_APP + 1. MainForm.WndProc restores and activates the window when it gets it.
        /// </summary>
        public const int WM_SHOWFIRSTINSTANCE = 0x8000 + 1;

        // Held for the life of the process: releasing them would let a second instance start.
        private static Mutex _mutex;
        private static FileStream _lockFile;
        private static TcpListener _listener;
        private static Control _invoker;

        private static string LockFilePath
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName);
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, "instance.lock");
            }
        }

        /// <summary>
        /// Call once, on the UI thread, before Application.Run. Mono keeps a named mutex inside one
        /// process, so there the file lock is what tells instances apart.
        /// </summary>
        public static bool IsFirstInstance()
        {
            bool createdNew;
            _mutex = new Mutex(true, @"Local\" + Application.ProductName + "_" + Environment.UserName, out createdNew);
            if (!createdNew)
                return false;

            try
            {
                _lockFile = new FileStream(LockFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                // The locked byte lies past the port number, so a later instance can still read it.
                _lockFile.Lock(64, 1);
            }
            catch (IOException)
            {
                if (_lockFile != null)
                    _lockFile.Dispose();
                _lockFile = null;
                return false;
            }

            // The listener thread passes its calls to the UI thread through this control's handle.
            _invoker = new Control();
            GC.KeepAlive(_invoker.Handle);

            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            byte[] port = Encoding.ASCII.GetBytes(((IPEndPoint)_listener.LocalEndpoint).Port.ToString().PadRight(16));
            _lockFile.SetLength(0);
            _lockFile.Write(port, 0, port.Length);
            _lockFile.Flush();

            Thread listenerThread = new Thread(Listen);
            listenerThread.IsBackground = true;
            listenerThread.Start();
            return true;
        }

        /// <summary>
        /// Asks the first instance to show its window. When it cannot be reached, nothing happens.
        /// </summary>
        public static void ShowFirstInstance()
        {
            try
            {
                string text;
                using (FileStream file = new FileStream(LockFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    byte[] buffer = new byte[16];
                    text = Encoding.ASCII.GetString(buffer, 0, file.Read(buffer, 0, buffer.Length));
                }

                int port;
                if (int.TryParse(text.Trim(), out port))
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
        }

        private static void Listen()
        {
            while (true)
            {
                try
                {
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                    }
                    _invoker.BeginInvoke(new MethodInvoker(PostShowFirstInstance));
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        private static void PostShowFirstInstance()
        {
            // Control.WndProc is protected; it is called here as the window procedure would call it.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(Message).MakeByRefType() }, null);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                Message m = Message.Create(form.Handle, WM_SHOWFIRSTINSTANCE, IntPtr.Zero, IntPtr.Zero);
                wndProc.Invoke(form, new object[] { m });
            }
        }
    }
}
