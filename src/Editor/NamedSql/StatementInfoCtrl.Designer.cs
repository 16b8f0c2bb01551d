namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    partial class StatementInfoCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblResultClass;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.GroupBox gbGsql;
        private System.Windows.Forms.ToolStrip tsGsql;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private VALRELIO.Studio.Controls.GSQL.GSQLEditorCtrl gsqlEditorCtrl;
        private SqlParamInfoCtrl sqlParamInfoCtrl;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl descriptionCtrl;
        private System.Windows.Forms.ComboBox cbResultMap;
        private System.Windows.Forms.RadioButton rBtnResultMap;
        private System.Windows.Forms.RadioButton rBtnSimpleType;
        private System.Windows.Forms.Panel pnelResult;
        private System.Windows.Forms.ComboBox cbResultDataType;
        private System.Windows.Forms.CheckBox cbIsCollection;
        private System.Windows.Forms.ToolStripButton tsbTest;
        private System.Windows.Forms.ToolStripButton tsbRevert;
        private System.Windows.Forms.Label lblAlias;
        private Common.MultiLanguageEditorCtrl meAlias;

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
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatementInfoCtrl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.gbGsql = new System.Windows.Forms.GroupBox();
            this.gsqlEditorCtrl = new VALRELIO.Studio.Controls.GSQL.GSQLEditorCtrl();
            this.tsGsql = new System.Windows.Forms.ToolStrip();
            this.tsbTest = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbRevert = new System.Windows.Forms.ToolStripButton();
            this.sqlParamInfoCtrl = new SqlParamInfoCtrl();
            this.descriptionCtrl = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.pnelResult = new System.Windows.Forms.Panel();
            this.cbResultDataType = new System.Windows.Forms.ComboBox();
            this.cbResultMap = new System.Windows.Forms.ComboBox();
            this.lblResultClass = new System.Windows.Forms.Label();
            this.rBtnResultMap = new System.Windows.Forms.RadioButton();
            this.rBtnSimpleType = new System.Windows.Forms.RadioButton();
            this.cbIsCollection = new System.Windows.Forms.CheckBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.gbGsql.SuspendLayout();
            this.tsGsql.SuspendLayout();
            this.pnelResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54F));
            this.tableLayoutPanel.Controls.Add(this.lblName, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.tbName, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.gbGsql, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.sqlParamInfoCtrl, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.descriptionCtrl, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.pnelResult, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.lblResultClass, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.rBtnResultMap, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.rBtnSimpleType, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.cbIsCollection, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.lblAlias, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.meAlias, 1, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 14;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(611, 452);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称;";
            // 
            // tbName
            // 
            this.tableLayoutPanel.SetColumnSpan(this.tbName, 3);
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Location = new System.Drawing.Point(68, 6);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(213, 21);
            this.tbName.TabIndex = 4;
            // 
            // gbGsql
            // 
            this.tableLayoutPanel.SetColumnSpan(this.gbGsql, 6);
            this.gbGsql.Controls.Add(this.gsqlEditorCtrl);
            this.gbGsql.Controls.Add(this.tsGsql);
            this.gbGsql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGsql.Location = new System.Drawing.Point(3, 210);
            this.gbGsql.Name = "gbGsql";
            this.tableLayoutPanel.SetRowSpan(this.gbGsql, 6);
            this.gbGsql.Size = new System.Drawing.Size(605, 239);
            this.gbGsql.TabIndex = 9;
            this.gbGsql.TabStop = false;
            this.gbGsql.Text = "GSql语句";
            // 
            // gsqlEditorCtrl
            // 
            this.gsqlEditorCtrl.BackColor = System.Drawing.Color.Gray;
            this.gsqlEditorCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gsqlEditorCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.gsqlEditorCtrl.Location = new System.Drawing.Point(3, 42);
            this.gsqlEditorCtrl.Name = "gsqlEditorCtrl";
            this.gsqlEditorCtrl.Padding = new System.Windows.Forms.Padding(1);
            this.gsqlEditorCtrl.ReadOnly = false;
            this.gsqlEditorCtrl.Size = new System.Drawing.Size(599, 194);
            this.gsqlEditorCtrl.SqlText = global::VALRELIO.Studio.Controls.Resources.Cmd.texts.cmdidAddView;
            this.gsqlEditorCtrl.TabIndex = 3;
            // 
            // tsGsql
            // 
            this.tsGsql.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTest,
            this.tsbClear,
            this.tsbRevert});
            this.tsGsql.Location = new System.Drawing.Point(3, 17);
            this.tsGsql.Name = "tsGsql";
            this.tsGsql.Size = new System.Drawing.Size(599, 25);
            this.tsGsql.TabIndex = 2;
            this.tsGsql.Text = "toolStrip1";
            // 
            // tsbTest
            // 
            this.tsbTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTest.Image = ((System.Drawing.Image)(resources.GetObject("tsbTest.Image")));
            this.tsbTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTest.Name = "tsbTest";
            this.tsbTest.Size = new System.Drawing.Size(23, 22);
            this.tsbTest.Text = "测试";
            this.tsbTest.Click += new System.EventHandler(this.tsbTest_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(23, 22);
            this.tsbClear.ToolTipText = "清空";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbRevert
            // 
            this.tsbRevert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRevert.Enabled = false;
            this.tsbRevert.Image = ((System.Drawing.Image)(resources.GetObject("tsbRevert.Image")));
            this.tsbRevert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRevert.Name = "tsbRevert";
            this.tsbRevert.Size = new System.Drawing.Size(23, 22);
            this.tsbRevert.Text = "恢复";
            this.tsbRevert.Click += new System.EventHandler(this.tsbRevert_Click);
            // 
            // sqlParamInfoCtrl
            // 
            this.tableLayoutPanel.SetColumnSpan(this.sqlParamInfoCtrl, 2);
            this.sqlParamInfoCtrl.Context = null;
            this.sqlParamInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlParamInfoCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.sqlParamInfoCtrl.IsReadOnlyMode = false;
            this.sqlParamInfoCtrl.Location = new System.Drawing.Point(287, 6);
            this.sqlParamInfoCtrl.Name = "sqlParamInfoCtrl";
            this.tableLayoutPanel.SetRowSpan(this.sqlParamInfoCtrl, 7);
            this.sqlParamInfoCtrl.Size = new System.Drawing.Size(321, 198);
            this.sqlParamInfoCtrl.TabIndex = 10;
            // 
            // descriptionCtrl
            // 
            this.tableLayoutPanel.SetColumnSpan(this.descriptionCtrl, 4);
            this.descriptionCtrl.Context = null;
            this.descriptionCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.descriptionCtrl.IsReadOnlyMode = false;
            this.descriptionCtrl.Location = new System.Drawing.Point(3, 122);
            this.descriptionCtrl.Name = "descriptionCtrl";
            this.tableLayoutPanel.SetRowSpan(this.descriptionCtrl, 3);
            this.descriptionCtrl.Size = new System.Drawing.Size(278, 82);
            this.descriptionCtrl.TabIndex = 13;
            // 
            // pnelResult
            // 
            this.tableLayoutPanel.SetColumnSpan(this.pnelResult, 3);
            this.pnelResult.Controls.Add(this.cbResultDataType);
            this.pnelResult.Controls.Add(this.cbResultMap);
            this.pnelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnelResult.Location = new System.Drawing.Point(68, 92);
            this.pnelResult.Name = "pnelResult";
            this.pnelResult.Size = new System.Drawing.Size(213, 24);
            this.pnelResult.TabIndex = 17;
            // 
            // cbResultDataType
            // 
            this.cbResultDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultDataType.FormattingEnabled = true;
            this.cbResultDataType.Location = new System.Drawing.Point(0, 4);
            this.cbResultDataType.Name = "cbResultDataType";
            this.cbResultDataType.Size = new System.Drawing.Size(213, 20);
            this.cbResultDataType.TabIndex = 15;
            // 
            // cbResultMap
            // 
            this.cbResultMap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbResultMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultMap.FormattingEnabled = true;
            this.cbResultMap.Location = new System.Drawing.Point(0, 4);
            this.cbResultMap.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cbResultMap.Name = "cbResultMap";
            this.cbResultMap.Size = new System.Drawing.Size(213, 20);
            this.cbResultMap.TabIndex = 14;
            this.cbResultMap.Visible = false;
            this.cbResultMap.DropDown += new System.EventHandler(this.cbResultMap_DropDown);
            // 
            // lblResultClass
            // 
            this.lblResultClass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblResultClass.AutoSize = true;
            this.lblResultClass.Location = new System.Drawing.Point(3, 68);
            this.lblResultClass.Name = "lblResultClass";
            this.lblResultClass.Size = new System.Drawing.Size(59, 12);
            this.lblResultClass.TabIndex = 2;
            this.lblResultClass.Text = "结果类型;";
            // 
            // rBtnResultMap
            // 
            this.rBtnResultMap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rBtnResultMap.AutoSize = true;
            this.rBtnResultMap.Location = new System.Drawing.Point(149, 66);
            this.rBtnResultMap.Name = "rBtnResultMap";
            this.rBtnResultMap.Size = new System.Drawing.Size(71, 16);
            this.rBtnResultMap.TabIndex = 16;
            this.rBtnResultMap.TabStop = true;
            this.rBtnResultMap.Text = "映射类型";
            this.rBtnResultMap.UseVisualStyleBackColor = true;
            this.rBtnResultMap.CheckedChanged += new System.EventHandler(this.rBtnResultMap_CheckedChanged);
            // 
            // rBtnSimpleType
            // 
            this.rBtnSimpleType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rBtnSimpleType.AutoSize = true;
            this.rBtnSimpleType.Location = new System.Drawing.Point(68, 66);
            this.rBtnSimpleType.Name = "rBtnSimpleType";
            this.rBtnSimpleType.Size = new System.Drawing.Size(71, 16);
            this.rBtnSimpleType.TabIndex = 15;
            this.rBtnSimpleType.TabStop = true;
            this.rBtnSimpleType.Text = "简单类型";
            this.rBtnSimpleType.UseVisualStyleBackColor = true;
            this.rBtnSimpleType.CheckedChanged += new System.EventHandler(this.rBtnSimpleType_CheckedChanged);
            // 
            // cbIsCollection
            // 
            this.cbIsCollection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbIsCollection.AutoSize = true;
            this.cbIsCollection.Location = new System.Drawing.Point(230, 66);
            this.cbIsCollection.Name = "cbIsCollection";
            this.cbIsCollection.Size = new System.Drawing.Size(48, 16);
            this.cbIsCollection.TabIndex = 18;
            this.cbIsCollection.Text = "集合";
            this.cbIsCollection.UseVisualStyleBackColor = true;
            // 
            // lblAlias
            // 
            this.lblAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(3, 39);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(35, 12);
            this.lblAlias.TabIndex = 19;
            this.lblAlias.Text = "别名:";
            // 
            // meAlias
            // 
            this.meAlias.BindingField = null;
            this.tableLayoutPanel.SetColumnSpan(this.meAlias, 3);
            this.meAlias.Context = null;
            this.meAlias.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.meAlias.IsReadOnlyMode = false;
            this.meAlias.Location = new System.Drawing.Point(65, 31);
            this.meAlias.Margin = new System.Windows.Forms.Padding(0);
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            this.meAlias.Size = new System.Drawing.Size(219, 28);
            this.meAlias.TabIndex = 20;
            // 
            // StatementInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "StatementInfoCtrl";
            this.Size = new System.Drawing.Size(611, 452);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.gbGsql.ResumeLayout(false);
            this.gbGsql.PerformLayout();
            this.tsGsql.ResumeLayout(false);
            this.tsGsql.PerformLayout();
            this.pnelResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
