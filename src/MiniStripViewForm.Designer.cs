namespace StripView
{
    internal partial class MiniStripViewForm
    {
        private System.ComponentModel.IContainer components = null;
        private StripViewControl stripViewCtl;
        private System.Windows.Forms.Timer updateTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiniStripViewForm));
            this.stripViewCtl = new StripViewControl();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // stripViewCtl
            // 
            this.stripViewCtl.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            resources.ApplyResources(this.stripViewCtl, "stripViewCtl");
            this.stripViewCtl.Name = "stripViewCtl";
            this.stripViewCtl.ScoreLeft = 0;
            this.stripViewCtl.ScoreRight = 0;
            this.stripViewCtl.ShowBanner = false;
            this.stripViewCtl.ShowLights = true;
            this.stripViewCtl.ShowTime = true;
            this.stripViewCtl.StateMessage = "";
            this.stripViewCtl.State = null;
            this.stripViewCtl.Time = "3:00";
            // 
            // updateTimer
            // 
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // MiniStripViewForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.stripViewCtl);
            this.MaximizeBox = false;
            this.Name = "MiniStripViewForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MiniStripViewForm_FormClosed);
            this.LocationChanged += new System.EventHandler(this.MiniStripViewForm_LocationChanged);
            this.Resize += new System.EventHandler(this.MiniStripViewForm_Resize);
            this.ResumeLayout(false);
        }
    }
}
