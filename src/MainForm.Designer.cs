namespace StripView
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbScreen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBanner;
        private System.Windows.Forms.GroupBox gbLeftComp;
        private System.Windows.Forms.ComboBox cbLeftCountry;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtLeftName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbRightComp;
        private System.Windows.Forms.ComboBox cbRightCountry;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRightName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblShowAds;
        private System.Windows.Forms.ListBox lbAdFiles;
        private System.Windows.Forms.Button butRemoveAd;
        private System.Windows.Forms.Button butNewAd;
        private System.Windows.Forms.Label lblAdImages;
        private System.Windows.Forms.ComboBox cbAdIdleMinutes;
        private System.Windows.Forms.CheckBox chkEnableAds;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbRotateAdSeconds;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox txtLogoFile;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button butBrowseLogo;
        private System.Windows.Forms.CheckBox chkMirrorMode;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.Button butDataSource;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button butBrowseLeft;
        private System.Windows.Forms.TextBox txtLeftPhotoFile;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button butBrowseRight;
        private System.Windows.Forms.TextBox txtRightPhotoFile;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button butClear;
        private System.Windows.Forms.CheckBox chkNoLights;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkNoClock;
        private System.Windows.Forms.RadioButton rbDispRight;
        private System.Windows.Forms.RadioButton rbDispLeft;
        private System.Windows.Forms.RadioButton rbDispBoth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkNoScores;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtScanHost;
        private System.Windows.Forms.Label lblScanIP;
        private System.Windows.Forms.TextBox txtScanStrip;
        private System.Windows.Forms.Label label13;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cbScreen = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.butDataSource = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBanner = new System.Windows.Forms.TextBox();
            this.gbLeftComp = new System.Windows.Forms.GroupBox();
            this.cbLeftCountry = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLeftName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbRightComp = new System.Windows.Forms.GroupBox();
            this.cbRightCountry = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRightName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbRotateAdSeconds = new System.Windows.Forms.ComboBox();
            this.lblShowAds = new System.Windows.Forms.Label();
            this.lbAdFiles = new System.Windows.Forms.ListBox();
            this.butRemoveAd = new System.Windows.Forms.Button();
            this.butNewAd = new System.Windows.Forms.Button();
            this.lblAdImages = new System.Windows.Forms.Label();
            this.cbAdIdleMinutes = new System.Windows.Forms.ComboBox();
            this.chkEnableAds = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.txtLogoFile = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.butBrowseLogo = new System.Windows.Forms.Button();
            this.chkMirrorMode = new System.Windows.Forms.CheckBox();
            this.butBrowseLeft = new System.Windows.Forms.Button();
            this.txtLeftPhotoFile = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.butBrowseRight = new System.Windows.Forms.Button();
            this.txtRightPhotoFile = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.butClear = new System.Windows.Forms.Button();
            this.chkNoLights = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkNoScores = new System.Windows.Forms.CheckBox();
            this.rbDispRight = new System.Windows.Forms.RadioButton();
            this.rbDispLeft = new System.Windows.Forms.RadioButton();
            this.rbDispBoth = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.chkNoClock = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtScanStrip = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtScanHost = new System.Windows.Forms.TextBox();
            this.lblScanIP = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbLeftComp.SuspendLayout();
            this.gbRightComp.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbScreen
            // 
            resources.ApplyResources(this.cbScreen, "cbScreen");
            this.cbScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScreen.FormattingEnabled = true;
            this.cbScreen.Name = "cbScreen";
            this.cbScreen.SelectedIndexChanged += new System.EventHandler(this.cbScreen_SelectedIndexChanged);
            this.cbScreen.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbScreen_Format);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblDataSource);
            this.panel1.Controls.Add(this.butDataSource);
            this.panel1.Controls.Add(this.cbScreen);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblDataSource
            // 
            resources.ApplyResources(this.lblDataSource, "lblDataSource");
            this.lblDataSource.Name = "lblDataSource";
            // 
            // butDataSource
            // 
            resources.ApplyResources(this.butDataSource, "butDataSource");
            this.butDataSource.Name = "butDataSource";
            this.butDataSource.UseVisualStyleBackColor = true;
            this.butDataSource.Click += new System.EventHandler(this.butDataSource_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtBanner
            // 
            resources.ApplyResources(this.txtBanner, "txtBanner");
            this.txtBanner.Name = "txtBanner";
            this.txtBanner.TextChanged += new System.EventHandler(this.txtBanner_TextChanged);
            // 
            // gbLeftComp
            // 
            resources.ApplyResources(this.gbLeftComp, "gbLeftComp");
            this.gbLeftComp.Controls.Add(this.cbLeftCountry);
            this.gbLeftComp.Controls.Add(this.label4);
            this.gbLeftComp.Controls.Add(this.txtLeftName);
            this.gbLeftComp.Controls.Add(this.label3);
            this.gbLeftComp.ForeColor = System.Drawing.Color.DarkRed;
            this.gbLeftComp.Name = "gbLeftComp";
            this.gbLeftComp.TabStop = false;
            // 
            // cbLeftCountry
            // 
            resources.ApplyResources(this.cbLeftCountry, "cbLeftCountry");
            this.cbLeftCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbLeftCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbLeftCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftCountry.FormattingEnabled = true;
            this.cbLeftCountry.Name = "cbLeftCountry";
            this.cbLeftCountry.Sorted = true;
            this.cbLeftCountry.SelectedIndexChanged += new System.EventHandler(this.cbLeftCountry_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtLeftName
            // 
            resources.ApplyResources(this.txtLeftName, "txtLeftName");
            this.txtLeftName.Name = "txtLeftName";
            this.txtLeftName.TextChanged += new System.EventHandler(this.txtLeftName_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // gbRightComp
            // 
            resources.ApplyResources(this.gbRightComp, "gbRightComp");
            this.gbRightComp.Controls.Add(this.cbRightCountry);
            this.gbRightComp.Controls.Add(this.label5);
            this.gbRightComp.Controls.Add(this.txtRightName);
            this.gbRightComp.Controls.Add(this.label7);
            this.gbRightComp.ForeColor = System.Drawing.Color.DarkGreen;
            this.gbRightComp.Name = "gbRightComp";
            this.gbRightComp.TabStop = false;
            // 
            // cbRightCountry
            // 
            resources.ApplyResources(this.cbRightCountry, "cbRightCountry");
            this.cbRightCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbRightCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbRightCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightCountry.FormattingEnabled = true;
            this.cbRightCountry.Name = "cbRightCountry";
            this.cbRightCountry.Sorted = true;
            this.cbRightCountry.SelectedIndexChanged += new System.EventHandler(this.cbRightCountry_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtRightName
            // 
            resources.ApplyResources(this.txtRightName, "txtRightName");
            this.txtRightName.Name = "txtRightName";
            this.txtRightName.TextChanged += new System.EventHandler(this.txtRightName_TextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cbRotateAdSeconds);
            this.groupBox3.Controls.Add(this.lblShowAds);
            this.groupBox3.Controls.Add(this.lbAdFiles);
            this.groupBox3.Controls.Add(this.butRemoveAd);
            this.groupBox3.Controls.Add(this.butNewAd);
            this.groupBox3.Controls.Add(this.lblAdImages);
            this.groupBox3.Controls.Add(this.cbAdIdleMinutes);
            this.groupBox3.Controls.Add(this.chkEnableAds);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbRotateAdSeconds
            // 
            resources.ApplyResources(this.cbRotateAdSeconds, "cbRotateAdSeconds");
            this.cbRotateAdSeconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRotateAdSeconds.FormattingEnabled = true;
            this.cbRotateAdSeconds.Name = "cbRotateAdSeconds";
            this.cbRotateAdSeconds.SelectedIndexChanged += new System.EventHandler(this.cbRotateAdSeconds_SelectedIndexChanged);
            this.cbRotateAdSeconds.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbRotateAdSeconds_Format);
            // 
            // lblShowAds
            // 
            resources.ApplyResources(this.lblShowAds, "lblShowAds");
            this.lblShowAds.Name = "lblShowAds";
            // 
            // lbAdFiles
            // 
            resources.ApplyResources(this.lbAdFiles, "lbAdFiles");
            this.lbAdFiles.FormattingEnabled = true;
            this.lbAdFiles.Name = "lbAdFiles";
            // 
            // butRemoveAd
            // 
            resources.ApplyResources(this.butRemoveAd, "butRemoveAd");
            this.butRemoveAd.Name = "butRemoveAd";
            this.butRemoveAd.UseVisualStyleBackColor = true;
            this.butRemoveAd.Click += new System.EventHandler(this.butRemoveAd_Click);
            // 
            // butNewAd
            // 
            resources.ApplyResources(this.butNewAd, "butNewAd");
            this.butNewAd.Name = "butNewAd";
            this.butNewAd.UseVisualStyleBackColor = true;
            this.butNewAd.Click += new System.EventHandler(this.butNewAd_Click);
            // 
            // lblAdImages
            // 
            resources.ApplyResources(this.lblAdImages, "lblAdImages");
            this.lblAdImages.Name = "lblAdImages";
            // 
            // cbAdIdleMinutes
            // 
            resources.ApplyResources(this.cbAdIdleMinutes, "cbAdIdleMinutes");
            this.cbAdIdleMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdIdleMinutes.FormattingEnabled = true;
            this.cbAdIdleMinutes.Name = "cbAdIdleMinutes";
            this.cbAdIdleMinutes.SelectedIndexChanged += new System.EventHandler(this.cbAdIdleMinutes_SelectedIndexChanged);
            this.cbAdIdleMinutes.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbAdIdleMinutes_Format);
            // 
            // chkEnableAds
            // 
            resources.ApplyResources(this.chkEnableAds, "chkEnableAds");
            this.chkEnableAds.Name = "chkEnableAds";
            this.chkEnableAds.UseVisualStyleBackColor = true;
            this.chkEnableAds.CheckedChanged += new System.EventHandler(this.chkEnableAds_CheckedChanged);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.RestoreDirectory = true;
            // 
            // txtLogoFile
            // 
            resources.ApplyResources(this.txtLogoFile, "txtLogoFile");
            this.txtLogoFile.Name = "txtLogoFile";
            this.txtLogoFile.ReadOnly = true;
            this.txtLogoFile.TextChanged += new System.EventHandler(this.txtLogoFile_TextChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // butBrowseLogo
            // 
            resources.ApplyResources(this.butBrowseLogo, "butBrowseLogo");
            this.butBrowseLogo.Name = "butBrowseLogo";
            this.butBrowseLogo.UseVisualStyleBackColor = true;
            this.butBrowseLogo.Click += new System.EventHandler(this.butBrowseLogo_Click);
            // 
            // chkMirrorMode
            // 
            resources.ApplyResources(this.chkMirrorMode, "chkMirrorMode");
            this.chkMirrorMode.Name = "chkMirrorMode";
            this.chkMirrorMode.UseVisualStyleBackColor = true;
            this.chkMirrorMode.CheckedChanged += new System.EventHandler(this.chkMirrorMode_CheckedChanged);
            // 
            // butBrowseLeft
            // 
            resources.ApplyResources(this.butBrowseLeft, "butBrowseLeft");
            this.butBrowseLeft.Name = "butBrowseLeft";
            this.butBrowseLeft.UseVisualStyleBackColor = true;
            this.butBrowseLeft.Click += new System.EventHandler(this.butBrowseLeft_Click);
            // 
            // txtLeftPhotoFile
            // 
            resources.ApplyResources(this.txtLeftPhotoFile, "txtLeftPhotoFile");
            this.txtLeftPhotoFile.Name = "txtLeftPhotoFile";
            this.txtLeftPhotoFile.TextChanged += new System.EventHandler(this.txtLeftPhotoFile_TextChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // butBrowseRight
            // 
            resources.ApplyResources(this.butBrowseRight, "butBrowseRight");
            this.butBrowseRight.Name = "butBrowseRight";
            this.butBrowseRight.UseVisualStyleBackColor = true;
            this.butBrowseRight.Click += new System.EventHandler(this.butBrowseRight_Click);
            // 
            // txtRightPhotoFile
            // 
            resources.ApplyResources(this.txtRightPhotoFile, "txtRightPhotoFile");
            this.txtRightPhotoFile.Name = "txtRightPhotoFile";
            this.txtRightPhotoFile.TextChanged += new System.EventHandler(this.txtRightPhotoFile_TextChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // butClear
            // 
            resources.ApplyResources(this.butClear, "butClear");
            this.butClear.Name = "butClear";
            this.butClear.UseVisualStyleBackColor = true;
            this.butClear.Click += new System.EventHandler(this.butClear_Click);
            // 
            // chkNoLights
            // 
            resources.ApplyResources(this.chkNoLights, "chkNoLights");
            this.chkNoLights.Name = "chkNoLights";
            this.chkNoLights.UseVisualStyleBackColor = true;
            this.chkNoLights.CheckedChanged += new System.EventHandler(this.chkNoLights_CheckedChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkNoScores);
            this.groupBox1.Controls.Add(this.rbDispRight);
            this.groupBox1.Controls.Add(this.rbDispLeft);
            this.groupBox1.Controls.Add(this.rbDispBoth);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.chkNoClock);
            this.groupBox1.Controls.Add(this.txtLogoFile);
            this.groupBox1.Controls.Add(this.chkNoLights);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtBanner);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.butBrowseLogo);
            this.groupBox1.Controls.Add(this.chkMirrorMode);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // chkNoScores
            // 
            resources.ApplyResources(this.chkNoScores, "chkNoScores");
            this.chkNoScores.Name = "chkNoScores";
            this.chkNoScores.UseVisualStyleBackColor = true;
            this.chkNoScores.CheckedChanged += new System.EventHandler(this.chkNoScores_CheckedChanged);
            // 
            // rbDispRight
            // 
            resources.ApplyResources(this.rbDispRight, "rbDispRight");
            this.rbDispRight.Name = "rbDispRight";
            this.rbDispRight.TabStop = true;
            this.rbDispRight.UseVisualStyleBackColor = true;
            this.rbDispRight.CheckedChanged += new System.EventHandler(this.rbSideMode_Changed);
            // 
            // rbDispLeft
            // 
            resources.ApplyResources(this.rbDispLeft, "rbDispLeft");
            this.rbDispLeft.Name = "rbDispLeft";
            this.rbDispLeft.TabStop = true;
            this.rbDispLeft.UseVisualStyleBackColor = true;
            this.rbDispLeft.CheckedChanged += new System.EventHandler(this.rbSideMode_Changed);
            // 
            // rbDispBoth
            // 
            resources.ApplyResources(this.rbDispBoth, "rbDispBoth");
            this.rbDispBoth.Name = "rbDispBoth";
            this.rbDispBoth.TabStop = true;
            this.rbDispBoth.UseVisualStyleBackColor = true;
            this.rbDispBoth.CheckedChanged += new System.EventHandler(this.rbSideMode_Changed);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // chkNoClock
            // 
            resources.ApplyResources(this.chkNoClock, "chkNoClock");
            this.chkNoClock.Name = "chkNoClock";
            this.chkNoClock.UseVisualStyleBackColor = true;
            this.chkNoClock.CheckedChanged += new System.EventHandler(this.chkNoClock_CheckedChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtScanStrip);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtScanHost);
            this.groupBox2.Controls.Add(this.lblScanIP);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtScanStrip
            // 
            resources.ApplyResources(this.txtScanStrip, "txtScanStrip");
            this.txtScanStrip.Name = "txtScanStrip";
            this.txtScanStrip.TextChanged += new System.EventHandler(this.txtScanStrip_TextChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtScanHost
            // 
            resources.ApplyResources(this.txtScanHost, "txtScanHost");
            this.txtScanHost.Name = "txtScanHost";
            this.txtScanHost.TextChanged += new System.EventHandler(this.txtScanHost_TextChanged);
            // 
            // lblScanIP
            // 
            resources.ApplyResources(this.lblScanIP, "lblScanIP");
            this.lblScanIP.Name = "lblScanIP";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butClear);
            this.Controls.Add(this.butBrowseRight);
            this.Controls.Add(this.txtRightPhotoFile);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.butBrowseLeft);
            this.Controls.Add(this.txtLeftPhotoFile);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbRightComp);
            this.Controls.Add(this.gbLeftComp);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbLeftComp.ResumeLayout(false);
            this.gbLeftComp.PerformLayout();
            this.gbRightComp.ResumeLayout(false);
            this.gbRightComp.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
