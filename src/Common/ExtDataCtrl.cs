/*
 * Wraps an ExtDataCoreCtrl in a titled group box. Each model handed to ModelToUI goes through the
 * base handling first and then to the inner control's ModelToEditor.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common
{
    public class ExtDataCtrl : StudioModelEditorBaseCtrl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox gpExtData;
        private ExtDataCoreCtrl extDataCoreCtrl1;
        public ExtDataCtrl()
        {
            InitializeComponent();
        }
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            extDataCoreCtrl1.ModelToEditor(editorModel);
        }
        #region Designer Code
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
        /// <summary>
        /// Sizes and positions are set inline rather than from resources, and the inner control
        /// fills the group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpExtData = new System.Windows.Forms.GroupBox();
            this.extDataCoreCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCoreCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gpExtData.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpExtData
            // 
            this.gpExtData.Controls.Add(this.extDataCoreCtrl1);
            this.gpExtData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpExtData.Location = new System.Drawing.Point(0, 0);
            this.gpExtData.Name = "gpExtData";
            this.gpExtData.Size = new System.Drawing.Size(360, 281);
            this.gpExtData.TabIndex = 0;
            this.gpExtData.TabStop = false;
            this.gpExtData.Text = "扩展数据";
            // 
            // extDataCoreCtrl1
            // 
            this.extDataCoreCtrl1.Context = null;
            this.extDataCoreCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCoreCtrl1.IsReadOnlyMode = false;
            this.extDataCoreCtrl1.Location = new System.Drawing.Point(3, 17);
            this.extDataCoreCtrl1.Name = "extDataCoreCtrl1";
            this.extDataCoreCtrl1.Size = new System.Drawing.Size(354, 261);
            this.extDataCoreCtrl1.TabIndex = 0;
            // 
            // ExtDataCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpExtData);
            this.Name = "ExtDataCtrl";
            this.Size = new System.Drawing.Size(360, 281);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gpExtData.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
