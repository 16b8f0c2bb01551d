namespace VALRELIO.Studio.Controls.Editor.Page
{
	partial class GroupFieldPropertyCtrl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label lblReadOnly;
		private EnumFieldPropertyCtrl enumFieldPropertyCtrl1;
		private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox tbColumnsNumber;

		private void InitializeComponent()
		{
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblReadOnly = new System.Windows.Forms.Label();
			this.enumFieldPropertyCtrl1 = new EnumFieldPropertyCtrl();
			this.tbColumnsNumber = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbColumnsNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.lblReadOnly, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.enumFieldPropertyCtrl1, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.tbColumnsNumber, 1, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(389, 383);
			this.tableLayoutPanel.TabIndex = 1;
			// 
			// lblReadOnly
			// 
			this.lblReadOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblReadOnly.AutoSize = true;
			this.lblReadOnly.Location = new System.Drawing.Point(3, 344);
			this.lblReadOnly.Name = "lblReadOnly";
			this.lblReadOnly.Size = new System.Drawing.Size(59, 12);
			this.lblReadOnly.TabIndex = 36;
			this.lblReadOnly.Text = "显示列数:";
			// 
			// enumFieldPropertyCtrl1
			// 
			this.enumFieldPropertyCtrl1.AutoSize = true;
			this.tableLayoutPanel.SetColumnSpan(this.enumFieldPropertyCtrl1, 2);
			this.enumFieldPropertyCtrl1.Context = null;
			this.enumFieldPropertyCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.enumFieldPropertyCtrl1.IsReadOnlyMode = false;
			this.enumFieldPropertyCtrl1.Location = new System.Drawing.Point(0, 0);
			this.enumFieldPropertyCtrl1.Margin = new System.Windows.Forms.Padding(0);
			this.enumFieldPropertyCtrl1.Name = "enumFieldPropertyCtrl1";
			this.enumFieldPropertyCtrl1.Size = new System.Drawing.Size(389, 336);
			this.enumFieldPropertyCtrl1.TabIndex = 40;
			// 
			// tbColumnsNumber
			// 
			this.tbColumnsNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tbColumnsNumber.CountDot = 0;
			this.tbColumnsNumber.EnableValidMinMaxValue = false;
			this.tbColumnsNumber.Location = new System.Drawing.Point(83, 339);
			this.tbColumnsNumber.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.tbColumnsNumber.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.tbColumnsNumber.Name = "tbColumnsNumber";
			this.tbColumnsNumber.Size = new System.Drawing.Size(210, 21);
			this.tbColumnsNumber.TabIndex = 41;
			this.tbColumnsNumber.Text = "0";
			this.tbColumnsNumber.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// GroupFieldPropertyCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "GroupFieldPropertyCtrl";
			this.Size = new System.Drawing.Size(389, 383);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbColumnsNumber)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
