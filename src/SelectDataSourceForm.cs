/*
 * Lets the user choose between a serial port, a Cyrano broadcast and a forwarded Cyrano feed as
 * the score source, and exposes the chosen settings to the caller. The constructor fills the
 * controls from the three source objects and checks the radio button of the current source. The
 * radio buttons' CheckedChanged events, wired in the designer, run OnInputChange to enable only
 * the matching panel. OK validates the active choice before closing with OK, Cancel closes with
 * Cancel, and Clear closes with Abort. The caller reads the public properties after the dialog
 * closes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using FencingTime.Common;

namespace StripView
{
  internal partial class SelectDataSourceForm : Form, ILocalizable
  {
    /// <summary>
    /// Selects the source's current port when the list holds it, otherwise the first listed port,
    /// and leaves no selection when no ports exist.
    /// </summary>
    public SelectDataSourceForm(SerialDataSource serial, CyranoBroadcastDataSource broadcast, CyranoForwardedDataSource forward, IScoreDataSource curSource, bool bShowStripSelection)
    {
      InitializeComponent();
      cbPort.Items.AddRange(serial.Ports.ToArray());
      if (serial.Ports.Contains(serial.Port))
        cbPort.SelectedItem = serial.Port;
      else if (cbPort.Items.Count > 0)
        cbPort.SelectedIndex = 0;
      // Every SerialProtocol value is listed; when the current protocol is somehow absent, the
      // first enum value is selected instead.
      foreach (SerialProtocol protocol in Enum.GetValues(typeof(SerialProtocol)))
        cbProtocol.Items.Add(protocol);
      if (cbProtocol.Items.Contains(serial.Protocol))
        cbProtocol.SelectedItem = serial.Protocol;
      else
        cbProtocol.SelectedIndex = 0;
      // Each panel starts disabled; the Checked assignments below raise CheckedChanged and so
      // re-enable the one matching curSource, and if curSource is none of the three sources, no
      // button is checked and all panels stay disabled.
      panelSerial.Enabled = false;

      txtStrip.Text = broadcast.StripNum;
      txtBroadcastPort.Text = (broadcast.Port > 0) ? broadcast.Port.ToString() : "";
      panelCyrano.Enabled = false;

      txtReceiverPort.Text = (forward.Port > 0) ? forward.Port.ToString() : "";
      panelForward.Enabled = false;

      rbSerial.Checked = (curSource == serial);
      rbCyranoBroadcast.Checked = (curSource == broadcast);
      rbForwarding.Checked = (curSource == forward);

      // Hiding the strip box does not clear it, so CyranoStrip still returns the strip number
      // loaded from the broadcast source.
      txtStrip.Visible = lblStrip.Visible = bShowStripSelection;
    }

    public bool UseCyranoBroadcast { get { return rbCyranoBroadcast.Checked; } }
    public bool UseCyranoForward { get { return rbForwarding.Checked; } }
    public string SerialPort { get { return cbPort.SelectedItem as string; } }
    public SerialProtocol Protocol { get { return (SerialProtocol)cbProtocol.SelectedItem; } }

    public string CyranoStrip { get { return txtStrip.Text.Trim(); } }
    public int CyranoBroadcastPort
    {
      get
      {
        // TryParse writes 0 on failure, so blank or non-numeric text such as "abc" yields 0, while
        // "70000" is returned as is.
        int iPort = 0;
        int.TryParse(txtBroadcastPort.Text.Trim(), out iPort);
        return iPort; // we check this later and only use if it's within valid range
      }
    }

    public int CyranoForwardPort
    {
      get
      {
        int iPort = 0;
        int.TryParse(txtReceiverPort.Text.Trim(), out iPort);
        return iPort; // we check this later and only use if it's within valid range
      }
    }

    /// <summary>
    /// Supplies display names for three protocols; any other value keeps the default formatting of
    /// its enum name.
    /// </summary>
    private void cbProtocol_Format(object sender, ListControlConvertEventArgs e)
    {
      switch((SerialProtocol)e.ListItem)
      {
        case SerialProtocol.CommonSwissTiming30:
          e.Value = "Swiss Timing 3.0 (Common)";
          break;
        case SerialProtocol.SwissTiming20:
          e.Value = "Swiss Timing 2.0";
          break;
        case SerialProtocol.FencingTechnologies:
          e.Value = "Escrime Tech (SG)";
          break;
      } // end switch on serial protocol
    } // cbProtocol_Format()

    /// <summary>
    /// Runs for the change on both the newly checked and the unchecked button, keeping exactly the
    /// checked option's panel enabled.
    /// </summary>
    private void OnInputChange(object sender, EventArgs e)
    {
      panelSerial.Enabled = rbSerial.Checked;
      panelCyrano.Enabled = rbCyranoBroadcast.Checked;
      panelForward.Enabled = rbForwarding.Checked;
    } // end of OnInputChange()

    private void butOk_Click(object sender, EventArgs e)
    {
      // validate if Cyrano Broadcast selected
      if (rbCyranoBroadcast.Checked)
      {
        int iPort;
        // Ports outside 1 to 65535 fail, so "0", "65536" or an empty box show the error and leave
        // the dialog open.
        if (!int.TryParse(txtBroadcastPort.Text.Trim(), out iPort) || iPort < 1 || iPort > 65535)
        {
          MessageBox.Show(Properties.Resources.SelectDataSourceForm_NeedPortNum, Properties.Resources.SelectDataSourceForm_Error);
          return;
        }
      }
      else if (rbForwarding.Checked)
      {
        int iPort;
        if (!int.TryParse(txtReceiverPort.Text.Trim(), out iPort) || iPort < 1 || iPort > 65535)
        {
          MessageBox.Show(Properties.Resources.SelectDataSourceForm_NeedPortNum, Properties.Resources.SelectDataSourceForm_Error);
          return;
        }
      }
      else if (!(cbPort.SelectedItem is string))
      {
        MessageBox.Show(Properties.Resources.SelectDataSourceForm_NoSerialPort, Properties.Resources.SelectDataSourceForm_Error);
        return;
      }
      // Setting DialogResult closes the modal dialog; the early returns above skip this and keep
      // it open.
      DialogResult = DialogResult.OK;
    } // end of butOk_Click()

    private void butClear_Click(object sender, EventArgs e)
    {
      // Abort, rather than OK or Cancel, tells the caller to clear the current source, and is only
      // set after the user confirms.
      if (MessageBox.Show(Properties.Resources.SelectDataSourceForm_Clear_current_data_source_, Properties.Resources.SelectDataSourceForm_Data_Source, MessageBoxButtons.OKCancel) == DialogResult.OK)
        DialogResult = DialogResult.Abort;
    } // end of butClear_Click()
  } // end of class SelectDataSourceForm
} // end of namespace
