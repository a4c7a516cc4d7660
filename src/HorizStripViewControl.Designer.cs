namespace StripView
{
	partial class HorizStripViewControl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// HorizStripViewControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
			this.DoubleBuffered = true;
			this.Name = "HorizStripViewControl";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.HorizStripControl_Paint);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
