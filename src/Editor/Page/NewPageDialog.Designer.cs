using System.Windows.Forms;
namespace VALRELIO.Studio.Controls.Editor.Page
{
    partial class NewPageDialog : Controls.Common.StudioForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tBoxPageName = new System.Windows.Forms.TextBox();
            this.gBoxBase = new System.Windows.Forms.GroupBox();
            this.lblNamespace = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.raBtnParent = new System.Windows.Forms.RadioButton();
            this.raBtnBlank = new System.Windows.Forms.RadioButton();
            this.tBoxNamespace = new System.Windows.Forms.TextBox();
            this.lblParentPage = new System.Windows.Forms.Label();
            this.gBoxBlank = new System.Windows.Forms.GroupBox();
            this.btnSelectDataItem = new System.Windows.Forms.Button();
            this.txtDataItemName = new System.Windows.Forms.TextBox();
            this.pageLayoutCtrl1 = new VALRELIO.Studio.Controls.Editor.Page.PageLayoutCtrl();
            this.label3 = new System.Windows.Forms.Label();
            this.lblErrorView = new System.Windows.Forms.Label();
            this.gBoxParent = new System.Windows.Forms.GroupBox();
            this.mseParentPage = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.gBoxBase.SuspendLayout();
            this.gBoxBlank.SuspendLayout();
            this.gBoxParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(512, 379);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 100;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(430, 380);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 5, 5, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 50;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "命名空间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "页面名称：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBoxPageName
            // 
            this.tBoxPageName.Location = new System.Drawing.Point(163, 56);
            this.tBoxPageName.Name = "tBoxPageName";
            this.tBoxPageName.Size = new System.Drawing.Size(394, 21);
            this.tBoxPageName.TabIndex = 20;
            // 
            // gBoxBase
            // 
            this.gBoxBase.Controls.Add(this.lblNamespace);
            this.gBoxBase.Controls.Add(this.label4);
            this.gBoxBase.Controls.Add(this.raBtnParent);
            this.gBoxBase.Controls.Add(this.raBtnBlank);
            this.gBoxBase.Controls.Add(this.tBoxPageName);
            this.gBoxBase.Controls.Add(this.tBoxNamespace);
            this.gBoxBase.Controls.Add(this.label2);
            this.gBoxBase.Controls.Add(this.label1);
            this.gBoxBase.Location = new System.Drawing.Point(13, 11);
            this.gBoxBase.Name = "gBoxBase";
            this.gBoxBase.Size = new System.Drawing.Size(575, 122);
            this.gBoxBase.TabIndex = 0;
            this.gBoxBase.TabStop = false;
            this.gBoxBase.Text = "基本信息";
            // 
            // lblNamespace
            // 
            this.lblNamespace.AutoSize = true;
            this.lblNamespace.Location = new System.Drawing.Point(163, 25);
            this.lblNamespace.Name = "lblNamespace";
            this.lblNamespace.Size = new System.Drawing.Size(0, 12);
            this.lblNamespace.TabIndex = 42;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(59, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 41;
            this.label4.Text = "创建方式：";
            // 
            // raBtnParent
            // 
            this.raBtnParent.AutoSize = true;
            this.raBtnParent.Location = new System.Drawing.Point(275, 91);
            this.raBtnParent.Name = "raBtnParent";
            this.raBtnParent.Size = new System.Drawing.Size(95, 16);
            this.raBtnParent.TabIndex = 1;
            this.raBtnParent.Text = "从父页面继承";
            this.raBtnParent.UseVisualStyleBackColor = true;
            // 
            // raBtnBlank
            // 
            this.raBtnBlank.AutoSize = true;
            this.raBtnBlank.Checked = true;
            this.raBtnBlank.Location = new System.Drawing.Point(163, 91);
            this.raBtnBlank.Name = "raBtnBlank";
            this.raBtnBlank.Size = new System.Drawing.Size(95, 16);
            this.raBtnBlank.TabIndex = 0;
            this.raBtnBlank.TabStop = true;
            this.raBtnBlank.Text = "从空白页开始";
            this.raBtnBlank.UseVisualStyleBackColor = true;
            this.raBtnBlank.CheckedChanged += new System.EventHandler(this.raBtnBlank_CheckedChanged);
            // 
            // tBoxNamespace
            // 
            this.tBoxNamespace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tBoxNamespace.Location = new System.Drawing.Point(210, 22);
            this.tBoxNamespace.Name = "tBoxNamespace";
            this.tBoxNamespace.Size = new System.Drawing.Size(347, 21);
            this.tBoxNamespace.TabIndex = 10;
            // 
            // lblParentPage
            // 
            this.lblParentPage.AutoSize = true;
            this.lblParentPage.Location = new System.Drawing.Point(59, 26);
            this.lblParentPage.Name = "lblParentPage";
            this.lblParentPage.Size = new System.Drawing.Size(65, 12);
            this.lblParentPage.TabIndex = 21;
            this.lblParentPage.Text = "选父页面：";
            // 
            // gBoxBlank
            // 
            this.gBoxBlank.Controls.Add(this.btnSelectDataItem);
            this.gBoxBlank.Controls.Add(this.txtDataItemName);
            this.gBoxBlank.Controls.Add(this.pageLayoutCtrl1);
            this.gBoxBlank.Controls.Add(this.label3);
            this.gBoxBlank.Location = new System.Drawing.Point(13, 208);
            this.gBoxBlank.Name = "gBoxBlank";
            this.gBoxBlank.Size = new System.Drawing.Size(575, 163);
            this.gBoxBlank.TabIndex = 3;
            this.gBoxBlank.TabStop = false;
            this.gBoxBlank.Text = "从空白页";
            // 
            // btnSelectDataItem
            // 
            this.btnSelectDataItem.Location = new System.Drawing.Point(464, 26);
            this.btnSelectDataItem.Name = "btnSelectDataItem";
            this.btnSelectDataItem.Size = new System.Drawing.Size(89, 23);
            this.btnSelectDataItem.TabIndex = 42;
            this.btnSelectDataItem.Text = "浏览...";
            this.btnSelectDataItem.UseVisualStyleBackColor = true;
            this.btnSelectDataItem.Click += new System.EventHandler(this.btnSelectDataItem_Click);
            // 
            // txtDataItemName
            // 
            this.txtDataItemName.Location = new System.Drawing.Point(163, 27);
            this.txtDataItemName.Name = "txtDataItemName";
            this.txtDataItemName.ReadOnly = true;
            this.txtDataItemName.Size = new System.Drawing.Size(290, 21);
            this.txtDataItemName.TabIndex = 41;
            // 
            // pageLayoutCtrl1
            // 
            this.pageLayoutCtrl1.Context = null;
            this.pageLayoutCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.pageLayoutCtrl1.IsReadOnlyMode = false;
            this.pageLayoutCtrl1.Location = new System.Drawing.Point(55, 62);
            this.pageLayoutCtrl1.Name = "pageLayoutCtrl1";
            this.pageLayoutCtrl1.NeedConsistency = true;
            this.pageLayoutCtrl1.PageInfo = null;
            this.pageLayoutCtrl1.Size = new System.Drawing.Size(502, 93);
            this.pageLayoutCtrl1.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "选择实体：";
            // 
            // lblErrorView
            // 
            this.lblErrorView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblErrorView.ForeColor = System.Drawing.Color.Red;
            this.lblErrorView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorView.Location = new System.Drawing.Point(10, 381);
            this.lblErrorView.Name = "lblErrorView";
            this.lblErrorView.Size = new System.Drawing.Size(414, 20);
            this.lblErrorView.TabIndex = 12;
            this.lblErrorView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gBoxParent
            // 
            this.gBoxParent.Controls.Add(this.mseParentPage);
            this.gBoxParent.Controls.Add(this.lblParentPage);
            this.gBoxParent.Location = new System.Drawing.Point(14, 139);
            this.gBoxParent.Name = "gBoxParent";
            this.gBoxParent.Size = new System.Drawing.Size(574, 63);
            this.gBoxParent.TabIndex = 102;
            this.gBoxParent.TabStop = false;
            this.gBoxParent.Text = "从父页面";
            // 
            // mseParentPage
            // 
            this.mseParentPage.BindingField = null;
            this.mseParentPage.BindingObject = null;
            this.mseParentPage.Context = null;
            this.mseParentPage.Filter = null;
            this.mseParentPage.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mseParentPage.IsReadOnlyMode = false;
            this.mseParentPage.Location = new System.Drawing.Point(159, 17);
            this.mseParentPage.Margin = new System.Windows.Forms.Padding(0);
            this.mseParentPage.MetadataType = new VALRELIO.Runtime.Metadata.Model.RootObjectType[] {
        VALRELIO.Runtime.Metadata.Model.RootObjectType.Page};
            this.mseParentPage.Name = "mseParentPage";
            this.mseParentPage.OnlySelect = false;
            this.mseParentPage.Size = new System.Drawing.Size(400, 34);
            this.mseParentPage.TabIndex = 31;
            // 
            // NewPageDialog
            // 
            AcceptButton = btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(598, 410);
            this.Controls.Add(this.gBoxParent);
            this.Controls.Add(this.lblErrorView);
            this.Controls.Add(this.gBoxBase);
            this.Controls.Add(this.gBoxBlank);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewPageDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "创建页面模型向导";
            this.Load += new System.EventHandler(this.NewPageDialog_Load);
            this.gBoxBase.ResumeLayout(false);
            this.gBoxBase.PerformLayout();
            this.gBoxBlank.ResumeLayout(false);
            this.gBoxBlank.PerformLayout();
            this.gBoxParent.ResumeLayout(false);
            this.gBoxParent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBoxPageName;
        private System.Windows.Forms.GroupBox gBoxBase;
        private System.Windows.Forms.TextBox tBoxNamespace;
        private System.Windows.Forms.GroupBox gBoxBlank;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblErrorView;
        private PageLayoutCtrl pageLayoutCtrl1;
        private Common.MetadataSelectEditor mseParentPage;
        private System.Windows.Forms.Label lblParentPage;
        private System.Windows.Forms.RadioButton raBtnParent;
        private System.Windows.Forms.RadioButton raBtnBlank;
        private System.Windows.Forms.GroupBox gBoxParent;
        private Label label4;
        private Button btnSelectDataItem;
        private TextBox txtDataItemName;
        private Label lblNamespace;
    }
}
