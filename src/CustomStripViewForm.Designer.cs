namespace StripView
{
	partial class CustomStripViewForm
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomStripViewForm));
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.stripViewCtl = new StripView.CustomStripViewControl();
			this.SuspendLayout();
			// 
			// updateTimer
			// 
			this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
			// 
			// stripViewCtl
			// 
			resources.ApplyResources(this.stripViewCtl, "stripViewCtl");
			this.stripViewCtl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.stripViewCtl.Mode = StripView.HorizMode.RedNameFront;
			this.stripViewCtl.Name = "stripViewCtl";
			// 
			// CustomStripViewForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.stripViewCtl);
			this.MaximizeBox = false;
			this.Name = "CustomStripViewForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CustomStripViewForm_FormClosed);
			this.LocationChanged += new System.EventHandler(this.CustomStripViewForm_LocationChanged);
			this.SizeChanged += new System.EventHandler(this.CustomStripViewForm_SizeChanged);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Timer updateTimer;
		private CustomStripViewControl stripViewCtl;
	}
}
