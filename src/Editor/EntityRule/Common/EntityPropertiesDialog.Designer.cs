namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    partial class EntityPropertiesDialog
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
            this.pnlClient = new System.Windows.Forms.Panel();
            this.ckBox_Properties = new System.Windows.Forms.CheckedListBox();
            this.lbl_Events = new System.Windows.Forms.Label();
            this.cBox_Entity = new System.Windows.Forms.ComboBox();
            this.lbl_Entity = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlClient.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.AutoScroll = true;
            this.pnlClient.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.pnlClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlClient.Controls.Add(this.ckBox_Properties);
            this.pnlClient.Controls.Add(this.lbl_Events);
            this.pnlClient.Controls.Add(this.cBox_Entity);
            this.pnlClient.Controls.Add(this.lbl_Entity);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(524, 317);
            this.pnlClient.TabIndex = 9;
            // 
            // ckBox_Properties
            // 
            this.ckBox_Properties.CheckOnClick = true;
            this.ckBox_Properties.FormattingEnabled = true;
            this.ckBox_Properties.Location = new System.Drawing.Point(95, 80);
            this.ckBox_Properties.Name = "ckBox_Properties";
            this.ckBox_Properties.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ckBox_Properties.Size = new System.Drawing.Size(396, 196);
            this.ckBox_Properties.TabIndex = 3;
            this.ckBox_Properties.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckBox_Events_ItemCheck);
            // 
            // lbl_Events
            // 
            this.lbl_Events.AutoSize = true;
            this.lbl_Events.Location = new System.Drawing.Point(23, 80);
            this.lbl_Events.Name = "lbl_Events";
            this.lbl_Events.Size = new System.Drawing.Size(59, 12);
            this.lbl_Events.TabIndex = 2;
            this.lbl_Events.Text = "选择属性:";
            // 
            // cBox_Entity
            // 
            this.cBox_Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_Entity.FormattingEnabled = true;
            this.cBox_Entity.Items.AddRange(new object[] {
            "ProcurementContract",
            "Bill",
            "BaseEntity"});
            this.cBox_Entity.Location = new System.Drawing.Point(95, 31);
            this.cBox_Entity.Name = "cBox_Entity";
            this.cBox_Entity.Size = new System.Drawing.Size(396, 20);
            this.cBox_Entity.TabIndex = 1;
            this.cBox_Entity.SelectedIndexChanged += new System.EventHandler(this.cBox_Entity_SelectedIndexChanged);
            // 
            // lbl_Entity
            // 
            this.lbl_Entity.AutoSize = true;
            this.lbl_Entity.Location = new System.Drawing.Point(23, 35);
            this.lbl_Entity.Name = "lbl_Entity";
            this.lbl_Entity.Size = new System.Drawing.Size(59, 12);
            this.lbl_Entity.TabIndex = 0;
            this.lbl_Entity.Text = "选择实体:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 317);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(524, 49);
            this.panel2.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(420, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(339, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // EntityPropertiesDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 366);
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EntityPropertiesDialog";
            this.Text = "选择属性";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlClient;
        private System.Windows.Forms.CheckedListBox ckBox_Properties;
        private System.Windows.Forms.Label lbl_Events;
        private System.Windows.Forms.ComboBox cBox_Entity;
        private System.Windows.Forms.Label lbl_Entity;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
