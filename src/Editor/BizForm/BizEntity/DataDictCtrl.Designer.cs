namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    partial class DataDictCtrl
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
            this.label4 = new System.Windows.Forms.Label();
            this.bizddsCtrl = new VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect.BizDataDictSelectCtrl();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "数据字典：";
            // 
            // bizddsCtrl
            // 
            this.bizddsCtrl.Context = null;
            this.bizddsCtrl.DictId = null;
            this.bizddsCtrl.IsReadOnlyMode = false;
            this.bizddsCtrl.Location = new System.Drawing.Point(90, 8);
            this.bizddsCtrl.Name = "bizddsCtrl";
            this.bizddsCtrl.Size = new System.Drawing.Size(234, 21);
            this.bizddsCtrl.TabIndex = 43;
            // 
            // DataDictCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bizddsCtrl);
            this.Controls.Add(this.label4);
            this.Name = "DataDictCtrl";
            this.Size = new System.Drawing.Size(350, 38);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect.BizDataDictSelectCtrl bizddsCtrl;
    }
}
