namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    partial class ViewRuleItemInfoDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewRuleItemInfoDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tvFormFields = new VALRELIO.Studio.Controls.Common.Tree.MultiSelectTreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(157, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 61;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(238, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 62;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(8, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 23);
            this.label1.TabIndex = 64;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvFormFields
            // 
            this.tvFormFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFormFields.HideSelection = false;
            this.tvFormFields.ImageIndex = 0;
            this.tvFormFields.ImageList = this.imageList;
            this.tvFormFields.Location = new System.Drawing.Point(5, 5);
            this.tvFormFields.Name = "tvFormFields";
            this.tvFormFields.SelectedImageIndex = 0;
            this.tvFormFields.SelectedNodes = new System.Windows.Forms.TreeNode[0];
            this.tvFormFields.Size = new System.Drawing.Size(316, 411);
            this.tvFormFields.TabIndex = 65;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ToolBarView");
            this.imageList.Images.SetKeyName(1, "EntityView");
            this.imageList.Images.SetKeyName(2, "Page");
            this.imageList.Images.SetKeyName(3, "GridView");
            this.imageList.Images.SetKeyName(4, "Column");
            this.imageList.Images.SetKeyName(5, "Cate");
            this.imageList.Images.SetKeyName(6, "Field");
            this.imageList.Images.SetKeyName(7, "Btn");
            this.imageList.Images.SetKeyName(8, "Tab");
            this.imageList.Images.SetKeyName(9, "TabView");
            this.imageList.Images.SetKeyName(10, "action");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 12);
            this.label3.TabIndex = 68;
            this.label3.Text = "提示:按住Ctrl可多选";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 416);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 39);
            this.panel1.TabIndex = 69;
            // 
            // ViewRuleItemInfoDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(326, 460);
            this.Controls.Add(this.tvFormFields);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "ViewRuleItemInfoDialog";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择组件";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// btnOK is the AcceptButton and carries DialogResult.OK, so Enter closes the dialog with
        /// OK after btnOk_Click has filled Rules.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Multi-select tree: SelectOK reads SelectedNodes, and the hint label tells the user to
        /// hold Ctrl.
        /// </summary>
        private VALRELIO.Studio.Controls.Common.Tree.MultiSelectTreeView tvFormFields;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;

    }
}
