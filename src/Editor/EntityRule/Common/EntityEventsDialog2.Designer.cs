namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    partial class EntityEventsDialog2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ckBox_Events = new System.Windows.Forms.CheckedListBox();
            this.lbl_Properties = new System.Windows.Forms.Label();
            this.pnlClient = new System.Windows.Forms.Panel();
            this.cBox_Entity = new System.Windows.Forms.ComboBox();
            this.lbl_Entity = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 327);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(534, 49);
            this.panel2.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(428, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(347, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // ckBox_Events
            // 
            this.ckBox_Events.CheckOnClick = true;
            this.ckBox_Events.FormattingEnabled = true;
            this.ckBox_Events.Location = new System.Drawing.Point(95, 80);
            this.ckBox_Events.MultiColumn = true;
            this.ckBox_Events.Name = "ckBox_Events";
            this.ckBox_Events.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ckBox_Events.Size = new System.Drawing.Size(409, 196);
            this.ckBox_Events.TabIndex = 3;
            this.ckBox_Events.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckBox_Events_ItemCheck);
            // 
            // lbl_Properties
            // 
            this.lbl_Properties.AutoSize = true;
            this.lbl_Properties.Location = new System.Drawing.Point(23, 80);
            this.lbl_Properties.Name = "lbl_Properties";
            this.lbl_Properties.Size = new System.Drawing.Size(59, 12);
            this.lbl_Properties.TabIndex = 2;
            this.lbl_Properties.Text = "选择事件:";
            // 
            // pnlClient
            // 
            this.pnlClient.AutoScroll = true;
            this.pnlClient.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.pnlClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlClient.Controls.Add(this.ckBox_Events);
            this.pnlClient.Controls.Add(this.lbl_Properties);
            this.pnlClient.Controls.Add(this.cBox_Entity);
            this.pnlClient.Controls.Add(this.lbl_Entity);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(534, 376);
            this.pnlClient.TabIndex = 7;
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
            this.cBox_Entity.Size = new System.Drawing.Size(409, 20);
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
            // EntityEventsDialog2
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 376);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlClient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EntityEventsDialog";
            this.Text = "实体事件";
            this.panel2.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckedListBox ckBox_Events;
        private System.Windows.Forms.Label lbl_Properties;
        private System.Windows.Forms.Panel pnlClient;
        private System.Windows.Forms.ComboBox cBox_Entity;
        private System.Windows.Forms.Label lbl_Entity;
    }
}
