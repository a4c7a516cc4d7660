/*
 * Runs the watch-mode window: a list of configured strip views, buttons to create, edit, delete,
 * show and tile their windows, and a choice of score data source. Three sources (serial, Cyrano
 * broadcast, Cyrano forwarded) are built once on load and all three are subscribed to
 * OnScoreDataChanged, but only the one held in m_curDataSource is connected at a time.
 * SelectDataSource disconnects the previous source, connects the new one and records the choice in
 * AppState, while ClearDataSource resets those settings. Incoming updates are marshalled to the UI
 * thread and passed to each open listed view whose strip number matches, or to every open listed
 * view when the source is serial.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using FencingTime.Cyrano;
using FencingTime.Common;
using System.Net.Sockets;

namespace StripView
{
	internal class WatchModeMainForm : Form, ILocalizable
	{
        private static log4net.ILog s_log = LogManager.GetLogger(typeof(WatchModeMainForm));

        /// <summary>
        /// Builds the designer controls, puts the assembly version in the title, and creates one
        /// TileAllForm that every Tile All click reuses.
        /// </summary>
        public WatchModeMainForm(AppState state)
		{
			m_appState = state;

			InitializeComponent();

			Version ver = Assembly.GetExecutingAssembly().GetName().Version;
			// The revision number is appended after whatever VersionFormatter.Format returns.
			Text = "FT StripView v" + VersionFormatter.Format(ver) + "." + ver.Revision;
			m_tileAllForm = new TileAllForm(state);

		}

		private AppState m_appState;
		/// <summary>
		/// The connected source, or null when none; whenever it is set, it is one of the three
		/// fields below.
		/// </summary>
		private IScoreDataSource m_curDataSource;
		private CyranoBroadcastDataSource m_broadcast;
		private CyranoForwardedDataSource m_forward;
		private SerialDataSource m_serial;
		private TileAllForm m_tileAllForm;

		/// <summary>
		/// Creates all three sources without connecting them, then connects the one implied by
		/// saved settings: a saved serial port wins, then a nonzero broadcast port, otherwise the
		/// forward source with the saved forward port. The broadcast port passed alongside a serial
		/// port is ignored, because SelectDataSource tests the serial name first.
		/// </summary>
		private void WatchModeMainForm_Load(object sender, EventArgs e)
		{
			// Setup data sources but don't connect
			m_serial = new SerialDataSource();
			m_serial.OnScoreDataChanged += new ScoreDataChangeFunc(OnScoreDataChanged);
			m_broadcast = new CyranoBroadcastDataSource();
			m_broadcast.OnScoreDataChanged += new ScoreDataChangeFunc(OnScoreDataChanged);
			m_forward = new CyranoForwardedDataSource();
			m_forward.OnScoreDataChanged += new ScoreDataChangeFunc(OnScoreDataChanged);

			// Connect to data source
			if (!string.IsNullOrEmpty(m_appState.WatchModeSerialPort))
				SelectDataSource(m_appState.WatchModeSerialPort, m_appState.WatchModeProtocol, m_appState.WatchModeCyranoPort, 0);
			else if (m_appState.WatchModeCyranoPort != 0)
				SelectDataSource(null, null, m_appState.WatchModeCyranoPort, 0);
			else
				SelectDataSource(null, null, 0, m_appState.WatchModeForwardPort);

            // The list box filled here is what OnScoreDataChanged iterates, so views receive
            // updates only once they are listed.
            RefreshList();

		}

		/// <summary>
		/// Closes every open strip view window and disconnects all three sources, whether or not
		/// they are the current one.
		/// </summary>
		private void WatchModeMainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			foreach (MiniViewInfo info in m_appState.MiniViews)
			{
				if (info.Form != null)
					info.Form.Close();
			}

			if (m_serial != null)
				m_serial.Disconnect();
			if (m_broadcast != null)
				m_broadcast.Disconnect();
			if (m_forward != null)
				m_forward.Disconnect();
		}

		/// <summary>
		/// Cancel leaves the current source untouched, Abort clears it, and OK connects the kind
		/// chosen in the dialog.
		/// </summary>
		private void butDataSource_Click(object sender, EventArgs e)
		{
			using (SelectDataSourceForm dlg = new SelectDataSourceForm(m_serial, m_broadcast, m_forward, m_curDataSource, false))
			{
				var result = dlg.ShowDialog(this);
				if (result == DialogResult.Cancel)
					return;

				if (result == DialogResult.Abort)
					ClearDataSource();

				if (result == DialogResult.OK)
				{
					if (dlg.UseCyranoBroadcast)
					{
						SelectDataSource(null, dlg.Protocol, dlg.CyranoBroadcastPort, 0);
					}
					else if (dlg.UseCyranoForward)
					{
						SelectDataSource(null, null, 0, dlg.CyranoForwardPort);
					}
					else
					{
						SelectDataSource(dlg.SerialPort, dlg.Protocol, 0, dlg.CyranoBroadcastPort);
					}
				}
			}
		}

		/// <summary>
		/// Disconnects and forgets the current source, then resets the saved settings: no serial
		/// port, CommonSwissTiming30, the library's broadcast port constant and no forward port.
		/// </summary>
		private void ClearDataSource()
		{
			if (m_curDataSource != null)
			{
				m_curDataSource.Disconnect();
				m_curDataSource = null;
			}

			m_appState.WatchModeSerialPort = "";
			m_appState.WatchModeProtocol = SerialProtocol.CommonSwissTiming30;
			m_appState.WatchModeCyranoPort = CyranoMulticastBroadcaster.kBroadcastPort;
			m_appState.WatchModeForwardPort = 0;
			lblDataSource.Text = Properties.Resources.MainForm_None;
		}

		/// <summary>
		/// Chooses the source by argument precedence: a non-empty serial name, else a positive
		/// broadcast port, else the forward port. The previous source is disconnected first, so at
		/// most one is connected. Example: (null, null, 0, 5000) connects the forwarded source on
		/// port 5000 and labels it "Fwd 5000".
		/// </summary>
		private void SelectDataSource(string serialPortName, SerialProtocol? serialProtocol, int broadcastPort, int forwardPort)
		{
			if (m_curDataSource != null)
			{
				m_curDataSource.Disconnect();
				m_curDataSource = null;
			}

			if (!string.IsNullOrEmpty(serialPortName))
			{
				m_curDataSource = m_serial;
				// Unlike the network branches, a serial connect failure is not caught here and
				// propagates to the caller.
				m_serial.Connect(serialPortName, serialProtocol.GetValueOrDefault());

				// The network ports in AppState are left as they were; Load still prefers the
				// serial port because it checks it first.
				m_appState.WatchModeSerialPort = m_serial.Port;
				m_appState.WatchModeProtocol = serialProtocol.GetValueOrDefault();

				// Short protocol tag for the label; e.g. FencingTechnologies on port COM3 shows
				// the localized serial word, then "COM3 (SG)".
				string proto = "";
				if (m_serial.Protocol == SerialProtocol.CommonSwissTiming30)
					proto = "(Sw3)";
				else if (m_serial.Protocol == SerialProtocol.SwissTiming20)
					proto = "(Sw2)";
				else if (m_serial.Protocol == SerialProtocol.FencingTechnologies)
					proto = "(SG)";
				lblDataSource.Text = Properties.Resources.MainForm_Serial + " " + m_serial.Port + " " + proto;
				return;
			}
			else if (broadcastPort > 0)
			{
				m_curDataSource = m_broadcast;
				// m_curDataSource is already set to the broadcast source, so on failure
				// ClearDataSource also calls Disconnect on the source that just failed to connect.
				try
				{
					m_broadcast.Connect(null, broadcastPort);
				}
				catch (Exception err)
				{
					s_log.Error("Cyrano connect failed", err);
					string msg;
					// If another local TCP connection already uses the port, the more specific
					// message is shown; otherwise the exception text is included.
					if (Utils.Netstat(broadcastPort))
						msg = string.Format(Properties.Resources.MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0___Another_process_is_using_that_port_, broadcastPort);
					else
						msg = string.Format(Properties.Resources.MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0____1_, broadcastPort, err.Message);
					MessageBox.Show(msg, Properties.Resources.MainForm_Error, MessageBoxButtons.OK);
					ClearDataSource();
					return;
				}

				// Saved only after a successful connect; the serial and forward settings are
				// cleared, so Load picks the broadcast source next time.
				m_appState.WatchModeCyranoPort = broadcastPort;
				m_appState.WatchModeForwardPort = 0;
				m_appState.WatchModeSerialPort = "";
				lblDataSource.Text = Properties.Resources.MainForm_Network_Strip;
			}
			else
			{
				m_curDataSource = m_forward;
				try
				{
					m_forward.Connect(forwardPort);
				}
				catch (Exception err)
				{
					s_log.Error("Cyrano forwarder connect failed", err);
					string msg;
					if (Utils.Netstat(forwardPort))
						msg = string.Format(Properties.Resources.MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0___Another_process_is_using_that_port_, forwardPort);
					else
						msg = string.Format(Properties.Resources.MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0____1_, forwardPort, err.Message);
					MessageBox.Show(msg, Properties.Resources.MainForm_Error, MessageBoxButtons.OK);
					ClearDataSource();
					return;

				}

				// The broadcast port is saved as zero so that Load's second test fails and it
				// reaches the forward branch.
				m_appState.WatchModeCyranoPort = 0;
				m_appState.WatchModeForwardPort = forwardPort;
				m_appState.WatchModeSerialPort = "";
				lblDataSource.Text = "Fwd " + forwardPort;
			}
		}

		/// <summary>
		/// Shows each view as the localized strip word followed by its number, or by its display
		/// name with the number in parentheses; e.g. name "Final" and strip "12" give the strip
		/// word then "Final (12)".
		/// </summary>
		private void lbStrips_Format(object sender, ListControlConvertEventArgs e)
		{
			var data = e.ListItem as MiniViewInfo;
			if (data != null)
			{
				string txt = Properties.Resources.WatchModeMainForm_Strip + " ";
				if (string.IsNullOrEmpty(data.DisplayName))
					txt += data.StripNum;
				else
					txt += data.DisplayName + " (" + data.StripNum + ")";

				e.Value = txt;

			}
		}

		/// <summary>
		/// Creates a view sized 760 by 64 and lets the user fill it in. Only when the dialog does
		/// not return Cancel is the view added, AppState saved and its window opened.
		/// </summary>
		private void butNew_Click(object sender, EventArgs e)
		{
			MiniViewInfo view = new MiniViewInfo();
			view.Width = 760;
			view.Height = 64;

			using (EditMiniViewForm dlg = new EditMiniViewForm(view, true))
			{
				if (dlg.ShowDialog() == DialogResult.Cancel)
					return;
			}

			// Save this view
            m_appState.MiniViews.Add(view);
            m_appState.Save();


            // Horizontal views use CustomStripViewForm and others use MiniStripViewForm; the
            // double-click and Show All handlers make the same choice.
            if (view.IsHorizontal)
            {
                CustomStripViewForm form = new CustomStripViewForm(view);
                form.Show();
            }
            else
            {
                MiniStripViewForm form = new MiniStripViewForm(view);
                form.Show();
            }

			// Relists so the new view appears and starts receiving score updates.
			RefreshList();
		}

		/// <summary>
		/// Opens the window of a closed view at its saved size, or restores and focuses an open
		/// one.
		/// </summary>
		private void lbStrips_DoubleClick(object sender, EventArgs e)
		{
			MiniViewInfo info = lbStrips.SelectedItem as MiniViewInfo;
			if (info != null)
			{
				if (info.Form == null)
				{
                    Form form;
                    if (info.IsHorizontal)
                        form = new CustomStripViewForm(info);
                    else
                        form = new MiniStripViewForm(info);

                    form.Show();

                    form.Width = info.Width;
					form.Height = info.Height;
				}
				else
				{
					info.Form.WindowState = FormWindowState.Normal;
					info.Form.BringToFront();
					info.Form.Focus();

					// butEdit_Click reads the list selection, which is still the double-clicked
					// item, so the null arguments are not needed.
					if (info.Form.Visible)
					{
						// Allow user to edit form
						butEdit_Click(null, null);
					}
				}
			}

		}

		/// <summary>
		/// Opens every closed view at its saved size and restores and raises every open one,
		/// without opening the edit dialog.
		/// </summary>
		private void butShowAll_Click(object sender, EventArgs e)
		{
			foreach (MiniViewInfo info in m_appState.MiniViews)
			{
				if (info.Form == null)
				{
                    Form form;
                    if (info.IsHorizontal)
                        form = new CustomStripViewForm(info);
                    else
                        form = new MiniStripViewForm(info);

                    form.Show();
                    form.Width = info.Width;
					form.Height = info.Height;
				}
				else
				{
					info.Form.WindowState = FormWindowState.Normal;
					info.Form.BringToFront();
					info.Form.Focus();
				}
			}

		}

		/// <summary>
		/// Closes the selected view's window, removes the view from AppState.MiniViews and relists,
		/// so it no longer receives updates.
		/// </summary>
		private void butDelete_Click(object sender, EventArgs e)
		{
			MiniViewInfo info = lbStrips.SelectedItem as MiniViewInfo;
			if (info != null)
			{
				if (info.Form != null)
					info.Form.Close();

				m_appState.MiniViews.Remove(info);
				RefreshList();
			}
		}

		/// <summary>
		/// Edits the selected view's MiniViewInfo through EditMiniViewForm; nothing happens without
		/// a selection or on Cancel.
		/// </summary>
		private void butEdit_Click(object sender, EventArgs e)
		{
			MiniViewInfo info = lbStrips.SelectedItem as MiniViewInfo;
			if (info != null)
			{
				using (EditMiniViewForm dlg = new EditMiniViewForm(info, false))
				{
					if (dlg.ShowDialog() == DialogResult.Cancel)
						return;
				}

				// Update list in case the name changed
				RefreshList();
			}

		}

		/// <summary>
		/// Applies the checkbox only to views that are open now.
		/// </summary>
		private void chkTaskbar_CheckedChanged(object sender, EventArgs e)
		{
			foreach (MiniViewInfo info in m_appState.MiniViews)
			{
				if (info.Form != null)
					info.Form.ShowInTaskbar = chkTaskbar.Checked;
			}
		}

		/// <summary>
		/// Lays out the views from TileAllForm.Views in a grid of WinWidth by WinHeight cells,
		/// starting at the working-area corner of the chosen screen. Vertical tiling fills each
		/// column top to bottom before moving right; otherwise each row is filled left to right.
		/// Example: 2 columns, 2 rows, 400 by 100 cells, vertical: views 0 to 3 go to (0,0),
		/// (0,100), (400,0) and (400,100) from the corner.
		/// </summary>
		private void butTileAll_Click(object sender, EventArgs e)
		{
			if (m_tileAllForm.ShowDialog() == DialogResult.Cancel)
				return;
			
			int startX = m_tileAllForm.Screen.WorkingArea.X;
			int startY = m_tileAllForm.Screen.WorkingArea.Y;

			int idx = 0;
			if (m_tileAllForm.TileVertically)
			{
				for (int x = 0; x < m_tileAllForm.NumColumns; ++x)
				{
					for (int y = 0; y < m_tileAllForm.NumRows; ++y)
					{
						// ElementAtOrDefault gives null past the end of Views, so extra cells stay
						// empty; a closed view still takes up its cell because idx advances
						// regardless.
						MiniViewInfo info = m_tileAllForm.Views.ElementAtOrDefault(idx);
						if ((info != null) && (info.Form != null))
						{
							info.Form.Width = m_tileAllForm.WinWidth;
							info.Form.Height = m_tileAllForm.WinHeight;
							info.Form.Location = new Point(startX + x * m_tileAllForm.WinWidth, startY + y * m_tileAllForm.WinHeight);
						}

						++idx;
					}
				}
			}
			else
			{
				for (int y = 0; y < m_tileAllForm.NumRows; ++y)
				{
					for (int x = 0; x < m_tileAllForm.NumColumns; ++x)
					{
						MiniViewInfo info = m_tileAllForm.Views.ElementAtOrDefault(idx);
						if ((info != null) && (info.Form != null))
						{
							info.Form.Width = m_tileAllForm.WinWidth;
							info.Form.Height = m_tileAllForm.WinHeight;
							info.Form.Location = new Point(startX + x * m_tileAllForm.WinWidth, startY + y * m_tileAllForm.WinHeight);
						}
						++idx;
					}
				}
			}
		}

		/// <summary>
		/// Opens the align-and-resize dialog on the shared AppState; its result is not checked.
		/// </summary>
		private void butAlignSize_Click(object sender, EventArgs e)
		{
			using (AlignResizeForm dlg = new AlignResizeForm(m_appState))
			{
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Same shape as ScoreDataChangeFunc, used to re-enter OnScoreDataChanged through Invoke.
		/// </summary>
		delegate void UpdateFunc(string stripNum, IEnumerable<IStateData> stateData, bool bWaitingForBout);

		/// <summary>
		/// Sources may raise this on another thread, so the call is re-dispatched synchronously
		/// onto the UI thread before any control is touched.
		/// </summary>
		private void OnScoreDataChanged(string stripNum, IEnumerable<IStateData> stateData, bool bWaitingForBout)
		{
			if (InvokeRequired)
			{
				UpdateFunc update = OnScoreDataChanged;
				Invoke(update, stripNum, stateData, bWaitingForBout);
				return;
			}

			foreach (MiniViewInfo info in lbStrips.Items)
			{
				// With the serial source, every listed view gets the data regardless of strip
				// number; otherwise the strip numbers must match, ignoring case.
				if ((m_curDataSource == m_serial) || String.Compare(info.StripNum, stripNum, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// Matches the strip number
					IMiniStripViewForm form = (IMiniStripViewForm)info.Form;
					if (form != null)
						form.UpdateState(stateData);
				}
			}
		}

		/// <summary>
		/// Rebuilds the list box from AppState.MiniViews; since OnScoreDataChanged updates only
		/// listed views, call this after every change to that collection.
		/// </summary>
		private void RefreshList()
        {
            lbStrips.Items.Clear();
            foreach (MiniViewInfo info in m_appState.MiniViews)
            {
                lbStrips.Items.Add(info);
            }

		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// components stays null because InitializeComponent never assigns it, so only the base
		/// disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts, sizes and positions come from the form's resource file, and every handler above,
		/// including Load and FormClosing, is wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchModeMainForm));
			this.lbStrips = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.butNew = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butEdit = new System.Windows.Forms.Button();
			this.butShowAll = new System.Windows.Forms.Button();
			this.butTileAll = new System.Windows.Forms.Button();
			this.chkTaskbar = new System.Windows.Forms.CheckBox();
			this.butAlignSize = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.lblDataSource = new System.Windows.Forms.Label();
			this.butDataSource = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbStrips
			// 
			resources.ApplyResources(this.lbStrips, "lbStrips");
			this.lbStrips.FormattingEnabled = true;
			this.lbStrips.Name = "lbStrips";
			this.lbStrips.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbStrips_Format);
			this.lbStrips.DoubleClick += new System.EventHandler(this.lbStrips_DoubleClick);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// butNew
			// 
			resources.ApplyResources(this.butNew, "butNew");
			this.butNew.Name = "butNew";
			this.butNew.UseVisualStyleBackColor = true;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// butDelete
			// 
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.Name = "butDelete";
			this.butDelete.UseVisualStyleBackColor = true;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butEdit
			// 
			resources.ApplyResources(this.butEdit, "butEdit");
			this.butEdit.Name = "butEdit";
			this.butEdit.UseVisualStyleBackColor = true;
			this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
			// 
			// butShowAll
			// 
			resources.ApplyResources(this.butShowAll, "butShowAll");
			this.butShowAll.Name = "butShowAll";
			this.butShowAll.UseVisualStyleBackColor = true;
			this.butShowAll.Click += new System.EventHandler(this.butShowAll_Click);
			// 
			// butTileAll
			// 
			resources.ApplyResources(this.butTileAll, "butTileAll");
			this.butTileAll.Name = "butTileAll";
			this.butTileAll.UseVisualStyleBackColor = true;
			this.butTileAll.Click += new System.EventHandler(this.butTileAll_Click);
			// 
			// chkTaskbar
			// 
			resources.ApplyResources(this.chkTaskbar, "chkTaskbar");
			this.chkTaskbar.Name = "chkTaskbar";
			this.chkTaskbar.UseVisualStyleBackColor = true;
			this.chkTaskbar.CheckedChanged += new System.EventHandler(this.chkTaskbar_CheckedChanged);
			// 
			// butAlignSize
			// 
			resources.ApplyResources(this.butAlignSize, "butAlignSize");
			this.butAlignSize.Name = "butAlignSize";
			this.butAlignSize.UseVisualStyleBackColor = true;
			this.butAlignSize.Click += new System.EventHandler(this.butAlignSize_Click);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.lblDataSource);
			this.panel1.Controls.Add(this.butDataSource);
			this.panel1.Name = "panel1";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// lblDataSource
			// 
			resources.ApplyResources(this.lblDataSource, "lblDataSource");
			this.lblDataSource.Name = "lblDataSource";
			// 
			// butDataSource
			// 
			resources.ApplyResources(this.butDataSource, "butDataSource");
			this.butDataSource.Name = "butDataSource";
			this.butDataSource.UseVisualStyleBackColor = true;
			this.butDataSource.Click += new System.EventHandler(this.butDataSource_Click);
			// 
			// WatchModeMainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.butAlignSize);
			this.Controls.Add(this.chkTaskbar);
			this.Controls.Add(this.butTileAll);
			this.Controls.Add(this.butShowAll);
			this.Controls.Add(this.butEdit);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butNew);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbStrips);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WatchModeMainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WatchModeMainForm_FormClosing);
			this.Load += new System.EventHandler(this.WatchModeMainForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListBox lbStrips;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butEdit;
		private System.Windows.Forms.Button butShowAll;
		private System.Windows.Forms.Button butTileAll;
		private System.Windows.Forms.CheckBox chkTaskbar;
		private System.Windows.Forms.Button butAlignSize;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Shows the current source; SelectDataSource and ClearDataSource set it.
		/// </summary>
		private System.Windows.Forms.Label lblDataSource;
		private System.Windows.Forms.Button butDataSource;
	}
}
