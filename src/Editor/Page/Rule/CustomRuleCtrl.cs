/*
 * Edits one custom rule: the data field it checks, the name of its check function, a multilingual
 * error prompt and a key/value list of function arguments. InitFields fills the field drop-down
 * and ModelToUI then loads a rule into the controls, so InitFields must run first for the stored
 * field to be selectable. The add and delete buttons change the rule's own argument list in place
 * and rebind the grid. ValidateInput should pass before SetRuleInfo writes the controls back,
 * because SetRuleInfo reads the selected field without a null check.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.Rules;
using VALRELIO.Studio.Controls.Common;

#endregion

namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    public class CustomRuleCtrl : RuleEditorBase
    {
        /// <summary>
        /// The rule's own argument list, set by ModelToUI and shared by the grid and both toolbar
        /// buttons; edits here change the rule directly.
        /// </summary>
        private IExtendDataList arguments;

        private System.ComponentModel.IContainer components;
        private Label label4;
        private TextBox tBox_RuleTypeName;
        private GroupBox groupBox;
        private ToolStrip miniToolStrip;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private MultiLanguageEditorCtrl mLan_Prompt;
        private Label lbl_RuleCustomName;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cBoxPropertyName;
        private Label lblEntity;
        private GroupBox gpExtData;
        private DevExpress.XtraGrid.GridControl grdExtData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExtData;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbAdd;
        private ToolStripButton tsbDel;

        public CustomRuleCtrl()
        {
            InitializeComponent();
        }

        #region 初始化字段

        /// <summary>初始化字段</summary>
        /// <param name="dataItem"></param>
        public override void InitFields(IDataItem dataItem)
        {
            DataItem = dataItem;

            var list = new List<ListBoxItemModel>();

            // Primary keys and fields that carry their own DataItem are left out, so only plain
            // fields can be chosen.
            foreach (var field in dataItem.Fields.Where(f => !f.PrimaryKey && f.DataItem == null))
            {
                var model = new ListBoxItemModel
                {
                    Text = field.Alias.ToString(),
                    Value = field.Name
                };

                list.Add(model);
            }

            ListControlHelper.Init(cBoxPropertyName, list, true);
        }

        #endregion

        #region 验证输入

        public override bool ValidateInput()
        {
            var isValid = true;

            // SelectedValue stays null when no field passed the InitFields filter or none is
            // selected.
            if (cBoxPropertyName.SelectedValue == null)
            {
                errorProvider.SetError(cBoxPropertyName, "字段为空(没有适用当前规则的字段)");

                isValid = false;
            }

            // Both checks run without returning early, so both error marks can show at once; a
            // name of only spaces counts as empty.
            if (tBox_RuleTypeName.Text.Trim() == "")
            {
                errorProvider.SetError(tBox_RuleTypeName, "函数名必须填写！");
                isValid = false;
            }
            return isValid;
        }

        #endregion

        #region 设置规则实体

        /// <summary>
        /// 设置规则实体
        /// </summary>
        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            if (rule == null)
            {
                return;
            }

            // Throws if no field is selected, which ValidateInput reports first. The rule must
            // implement both ICustomRuleInfo and IConstraintRuleInfo for the casts below.
            rule.PropertyName = cBoxPropertyName.SelectedValue.ToString();
            ((ICustomRuleInfo)rule).TypeName = tBox_RuleTypeName.Text.Trim();
            ((IConstraintRuleInfo)rule).Prompt = mLan_Prompt.BindingField;
        }

        #endregion

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            var model = editorModel as ICustomRuleInfo;
            if (model == null)
            {
                return;
            }

            arguments = model.Arguments;

            mLan_Prompt.BindingField = model.Prompt;

            // A rule with no field yet leaves the field selection as it is.
            if (!string.IsNullOrEmpty(model.PropertyName))
            {
                cBoxPropertyName.SelectedValue = model.PropertyName;
            }
            tBox_RuleTypeName.Text = model.TypeName;

            // A missing prompt gets a new empty field that is stored on the model and then bound,
            // so text typed into the prompt editor has an object to land on.
            if (model.Prompt == null)
            {
                model.Prompt = new MultilingualField();
            }

            mLan_Prompt.BindingField = model.Prompt;
            InitGrid(arguments); 
        }

        private void InitGrid(IExtendDataList _arguments)
        {
            // Clearing the source first makes the grid reload the list even though the same list
            // object is bound again.
            grdExtData.DataSource = null;
            grdExtData.DataSource = _arguments;
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            var data = new ExtendDataItem();
            // The new key is built from the base "key" and the keys already present, so it does
            // not repeat an existing key.
            data.Key = RuleInfoHelper.GetUniqueName(arguments.Cast<ExtendDataItem>().Select(x => x.Key).ToArray(), "key");
            arguments.Add(data);

            InitGrid(arguments);
        }

        private void tsbDel_Click(object sender, EventArgs e)
        {
            // Returns null when no row has focus, and then nothing is removed.
            var obj = gvExtData.GetFocusedRow();
            if (obj == null)
            {
                return;
            }
            var item = (ExtendDataItem)obj;
            arguments.Remove(item);

            InitGrid(arguments);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the top group as a table with rows for field, function name and prompt, and fills
        /// the rest with a toolbar over a grid bound to the Key and Value columns.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomRuleCtrl));
            this.label4 = new Label();
            this.tBox_RuleTypeName = new TextBox();
            this.groupBox = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cBoxPropertyName = new ComboBox();
            this.lblEntity = new Label();
            this.mLan_Prompt = new MultiLanguageEditorCtrl();
            this.lbl_RuleCustomName = new Label();
            this.miniToolStrip = new ToolStrip();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gpExtData = new GroupBox();
            this.grdExtData = new DevExpress.XtraGrid.GridControl();
            this.gvExtData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip1 = new ToolStrip();
            this.tsbAdd = new ToolStripButton();
            this.tsbDel = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.gpExtData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExtData)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 36);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "验证函数:";
            // 
            // tBox_RuleTypeName
            // 
            this.tBox_RuleTypeName.Location = new Point(83, 31);
            this.tBox_RuleTypeName.Name = "tBox_RuleTypeName";
            this.tBox_RuleTypeName.Size = new Size(282, 21);
            this.tBox_RuleTypeName.TabIndex = 60;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.tableLayoutPanel1);
            this.groupBox.Dock = DockStyle.Top;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new Size(430, 121);
            this.groupBox.TabIndex = 49;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "规则设置";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.cBoxPropertyName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEntity, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.mLan_Prompt, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tBox_RuleTypeName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_RuleCustomName, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new Size(424, 101);
            this.tableLayoutPanel1.TabIndex = 61;
            // 
            // cBoxPropertyName
            // 
            this.cBoxPropertyName.Anchor = AnchorStyles.Left;
            this.cBoxPropertyName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxPropertyName.FormattingEnabled = true;
            this.cBoxPropertyName.Location = new Point(83, 4);
            this.cBoxPropertyName.Name = "cBoxPropertyName";
            this.cBoxPropertyName.Size = new Size(282, 20);
            this.cBoxPropertyName.TabIndex = 68;
            // 
            // lblEntity
            // 
            this.lblEntity.Anchor = AnchorStyles.Left;
            this.lblEntity.AutoSize = true;
            this.lblEntity.Location = new Point(3, 8);
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Size = new Size(59, 12);
            this.lblEntity.TabIndex = 67;
            this.lblEntity.Text = "数据字段:";
            // 
            // mLan_Prompt
            // 
            this.mLan_Prompt.BindingField = null;
            this.mLan_Prompt.Context = null;
            this.mLan_Prompt.ImeMode = ImeMode.Hangul;
            this.mLan_Prompt.IsReadOnlyMode = false;
            this.mLan_Prompt.Location = new Point(80, 56);
            this.mLan_Prompt.Margin = new Padding(0);
            this.mLan_Prompt.MultiLine = false;
            this.mLan_Prompt.Name = "mLan_Prompt";
            this.mLan_Prompt.Size = new Size(313, 28);
            this.mLan_Prompt.TabIndex = 51;
            // 
            // lbl_RuleCustomName
            // 
            this.lbl_RuleCustomName.Anchor = AnchorStyles.Left;
            this.lbl_RuleCustomName.AutoSize = true;
            this.lbl_RuleCustomName.Location = new Point(3, 64);
            this.lbl_RuleCustomName.Name = "lbl_RuleCustomName";
            this.lbl_RuleCustomName.Size = new Size(59, 12);
            this.lbl_RuleCustomName.TabIndex = 50;
            this.lbl_RuleCustomName.Text = "错误提示:";
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = DockStyle.None;
            this.miniToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new Point(9, 3);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new Size(398, 25);
            this.miniToolStrip.TabIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gpExtData
            // 
            this.gpExtData.Controls.Add(this.grdExtData);
            this.gpExtData.Controls.Add(this.toolStrip1);
            this.gpExtData.Dock = DockStyle.Fill;
            this.gpExtData.Location = new Point(0, 121);
            this.gpExtData.Margin = new Padding(3, 7, 3, 3);
            this.gpExtData.Name = "gpExtData";
            this.gpExtData.Size = new Size(430, 172);
            this.gpExtData.TabIndex = 63;
            this.gpExtData.TabStop = false;
            this.gpExtData.Text = "函数参数：";
            // 
            // grdExtData
            // 
            this.grdExtData.Dock = DockStyle.Fill;
            this.grdExtData.Location = new Point(3, 42);
            this.grdExtData.MainView = this.gvExtData;
            this.grdExtData.Name = "grdExtData";
            this.grdExtData.Size = new Size(424, 127);
            this.grdExtData.TabIndex = 2;
            this.grdExtData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExtData});
            // 
            // gvExtData
            // 
            this.gvExtData.Appearance.FocusedCell.BorderColor = Color.Blue;
            this.gvExtData.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvExtData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue});
            this.gvExtData.GridControl = this.grdExtData;
            this.gvExtData.Name = "gvExtData";
            this.gvExtData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvExtData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvExtData.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvExtData.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvExtData.OptionsCustomization.AllowColumnMoving = false;
            this.gvExtData.OptionsCustomization.AllowFilter = false;
            this.gvExtData.OptionsCustomization.AllowGroup = false;
            this.gvExtData.OptionsCustomization.AllowSort = false;
            this.gvExtData.OptionsMenu.EnableColumnMenu = false;
            this.gvExtData.OptionsMenu.EnableFooterMenu = false;
            this.gvExtData.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvExtData.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvExtData.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvExtData.OptionsSelection.MultiSelect = true;
            this.gvExtData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvExtData.OptionsView.ShowDetailButtons = false;
            this.gvExtData.OptionsView.ShowGroupPanel = false;
            this.gvExtData.PaintStyleName = "WindowsXP";
            // 
            // colName
            // 
            this.colName.Caption = "键";
            this.colName.FieldName = "Key";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Caption = "值";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbAdd,
            this.tsbDel});
            this.toolStrip1.Location = new Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(424, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbAdd.Image = ((Image)(resources.GetObject("tsbAdd.Image")));
            this.tsbAdd.ImageTransparentColor = Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new Size(23, 22);
            this.tsbAdd.Text = "toolStripButton1";
            this.tsbAdd.Click += new EventHandler(this.tsbAdd_Click);
            // 
            // tsbDel
            // 
            this.tsbDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbDel.Image = ((Image)(resources.GetObject("tsbDel.Image")));
            this.tsbDel.ImageTransparentColor = Color.Magenta;
            this.tsbDel.Name = "tsbDel";
            this.tsbDel.Size = new Size(23, 22);
            this.tsbDel.Text = "toolStripButton2";
            this.tsbDel.Click += new EventHandler(this.tsbDel_Click);
            // 
            // CustomRuleCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gpExtData);
            this.Controls.Add(this.groupBox);
            this.Name = "CustomRuleCtrl";
            this.Size = new Size(430, 293);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.gpExtData.ResumeLayout(false);
            this.gpExtData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExtData)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
