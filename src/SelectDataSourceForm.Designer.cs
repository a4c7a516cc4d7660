namespace StripView
{
  internal partial class SelectDataSourceForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDataSourceForm));
      this.butOk = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.rbSerial = new System.Windows.Forms.RadioButton();
      this.rbCyranoBroadcast = new System.Windows.Forms.RadioButton();
      this.panelSerial = new System.Windows.Forms.Panel();
      this.label2 = new System.Windows.Forms.Label();
      this.cbProtocol = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.cbPort = new System.Windows.Forms.ComboBox();
      this.panelCyrano = new System.Windows.Forms.Panel();
      this.lblCyranoInfo = new System.Windows.Forms.Label();
      this.txtBroadcastPort = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txtStrip = new System.Windows.Forms.TextBox();
      this.lblStrip = new System.Windows.Forms.Label();
      this.butClear = new System.Windows.Forms.Button();
      this.panelForward = new System.Windows.Forms.Panel();
      this.labelFwd = new System.Windows.Forms.Label();
      this.txtReceiverPort = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.rbForwarding = new System.Windows.Forms.RadioButton();
      this.panelSerial.SuspendLayout();
      this.panelCyrano.SuspendLayout();
      this.panelForward.SuspendLayout();
      this.SuspendLayout();
      // 
      // butOk
      // 
      resources.ApplyResources(this.butOk, "butOk");
      this.butOk.Name = "butOk";
      this.butOk.UseVisualStyleBackColor = true;
      this.butOk.Click += new System.EventHandler(this.butOk_Click);
      // 
      // butCancel
      // 
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.butCancel.Name = "butCancel";
      this.butCancel.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // rbSerial
      // 
      resources.ApplyResources(this.rbSerial, "rbSerial");
      this.rbSerial.Name = "rbSerial";
      this.rbSerial.TabStop = true;
      this.rbSerial.UseVisualStyleBackColor = true;
      this.rbSerial.CheckedChanged += new System.EventHandler(this.OnInputChange);
      // 
      // rbCyranoBroadcast
      // 
      resources.ApplyResources(this.rbCyranoBroadcast, "rbCyranoBroadcast");
      this.rbCyranoBroadcast.Name = "rbCyranoBroadcast";
      this.rbCyranoBroadcast.TabStop = true;
      this.rbCyranoBroadcast.UseVisualStyleBackColor = true;
      this.rbCyranoBroadcast.CheckedChanged += new System.EventHandler(this.OnInputChange);
      // 
      // panelSerial
      // 
      resources.ApplyResources(this.panelSerial, "panelSerial");
      this.panelSerial.Controls.Add(this.label2);
      this.panelSerial.Controls.Add(this.cbProtocol);
      this.panelSerial.Controls.Add(this.label6);
      this.panelSerial.Controls.Add(this.cbPort);
      this.panelSerial.Name = "panelSerial";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // cbProtocol
      // 
      resources.ApplyResources(this.cbProtocol, "cbProtocol");
      this.cbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbProtocol.FormattingEnabled = true;
      this.cbProtocol.Name = "cbProtocol";
      this.cbProtocol.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbProtocol_Format);
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // cbPort
      // 
      resources.ApplyResources(this.cbPort, "cbPort");
      this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPort.FormattingEnabled = true;
      this.cbPort.Name = "cbPort";
      // 
      // panelCyrano
      // 
      resources.ApplyResources(this.panelCyrano, "panelCyrano");
      this.panelCyrano.Controls.Add(this.lblCyranoInfo);
      this.panelCyrano.Controls.Add(this.txtBroadcastPort);
      this.panelCyrano.Controls.Add(this.label3);
      this.panelCyrano.Controls.Add(this.txtStrip);
      this.panelCyrano.Controls.Add(this.lblStrip);
      this.panelCyrano.Name = "panelCyrano";
      // 
      // lblCyranoInfo
      // 
      resources.ApplyResources(this.lblCyranoInfo, "lblCyranoInfo");
      this.lblCyranoInfo.Name = "lblCyranoInfo";
      // 
      // txtBroadcastPort
      // 
      resources.ApplyResources(this.txtBroadcastPort, "txtBroadcastPort");
      this.txtBroadcastPort.Name = "txtBroadcastPort";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // txtStrip
      // 
      resources.ApplyResources(this.txtStrip, "txtStrip");
      this.txtStrip.Name = "txtStrip";
      // 
      // lblStrip
      // 
      resources.ApplyResources(this.lblStrip, "lblStrip");
      this.lblStrip.Name = "lblStrip";
      // 
      // butClear
      // 
      resources.ApplyResources(this.butClear, "butClear");
      this.butClear.Name = "butClear";
      this.butClear.UseVisualStyleBackColor = true;
      this.butClear.Click += new System.EventHandler(this.butClear_Click);
      // 
      // panelForward
      // 
      resources.ApplyResources(this.panelForward, "panelForward");
      this.panelForward.Controls.Add(this.labelFwd);
      this.panelForward.Controls.Add(this.txtReceiverPort);
      this.panelForward.Controls.Add(this.label5);
      this.panelForward.Name = "panelForward";
      // 
      // labelFwd
      // 
      resources.ApplyResources(this.labelFwd, "labelFwd");
      this.labelFwd.Name = "labelFwd";
      // 
      // txtReceiverPort
      // 
      resources.ApplyResources(this.txtReceiverPort, "txtReceiverPort");
      this.txtReceiverPort.Name = "txtReceiverPort";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // rbForwarding
      // 
      resources.ApplyResources(this.rbForwarding, "rbForwarding");
      this.rbForwarding.Name = "rbForwarding";
      this.rbForwarding.TabStop = true;
      this.rbForwarding.UseVisualStyleBackColor = true;
      this.rbForwarding.CheckedChanged += new System.EventHandler(this.OnInputChange);
      // 
      // SelectDataSourceForm
      // 
      this.AcceptButton = this.butOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.butCancel;
      this.ControlBox = false;
      this.Controls.Add(this.panelForward);
      this.Controls.Add(this.rbForwarding);
      this.Controls.Add(this.butClear);
      this.Controls.Add(this.panelCyrano);
      this.Controls.Add(this.panelSerial);
      this.Controls.Add(this.rbCyranoBroadcast);
      this.Controls.Add(this.rbSerial);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "SelectDataSourceForm";
      this.panelSerial.ResumeLayout(false);
      this.panelSerial.PerformLayout();
      this.panelCyrano.ResumeLayout(false);
      this.panelCyrano.PerformLayout();
      this.panelForward.ResumeLayout(false);
      this.panelForward.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Button butOk;
    private System.Windows.Forms.Button butCancel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.RadioButton rbSerial;
    private System.Windows.Forms.RadioButton rbCyranoBroadcast;
    private System.Windows.Forms.Panel panelSerial;
    private System.Windows.Forms.Panel panelCyrano;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.ComboBox cbPort;
    private System.Windows.Forms.TextBox txtStrip;
    private System.Windows.Forms.Label lblStrip;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cbProtocol;
    private System.Windows.Forms.TextBox txtBroadcastPort;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label lblCyranoInfo;
    private System.Windows.Forms.Button butClear;
    private System.Windows.Forms.Panel panelForward;
    private System.Windows.Forms.Label labelFwd;
    private System.Windows.Forms.TextBox txtReceiverPort;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.RadioButton rbForwarding;
  }
}
