namespace StripView
{
    partial class AlignResizeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlignResizeForm));
            this.cbPrimary = new System.Windows.Forms.ComboBox();
            this.lbWindows = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbSameSize = new System.Windows.Forms.RadioButton();
            this.rbSameWidth = new System.Windows.Forms.RadioButton();
            this.rbSameHeight = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbAlignBottom = new System.Windows.Forms.RadioButton();
            this.rbAlignTop = new System.Windows.Forms.RadioButton();
            this.rbAlignRight = new System.Windows.Forms.RadioButton();
            this.rbAlignLeft = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.butApply = new System.Windows.Forms.Button();
            this.butSelAll = new System.Windows.Forms.Button();
            this.butSelNone = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbPrimary
            // 
            resources.ApplyResources(this.cbPrimary, "cbPrimary");
            this.cbPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrimary.FormattingEnabled = true;
            this.cbPrimary.Name = "cbPrimary";
            this.cbPrimary.SelectedIndexChanged += new System.EventHandler(this.cbPrimary_SelectedIndexChanged);
            this.cbPrimary.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbPrimary_Format);
            // 
            // lbWindows
            // 
            resources.ApplyResources(this.lbWindows, "lbWindows");
            this.lbWindows.CheckOnClick = true;
            this.lbWindows.FormattingEnabled = true;
            this.lbWindows.Name = "lbWindows";
            this.lbWindows.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbWindows_Format);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbSameSize
            // 
            resources.ApplyResources(this.rbSameSize, "rbSameSize");
            this.rbSameSize.Name = "rbSameSize";
            this.rbSameSize.TabStop = true;
            this.rbSameSize.UseVisualStyleBackColor = true;
            // 
            // rbSameWidth
            // 
            resources.ApplyResources(this.rbSameWidth, "rbSameWidth");
            this.rbSameWidth.Name = "rbSameWidth";
            this.rbSameWidth.TabStop = true;
            this.rbSameWidth.UseVisualStyleBackColor = true;
            // 
            // rbSameHeight
            // 
            resources.ApplyResources(this.rbSameHeight, "rbSameHeight");
            this.rbSameHeight.Name = "rbSameHeight";
            this.rbSameHeight.TabStop = true;
            this.rbSameHeight.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rbAlignBottom);
            this.groupBox1.Controls.Add(this.rbAlignTop);
            this.groupBox1.Controls.Add(this.rbAlignRight);
            this.groupBox1.Controls.Add(this.rbAlignLeft);
            this.groupBox1.Controls.Add(this.rbSameHeight);
            this.groupBox1.Controls.Add(this.rbSameWidth);
            this.groupBox1.Controls.Add(this.rbSameSize);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbAlignBottom
            // 
            resources.ApplyResources(this.rbAlignBottom, "rbAlignBottom");
            this.rbAlignBottom.Name = "rbAlignBottom";
            this.rbAlignBottom.TabStop = true;
            this.rbAlignBottom.UseVisualStyleBackColor = true;
            // 
            // rbAlignTop
            // 
            resources.ApplyResources(this.rbAlignTop, "rbAlignTop");
            this.rbAlignTop.Name = "rbAlignTop";
            this.rbAlignTop.TabStop = true;
            this.rbAlignTop.UseVisualStyleBackColor = true;
            // 
            // rbAlignRight
            // 
            resources.ApplyResources(this.rbAlignRight, "rbAlignRight");
            this.rbAlignRight.Name = "rbAlignRight";
            this.rbAlignRight.TabStop = true;
            this.rbAlignRight.UseVisualStyleBackColor = true;
            // 
            // rbAlignLeft
            // 
            resources.ApplyResources(this.rbAlignLeft, "rbAlignLeft");
            this.rbAlignLeft.Name = "rbAlignLeft";
            this.rbAlignLeft.TabStop = true;
            this.rbAlignLeft.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // butApply
            // 
            resources.ApplyResources(this.butApply, "butApply");
            this.butApply.Name = "butApply";
            this.butApply.UseVisualStyleBackColor = true;
            this.butApply.Click += new System.EventHandler(this.butApply_Click);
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
            // AlignResizeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butSelNone);
            this.Controls.Add(this.butSelAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.butApply);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbWindows);
            this.Controls.Add(this.cbPrimary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlignResizeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbPrimary;
        private System.Windows.Forms.CheckedListBox lbWindows;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbSameSize;
        private System.Windows.Forms.RadioButton rbSameWidth;
        private System.Windows.Forms.RadioButton rbSameHeight;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbAlignBottom;
        private System.Windows.Forms.RadioButton rbAlignTop;
        private System.Windows.Forms.RadioButton rbAlignRight;
        private System.Windows.Forms.RadioButton rbAlignLeft;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butApply;
        private System.Windows.Forms.Button butSelAll;
        private System.Windows.Forms.Button butSelNone;
    }
}
