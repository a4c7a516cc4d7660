/*
 * Lets the user pick one mini view as a reference and copy its size, width or height, or line up
 * its left, right, top or bottom edge, onto other checked mini views. The constructor fills the
 * primary combo box once from AppState, sorted by display name. Choosing a primary refills the
 * checklist with every other view, and Apply reads the one chosen option and moves or resizes each
 * checked view's form. Both lists label their items through FormatViewName in their Format
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace StripView
{
	partial class AlignResizeForm : Form, ILocalizable
	{
        /// <summary>
        /// Shared application state. MiniViews is read again each time the primary changes, so the
        /// checklist reflects the current views while the primary list keeps the constructor's
        /// snapshot.
        /// </summary>
        private AppState m_appState;

		public AlignResizeForm(AppState appState)
		{
            m_appState = appState;
            InitializeComponent();
            // Starts with a size option chosen so Apply has an operation; all seven option buttons
            // sit in groupBox1, so at most one is checked.
            rbSameSize.Checked = true;
            cbPrimary.Items.AddRange(appState.MiniViews.OrderBy((v) => v.DisplayName).ToArray());
		}

        private void cbPrimary_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first drops any checks made for the previous primary, so switching
            // primaries starts the target list unchecked.
            lbWindows.Items.Clear();
            MiniViewInfo mvi = cbPrimary.SelectedItem as MiniViewInfo;
            if (mvi == null)
                return;
            List<MiniViewInfo> other = m_appState.MiniViews.OrderBy((v) => v.DisplayName).ToList();
            // The primary is removed so it is not offered as a target of itself.
            other.Remove(mvi);
            lbWindows.Items.AddRange(other.ToArray());
        }

        private void cbPrimary_Format(object sender, ListControlConvertEventArgs e)
        {
            MiniViewInfo mvi = e.ListItem as MiniViewInfo;
            if (mvi != null)
                e.Value = FormatViewName(mvi);
        }

        private void lbWindows_Format(object sender, ListControlConvertEventArgs e)
        {
            MiniViewInfo mvi = e.ListItem as MiniViewInfo;
            if (mvi != null)
                e.Value = FormatViewName(mvi);
        }

        private void butSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbWindows.Items.Count; i++)
            {
                lbWindows.SetItemChecked(i, true);
            }
        }

        private void butSelNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbWindows.Items.Count; i++)
            {
                lbWindows.SetItemChecked(i, false);
            }
        }

        private void butApply_Click(object sender, EventArgs e)
        {
            MiniViewInfo mvi = cbPrimary.SelectedItem as MiniViewInfo;
            // Without a primary or its form there is nothing to measure against, so Apply does
            // nothing.
            if (mvi == null || mvi.Form == null)
                return;

            foreach (MiniViewInfo cmp in lbWindows.CheckedItems)
            {
                // A view whose Form is null is skipped and the rest of the batch still runs.
                if (cmp.Form != null)
                {
                    if (rbSameSize.Checked)
                    {
                        cmp.Form.Width = mvi.Form.Width;
                        cmp.Form.Height = mvi.Form.Height;
                    }
                    else if (rbSameWidth.Checked)
                    {
                        cmp.Form.Width = mvi.Form.Width;
                    }
                    else if (rbSameHeight.Checked)
                    {
                        cmp.Form.Height = mvi.Form.Height;
                    }
                    else if (rbAlignLeft.Checked)
                    {
                        cmp.Form.Left = mvi.Form.Left;
                    }
                    else if (rbAlignRight.Checked)
                    {
                        // Right alignment keeps the target's width and moves it: primary Right 900
                        // and target Width 300 give Left 600, so both right edges sit at 900.
                        cmp.Form.Left = mvi.Form.Right - cmp.Form.Width;
                    }
                    else if (rbAlignTop.Checked)
                    {
                        cmp.Form.Top = mvi.Form.Top;
                    }
                    else if (rbAlignBottom.Checked)
                    {
                        // Same idea vertically: primary Bottom 700 and target Height 200 set Top
                        // to 500.
                        cmp.Form.Top = mvi.Form.Bottom - cmp.Form.Height;
                    }
                }
            }
        }

        /// <summary>
        /// Label is the resource prefix plus a space, then either the strip number alone when
        /// DisplayName is null or empty, or the display name with the strip number in parentheses,
        /// e.g. "A (5)".
        /// </summary>
        private string FormatViewName(MiniViewInfo mvi)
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
            return name;
        }
	}
}
