namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    partial class BizFormDataTypeCtrl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.bizDataTypeGridCtrl1 = new VALRELIO.Studio.Controls.Editor.BizForm.BizDataTypeGridCtrl();
            this.bizDataDictTypeGridCtrl1 = new VALRELIO.Studio.Controls.Editor.BizForm.BizDataDictTypeGridCtrl();
            this.bizEnumTypeGridCtrl1 = new VALRELIO.Studio.Controls.Editor.BizForm.BizEnumTypeGridCtrl();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(9, 3);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(495, 25);
            this.miniToolStrip.TabIndex = 3;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Location = new System.Drawing.Point(3, 17);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(495, 25);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip1";
            // 
            // bizDataTypeGridCtrl1
            // 
            this.bizDataTypeGridCtrl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bizDataTypeGridCtrl1.Location = new System.Drawing.Point(0, 0);
            this.bizDataTypeGridCtrl1.Name = "bizDataTypeGridCtrl1";
            this.bizDataTypeGridCtrl1.Size = new System.Drawing.Size(507, 150);
            this.bizDataTypeGridCtrl1.TabIndex = 0;
            // 
            // bizDataDictTypeGridCtrl1
            // 
            this.bizDataDictTypeGridCtrl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bizDataDictTypeGridCtrl1.Location = new System.Drawing.Point(0, 150);
            this.bizDataDictTypeGridCtrl1.Name = "bizDataDictTypeGridCtrl1";
            this.bizDataDictTypeGridCtrl1.Size = new System.Drawing.Size(507, 150);
            this.bizDataDictTypeGridCtrl1.TabIndex = 1;
            // 
            // bizEnumTypeGridCtrl1
            // 
            this.bizEnumTypeGridCtrl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bizEnumTypeGridCtrl1.Location = new System.Drawing.Point(0, 300);
            this.bizEnumTypeGridCtrl1.Name = "bizEnumTypeGridCtrl1";
            this.bizEnumTypeGridCtrl1.Size = new System.Drawing.Size(507, 150);
            this.bizEnumTypeGridCtrl1.TabIndex = 2;
            // 
            // BizFormDataTypeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bizEnumTypeGridCtrl1);
            this.Controls.Add(this.bizDataDictTypeGridCtrl1);
            this.Controls.Add(this.bizDataTypeGridCtrl1);
            this.Name = "BizFormDataTypeCtrl";
            this.Size = new System.Drawing.Size(507, 448);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private BizDataTypeGridCtrl bizDataTypeGridCtrl1;
        private BizDataDictTypeGridCtrl bizDataDictTypeGridCtrl1;
        private BizEnumTypeGridCtrl bizEnumTypeGridCtrl1;
    }
}
