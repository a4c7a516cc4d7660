/*
 * Fills the dialog's controls from a MiniViewInfo when it is built. On OK it refuses an empty
 * strip number, then writes every control back into that same object and has the view's open
 * window, if there is one, refresh itself. Only butOk_Click writes to the object, so Cancel leaves
 * it unchanged.
 */
using System;
using System.Windows.Forms;

namespace StripView
{
	/// <summary>
	/// Edits one mini view. The orientation can be chosen only for a new view, since an open
	/// window's class follows IsHorizontal.
	/// </summary>
	partial class EditMiniViewForm : Form, ILocalizable
	{
		private MiniViewInfo m_info;

		public EditMiniViewForm(MiniViewInfo info, bool bNew)
		{
			m_info = info;
			InitializeComponent();
			// Bound before the values are set, so that setting SelectedItem below can find
			// info.HorizMode among the items.
			cbHorizMode.DataSource = Enum.GetValues(typeof(HorizMode));

			txtStripNum.Text = info.StripNum;
			txtDisplayName.Text = info.DisplayName;
			// Setting Value outside a control's range throws. As set in InitializeComponent, X and
			// Y take -10000 to 10000, and width and height take 0 to 10000.
			udX.Value = info.ViewX;
			udY.Value = info.ViewY;
			udWidth.Value = info.Width;
			udHeight.Value = info.Height;
			rbHorizontal.Checked = info.IsHorizontal;
			rbVertical.Checked = !info.IsHorizontal;
			rbHorizontal.Enabled = bNew;
			rbVertical.Enabled = bNew;
			cbHorizMode.SelectedItem = info.HorizMode;
			chkHideFrame.Checked = info.HideFrame;
			chkInvert.Checked = info.Invert;
			chkMirror.Checked = info.Mirror;
			chkHideLights.Checked = info.HideLights;
			chkHideStatus.Checked = info.HideStatus;
			chkHideClock.Checked = info.HideClock;
			chkBlueBackground.Checked = info.BlueBackground;
			// Needed because CheckedChanged fires only on a change, so it stays silent when
			// rbHorizontal is left unchecked.
			RefreshEnabled();
		}

		/// <summary>
		/// Checking rbVertical unchecks rbHorizontal, so this one handler covers both buttons.
		/// </summary>
		private void rbHorizontal_CheckedChanged(object sender, EventArgs e)
		{
			RefreshEnabled();
		}

		private void RefreshEnabled()
		{
			cbHorizMode.Enabled = rbHorizontal.Checked;
		}

		private void butOk_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtStripNum.Text.Trim()))
			{
				MessageBox.Show(this, Properties.Resources.SelectDataSourceForm_NeedStripNum, Properties.Resources.SelectDataSourceForm_Error);
				return;
			}

			m_info.StripNum = txtStripNum.Text.Trim();
			m_info.DisplayName = txtDisplayName.Text.Trim();
			m_info.ViewX = (int)udX.Value;
			m_info.ViewY = (int)udY.Value;
			m_info.Width = (int)udWidth.Value;
			m_info.Height = (int)udHeight.Value;
			m_info.IsHorizontal = rbHorizontal.Checked;
			m_info.HorizMode = (HorizMode)cbHorizMode.SelectedItem;
			m_info.HideFrame = chkHideFrame.Checked;
			m_info.Invert = chkInvert.Checked;
			m_info.Mirror = chkMirror.Checked;
			m_info.HideLights = chkHideLights.Checked;
			m_info.HideStatus = chkHideStatus.Checked;
			m_info.HideClock = chkHideClock.Checked;
			m_info.BlueBackground = chkBlueBackground.Checked;

			// Hand the change to the open window. The window writes its own position and size
			// back into m_info, so the new values are passed from the dialog.
			IMiniStripViewForm form = m_info.Form as IMiniStripViewForm;
			if (form != null)
			{
				form.RefreshName();
				form.RefreshHorizMode();
				form.SetFrame(!chkHideFrame.Checked);
				form.SetPosition((int)udX.Value, (int)udY.Value);
				form.SetSize((int)udWidth.Value, (int)udHeight.Value);
			}

			// Setting DialogResult closes a dialog shown with ShowDialog. butOk has no
			// DialogResult of its own, so an empty strip number keeps the dialog open.
			DialogResult = DialogResult.OK;
		}
	}
}
