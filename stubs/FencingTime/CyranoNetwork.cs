// Stand-in for the maker's FencingTime.Cyrano library, which no package registry serves:
// UDP receivers of Cyrano messages, one per datagram.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FencingTime.Cyrano
{
    public static class CyranoMulticastBroadcaster
    {
        public const int kBroadcastPort = 50100;
    }

    public delegate void CyranoDisplayChangeFunc(CyranoMessage msg);

    public interface ICyranoMessageHandler
    {
        CyranoMessage OnCyranoEndBout(IPAddress sender, CyranoMessage inMsg);
        CyranoMessage OnCyranoNextBout(IPAddress sender, CyranoMessage inMsg);
        CyranoMessage OnCyranoPreviousBout(IPAddress sender, CyranoMessage inMsg);
        CyranoMessage OnCyranoReceiveInfo(IPAddress sender, CyranoMessage inMsg);
    }

    /// <summary>
    /// Receives datagrams on a UDP port on its own thread and hands each parsed message on.
    /// </summary>
    public class CyranoUdpReceiver
    {
        UdpClient m_client;
        readonly Action<IPAddress, CyranoMessage> m_onMessage;

        public CyranoUdpReceiver(Action<IPAddress, CyranoMessage> onMessage)
        {
            m_onMessage = onMessage;
        }

        /// <summary>
        /// Binds the port; throws a SocketException when it can't.
        /// </summary>
        public void Start(int port)
        {
            Stop();
            var client = new UdpClient(AddressFamily.InterNetwork);
            // Without this, mono shares a port that another socket holds.
            client.ExclusiveAddressUse = true;
            client.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            client.EnableBroadcast = true;
            m_client = client;
            new Thread(() => ReceiveLoop(client)) { IsBackground = true, Name = "Cyrano " + port }.Start();
        }

        public void Stop()
        {
            if (m_client != null)
            {
                m_client.Close();
                m_client = null;
            }
        }

        void ReceiveLoop(UdpClient client)
        {
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = client.Receive(ref sender);
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                CyranoMessage msg;
                try
                {
                    msg = CyranoMessage.Parse(Encoding.ASCII.GetString(data));
                }
                catch (FormatException)
                {
                    continue;
                }
                m_onMessage(sender.Address, msg);
            }
        }
    }

    /// <summary>
    /// Listens for Cyrano INFO messages of one strip, or of every strip when AllStrips is set.
    /// </summary>
    public class CyranoMulticastListener
    {
        readonly CyranoUdpReceiver m_receiver;

        public CyranoMulticastListener()
        {
            m_receiver = new CyranoUdpReceiver(OnMessage);
        }

        public string StripNum { get; set; }
        public bool AllStrips { get; set; }
        public int Port { get; set; }

        public event CyranoDisplayChangeFunc OnDisplayChange;

        public void Connect(int port)
        {
            m_receiver.Start(port);
        }

        public void Disconnect()
        {
            m_receiver.Stop();
        }

        void OnMessage(IPAddress sender, CyranoMessage msg)
        {
            if (msg.Command != "INFO")
                return;
            if (!AllStrips && !string.Equals(msg.StripNum, StripNum, StringComparison.OrdinalIgnoreCase))
                return;
            if (OnDisplayChange != null)
                OnDisplayChange(msg);
        }
    }

    /// <summary>
    /// The one Cyrano connection of the program: messages forwarded to a UDP port go to a handler.
    /// </summary>
    public static class CyranoConnection
    {
        static CyranoUdpReceiver s_receiver;

        public static void Create(ICyranoMessageHandler handler, int port)
        {
            Shutdown();
            var receiver = new CyranoUdpReceiver((sender, msg) => Dispatch(handler, sender, msg));
            receiver.Start(port);
            s_receiver = receiver;
        }

        public static void Shutdown()
        {
            if (s_receiver != null)
            {
                s_receiver.Stop();
                s_receiver = null;
            }
        }

        static void Dispatch(ICyranoMessageHandler handler, IPAddress sender, CyranoMessage msg)
        {
            switch (msg.Command)
            {
                case "INFO": handler.OnCyranoReceiveInfo(sender, msg); break;
                case "NEXT": handler.OnCyranoNextBout(sender, msg); break;
                case "PREV": handler.OnCyranoPreviousBout(sender, msg); break;
            }
        }
    }
}
