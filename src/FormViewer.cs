using System;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using System.Linq;

using FencingTime;
using FencingTime.Cyrano;
using FencingTime.Common;

using log4net;

namespace StripView
{
	/////////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// A simple form that lists all localizable types in the entry assembly and allows
	/// the user to instantiate any of them. This can be useful in debugging
	/// localization issues by allowing you to test all of your forms quickly.
	/// </summary>
	public class FormViewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Setting SelectedItem fires cbLanguage_SelectedIndexChanged, which returns early because
		/// no form is open yet; a culture not in the list leaves nothing selected.
		/// </summary>
		public FormViewer()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			//
			// List the available cultures for Change Language.
			//

			m_allLangs = FencingTime.Common.CultureManager.GetAvailableCultures().ToList();
			this.cbLanguage.Items.AddRange(m_allLangs.ToArray());
			this.cbLanguage.SelectedItem = FencingTime.Common.CultureManager.CurrentCulture;

			//
			// List the types of all loaded forms.
			//

			this.lbForms.Items.AddRange(GetFormList());
		}

		/// <summary>
		/// Closes the previous preview first, so at most one form is open; also called with null
		/// arguments to rebuild the preview.
		/// </summary>
		private void lbForms_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Close the last instantiated form, if any
			if (m_curForm != null)
			{
				m_curForm.Close();
				m_curForm = null;
			}

			Type selectedType = lbForms.SelectedItem as Type;
			if (selectedType == null)
			{
				return;
			}

			try
			{
				// Instantiate a new form
				Control control = (Control)Activator.CreateInstance(selectedType);
				Form newForm;

				// If it is a Form-derived class, just use it as-is
				if (selectedType.IsSubclassOf(typeof(Form)))
				{
					newForm = (Form)control;
				}
				else
				{
					// It is some other type of control, so we have to create the form
					// ourselves and host the control
					newForm = new Form();
					newForm.SuspendLayout();
					newForm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
					newForm.AutoScaleMode = AutoScaleMode.Font;
					// Sized before the control is added so the host fits it, and the anchors make
					// the control follow later resizes.
					newForm.ClientSize = new System.Drawing.Size(control.Width, control.Height);
					newForm.Controls.Add(control);
					control.Anchor =
						AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
					newForm.ResumeLayout(false);
					newForm.Text = selectedType.FullName;
				}

				// Position and show the form
				newForm.StartPosition = FormStartPosition.Manual;
				// Opens 8 pixels to the right of this window, top edges aligned.
				newForm.Location = new System.Drawing.Point(this.Right + 8, this.Top);
				newForm.Show();
				this.m_curForm = newForm;

				// Focus is lost to the new form, give it back so our items change languages when clicked
				lbForms.Focus();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
		
		private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_curForm == null)
			{
				return;
			}

			CultureInfo culture = cbLanguage.SelectedItem as CultureInfo;
			if (culture == null)
			{
				return;
			}

			// Change the language of our running form first: it sets the culture only when it
			// differs from the thread's current one.
			ChangeLanguage(culture);

			// Set the thread's current UI culture
			if (!Object.Equals(culture, Thread.CurrentThread.CurrentUICulture))
			{
				// Must be set before the form is recreated below, so the new instance loads its
				// resources in this culture.
				Thread.CurrentThread.CurrentUICulture = culture;
			}

			// Recreate the current form in the new language, then take the focus back
			lbForms_SelectedIndexChanged(null, null);
			cbLanguage.Focus();
		}
		
		// Changes the combo box selection when a radio button changed
		private void OnRadioChanged(object sender, EventArgs e)
		{
			Control ctl = (Control)sender;

			// Matches the radio button text against culture names exactly; no match leaves the
			// selection as it is.
			CultureInfo c = m_allLangs.FirstOrDefault(l => l.Name == ctl.Text);
			if (c != null)
			{
				cbLanguage.SelectedItem = c;
			}
		}

		// Gets all localizable types
		private Type[] GetFormList()
		{
			// Cycle through our loaded types and find the forms that exist
			List<Type> forms = new List<Type>();
			// Only the entry assembly is searched, matching the interface by its full name.
			foreach (Type type in Assembly.GetEntryAssembly().GetTypes())
			{
				if (type.GetInterface(typeof(ILocalizable).FullName) != null)
				{
					forms.Add(type);
				}
			}
			return forms.ToArray();
		}

		// Changes the language of all controls
		private void ChangeLanguage(CultureInfo cultureInfo)
		{
			Cursor.Current = Cursors.WaitCursor;

			// Change the thread's culture and begin localization
			try
			{
				// Does nothing when the thread already uses this culture.
				if (!Object.Equals(cultureInfo, Thread.CurrentThread.CurrentUICulture))
				{
					Thread.CurrentThread.CurrentUICulture = cultureInfo;

					// Create an object that will let us find the localized resource	
					ComponentResourceManager resources = new ComponentResourceManager(typeof(FormViewer));

					// Suspend layout code so we don't get flickering as controls move
					SuspendAllLayout(this);

					// Localize the current form
					resources.ApplyResources(this, "$this");

					// Localize child controls
					ForEachChildControl(this, resources);

					// Resume layout when we are done
					ResumeAllLayout(this);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Error changing language: " + ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		// Handles each child control that makes up a form (recursively)
		private void ForEachChildControl(Control parentControl, ComponentResourceManager resources)
		{
			// Get all contained controls
			Control.ControlCollection controls = parentControl.Controls;
			// Resources are applied by control Name, so a control whose name has no entries keeps
			// its current values.
			int count = controls.Count;

			// Iterate through each child control and localize it 
			for (int i = 0; i < count; i++)
			{
				// Localize the current control
				Control c = controls[i];

				resources.ApplyResources(c, c.Name);

				// Now recurse through all the children controls
				if (c.HasChildren)
				{
					ForEachChildControl(c, resources);
				}
			}
		}

		// A recursive call to suspend all nested child control layout
		private void SuspendAllLayout(Control parentControl)
		{
			parentControl.SuspendLayout();
			foreach (Control c in parentControl.Controls)
			{
				SuspendAllLayout(c);
			}
		}

		// A recursive call to resume all nested child control layout
		private void ResumeAllLayout(Control parentControl)
		{
			// Children resume before their parent, so the parent lays out with its children's
			// final sizes.
			foreach (Control c in parentControl.Controls)
			{
				ResumeAllLayout(c);
			}

			parentControl.ResumeLayout(false);
			parentControl.PerformLayout();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// The list of available cultures.
		List<CultureInfo> m_allLangs;

		// Forms and culture selection controls.
		System.Windows.Forms.Form m_curForm;
		System.Windows.Forms.ListBox lbForms;
		System.Windows.Forms.ComboBox cbLanguage;
		System.Windows.Forms.RadioButton rbEs;
		System.Windows.Forms.RadioButton rbPl;
		System.Windows.Forms.RadioButton rbDe;
		System.Windows.Forms.RadioButton rbFr;
		System.Windows.Forms.RadioButton rbZh;
		System.Windows.Forms.RadioButton rbEn;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewer));
			this.lbForms = new System.Windows.Forms.ListBox();
			this.cbLanguage = new System.Windows.Forms.ComboBox();
			this.rbEs = new System.Windows.Forms.RadioButton();
			this.rbPl = new System.Windows.Forms.RadioButton();
			this.rbDe = new System.Windows.Forms.RadioButton();
			this.rbFr = new System.Windows.Forms.RadioButton();
			this.rbZh = new System.Windows.Forms.RadioButton();
			this.rbEn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// lbForms
			// 
			resources.ApplyResources(this.lbForms, "lbForms");
			this.lbForms.DisplayMember = "Name";
			this.lbForms.FormattingEnabled = true;
			this.lbForms.Name = "lbForms";
			this.lbForms.Sorted = true;
			this.lbForms.SelectedIndexChanged += new System.EventHandler(this.lbForms_SelectedIndexChanged);
			// 
			// cbLanguage
			// 
			this.cbLanguage.DisplayMember = "DisplayName";
			this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLanguage.FormattingEnabled = true;
			resources.ApplyResources(this.cbLanguage, "cbLanguage");
			this.cbLanguage.Name = "cbLanguage";
			this.cbLanguage.Sorted = true;
			this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
			// 
			// rbEs
			// 
			resources.ApplyResources(this.rbEs, "rbEs");
			this.rbEs.Name = "rbEs";
			this.rbEs.TabStop = true;
			this.rbEs.UseVisualStyleBackColor = true;
			this.rbEs.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
			// 
			// rbPl
			// 
			resources.ApplyResources(this.rbPl, "rbPl");
			this.rbPl.Name = "rbPl";
			this.rbPl.TabStop = true;
			this.rbPl.UseVisualStyleBackColor = true;
			this.rbPl.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
			// 
			// rbDe
			// 
			resources.ApplyResources(this.rbDe, "rbDe");
			this.rbDe.Name = "rbDe";
			this.rbDe.TabStop = true;
			this.rbDe.UseVisualStyleBackColor = true;
			this.rbDe.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
			// 
			// rbFr
			// 
			resources.ApplyResources(this.rbFr, "rbFr");
			this.rbFr.Name = "rbFr";
			this.rbFr.TabStop = true;
			this.rbFr.UseVisualStyleBackColor = true;
			this.rbFr.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
			// 
			// rbZh
			// 
			resources.ApplyResources(this.rbZh, "rbZh");
			this.rbZh.Name = "rbZh";
			this.rbZh.TabStop = true;
			this.rbZh.UseVisualStyleBackColor = true;
			this.rbZh.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
			// 
			// rbEn
			// 
			resources.ApplyResources(this.rbEn, "rbEn");
			this.rbEn.Name = "rbEn";
			this.rbEn.TabStop = true;
			this.rbEn.UseVisualStyleBackColor = true;
			this.rbEn.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
			// 
			// FormViewer
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rbEs);
			this.Controls.Add(this.rbPl);
			this.Controls.Add(this.rbDe);
			this.Controls.Add(this.rbFr);
			this.Controls.Add(this.rbZh);
			this.Controls.Add(this.rbEn);
			this.Controls.Add(this.cbLanguage);
			this.Controls.Add(this.lbForms);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormViewer";
			this.ShowIcon = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
