/*
 * A tabbed editor for a named SQL model, with base-info, statement and result-map pages. ModelToUI
 * maps object paths of the model to the page that shows them, and the base class works with the
 * tab control returned by TabContainer.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Service;

namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    /// <summary>
    /// 命名SQL编辑器: 基本信息、语句列表(StatementCtrl)和结果映射(ResultMapCtrl)三页,
    /// 两个列表控件都编辑同一个 INamedSqlInfo.
    /// </summary>
    public class NamedSqlCtrl : TabContainerBaseCtrl
    {
        public NamedSqlCtrl()
        {
            InitializeComponent();
        }

        private IContainer components;
        private TabControl tcNamedSql;
        private TabPage tpBaseInfo;
        private TabPage tpStatement;
        private TabPage tpResultMap;
        private TableLayoutPanel tableLayoutPanel1;
        private ServiceBaseInfoCtrl baseInfoCtrl1;
        private DescriptionCtrl descriptionCtrl1;
        private ExtDataCtrl extDataCtrl1;
        private StatementCtrl statementCtrl1;
        private ResultMapCtrl resultMapCtrl1;

        #region Overridden TabContainerCtrl
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            INamedSqlInfo namedSql = (INamedSqlInfo)editorModel;
            // The statement and result-map paths come from the model's collections, while the
            // base-info properties are mapped by fixed paths. All four of those fixed paths lead
            // to the same page.
            RegistTabPage(namedSql.Statements.ObjectPath, tpStatement);
            RegistTabPage(namedSql.ResultMaps.ObjectPath, tpResultMap);
            RegistTabPage("/Name", tpBaseInfo);
            RegistTabPage("/FullName", tpBaseInfo);
            RegistTabPage("/Namespace", tpBaseInfo);
            RegistTabPage("/SysVersion", tpBaseInfo);
        }

        protected override TabControl TabContainer
        {
            get { return tcNamedSql; }
        }
        #endregion

        /// <summary>
        /// 切换到结果映射页(语句要引用结果映射而还没有时)
        /// </summary>
        public void SwitchResultMap()
        {
            tcNamedSql.SelectedTab = tpResultMap;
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
        /// The base-info page stacks a fixed 110-pixel row above two rows that split the remaining
        /// height evenly.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcNamedSql = new System.Windows.Forms.TabControl();
            this.tpBaseInfo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.baseInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.Service.ServiceBaseInfoCtrl();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.tpStatement = new System.Windows.Forms.TabPage();
            this.statementCtrl1 = new StatementCtrl();
            this.tpResultMap = new System.Windows.Forms.TabPage();
            this.resultMapCtrl1 = new ResultMapCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tcNamedSql.SuspendLayout();
            this.tpBaseInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpStatement.SuspendLayout();
            this.tpResultMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcNamedSql
            // 
            this.tcNamedSql.Controls.Add(this.tpBaseInfo);
            this.tcNamedSql.Controls.Add(this.tpStatement);
            this.tcNamedSql.Controls.Add(this.tpResultMap);
            this.tcNamedSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcNamedSql.Name = "tcNamedSql";
            this.tcNamedSql.SelectedIndex = 0;
            this.tcNamedSql.Size = new System.Drawing.Size(649, 466);
            this.tcNamedSql.TabIndex = 0;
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
            // tpStatement
            // 
            this.tpStatement.Controls.Add(this.statementCtrl1);
            this.tpStatement.Name = "tpStatement";
            this.tpStatement.Padding = new System.Windows.Forms.Padding(3);
            this.tpStatement.TabIndex = 1;
            this.tpStatement.Text = "语句";
            this.tpStatement.UseVisualStyleBackColor = true;
            // 
            // statementCtrl1
            // 
            this.statementCtrl1.Context = null;
            this.statementCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statementCtrl1.IsReadOnlyMode = false;
            this.statementCtrl1.Name = "statementCtrl1";
            this.statementCtrl1.TabIndex = 0;
            // 
            // tpResultMap
            // 
            this.tpResultMap.Controls.Add(this.resultMapCtrl1);
            this.tpResultMap.Name = "tpResultMap";
            this.tpResultMap.Padding = new System.Windows.Forms.Padding(3);
            this.tpResultMap.TabIndex = 2;
            this.tpResultMap.Text = "结果映射";
            this.tpResultMap.UseVisualStyleBackColor = true;
            // 
            // resultMapCtrl1
            // 
            this.resultMapCtrl1.Context = null;
            this.resultMapCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultMapCtrl1.IsReadOnlyMode = false;
            this.resultMapCtrl1.Name = "resultMapCtrl1";
            this.resultMapCtrl1.TabIndex = 0;
            // 
            // NamedSqlCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcNamedSql);
            this.Name = "NamedSqlCtrl";
            this.Size = new System.Drawing.Size(649, 466);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tcNamedSql.ResumeLayout(false);
            this.tpBaseInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tpStatement.ResumeLayout(false);
            this.tpResultMap.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
