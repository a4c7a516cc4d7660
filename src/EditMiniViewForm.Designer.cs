namespace StripView
{
	partial class EditMiniViewForm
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMiniViewForm));
			this.label1 = new System.Windows.Forms.Label();
			this.txtStripNum = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDisplayName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.udX = new System.Windows.Forms.NumericUpDown();
			this.udY = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.udWidth = new System.Windows.Forms.NumericUpDown();
			this.udHeight = new System.Windows.Forms.NumericUpDown();
			this.rbVertical = new System.Windows.Forms.RadioButton();
			this.rbHorizontal = new System.Windows.Forms.RadioButton();
			this.cbHorizMode = new System.Windows.Forms.ComboBox();
			this.chkHideFrame = new System.Windows.Forms.CheckBox();
			this.chkInvert = new System.Windows.Forms.CheckBox();
			this.chkMirror = new System.Windows.Forms.CheckBox();
			this.chkHideLights = new System.Windows.Forms.CheckBox();
			this.chkHideStatus = new System.Windows.Forms.CheckBox();
			this.chkHideClock = new System.Windows.Forms.CheckBox();
			this.chkBlueBackground = new System.Windows.Forms.CheckBox();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txtStripNum
			// 
			resources.ApplyResources(this.txtStripNum, "txtStripNum");
			this.txtStripNum.Name = "txtStripNum";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtDisplayName
			// 
			resources.ApplyResources(this.txtDisplayName, "txtDisplayName");
			this.txtDisplayName.Name = "txtDisplayName";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// udX
			// 
			resources.ApplyResources(this.udX, "udX");
			this.udX.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.udX.Minimum = new decimal(new int[] {
			10000,
			0,
			0,
			-2147483648});
			this.udX.Name = "udX";
			// 
			// udY
			// 
			resources.ApplyResources(this.udY, "udY");
			this.udY.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.udY.Minimum = new decimal(new int[] {
			10000,
			0,
			0,
			-2147483648});
			this.udY.Name = "udY";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// udWidth
			// 
			resources.ApplyResources(this.udWidth, "udWidth");
			this.udWidth.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.udWidth.Name = "udWidth";
			// 
			// udHeight
			// 
			resources.ApplyResources(this.udHeight, "udHeight");
			this.udHeight.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.udHeight.Name = "udHeight";
			// 
			// rbVertical
			// 
			resources.ApplyResources(this.rbVertical, "rbVertical");
			this.rbVertical.Name = "rbVertical";
			this.rbVertical.TabStop = true;
			this.rbVertical.UseVisualStyleBackColor = true;
			// 
			// rbHorizontal
			// 
			resources.ApplyResources(this.rbHorizontal, "rbHorizontal");
			this.rbHorizontal.Name = "rbHorizontal";
			this.rbHorizontal.TabStop = true;
			this.rbHorizontal.UseVisualStyleBackColor = true;
			this.rbHorizontal.CheckedChanged += new System.EventHandler(this.rbHorizontal_CheckedChanged);
			// 
			// cbHorizMode
			// 
			resources.ApplyResources(this.cbHorizMode, "cbHorizMode");
			this.cbHorizMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbHorizMode.FormattingEnabled = true;
			this.cbHorizMode.Name = "cbHorizMode";
			// 
			// chkHideFrame
			// 
			resources.ApplyResources(this.chkHideFrame, "chkHideFrame");
			this.chkHideFrame.Name = "chkHideFrame";
			this.chkHideFrame.UseVisualStyleBackColor = true;
			// 
			// chkInvert
			// 
			resources.ApplyResources(this.chkInvert, "chkInvert");
			this.chkInvert.Name = "chkInvert";
			this.chkInvert.UseVisualStyleBackColor = true;
			// 
			// chkMirror
			// 
			resources.ApplyResources(this.chkMirror, "chkMirror");
			this.chkMirror.Name = "chkMirror";
			this.chkMirror.UseVisualStyleBackColor = true;
			// 
			// chkHideLights
			// 
			resources.ApplyResources(this.chkHideLights, "chkHideLights");
			this.chkHideLights.Name = "chkHideLights";
			this.chkHideLights.UseVisualStyleBackColor = true;
			// 
			// chkHideStatus
			// 
			resources.ApplyResources(this.chkHideStatus, "chkHideStatus");
			this.chkHideStatus.Name = "chkHideStatus";
			this.chkHideStatus.UseVisualStyleBackColor = true;
			// 
			// chkHideClock
			// 
			resources.ApplyResources(this.chkHideClock, "chkHideClock");
			this.chkHideClock.Name = "chkHideClock";
			this.chkHideClock.UseVisualStyleBackColor = true;
			// 
			// chkBlueBackground
			// 
			resources.ApplyResources(this.chkBlueBackground, "chkBlueBackground");
			this.chkBlueBackground.Name = "chkBlueBackground";
			this.chkBlueBackground.UseVisualStyleBackColor = true;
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
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			// 
			// EditMiniViewForm
			// 
			this.AcceptButton = this.butOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.chkBlueBackground);
			this.Controls.Add(this.chkHideClock);
			this.Controls.Add(this.chkHideStatus);
			this.Controls.Add(this.chkHideLights);
			this.Controls.Add(this.chkMirror);
			this.Controls.Add(this.chkInvert);
			this.Controls.Add(this.chkHideFrame);
			this.Controls.Add(this.cbHorizMode);
			this.Controls.Add(this.rbHorizontal);
			this.Controls.Add(this.rbVertical);
			this.Controls.Add(this.udHeight);
			this.Controls.Add(this.udWidth);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.udY);
			this.Controls.Add(this.udX);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtDisplayName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtStripNum);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditMiniViewForm";
			((System.ComponentModel.ISupportInitialize)(this.udX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtStripNum;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDisplayName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown udX;
		private System.Windows.Forms.NumericUpDown udY;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown udWidth;
		private System.Windows.Forms.NumericUpDown udHeight;
		private System.Windows.Forms.RadioButton rbVertical;
		private System.Windows.Forms.RadioButton rbHorizontal;
		private System.Windows.Forms.ComboBox cbHorizMode;
		private System.Windows.Forms.CheckBox chkHideFrame;
		private System.Windows.Forms.CheckBox chkInvert;
		private System.Windows.Forms.CheckBox chkMirror;
		private System.Windows.Forms.CheckBox chkHideLights;
		private System.Windows.Forms.CheckBox chkHideStatus;
		private System.Windows.Forms.CheckBox chkHideClock;
		private System.Windows.Forms.CheckBox chkBlueBackground;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butCancel;
	}
}
