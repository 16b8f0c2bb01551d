/*
 * Lays out a WinForms editor for a business field's data type. A left panel stacks a data-type
 * info control above a description control, and a right-docked panel holds an extended-data
 * control. A 3-pixel splitter sits at the left edge. The constructor builds the whole layout
 * through InitializeComponent, and ModelToUI adds nothing beyond its base call.
 */
using System.Windows.Forms;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 业务建模-业务字段-数据类型编辑控件
    /// </summary>
    public class BizDataTypeEditor : StudioModelEditorBaseCtrl
    {
        #region Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fills the space left once the splitter and the right panel have docked; inside it, the
        /// description control fills whatever height the top-docked data-type panel leaves.
        /// </summary>
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlDataType;
        private BizDataTypeBaseInfo bizDataTypeCtrl1;
        private DescriptionCtrl descriptionCtrl1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Fills panel1, the 277-pixel-wide panel docked to the right edge.
        /// </summary>
        private ExtDataCtrl extDataCtrl1;

        #endregion

        #region Constructions

        /// <summary>
        /// 构造函数
        /// </summary>
        public BizDataTypeEditor()
        {
            InitializeComponent();
        }

        #endregion

        #region Common Methods

        protected override void ModelToUI(object editorModel)
        {
            // Passes the model to the base implementation unchanged.
            base.ModelToUI(editorModel);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not on the
            // finalizer path, where managed objects may already have been collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.descriptionCtrl1 = new DescriptionCtrl();
            this.pnlDataType = new System.Windows.Forms.Panel();
            this.bizDataTypeCtrl1 = new BizDataTypeBaseInfo();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.extDataCtrl1 = new ExtDataCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlDataType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.descriptionCtrl1);
            this.pnlLeft.Controls.Add(this.pnlDataType);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(347, 541);
            this.pnlLeft.TabIndex = 4;
            // 
            // descriptionCtrl1
            // 
            this.descriptionCtrl1.Context = null;
            this.descriptionCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.descriptionCtrl1.IsReadOnlyMode = false;
            this.descriptionCtrl1.Location = new System.Drawing.Point(0, 448);
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            this.descriptionCtrl1.Size = new System.Drawing.Size(347, 93);
            this.descriptionCtrl1.TabIndex = 44;
            // 
            // pnlDataType
            // 
            this.pnlDataType.AutoSize = true;
            this.pnlDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDataType.Controls.Add(this.bizDataTypeCtrl1);
            this.pnlDataType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataType.Location = new System.Drawing.Point(0, 0);
            this.pnlDataType.Name = "pnlDataType";
            this.pnlDataType.Size = new System.Drawing.Size(347, 448);
            this.pnlDataType.TabIndex = 3;
            // 
            // bizDataTypeCtrl1
            // 
            this.bizDataTypeCtrl1.AutoScroll = true;
            this.bizDataTypeCtrl1.Context = null;
            this.bizDataTypeCtrl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bizDataTypeCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.bizDataTypeCtrl1.IsReadOnlyMode = false;
            this.bizDataTypeCtrl1.Location = new System.Drawing.Point(0, 0);
            this.bizDataTypeCtrl1.Name = "bizDataTypeCtrl1";
            this.bizDataTypeCtrl1.Size = new System.Drawing.Size(345, 446);
            this.bizDataTypeCtrl1.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 541);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.extDataCtrl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(350, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(277, 541);
            this.panel1.TabIndex = 6;
            // 
            // extDataCtrl1
            // 
            this.extDataCtrl1.Context = null;
            this.extDataCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.extDataCtrl1.IsReadOnlyMode = false;
            this.extDataCtrl1.Location = new System.Drawing.Point(0, 0);
            this.extDataCtrl1.Name = "extDataCtrl1";
            this.extDataCtrl1.Size = new System.Drawing.Size(277, 541);
            this.extDataCtrl1.TabIndex = 16;
            // 
            // BizDataTypeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Name = "BizDataTypeEditor";
            this.Size = new System.Drawing.Size(627, 541);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlDataType.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
