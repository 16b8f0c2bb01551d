using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    partial class NewQueryEntityDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tlPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblEntityAlias = new System.Windows.Forms.Label();
            this.tbQueryName = new System.Windows.Forms.TextBox();
            this.tbEntityAlias = new System.Windows.Forms.TextBox();
            this.metadataSelectEditor1 = new VALRELIO.Studio.Controls.Common.MetadataSelectEditor();
            this.lblQueryName = new System.Windows.Forms.Label();
            this.lblEntity = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblErrorView = new System.Windows.Forms.Label();
            this.tbNamespace = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNamespace = new System.Windows.Forms.Label();
            this.tlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlPanel
            // 
            this.tlPanel.ColumnCount = 5;
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlPanel.Controls.Add(this.lblEntityAlias, 0, 6);
            this.tlPanel.Controls.Add(this.tbQueryName, 1, 0);
            this.tlPanel.Controls.Add(this.tbEntityAlias, 1, 6);
            this.tlPanel.Controls.Add(this.metadataSelectEditor1, 1, 4);
            this.tlPanel.Controls.Add(this.lblQueryName, 0, 0);
            this.tlPanel.Controls.Add(this.lblEntity, 0, 4);
            this.tlPanel.Controls.Add(this.btnOK, 3, 8);
            this.tlPanel.Controls.Add(this.btnCancel, 4, 8);
            this.tlPanel.Controls.Add(this.lblErrorView, 0, 8);
            this.tlPanel.Controls.Add(this.tbNamespace, 2, 2);
            this.tlPanel.Controls.Add(this.label1, 0, 2);
            this.tlPanel.Controls.Add(this.lblNamespace, 1, 2);
            this.tlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPanel.Location = new System.Drawing.Point(0, 0);
            this.tlPanel.Name = "tlPanel";
            this.tlPanel.Padding = new System.Windows.Forms.Padding(10);
            this.tlPanel.RowCount = 9;
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPanel.Size = new System.Drawing.Size(460, 212);
            this.tlPanel.TabIndex = 2;
            // 
            // lblEntityAlias
            // 
            this.lblEntityAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntityAlias.AutoSize = true;
            this.lblEntityAlias.Location = new System.Drawing.Point(13, 132);
            this.lblEntityAlias.Name = "lblEntityAlias";
            this.lblEntityAlias.Size = new System.Drawing.Size(71, 12);
            this.lblEntityAlias.TabIndex = 5;
            this.lblEntityAlias.Text = "主实体标识:";
            // 
            // tbQueryName
            // 
            this.tlPanel.SetColumnSpan(this.tbQueryName, 4);
            this.tbQueryName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbQueryName.Location = new System.Drawing.Point(93, 13);
            this.tbQueryName.Name = "tbQueryName";
            this.tbQueryName.Size = new System.Drawing.Size(354, 21);
            this.tbQueryName.TabIndex = 7;
            // 
            // tbEntityAlias
            // 
            this.tlPanel.SetColumnSpan(this.tbEntityAlias, 4);
            this.tbEntityAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEntityAlias.Location = new System.Drawing.Point(93, 127);
            this.tbEntityAlias.Name = "tbEntityAlias";
            this.tbEntityAlias.Size = new System.Drawing.Size(354, 21);
            this.tbEntityAlias.TabIndex = 9;
            // 
            // metadataSelectEditor1
            // 
            this.metadataSelectEditor1.BindingField = null;
            this.metadataSelectEditor1.BindingObject = null;
            this.tlPanel.SetColumnSpan(this.metadataSelectEditor1, 4);
            this.metadataSelectEditor1.Context = null;
            this.metadataSelectEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metadataSelectEditor1.Filter = null;
            this.metadataSelectEditor1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.metadataSelectEditor1.IsReadOnlyMode = false;
            this.metadataSelectEditor1.Location = new System.Drawing.Point(90, 86);
            this.metadataSelectEditor1.Margin = new System.Windows.Forms.Padding(0);
            this.metadataSelectEditor1.MetadataType = new RootObjectType[] { RootObjectType.Query };
            this.metadataSelectEditor1.Name = "metadataSelectEditor1";
            this.metadataSelectEditor1.OnlySelect = true;
            this.metadataSelectEditor1.Size = new System.Drawing.Size(360, 28);
            this.metadataSelectEditor1.TabIndex = 10;
            // 
            // lblQueryName
            // 
            this.lblQueryName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblQueryName.AutoSize = true;
            this.lblQueryName.Location = new System.Drawing.Point(13, 18);
            this.lblQueryName.Name = "lblQueryName";
            this.lblQueryName.Size = new System.Drawing.Size(59, 12);
            this.lblQueryName.TabIndex = 3;
            this.lblQueryName.Text = "查询名称:";
            // 
            // lblEntity
            // 
            this.lblEntity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntity.AutoSize = true;
            this.lblEntity.Location = new System.Drawing.Point(13, 94);
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Size = new System.Drawing.Size(47, 12);
            this.lblEntity.TabIndex = 4;
            this.lblEntity.Text = "主实体:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(293, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(373, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblErrorView
            // 
            this.lblErrorView.AutoSize = true;
            this.tlPanel.SetColumnSpan(this.lblErrorView, 2);
            this.lblErrorView.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblErrorView.ForeColor = System.Drawing.Color.Red;
            this.lblErrorView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorView.Location = new System.Drawing.Point(13, 170);
            this.lblErrorView.Margin = new System.Windows.Forms.Padding(3);
            this.lblErrorView.Name = "lblErrorView";
            this.lblErrorView.Size = new System.Drawing.Size(174, 12);
            this.lblErrorView.TabIndex = 11;
            this.lblErrorView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNamespace
            // 
            this.tlPanel.SetColumnSpan(this.tbNamespace, 3);
            this.tbNamespace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNamespace.Location = new System.Drawing.Point(190, 51);
            this.tbNamespace.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tbNamespace.Name = "tbNamespace";
            this.tbNamespace.Size = new System.Drawing.Size(257, 21);
            this.tbNamespace.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "命名空间:";
            // 
            // lblNamespace
            // 
            this.lblNamespace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNamespace.AutoSize = true;
            this.lblNamespace.Location = new System.Drawing.Point(90, 54);
            this.lblNamespace.Margin = new System.Windows.Forms.Padding(0);
            this.lblNamespace.Name = "lblNamespace";
            this.lblNamespace.Size = new System.Drawing.Size(100, 15);
            this.lblNamespace.TabIndex = 17;
            this.lblNamespace.UseCompatibleTextRendering = true;
            // 
            // NewQueryEntityDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 212);
            this.Controls.Add(this.tlPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewQueryEntityDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建查询";
            this.tlPanel.ResumeLayout(false);
            this.tlPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlPanel;
        private System.Windows.Forms.Label lblQueryName;
        private System.Windows.Forms.Label lblEntity;
        private System.Windows.Forms.Label lblEntityAlias;
        private System.Windows.Forms.TextBox tbQueryName;
        private System.Windows.Forms.TextBox tbEntityAlias;
        private VALRELIO.Studio.Controls.Common.MetadataSelectEditor metadataSelectEditor1;
        private System.Windows.Forms.Label lblErrorView;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbNamespace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNamespace;
    }
}
