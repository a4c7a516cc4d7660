namespace StripView
{
    partial class TileAllForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TileAllForm));
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.udRows = new System.Windows.Forms.NumericUpDown();
            this.udCols = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbVert = new System.Windows.Forms.RadioButton();
            this.rbHoriz = new System.Windows.Forms.RadioButton();
            this.lblCount = new System.Windows.Forms.Label();
            this.lbViews = new System.Windows.Forms.CheckedListBox();
            this.cbScreen = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.butSelAll = new System.Windows.Forms.Button();
            this.butSelNone = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.udRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCols)).BeginInit();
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
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // udRows
            // 
            resources.ApplyResources(this.udRows, "udRows");
            this.udRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRows.Name = "udRows";
            this.udRows.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // udCols
            // 
            resources.ApplyResources(this.udCols, "udCols");
            this.udCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udCols.Name = "udCols";
            this.udCols.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtHeight
            // 
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.Name = "txtHeight";
            // 
            // txtWidth
            // 
            resources.ApplyResources(this.txtWidth, "txtWidth");
            this.txtWidth.Name = "txtWidth";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rbVert
            // 
            resources.ApplyResources(this.rbVert, "rbVert");
            this.rbVert.Name = "rbVert";
            this.rbVert.UseVisualStyleBackColor = true;
            // 
            // rbHoriz
            // 
            resources.ApplyResources(this.rbHoriz, "rbHoriz");
            this.rbHoriz.Checked = true;
            this.rbHoriz.Name = "rbHoriz";
            this.rbHoriz.TabStop = true;
            this.rbHoriz.UseVisualStyleBackColor = true;
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // lbViews
            // 
            this.lbViews.CheckOnClick = true;
            this.lbViews.FormattingEnabled = true;
            resources.ApplyResources(this.lbViews, "lbViews");
            this.lbViews.Name = "lbViews";
            this.lbViews.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbViews_Format);
            this.lbViews.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbViews_ItemCheck);
            // 
            // cbScreen
            // 
            this.cbScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScreen.FormattingEnabled = true;
            resources.ApplyResources(this.cbScreen, "cbScreen");
            this.cbScreen.Name = "cbScreen";
            this.cbScreen.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbScreen_Format);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // butSelAll
            // 
            resources.ApplyResources(this.butSelAll, "butSelAll");
            this.butSelAll.Name = "butSelAll";
            this.butSelAll.UseVisualStyleBackColor = true;
            this.butSelAll.Click += new System.EventHandler(this.butSelAll_Click);
            // 
            // butSelNone
            // 
            resources.ApplyResources(this.butSelNone, "butSelNone");
            this.butSelNone.Name = "butSelNone";
            this.butSelNone.UseVisualStyleBackColor = true;
            this.butSelNone.Click += new System.EventHandler(this.butSelNone_Click);
            // 
            // TileAllForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.butSelNone);
            this.Controls.Add(this.butSelAll);
            this.Controls.Add(this.cbScreen);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.rbHoriz);
            this.Controls.Add(this.rbVert);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.udCols);
            this.Controls.Add(this.udRows);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lbViews);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "TileAllForm";
            this.Load += new System.EventHandler(this.TileAllForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCols)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.NumericUpDown udRows;
        private System.Windows.Forms.NumericUpDown udCols;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbVert;
        private System.Windows.Forms.RadioButton rbHoriz;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.CheckedListBox lbViews;
        private System.Windows.Forms.ComboBox cbScreen;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button butSelAll;
        private System.Windows.Forms.Button butSelNone;
    }
}
