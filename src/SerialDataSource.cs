/*
 * Reads scoring data from a serial port and turns it into state updates for listeners.
 * SerialPortManager delivers raw bytes, SerialDataTranslator decodes them with the protocol stored
 * by Connect, and the result is raised through OnScoreDataChanged. Connect and Disconnect keep the
 * port name and protocol in step with whether a port is open, resetting both on failure or close.
 */
using System;
using System.Collections.Generic;

namespace StripView
{
  internal class SerialDataSource : IScoreDataSource
  {
    public SerialDataSource()
    {
      m_serialTrans = new SerialDataTranslator();
      m_serialMgr = new SerialPortManager();
      m_serialMgr.NewSerialDataRecieved += SerialMgrOnNewSerialDataRecieved;
    }

    #region IScoreDataSource members
    public event ScoreDataChangeFunc OnScoreDataChanged;
    #endregion // IScoreDataSource members

    #region Public properties
    public string Port { get { return m_curPort; } }
    public SerialProtocol Protocol { get { return m_protocol; } }
    public IEnumerable<string> Ports { get { return m_serialMgr.Ports; } }
    #endregion // Public properties

    #region Public methods
    /// <summary>
    /// Any false result or exception from OpenPort counts as failure, leaving Port empty and
    /// Protocol at the default rather than at the requested values.
    /// </summary>
    public void Connect(string portName, SerialProtocol protocol)
    {
      bool bOK;
      try
      {
        bOK = m_serialMgr.OpenPort(portName);
      }
      catch
      {
        bOK = false;
      }
      if (bOK)
      {
        m_curPort = portName;
        m_protocol = protocol;
      }
      else
      {
        m_curPort = "";
        m_protocol = SerialProtocol.CommonSwissTiming30; // default
      }
    } // end of Connect()

    /// <summary>
    /// Close errors are swallowed so the stored port and protocol are always reset.
    /// </summary>
    public void Disconnect()
    {
      try
      {
        m_serialMgr.ClosePort();
      }
      catch { }
      m_curPort = "";
      m_protocol = SerialProtocol.CommonSwissTiming30; // default
    } // end of Disconnect()
    #endregion // Public methods

    #region Private members
    /// <summary>
    /// Decoding uses the protocol current at arrival; decoding or listener errors are logged and
    /// dropped so they do not escape to the serial manager.
    /// </summary>
    private void SerialMgrOnNewSerialDataRecieved(byte[] data)
    {
      try
      {
        IEnumerable<IStateData> states = m_serialTrans.ProcessData(data, m_protocol);
        if (OnScoreDataChanged != null)
          OnScoreDataChanged(null, states, false); // false = don't turn yellow cards back into white (etc.) - let the interpretation logic handle it
      }
      catch (Exception ex)
      {
        s_log.Error("Error", ex);
      }
    }

    private static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(SerialDataSource));
    private SerialPortManager m_serialMgr;
    private SerialDataTranslator m_serialTrans;
    private string m_curPort = "";
    private SerialProtocol m_protocol;
    #endregion // Private members
  } // end of class SerialDataSource
} // end of namespace StripView
