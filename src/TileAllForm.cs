/*
 * Dialog that gathers settings for tiling mini views: rows, columns, window width and height,
 * direction, target screen and which views to include. The caller reads the public properties
 * after the dialog closes with OK; butOk_Click checks width, height and grid capacity first, so
 * the parsing properties succeed only after that check has passed. The label above the checklist
 * tracks how many views are checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace StripView
{
	partial class TileAllForm : Form, ILocalizable
	{
        private AppState m_appState;

		public TileAllForm(AppState state)
		{
            m_appState = state;
            InitializeComponent();
            // Screens appear in Screen.AllScreens order and the first is preselected, so Screen
            // has a value from the start.
            cbScreen.Items.AddRange(Screen.AllScreens);
            cbScreen.SelectedIndex = 0;
		}

        public int NumRows { get { return (int)udRows.Value; } }
        public int NumColumns { get { return (int)udCols.Value; } }
        /// <summary>
        /// int.Parse throws on text that is not a whole number; read these only after butOk_Click
        /// has accepted the inputs.
        /// </summary>
        public int WinWidth { get { return int.Parse(txtWidth.Text.Trim()); } }
        public int WinHeight { get { return int.Parse(txtHeight.Text.Trim()); } }
        public bool TileVertically { get { return rbVert.Checked; } }
        public Screen Screen { get { return cbScreen.SelectedItem as Screen; } }
        /// <summary>
        /// Builds a new list from the checked items on each read, in list order.
        /// </summary>
        public List<MiniViewInfo> Views
        {
            get
            {
                List<MiniViewInfo> views = new List<MiniViewInfo>();
                foreach (MiniViewInfo mvi in lbViews.CheckedItems)
                {
                    views.Add(mvi);
                }
                return views;
            }
        }

        private void TileAllForm_Load(object sender, EventArgs e)
        {
            lbViews.Items.Clear();
            // Views are listed in AppState order, not sorted, and all start unchecked.
            foreach (MiniViewInfo mvi in m_appState.MiniViews)
            {
                lbViews.Items.Add(mvi);
            }
            RefreshCount();
        }

        private void lbViews_Format(object sender, ListControlConvertEventArgs e)
        {
            MiniViewInfo mvi = e.ListItem as MiniViewInfo;
            if (mvi != null)
            {
                string name = Properties.Resources.WatchModeMainForm_Strip + " ";
                if (string.IsNullOrEmpty(mvi.DisplayName))
                {
                    name += mvi.StripNum;
                }
                else
                {
                    name += mvi.DisplayName + " (" + mvi.StripNum + ")";
                }
                e.Value = name;
            }
        }

        private void cbScreen_Format(object sender, ListControlConvertEventArgs e)
        {
            Screen scr = e.ListItem as Screen;
            if (scr != null)
            {
                // Uses the 1-based list position and the working area, e.g. the second screen with
                // a 1920x1040 working area shows "Screen #2 - 1920x1040".
                e.Value = string.Format("Screen #{0} - {1}x{2}", cbScreen.Items.IndexOf(scr) + 1, scr.WorkingArea.Width, scr.WorkingArea.Height);
            }
        }

        private void butSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbViews.Items.Count; i++)
            {
                // Each call also raises ItemCheck, which queues a count refresh; the direct
                // RefreshCount below updates the label at once.
                lbViews.SetItemCheckState(i, CheckState.Checked);
            }
            RefreshCount();
        }

        private void butSelNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbViews.Items.Count; i++)
            {
                lbViews.SetItemCheckState(i, CheckState.Unchecked);
            }
            RefreshCount();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            int x;
            if (!int.TryParse(txtWidth.Text.Trim(), out x))
            {
                MessageBox.Show(this, "Invalid width", "Error");
                return;
            }
            if (!int.TryParse(txtHeight.Text.Trim(), out x))
            {
                MessageBox.Show(this, "Invalid height", "Error");
                return;
            }
            // The defaults of 4 rows and 8 columns hold 32 views, so checking 33 stops here.
            if (NumColumns * NumRows < Views.Count)
            {
                MessageBox.Show(this, "You don't have enough rows * columns to tile all windows", "Error");
                return;
            }
            // Setting DialogResult closes the modal dialog; the earlier returns leave it open for
            // correction.
            this.DialogResult = DialogResult.OK;
        }

        private void lbViews_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the item's state changes, so the count is taken afterwards.
            BeginInvoke(new MethodInvoker(RefreshCount));
        }

        private void RefreshCount()
        {
            // Reads CheckedItems, so it must run after a check change has been applied.
            lblCount.Text = string.Format("{0} displays selected:", lbViews.CheckedItems.Count);
        }
	}
}
