namespace StripView
{
	partial class CustomStripViewControl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CustomStripViewControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.DoubleBuffered = true;
			this.Name = "CustomStripViewControl";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.HorizStripControl_Paint);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
