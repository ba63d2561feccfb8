/*
 * Provides a UDP test channel that carries XML-serialized UDPTestData. The constructor starts a
 * long-running listener on port 5000, records the process's current thread ids and sends one test
 * packet to a fixed host. Each received datagram is decoded as ASCII and handed to the
 * synchronizing object's thread when one is given. It is then parsed into UDPTestData and
 * dispatched by TestId; only TestId 1 has an effect, resuming the app and showing a tray
 * notification. Datagrams that fail to parse are dropped silently.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using SecurePttWindowsClient.Common;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// XmlSerializer needs this public type with a parameterless constructor and public read-write
    /// properties; the byte arrays are written as base64 text.
    /// </summary>
    public class UDPTestData
    {
        public int TestId { get; set; }

        public string String1 { get; set; }
        public string String2 { get; set; }
        public string String3 { get; set; }

        public int Number1 { get; set; }
        public int Number2 { get; set; }
        public int Number3 { get; set; }

        public byte[] Data1 { get; set; }
        public byte[] Data2 { get; set; }
        public byte[] Data3 { get; set; }
    }

    public class UDPTestInterface
    {
        /// <summary>
        /// Combines the local host name and the port, for example "pc01:5000"; LISTENER_UDP_PORT is
        /// a constant, so its position below does not matter.
        /// </summary>
        public static string UDPSocketUrl = string.Format("{0}:{1}", Dns.GetHostName(), LISTENER_UDP_PORT);
        #region Static Members

        private const int LISTENER_UDP_PORT = 5000;

        #endregion Static Members

        #region Class Members

        /// <summary>
        /// Thread that receives parsed datagrams; when null, they are handled on the listener
        /// thread itself.
        /// </summary>
        private ISynchronizeInvoke _syncObj;

        /// <summary>
        /// Managed thread id written by the listener task, unlike the operating-system thread ids
        /// that ProcessThread.Id puts into _initialThreads.
        /// </summary>
        private int _udpSocketThreadID;

        #endregion Class Members

        #region Constructors

        public UDPTestInterface(ISynchronizeInvoke syncObj)
        {
            _syncObj = syncObj;

            // start main udp socket listener
            StartUDPListener(LISTENER_UDP_PORT);

            foreach (ProcessThread thread in Process.GetCurrentProcess().Threads)
            {
                _initialThreads.Add(thread.Id);
            }

            // Dns.GetHostAddresses throws SocketException when the host cannot be resolved, and
            // that exception escapes the constructor.
            SendTestData(new UDPTestData { TestId = 1, Number1 = 100, String1 = "Test1" }, "testhost.example", LISTENER_UDP_PORT);

        }

        #endregion Constructors

        #region Events

        #endregion Events

        #region Public Methods

        private void OnUdpTestReceived(UDPTestData testData)
        {
            switch (testData.TestId)
            {
                case 1:
                    {
                        ResumeApp();

                        MainForm.Instance.ShowSystemTrayNotification("Push message received...",
                            testData.String1, ToolTipIcon.Info);

                        break;
                    }

                case 2:
                    break;

                case 3:
                    break;

                default:
                    break;
            }
        }

        Task t;

        private List<int> _initialThreads = new List<int>();

        public void SuspendApp()
        {
        }

        public void ResumeApp()
        {
        }

        private static string LocalIPAddress()
        {
            String localIP = string.Empty;
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                }
            }
            return localIP;
        }

        /// <summary>
        /// Prohibit makes a document with a DTD throw, and the null resolver resolves no external
        /// resources. Every exception is caught and turns into a null result, so bad input is
        /// dropped.
        /// </summary>
        private void OnUdpDataReceived(string data, IPEndPoint endpoint)
        {
            UDPTestData testData = new UDPTestData();

            var xmlSerializer = new XmlSerializer(typeof(UDPTestData));
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (StringReader reader = new StringReader(data))
            {
                try
                {
                    using (XmlReader xmlReader = XmlReader.Create(reader, readerSettings))
                    {
                        testData = (UDPTestData)xmlSerializer.Deserialize(xmlReader);
                    }
                }
                catch
                {
                    testData = null;
                }
            }

            if (testData != null)
                OnUdpTestReceived(testData);
        }

        /// <summary>
        /// StringWriter makes the XML declaration name utf-16, but the text is sent as ASCII, where
        /// characters outside ASCII become '?', so "Čaj" arrives as "?aj".
        /// </summary>
        public void SendTestData(UDPTestData testData, string ipAddr, int port)
        {
            string xmlStr = string.Empty;

            var xmlSerializer = new XmlSerializer(typeof(UDPTestData));
            using (StringWriter writer = new StringWriter())
            {
                xmlSerializer.Serialize(writer, testData);
                xmlStr = writer.ToString();
            }

            if (!string.IsNullOrEmpty(xmlStr))
                SendUDP(xmlStr, ipAddr, port);
        }

        /// <summary>
        /// Opens a new IPv4 socket per call and sends to the last address DNS returns. If none is
        /// returned the IPEndPoint constructor throws, and an IPv6 address makes SendTo throw on
        /// this socket.
        /// </summary>
        public void SendUDP(string data, string ipAddr, int port)
        {
            var udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            var desIp = Dns.GetHostAddresses(ipAddr).LastOrDefault();

            var sendBuff = Encoding.ASCII.GetBytes(data);
            var endPoint = new IPEndPoint(desIp, port);
            udpSocket.SendTo(sendBuff, endPoint);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Runs on a dedicated long-running thread and never returns, because Receive blocks until
        /// a datagram arrives. If the port cannot be bound, the exception ends the task and nothing
        /// is received.
        /// </summary>
        private void StartUDPListener(int listeningPort)
        {
            Task.Factory.StartNew(() =>
            {
                _udpSocketThreadID = Thread.CurrentThread.ManagedThreadId;

                using (System.Net.Sockets.UdpClient listener = new UdpClient(listeningPort))
                {
                    while (true)
                    {
                        // Declared inside the loop, so each queued callback captures its own data
                        // and sender rather than those of the next datagram.
                        IPEndPoint senderEndPoint = new IPEndPoint(IPAddress.Any, 0);
                        byte[] buff = listener.Receive(ref senderEndPoint);
                        string data = Encoding.ASCII.GetString(buff);

                        if (_syncObj != null)
                        {
                            _syncObj.BeginInvoke(new MethodInvoker(() =>
                            {
                                OnUdpDataReceived(data, senderEndPoint);
                            }), new object[] { 0, 0 });
                        }
                        else
                        {
                            // execute directly
                            OnUdpDataReceived(data, senderEndPoint);
                        }
                    }
                }
            },
            CancellationToken.None,
            TaskCreationOptions.LongRunning,
            TaskScheduler.Default);
        }

        #endregion Private Methods
    }
}
