/*
 * Table editor with four tabs on one tab control: base info (with description and extra data),
 * columns, indexes and GSQL. ModelToUI maps the table's Columns and Indexes paths, plus the Name,
 * FullName, Namespace and SysVersion paths, to their pages through RegistTabPage. TabContainer
 * hands tcTable to the base class. The GSQL text is generated only when its tab is selected.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Service;

namespace VALRELIO.Studio.Controls.Editor.Table
{
    /// <summary>
    /// 数据表编辑器: 基本信息、列(ColumnsCtrl)、索引(IndexesCtrl)和建表 GSQL(GSqlCtrl, 选中该页时生成)
    /// </summary>
    public class TableCtrl : TabContainerBaseCtrl
    {
        public TableCtrl()
        {
            InitializeComponent();
        }

        private IContainer components;
        private TabControl tcTable;
        private TabPage tpBaseInfo;
        private TabPage tpColumns;
        private TabPage tpIndexes;
        private TabPage tpGSql;
        private TableLayoutPanel tableLayoutPanel1;
        private ServiceBaseInfoCtrl baseInfoCtrl1;
        private DescriptionCtrl descriptionCtrl1;
        private ExtDataCtrl extDataCtrl1;
        private ColumnsCtrl columnsCtrl1;
        private IndexesCtrl indexesCtrl1;
        private GSqlCtrl gsqlCtrl1;

        #region Overridden TabContainerCtrl
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            IDataTableInfo table = (IDataTableInfo)editorModel;
            RegistTabPage(table.Columns.ObjectPath, tpColumns);
            RegistTabPage(table.Indexes.ObjectPath, tpIndexes);
            // Several paths can lead to one page: all four base-info properties map to tpBaseInfo,
            // and these are literal paths rather than paths built from an ObjectPath.
            RegistTabPage("/Name", tpBaseInfo);
            RegistTabPage("/FullName", tpBaseInfo);
            RegistTabPage("/Namespace", tpBaseInfo);
            RegistTabPage("/SysVersion", tpBaseInfo);
        }

        protected override TabControl TabContainer
        {
            get { return tcTable; }
        }
        #endregion

        private void tcTable_Selected(object sender, TabControlEventArgs e)
        {
            // Selected fires on every switch to this tab, so the GSQL is generated again on each
            // visit instead of once at load.
            if (e.TabPage == tpGSql)
                gsqlCtrl1.GenerateGSql();
        }

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The base-info tab gives baseInfoCtrl1 a fixed 110-pixel row and splits the remaining
        /// height evenly between description and extra data; tcTable_Selected is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcTable = new System.Windows.Forms.TabControl();
            this.tpBaseInfo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.baseInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.Service.ServiceBaseInfoCtrl();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.tpColumns = new System.Windows.Forms.TabPage();
            this.columnsCtrl1 = new ColumnsCtrl();
            this.tpIndexes = new System.Windows.Forms.TabPage();
            this.indexesCtrl1 = new IndexesCtrl();
            this.tpGSql = new System.Windows.Forms.TabPage();
            this.gsqlCtrl1 = new GSqlCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tcTable.SuspendLayout();
            this.tpBaseInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpColumns.SuspendLayout();
            this.tpIndexes.SuspendLayout();
            this.tpGSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcTable
            // 
            this.tcTable.Controls.Add(this.tpBaseInfo);
            this.tcTable.Controls.Add(this.tpColumns);
            this.tcTable.Controls.Add(this.tpIndexes);
            this.tcTable.Controls.Add(this.tpGSql);
            this.tcTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTable.Name = "tcTable";
            this.tcTable.SelectedIndex = 0;
            this.tcTable.Size = new System.Drawing.Size(649, 466);
            this.tcTable.TabIndex = 0;
            this.tcTable.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcTable_Selected);
            // 
            // tpBaseInfo
            // 
            this.tpBaseInfo.Controls.Add(this.tableLayoutPanel1);
            this.tpBaseInfo.Name = "tpBaseInfo";
            this.tpBaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpBaseInfo.TabIndex = 0;
            this.tpBaseInfo.Text = "基本信息";
            this.tpBaseInfo.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.baseInfoCtrl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.descriptionCtrl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.extDataCtrl1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // baseInfoCtrl1
            // 
            this.baseInfoCtrl1.Context = null;
            this.baseInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseInfoCtrl1.IsReadOnlyMode = false;
            this.baseInfoCtrl1.Name = "baseInfoCtrl1";
            this.baseInfoCtrl1.TabIndex = 0;
            // 
            // descriptionCtrl1
            // 
            this.descriptionCtrl1.Context = null;
            this.descriptionCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionCtrl1.IsReadOnlyMode = false;
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            this.descriptionCtrl1.TabIndex = 1;
            // 
            // extDataCtrl1
            // 
            this.extDataCtrl1.Context = null;
            this.extDataCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCtrl1.IsReadOnlyMode = false;
            this.extDataCtrl1.Name = "extDataCtrl1";
            this.extDataCtrl1.TabIndex = 2;
            // 
            // tpColumns
            // 
            this.tpColumns.Controls.Add(this.columnsCtrl1);
            this.tpColumns.Name = "tpColumns";
            this.tpColumns.Padding = new System.Windows.Forms.Padding(3);
            this.tpColumns.TabIndex = 1;
            this.tpColumns.Text = "列";
            this.tpColumns.UseVisualStyleBackColor = true;
            // 
            // columnsCtrl1
            // 
            this.columnsCtrl1.Context = null;
            this.columnsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnsCtrl1.IsReadOnlyMode = false;
            this.columnsCtrl1.Name = "columnsCtrl1";
            this.columnsCtrl1.TabIndex = 0;
            // 
            // tpIndexes
            // 
            this.tpIndexes.Controls.Add(this.indexesCtrl1);
            this.tpIndexes.Name = "tpIndexes";
            this.tpIndexes.Padding = new System.Windows.Forms.Padding(3);
            this.tpIndexes.TabIndex = 2;
            this.tpIndexes.Text = "索引";
            this.tpIndexes.UseVisualStyleBackColor = true;
            // 
            // indexesCtrl1
            // 
            this.indexesCtrl1.Context = null;
            this.indexesCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexesCtrl1.IsReadOnlyMode = false;
            this.indexesCtrl1.Name = "indexesCtrl1";
            this.indexesCtrl1.TabIndex = 0;
            // 
            // tpGSql
            // 
            this.tpGSql.Controls.Add(this.gsqlCtrl1);
            this.tpGSql.Name = "tpGSql";
            this.tpGSql.Padding = new System.Windows.Forms.Padding(3);
            this.tpGSql.TabIndex = 3;
            this.tpGSql.Text = "GSQL";
            this.tpGSql.UseVisualStyleBackColor = true;
            // 
            // gsqlCtrl1
            // 
            this.gsqlCtrl1.Context = null;
            this.gsqlCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gsqlCtrl1.IsReadOnlyMode = false;
            this.gsqlCtrl1.Name = "gsqlCtrl1";
            this.gsqlCtrl1.TabIndex = 0;
            // 
            // TableCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcTable);
            this.Name = "TableCtrl";
            this.Size = new System.Drawing.Size(649, 466);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tcTable.ResumeLayout(false);
            this.tpBaseInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tpColumns.ResumeLayout(false);
            this.tpIndexes.ResumeLayout(false);
            this.tpGSql.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
