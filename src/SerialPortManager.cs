using System.Collections.Generic;
using System.IO.Ports;

namespace StripView
{
    /// <summary>Wraps a <see cref="SerialPort"/> object and controls access to it.</summary>
    internal class SerialPortManager
    {
        /// <summary>Function invoked when new data is received.</summary>
        /// <param name="data">Data received on serial port.</param>
        public delegate void ReceiveDataFunc(byte[] data);

        /// <summary>Called when new data is received.</summary>
        public event ReceiveDataFunc NewSerialDataRecieved;

        /// <summary>Common logger object.</summary>
        private static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(SerialPortManager));

        private string[] m_ports;
        private SerialPort m_curPort;
        /// <summary>Held while the port is closed or read, so a close never lands mid-read.</summary>
        private readonly object m_lockObj = new object();

        /// <summary>Class constructor.</summary>
        public SerialPortManager()
        {
            // The port list is captured once here, so a device plugged in later is not offered
            // until a new manager is created.
            m_ports = SerialPort.GetPortNames();
            m_curPort = null;
        }

        /// <summary>Gets the serial ports that are on the system.</summary>
        /// <value>Serial ports.</value>
        public IEnumerable<string> Ports
        {
            get
            {
                return m_ports;
            }
        }

        /// <summary>Opens the specified serial port.</summary>
        /// <param name="portName">Port name.</param>
        public bool OpenPort(string portName)
        {
            // Any port already open is closed first, so at most one port is ever held and its
            // handler never fires twice.
            ClosePort();

            if (string.IsNullOrEmpty(portName))
            {
                return false;
            }

            // Fixed line settings: 38400 baud, 8 data bits, no parity, one stop bit, no handshake.
            m_curPort = new SerialPort(portName, 38400, Parity.None, 8, StopBits.One);
            m_curPort.Handshake = Handshake.None;
            // Null bytes are dropped by the port before they reach the translator, so framing
            // never sees 0x00.
            m_curPort.DiscardNull = true;

            try
            {
                m_curPort.Open();
                // The handler is attached only after Open succeeds, so a failed open leaves
                // nothing subscribed.
                m_curPort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
            }
            catch (System.IO.IOException fex)
            {
                s_log.Error("Open port failed", fex);
                // Only IOException is caught here; other exceptions from Open propagate to the
                // caller.
                m_curPort.Dispose();
                m_curPort = null;
            }

            return (m_curPort != null);
        }

        /// <summary>Closes the currently open serial port.</summary>
        public void ClosePort()
        {
            // A port that is set but not open is left as is and is not cleared.
            lock (m_lockObj)
            {
                if ((m_curPort != null) && m_curPort.IsOpen)
                {
                    m_curPort.DataReceived -= OnSerialDataReceived;
                    m_curPort.Close();
                    m_curPort = null;
                }
            }
        }

        /// <summary>Called when new serial data is received.</summary>
        /// <param name="sender">Serial port object.</param>
        /// <param name="e">Event object.</param>
        private void OnSerialDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The handler runs on a serial-port worker thread, so subscribers are invoked off the
            // UI thread. A port closed meanwhile has nothing more to read.
            byte[] buffer;
            int numRead;
            lock (m_lockObj)
            {
                if (m_curPort == null)
                {
                    return;
                }
                int numBytes = m_curPort.BytesToRead;
                buffer = new byte[numBytes];
                numRead = m_curPort.Read(buffer, 0, numBytes);
            }

            // Read may return fewer bytes than requested; only those read are passed on.
            if (numRead > 0)
            {
                System.Array.Resize(ref buffer, numRead);
                if (NewSerialDataRecieved != null)
                {
                    NewSerialDataRecieved.Invoke(buffer);
                }
            }
        }
    }
}
