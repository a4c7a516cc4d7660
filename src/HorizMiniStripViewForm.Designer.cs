namespace StripView
{
	partial class HorizMiniStripViewForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HorizMiniStripViewForm));
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.stripViewCtl = new StripView.HorizStripViewControl();
			this.SuspendLayout();
			// 
			// updateTimer
			// 
			this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
			// 
			// stripViewCtl
			// 
			resources.ApplyResources(this.stripViewCtl, "stripViewCtl");
			this.stripViewCtl.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
			this.stripViewCtl.Mode = StripView.HorizMode.RedNameFront;
			this.stripViewCtl.Name = "stripViewCtl";
			// 
			// HorizMiniStripViewForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.stripViewCtl);
			this.MaximizeBox = false;
			this.Name = "HorizMiniStripViewForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HorizMiniStripViewForm_FormClosed);
			this.LocationChanged += new System.EventHandler(this.HorizMiniStripViewForm_LocationChanged);
			this.SizeChanged += new System.EventHandler(this.HorizMiniStripViewForm_SizeChanged);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Timer updateTimer;
		private HorizStripViewControl stripViewCtl;
	}
}
