namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    partial class RuleBaseSettingsCtrl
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
            this.gBox_BaseSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Property = new System.Windows.Forms.Label();
            this.cBox_Property = new System.Windows.Forms.ComboBox();
            this.lbl_ExecuteEnvir = new System.Windows.Forms.Label();
            this.rBtn_Server = new System.Windows.Forms.RadioButton();
            this.rBtn_ServerAndClient = new System.Windows.Forms.RadioButton();
            this.cBox_Enable = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gBox_BaseSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBox_BaseSettings
            // 
            this.gBox_BaseSettings.Controls.Add(this.tableLayoutPanel1);
            this.gBox_BaseSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBox_BaseSettings.Location = new System.Drawing.Point(0, 0);
            this.gBox_BaseSettings.Name = "gBox_BaseSettings";
            this.gBox_BaseSettings.Size = new System.Drawing.Size(383, 129);
            this.gBox_BaseSettings.TabIndex = 45;
            this.gBox_BaseSettings.TabStop = false;
            this.gBox_BaseSettings.Text = "基本设置";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Property, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cBox_Property, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_ExecuteEnvir, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.rBtn_Server, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.rBtn_ServerAndClient, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.cBox_Enable, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(377, 109);
            this.tableLayoutPanel1.TabIndex = 48;
            // 
            // lbl_Property
            // 
            this.lbl_Property.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Property.AutoSize = true;
            this.lbl_Property.Location = new System.Drawing.Point(18, 17);
            this.lbl_Property.Name = "lbl_Property";
            this.lbl_Property.Size = new System.Drawing.Size(59, 12);
            this.lbl_Property.TabIndex = 37;
            this.lbl_Property.Text = "选择属性:";
            // 
            // cBox_Property
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cBox_Property, 3);
            this.cBox_Property.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cBox_Property.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_Property.FormattingEnabled = true;
            this.cBox_Property.Location = new System.Drawing.Point(89, 11);
            this.cBox_Property.Name = "cBox_Property";
            this.cBox_Property.Size = new System.Drawing.Size(249, 20);
            this.cBox_Property.TabIndex = 40;
            this.cBox_Property.SelectedIndexChanged += new System.EventHandler(this.cBox_Property_SelectedIndexChanged);
            // 
            // lbl_ExecuteEnvir
            // 
            this.lbl_ExecuteEnvir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_ExecuteEnvir.AutoSize = true;
            this.lbl_ExecuteEnvir.Location = new System.Drawing.Point(18, 48);
            this.lbl_ExecuteEnvir.Name = "lbl_ExecuteEnvir";
            this.lbl_ExecuteEnvir.Size = new System.Drawing.Size(59, 12);
            this.lbl_ExecuteEnvir.TabIndex = 42;
            this.lbl_ExecuteEnvir.Text = "执行环境:";
            // 
            // rBtn_Server
            // 
            this.rBtn_Server.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rBtn_Server.AutoSize = true;
            this.rBtn_Server.Location = new System.Drawing.Point(89, 46);
            this.rBtn_Server.Name = "rBtn_Server";
            this.rBtn_Server.Size = new System.Drawing.Size(59, 16);
            this.rBtn_Server.TabIndex = 43;
            this.rBtn_Server.Tag = VALRELIO.Studio.Controls.Resources.Cmd.texts.cmdidAddToolBarItem;
            this.rBtn_Server.Text = "服务端";
            this.rBtn_Server.UseVisualStyleBackColor = true;
            // 
            // rBtn_ServerAndClient
            // 
            this.rBtn_ServerAndClient.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rBtn_ServerAndClient.AutoSize = true;
            this.rBtn_ServerAndClient.Checked = true;
            this.tableLayoutPanel1.SetColumnSpan(this.rBtn_ServerAndClient, 2);
            this.rBtn_ServerAndClient.Location = new System.Drawing.Point(174, 46);
            this.rBtn_ServerAndClient.Name = "rBtn_ServerAndClient";
            this.rBtn_ServerAndClient.Size = new System.Drawing.Size(107, 16);
            this.rBtn_ServerAndClient.TabIndex = 44;
            this.rBtn_ServerAndClient.TabStop = true;
            this.rBtn_ServerAndClient.Tag = VALRELIO.Studio.Controls.Resources.Cmd.texts.cmdidAddToolBarItem;
            this.rBtn_ServerAndClient.Text = "客户端和服务端";
            this.rBtn_ServerAndClient.UseVisualStyleBackColor = true;
            // 
            // cBox_Enable
            // 
            this.cBox_Enable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cBox_Enable.AutoSize = true;
            this.cBox_Enable.Checked = true;
            this.cBox_Enable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBox_Enable.Location = new System.Drawing.Point(89, 78);
            this.cBox_Enable.Name = "cBox_Enable";
            this.cBox_Enable.Size = new System.Drawing.Size(15, 14);
            this.cBox_Enable.TabIndex = 46;
            this.cBox_Enable.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 47;
            this.label1.Text = "启用规则:";
            // 
            // RuleBaseSettingsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBox_BaseSettings);
            this.Name = "RuleBaseSettingsCtrl";
            this.Size = new System.Drawing.Size(383, 129);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gBox_BaseSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gBox_BaseSettings;
        private System.Windows.Forms.RadioButton rBtn_Server;
        private System.Windows.Forms.Label lbl_ExecuteEnvir;
        private System.Windows.Forms.ComboBox cBox_Property;
        private System.Windows.Forms.Label lbl_Property;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rBtn_ServerAndClient;
        private System.Windows.Forms.CheckBox cBox_Enable;
        private System.Windows.Forms.Label label1;      
    }
}
