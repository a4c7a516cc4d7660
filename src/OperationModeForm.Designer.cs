namespace StripView
{
    internal partial class OperationModeForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbSingle;
        private System.Windows.Forms.RadioButton rbMulti;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lblCountdown;
        private System.Windows.Forms.Timer startTimer;
        private System.Windows.Forms.Button butCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationModeForm));
            this.label1 = new System.Windows.Forms.Label();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.rbMulti = new System.Windows.Forms.RadioButton();
            this.butOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lblCountdown = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.startTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // rbSingle
            // 
            resources.ApplyResources(this.rbSingle, "rbSingle");
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.TabStop = true;
            this.toolTip1.SetToolTip(this.rbSingle, resources.GetString("rbSingle.ToolTip"));
            this.rbSingle.UseVisualStyleBackColor = true;
            this.rbSingle.CheckedChanged += new System.EventHandler(this.rbSingle_CheckedChanged);
            // 
            // rbMulti
            // 
            resources.ApplyResources(this.rbMulti, "rbMulti");
            this.rbMulti.Name = "rbMulti";
            this.rbMulti.TabStop = true;
            this.toolTip1.SetToolTip(this.rbMulti, resources.GetString("rbMulti.ToolTip"));
            this.rbMulti.UseVisualStyleBackColor = true;
            this.rbMulti.CheckedChanged += new System.EventHandler(this.rbMulti_CheckedChanged);
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.toolTip1.SetToolTip(this.butOk, resources.GetString("butOk.ToolTip"));
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // cbLanguage
            // 
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Sorted = true;
            this.toolTip1.SetToolTip(this.cbLanguage, resources.GetString("cbLanguage.ToolTip"));
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // lblCountdown
            // 
            resources.ApplyResources(this.lblCountdown, "lblCountdown");
            this.lblCountdown.Name = "lblCountdown";
            this.toolTip1.SetToolTip(this.lblCountdown, resources.GetString("lblCountdown.ToolTip"));
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.toolTip1.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // startTimer
            // 
            this.startTimer.Enabled = true;
            this.startTimer.Interval = 1000;
            this.startTimer.Tick += new System.EventHandler(this.startTimer_Tick);
            // 
            // OperationModeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.lblCountdown);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.rbMulti);
            this.Controls.Add(this.rbSingle);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "OperationModeForm";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
