/*
 * Editor panel for a date range rule. It lets the user pick a DateTime field, a lower and an upper
 * date each with a bound type, whether to match outside the range, and a multi-language prompt.
 * ModelToUI loads an IDateTimeRangeRuleInfo into the controls and only then attaches the change
 * handlers. After that, each edit runs CheckRange and SetRangeTips, which copy the whole UI back
 * into that same rule object through SetRuleInfo and show the rule's text. The constructor fills
 * only the two bound-type lists; InitFields fills the field list.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Rule
{
    #region using

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Linq;
    using VALRELIO.Studio.Controls.Common;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.UI.Rules;

    using VALRELIO.Runtime.Metadata.Model.UI;
    using System.Collections.Generic;

    #endregion

    public class DateTimeRangeCtrl : RuleEditorBase
    {
        /// <summary>
        /// The rule being edited; it stays null until ModelToUI receives a date range rule.
        /// SetRangeTips writes UI edits straight into this object, so the model changes as the user
        /// edits, before any save.
        /// </summary>
        private IDateTimeRangeRuleInfo rule;

        #region 构造函数

        /// <summary>
        /// SetRangeTips is called here while rule is still null, so it returns at once. No change
        /// handlers are attached until ModelToUI runs.
        /// </summary>
        public DateTimeRangeCtrl()
            : base()
        {
            InitializeComponent();

            // 初始化数据绑定控件
            ListControlHelper.Init(comboBox_Lower, RuleHelper.BoundType_Source, false);
            ListControlHelper.Init(comboBox_Upper, RuleHelper.BoundType_Source, false);

            // 初始本地变量
            SetRangeTips();
        }
        /// <summary>
        /// Each call adds one more subscription per event, so ModelToUI removes the previous ones
        /// first.
        /// </summary>
        private void RegEvents()
        {
            comboBox_Lower.SelectedIndexChanged += new System.EventHandler(this.comboBox_Lower_SelectedIndexChanged);
            comboBox_Upper.SelectedIndexChanged += new System.EventHandler(this.comboBox_Upper_SelectedIndexChanged);
            dtPick_EndTime.ValueChanged += new System.EventHandler(this.dtPick_EndTime_ValueChanged);
            dtPick_StartTime.ValueChanged += new System.EventHandler(this.dtPick_StartTime_ValueChanged);
            cbIsNegated.Click += new System.EventHandler(this.cbIsNegated_Click);
        }
        #endregion 构造函数

        /// <summary>
        /// Only fields whose basic type is DateTime are offered. Each entry shows the alias and
        /// stores the field name, which SetRuleInfo later writes to PropertyName. If there are no
        /// such fields the list is empty, and ValidateInput then reports the missing field.
        /// </summary>
        public override void InitFields(IDataItem dataItem)
        {
            DataItem = dataItem;
            var list = new List<ListBoxItemModel>();
            foreach (var field in dataItem.Fields.Where(f => f.DataType.BasicType == BasicDataType.DateTime))
            {
                var item = new ListBoxItemModel()
                {
                    Text = field.Alias.ToString(),
                    Value = field.Name
                };
                list.Add(item);
            }

            ListControlHelper.Init(cBoxPropertyName, list, true);
        }
        #region 事件
        /// <summary>
        /// AlwaysMatch means the lower bound is ignored, so its picker is disabled, and a disabled
        /// picker also turns off the order check in CheckRange.
        /// </summary>
        private void comboBox_Lower_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On success CheckRange already refreshes the tips, so the call below matters mainly
            // when the range check fails.
            dtPick_StartTime.Enabled = (BoundType)comboBox_Lower.SelectedValue != BoundType.AlwaysMatch;
            CheckRange();

            SetRangeTips();
        }

        private void comboBox_Upper_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtPick_EndTime.Enabled = (BoundType)comboBox_Upper.SelectedValue != BoundType.AlwaysMatch;
            CheckRange();

            SetRangeTips();
        }

        private void dtPick_EndTime_ValueChanged(object sender, EventArgs e)
        {
            CheckRange();
        }

        private void dtPick_StartTime_ValueChanged(object sender, EventArgs e)
        {
            CheckRange();
        }

        /// <summary>
        /// Returns false only when both pickers are enabled and the start date is not before the
        /// end date. Only the start picker gets the error mark.
        /// </summary>
        private bool CheckRange()
        {
            if (dtPick_StartTime.Enabled && dtPick_EndTime.Enabled)
            {
                DateTime startTimeValue = dtPick_StartTime.Value;
                // Only the date parts are compared and equality fails. For example, a start at
                // 15:00 and an end at 09:00 on the next day pass, but two times on the same day
                // fail.
                if (startTimeValue.Date >= dtPick_EndTime.Value.Date)
                {
                    errorProvider.SetError(dtPick_StartTime, "日期左边界必须早于右边界");
                    return false;
                }
            }

            // An empty string removes any earlier error mark, so a corrected range clears its
            // warning.
            errorProvider.SetError(dtPick_StartTime, "");

            SetRangeTips();

            return true;
        }
        private void cbIsNegated_Click(object sender, EventArgs e)
        {
            SetRangeTips();
        }
        #endregion 事件

        #region 方法
        /// <summary>
        /// 设置范围提示
        /// </summary>
        private void SetRangeTips()
        {
            // Nothing is written or shown until a rule has been loaded.
            if (rule == null)
            {
                return;
            }
           
            // This pushes the current UI into the rule first, so the ToString text below reflects
            // the unsaved edits.
            SetRuleInfo(rule);

            tBox_RangeTips.Text = rule.ToString();
        }
        #endregion 方法

        /// <summary>
        /// 把用户界面的修改更新到实体模型
        /// </summary>
        /// <param name="rule"></param>
        public override void SetRuleInfo(IDataRuleInfo rule)
        {
            if (rule == null)
            {
                return;
            }

            var r = rule as IDateTimeRangeRuleInfo;
            // If no field is selected, PropertyName is stored as null.
            rule.PropertyName = cBoxPropertyName.SelectedValue != null ? cBoxPropertyName.SelectedValue.ToString() : null;
            r.IsNegated = cbIsNegated.Checked;
            // Time of day is dropped from both bounds, matching the date-only comparison in
            // CheckRange.
            r.Lower = dtPick_StartTime.Value.Date;
            r.LowerBound = (BoundType)this.comboBox_Lower.SelectedValue;
            r.Upper = dtPick_EndTime.Value.Date;
            r.UpperBound = (BoundType)this.comboBox_Upper.SelectedValue;

            r.Prompt = mLan_Prompt.BindingField;
        }

        /// <summary>
        /// 验证用户输入是否合法
        /// </summary>
        /// <returns></returns>
        public override bool ValidateInput()
        {
            // 字段属性名
            if (cBoxPropertyName.SelectedValue == null)
            {
                // The checks stop at the first failure, so error marks on controls checked later
                // keep whatever state they had before.
                errorProvider.SetError(cBoxPropertyName, "字段为空(没有适用当前规则的字段)");

                return false;
            }

            // At least one side must constrain the date; with both set to AlwaysMatch the rule
            // would match every value.
            if ((BoundType)comboBox_Lower.SelectedValue == BoundType.AlwaysMatch
                && (BoundType)comboBox_Upper.SelectedValue == BoundType.AlwaysMatch)
            {
                errorProvider.SetError(comboBox_Lower, "上下限不能都是忽略");
                errorProvider.SetError(comboBox_Upper, "上下限不能都是忽略");

                return false;
            }
            // Both combos are cleared together because the previous check marks them together.
            errorProvider.SetError(comboBox_Lower, "");
            errorProvider.SetError(comboBox_Upper, "");

            if ((BoundType)comboBox_Lower.SelectedValue != BoundType.AlwaysMatch)
            {
                // The empty-text check applies only to a bound that is in use; an ignored bound
                // may be blank.
                if (dtPick_StartTime.Text == "")
                {
                    errorProvider.SetError(dtPick_StartTime, "下限必填");

                    return false;
                }
            }
            errorProvider.SetError(dtPick_StartTime, "");

            if ((BoundType)comboBox_Upper.SelectedValue != BoundType.AlwaysMatch)
            {
                if (dtPick_EndTime.Text == "")
                {
                    errorProvider.SetError(dtPick_EndTime, "上限必填");

                    return false;
                }
            }
            errorProvider.SetError(dtPick_EndTime, "");

            // The final order check also refreshes the tip text when it passes.
            return CheckRange();
        }

        /// <summary>
        /// Load时数据映射
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // For any other rule type the method returns before touching the handlers. Handlers
            // from an earlier load then stay attached, but SetRangeTips does nothing while rule is
            // null.
            rule = editorModel as IDateTimeRangeRuleInfo;
            if (rule == null)
            {
                return;
            }

            comboBox_Lower.SelectedIndexChanged -= comboBox_Lower_SelectedIndexChanged;
            comboBox_Upper.SelectedIndexChanged -= comboBox_Upper_SelectedIndexChanged;
            dtPick_EndTime.ValueChanged -= dtPick_EndTime_ValueChanged;
            dtPick_StartTime.ValueChanged -= dtPick_StartTime_ValueChanged;
            cbIsNegated.Click -= cbIsNegated_Click;

            // The tip text comes from the model as it was loaded, before any control values are
            // copied into it.
            tBox_RangeTips.Text = rule.ToString(); ;
          

            mLan_Prompt.BindingField = rule.Prompt;

            // A rule without a field name leaves the bound, date and negation controls at their
            // current values.
            if (!string.IsNullOrEmpty(rule.PropertyName))
            {
                this.cBoxPropertyName.SelectedValue = rule.PropertyName;
                this.cbIsNegated.Checked = rule.IsNegated;

                this.comboBox_Lower.SelectedValue = rule.LowerBound;
                // The picker's enabled state is set here directly, because the combo handler that
                // normally does this is detached during loading.
                dtPick_StartTime.Enabled = rule.LowerBound != BoundType.AlwaysMatch;
                this.comboBox_Upper.SelectedValue = rule.UpperBound;
                dtPick_EndTime.Enabled = rule.UpperBound != BoundType.AlwaysMatch;

                this.dtPick_EndTime.Value = rule.Upper;
                this.dtPick_StartTime.Value = rule.Lower;
            }
            // Event handlers are attached only after the controls are loaded from the model, so
            // the programmatic SelectedValue and Value assignments above do not fire range checks
            // or rewrite the rule while it is half loaded. Handlers from an earlier load are
            // removed above.
            RegEvents();
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a three-column grid with field, lower date and bound, upper date and
        /// bound, the negation box, a read-only tip box, and the prompt editor in successive rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblEntity = new System.Windows.Forms.Label();
            this.cBoxPropertyName = new System.Windows.Forms.ComboBox();
            this.comboBox_Upper = new System.Windows.Forms.ComboBox();
            this.comboBox_Lower = new System.Windows.Forms.ComboBox();
            this.dtPick_StartTime = new System.Windows.Forms.DateTimePicker();
            this.dtPick_EndTime = new System.Windows.Forms.DateTimePicker();
            this.cbIsNegated = new System.Windows.Forms.CheckBox();
            this.lbl_RuleCustomName = new System.Windows.Forms.Label();
            this.mLan_Prompt = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.tBox_RangeTips = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.tableLayoutPanel1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(430, 212);
            this.groupBox.TabIndex = 47;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "范围设置";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblEntity, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cBoxPropertyName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Upper, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Lower, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtPick_StartTime, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtPick_EndTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbIsNegated, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_RuleCustomName, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.mLan_Prompt, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tBox_RangeTips, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(424, 192);
            this.tableLayoutPanel1.TabIndex = 61;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "边界范围:";
            // 
            // lblEntity
            // 
            this.lblEntity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEntity.AutoSize = true;
            this.lblEntity.Location = new System.Drawing.Point(3, 8);
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Size = new System.Drawing.Size(59, 12);
            this.lblEntity.TabIndex = 64;
            this.lblEntity.Text = "数据字段:";
            // 
            // cBoxPropertyName
            // 
            this.cBoxPropertyName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.cBoxPropertyName, 2);
            this.cBoxPropertyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPropertyName.FormattingEnabled = true;
            this.cBoxPropertyName.Location = new System.Drawing.Point(83, 4);
            this.cBoxPropertyName.Name = "cBoxPropertyName";
            this.cBoxPropertyName.Size = new System.Drawing.Size(282, 20);
            this.cBoxPropertyName.TabIndex = 65;
            // 
            // comboBox_Upper
            // 
            this.comboBox_Upper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Upper.FormattingEnabled = true;
            this.comboBox_Upper.Location = new System.Drawing.Point(265, 59);
            this.comboBox_Upper.Name = "comboBox_Upper";
            this.comboBox_Upper.Size = new System.Drawing.Size(99, 20);
            this.comboBox_Upper.TabIndex = 52;
            // 
            // comboBox_Lower
            // 
            this.comboBox_Lower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Lower.FormattingEnabled = true;
            this.comboBox_Lower.Location = new System.Drawing.Point(265, 31);
            this.comboBox_Lower.Name = "comboBox_Lower";
            this.comboBox_Lower.Size = new System.Drawing.Size(99, 20);
            this.comboBox_Lower.TabIndex = 50;
            // 
            // dtPick_StartTime
            // 
            this.dtPick_StartTime.Location = new System.Drawing.Point(83, 31);
            this.dtPick_StartTime.Name = "dtPick_StartTime";
            this.dtPick_StartTime.Size = new System.Drawing.Size(176, 21);
            this.dtPick_StartTime.TabIndex = 57;
            // 
            // dtPick_EndTime
            // 
            this.dtPick_EndTime.Location = new System.Drawing.Point(83, 59);
            this.dtPick_EndTime.Name = "dtPick_EndTime";
            this.dtPick_EndTime.Size = new System.Drawing.Size(176, 21);
            this.dtPick_EndTime.TabIndex = 58;
            // 
            // cbIsNegated
            // 
            this.cbIsNegated.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbIsNegated.AutoSize = true;
            this.cbIsNegated.Location = new System.Drawing.Point(83, 90);
            this.cbIsNegated.Name = "cbIsNegated";
            this.cbIsNegated.Size = new System.Drawing.Size(84, 16);
            this.cbIsNegated.TabIndex = 56;
            this.cbIsNegated.Text = "在此区间外";
            this.cbIsNegated.UseVisualStyleBackColor = true;
            // 
            // lbl_RuleCustomName
            // 
            this.lbl_RuleCustomName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RuleCustomName.AutoSize = true;
            this.lbl_RuleCustomName.Location = new System.Drawing.Point(3, 167);
            this.lbl_RuleCustomName.Name = "lbl_RuleCustomName";
            this.lbl_RuleCustomName.Size = new System.Drawing.Size(59, 12);
            this.lbl_RuleCustomName.TabIndex = 59;
            this.lbl_RuleCustomName.Text = "错误提示:";
            // 
            // mLan_Prompt
            // 
            this.mLan_Prompt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mLan_Prompt.BindingField = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mLan_Prompt, 2);
            this.mLan_Prompt.Context = null;
            this.mLan_Prompt.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mLan_Prompt.IsReadOnlyMode = false;
            this.mLan_Prompt.Location = new System.Drawing.Point(80, 159);
            this.mLan_Prompt.Margin = new System.Windows.Forms.Padding(0);
            this.mLan_Prompt.MultiLine = false;
            this.mLan_Prompt.Name = "mLan_Prompt";
            this.mLan_Prompt.Size = new System.Drawing.Size(312, 28);
            this.mLan_Prompt.TabIndex = 60;
            // 
            // tBox_RangeTips
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_RangeTips, 2);
            this.tBox_RangeTips.Enabled = false;
            this.tBox_RangeTips.Location = new System.Drawing.Point(83, 115);
            this.tBox_RangeTips.Multiline = true;
            this.tBox_RangeTips.Name = "tBox_RangeTips";
            this.tBox_RangeTips.ReadOnly = true;
            this.tBox_RangeTips.Size = new System.Drawing.Size(281, 41);
            this.tBox_RangeTips.TabIndex = 54;
            // 
            // DateTimeRangeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "DateTimeRangeCtrl";
            this.Size = new System.Drawing.Size(430, 212);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupBox groupBox;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label4;
        private TextBox tBox_RangeTips;
        private ComboBox comboBox_Upper;
        private ComboBox comboBox_Lower;
        private DateTimePicker dtPick_EndTime;
        private DateTimePicker dtPick_StartTime;
        private CheckBox cbIsNegated;
        private MultiLanguageEditorCtrl mLan_Prompt;
        private System.Windows.Forms.Label lbl_RuleCustomName;
        private System.Windows.Forms.Label lblEntity;
        private System.Windows.Forms.ComboBox cBoxPropertyName;

    }
}
