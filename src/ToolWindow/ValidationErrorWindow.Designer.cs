namespace VALRELIO.Studio.Controls.ToolWindow {
    partial class ValidationErrorWindow {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationErrorWindow));
            this.dgvError = new System.Windows.Forms.DataGridView();
            this.clmImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.clmTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMetadataPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMetadataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Engine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbError = new System.Windows.Forms.ToolStripButton();
            this.tsbWarning = new System.Windows.Forms.ToolStripButton();
            this.tsbInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.dgvError)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvError
            // 
            this.dgvError.AllowUserToAddRows = false;
            this.dgvError.AllowUserToDeleteRows = false;
            this.dgvError.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvError.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmImage,
            this.clmTag,
            this.clmMessage,
            this.clmFullName,
            this.clmMetadataPath,
            this.clmMetadataType,
            this.Engine,
            this.MessageLevel});
            this.dgvError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvError.Location = new System.Drawing.Point(0, 25);
            this.dgvError.MultiSelect = false;
            this.dgvError.Name = "dgvError";
            this.dgvError.ReadOnly = true;
            this.dgvError.RowHeadersWidth = 10;
            this.dgvError.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvError.RowTemplate.Height = 23;
            this.dgvError.RowTemplate.ReadOnly = true;
            this.dgvError.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvError.Size = new System.Drawing.Size(718, 200);
            this.dgvError.TabIndex = 3;
            this.dgvError.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvError_CellDoubleClick);
            // 
            // clmImage
            // 
            this.clmImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmImage.DataPropertyName = "Image";
            this.clmImage.FillWeight = 1F;
            this.clmImage.HeaderText = VALRELIO.Studio.Controls.Resources.Cmd.texts.cmdidAddToolBarItem;
            this.clmImage.Name = "clmImage";
            this.clmImage.ReadOnly = true;
            this.clmImage.Width = 35;
            // 
            // clmTag
            // 
            this.clmTag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmTag.DataPropertyName = "Tag";
            this.clmTag.HeaderText = "Tag";
            this.clmTag.Name = "clmTag";
            this.clmTag.ReadOnly = true;
            this.clmTag.Visible = false;
            // 
            // clmMessage
            // 
            this.clmMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmMessage.DataPropertyName = "Description";
            this.clmMessage.HeaderText = "说明";
            this.clmMessage.Name = "clmMessage";
            this.clmMessage.ReadOnly = true;
            // 
            // clmFullName
            // 
            this.clmFullName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmFullName.DataPropertyName = "FullName";
            this.clmFullName.FillWeight = 40F;
            this.clmFullName.HeaderText = "元数据路径";
            this.clmFullName.Name = "clmFullName";
            this.clmFullName.ReadOnly = true;
            // 
            // clmMetadataPath
            // 
            this.clmMetadataPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmMetadataPath.DataPropertyName = "MetadataPath";
            this.clmMetadataPath.FillWeight = 40F;
            this.clmMetadataPath.HeaderText = "位置";
            this.clmMetadataPath.Name = "clmMetadataPath";
            this.clmMetadataPath.ReadOnly = true;
            // 
            // clmMetadataType
            // 
            this.clmMetadataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmMetadataType.DataPropertyName = "MetadataType";
            this.clmMetadataType.FillWeight = 1F;
            this.clmMetadataType.HeaderText = "类型";
            this.clmMetadataType.Name = "clmMetadataType";
            this.clmMetadataType.ReadOnly = true;
            this.clmMetadataType.Width = 60;
            // 
            // Engine
            // 
            this.Engine.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Engine.DataPropertyName = "Engine";
            this.Engine.HeaderText = "Engine";
            this.Engine.Name = "Engine";
            this.Engine.ReadOnly = true;
            this.Engine.Visible = false;
            // 
            // MessageLevel
            // 
            this.MessageLevel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MessageLevel.DataPropertyName = "MessageLevel";
            this.MessageLevel.HeaderText = "MessageLevel";
            this.MessageLevel.Name = "MessageLevel";
            this.MessageLevel.ReadOnly = true;
            this.MessageLevel.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbError,
            this.toolStripSeparator1,
            this.tsbWarning,
            this.toolStripSeparator2,
            this.tsbInfo});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(718, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbError
            // 
            this.tsbError.Checked = true;
            this.tsbError.CheckOnClick = true;
            this.tsbError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbError.Image = ((System.Drawing.Image)(resources.GetObject("tsbError.Image")));
            this.tsbError.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbError.Name = "tsbError";
            this.tsbError.Size = new System.Drawing.Size(52, 22);
            this.tsbError.Text = "错误";
            // 
            // tsbWarning
            // 
            this.tsbWarning.Checked = true;
            this.tsbWarning.CheckOnClick = true;
            this.tsbWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbWarning.Image = ((System.Drawing.Image)(resources.GetObject("tsbWarning.Image")));
            this.tsbWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWarning.Name = "tsbWarning";
            this.tsbWarning.Size = new System.Drawing.Size(52, 22);
            this.tsbWarning.Text = "警告";
            // 
            // tsbInfo
            // 
            this.tsbInfo.Checked = true;
            this.tsbInfo.CheckOnClick = true;
            this.tsbInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbInfo.Image = ((System.Drawing.Image)(resources.GetObject("tsbInfo.Image")));
            this.tsbInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInfo.Name = "tsbInfo";
            this.tsbInfo.Size = new System.Drawing.Size(52, 22);
            this.tsbInfo.Text = "消息";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ValidationErrorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvError);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ValidationErrorWindow";
            this.Size = new System.Drawing.Size(718, 225);
            ((System.ComponentModel.ISupportInitialize)(this.dgvError)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.DataGridView dgvError;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbError;
        private System.Windows.Forms.ToolStripButton tsbWarning;
        private System.Windows.Forms.ToolStripButton tsbInfo;
        private System.Windows.Forms.DataGridViewImageColumn clmImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMetadataPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMetadataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Engine;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageLevel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
