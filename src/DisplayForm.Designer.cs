namespace StripView
{
    partial class DisplayForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayForm));
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.bmpAdvertisement = new System.Windows.Forms.PictureBox();
            this.timerStartAds = new System.Windows.Forms.Timer(this.components);
            this.timerHoldAd = new System.Windows.Forms.Timer(this.components);
            this.stripViewCtl = new StripViewControl();
            this.txtBoutID = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.timerError = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmpAdvertisement)).BeginInit();
            this.SuspendLayout();
            // 
            // updateTimer
            // 
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // bmpAdvertisement
            // 
            resources.ApplyResources(this.bmpAdvertisement, "bmpAdvertisement");
            this.bmpAdvertisement.Name = "bmpAdvertisement";
            this.bmpAdvertisement.TabStop = false;
            this.bmpAdvertisement.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bmpAdvertisement_MouseClick);
            // 
            // timerStartAds
            // 
            this.timerStartAds.Interval = 5000;
            this.timerStartAds.Tick += new System.EventHandler(this.timerStartAds_Tick);
            // 
            // timerHoldAd
            // 
            this.timerHoldAd.Interval = 5000;
            this.timerHoldAd.Tick += new System.EventHandler(this.timerHoldAd_Tick);
            // 
            // stripViewCtl
            // 
            this.stripViewCtl.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.stripViewCtl, "stripViewCtl");
            this.stripViewCtl.MainForm = null;
            this.stripViewCtl.Name = "stripViewCtl";
            this.stripViewCtl.ScoreLeft = 0;
            this.stripViewCtl.ScoreRight = 0;
            this.stripViewCtl.ShowBanner = true;
            this.stripViewCtl.ShowLights = true;
            this.stripViewCtl.ShowScores = true;
            this.stripViewCtl.ShowTime = true;
            this.stripViewCtl.State = null;
            this.stripViewCtl.StateMessage = "";
            this.stripViewCtl.Time = "3:00";
            // 
            // txtBoutID
            // 
            resources.ApplyResources(this.txtBoutID, "txtBoutID");
            this.txtBoutID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.txtBoutID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoutID.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.txtBoutID.Name = "txtBoutID";
            this.txtBoutID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoutID_KeyPress);
            this.txtBoutID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoutID_KeyUp);
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Name = "lblError";
            // 
            // timerError
            // 
            this.timerError.Interval = 5000;
            this.timerError.Tick += new System.EventHandler(this.timerError_Tick);
            // 
            // DisplayForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtBoutID);
            this.Controls.Add(this.stripViewCtl);
            this.Controls.Add(this.bmpAdvertisement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DisplayForm";
            this.Load += new System.EventHandler(this.DisplayForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmpAdvertisement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer updateTimer;
        private System.Windows.Forms.PictureBox bmpAdvertisement;
        private System.Windows.Forms.Timer timerStartAds;
        private System.Windows.Forms.Timer timerHoldAd;
        private StripViewControl stripViewCtl;
        private System.Windows.Forms.TextBox txtBoutID;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Timer timerError;

    }
}
