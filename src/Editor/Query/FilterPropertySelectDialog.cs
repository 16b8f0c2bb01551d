/*
 * Lets the user pick a filterable query property, an operator, and either a parameter name or a
 * fixed compare value, then turns that choice into a filter object. Excute creates the dialog and
 * fills it through LoadFilter, from an existing filter or from defaults. It then shows the dialog
 * modally, and on OK builds a new object with CreateFilter, so the filter passed in is never
 * changed. The OK handler checks input before closing, and the radio pair decides which text box
 * is enabled and which filter type is built.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    /// <summary>
    /// 选择过滤条件: 查询属性、运算符, 与参数比较或与固定值比较
    /// </summary>
    public class FilterPropertySelectDialog : StudioForm
    {
        /// <summary>
        /// The operator combo is not a drop-down list, so these entries are only suggestions and a
        /// typed operator is kept. The first entry is the default for a new filter.
        /// </summary>
        private static readonly string[] Operators = { "=", "<>", ">", ">=", "<", "<=", "like" };

        public FilterPropertySelectDialog()
        {
            InitializeComponent();
            cmbOperator.Items.AddRange(Operators);
            // Only rbParam is watched. The two radio buttons are siblings, so checking rbFixed
            // unchecks rbParam and raises this handler as well, which keeps exactly one text box
            // enabled.
            rbParam.CheckedChanged += (s, e) => { tbParam.Enabled = rbParam.Checked; tbValue.Enabled = !rbParam.Checked; };
        }

        /// <summary>
        /// 编辑(filter 不为空时)或新建过滤条件; 取消时返回 null, 否则返回新的条件对象
        /// </summary>
        public static IFilterInfo Excute(IQueryEntityInfo queryEntity, IFilterInfo filter)
        {
            using (FilterPropertySelectDialog dialog = new FilterPropertySelectDialog())
            {
                dialog.LoadFilter(queryEntity, filter);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.CreateFilter() : null;
            }
        }

        internal void LoadFilter(IQueryEntityInfo queryEntity, IFilterInfo filter)
        {
            cmbProperty.Items.AddRange(queryEntity.GetAllQueryProperties().Where(p => p.IsFilterable).Select(p => p.Name).ToArray());
            // Both buttons are set explicitly. A null filter is not IFixedFilterInfo, so a new
            // filter starts in parameter mode.
            rbParam.Checked = !(filter is IFixedFilterInfo);
            rbFixed.Checked = filter is IFixedFilterInfo;
            if (filter == null)
            {
                cmbOperator.Text = Operators[0];
                if (cmbProperty.Items.Count > 0) cmbProperty.SelectedIndex = 0;
                return;
            }
            cmbProperty.Text = filter.QueryPropertyName;
            cmbOperator.Text = filter.Operator;
            // Only the box for the filter's kind is filled; the other stays empty.
            if (filter is IFixedFilterInfo)
                tbValue.Text = ((IFixedFilterInfo)filter).CompareValue;
            else
                tbParam.Text = filter.Name;
        }

        internal IFilterInfo CreateFilter()
        {
            FilterInfo filter;
            // The radio state decides the created type, not the kind of the loaded filter, so
            // editing can switch a filter between parameter and fixed value.
            if (rbParam.Checked)
                filter = new ParameteredFilterInfo { Name = tbParam.Text.Trim() };
            else
                filter = new FixedFilterInfo { Name = cmbProperty.Text, CompareValue = tbValue.Text };
            filter.QueryPropertyName = cmbProperty.Text;
            filter.Operator = cmbOperator.Text.Trim();
            return filter;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in order and only the first failing message is shown. A fixed value
            // may be empty; only parameter mode requires text.
            string error = string.IsNullOrEmpty(cmbProperty.Text) ? "请选择查询属性."
                : string.IsNullOrEmpty(cmbOperator.Text.Trim()) ? "请输入运算符."
                : rbParam.Checked && string.IsNullOrEmpty(tbParam.Text.Trim()) ? "请输入参数名称." : null;
            if (error != null)
            {
                MessageBox.Show(error, Text);
                return;
            }
            // Setting DialogResult closes the modal dialog. btnOK has no DialogResult of its own,
            // so invalid input leaves the dialog open.
            DialogResult = DialogResult.OK;
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.lblProperty = new System.Windows.Forms.Label();
            this.cmbProperty = new System.Windows.Forms.ComboBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.cmbOperator = new System.Windows.Forms.ComboBox();
            this.rbParam = new System.Windows.Forms.RadioButton();
            this.tbParam = new System.Windows.Forms.TextBox();
            this.rbFixed = new System.Windows.Forms.RadioButton();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProperty
            // 
            this.lblProperty.AutoSize = true;
            this.lblProperty.Location = new System.Drawing.Point(12, 16);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Text = "查询属性";
            // 
            // cmbProperty
            // 
            this.cmbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProperty.Location = new System.Drawing.Point(90, 12);
            this.cmbProperty.Name = "cmbProperty";
            this.cmbProperty.Size = new System.Drawing.Size(200, 20);
            this.cmbProperty.TabIndex = 0;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(12, 46);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Text = "运算符";
            // 
            // cmbOperator
            // 
            this.cmbOperator.Location = new System.Drawing.Point(90, 42);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(200, 20);
            this.cmbOperator.TabIndex = 1;
            // 
            // rbParam
            // 
            this.rbParam.Size = new System.Drawing.Size(72, 17);
            this.rbParam.Checked = true;
            this.rbParam.Location = new System.Drawing.Point(12, 74);
            this.rbParam.Name = "rbParam";
            this.rbParam.TabIndex = 2;
            this.rbParam.Text = "参数";
            // 
            // tbParam
            // 
            this.tbParam.Location = new System.Drawing.Point(90, 72);
            this.tbParam.Name = "tbParam";
            this.tbParam.Size = new System.Drawing.Size(200, 21);
            this.tbParam.TabIndex = 3;
            // 
            // rbFixed
            // 
            this.rbFixed.Size = new System.Drawing.Size(72, 17);
            this.rbFixed.Location = new System.Drawing.Point(12, 104);
            this.rbFixed.Name = "rbFixed";
            this.rbFixed.TabIndex = 4;
            this.rbFixed.Text = "固定值";
            // 
            // tbValue
            // 
            this.tbValue.Enabled = false;
            this.tbValue.Location = new System.Drawing.Point(90, 102);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(200, 21);
            this.tbValue.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(134, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            // 
            // FilterPropertySelectDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 173);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblProperty, this.cmbProperty, this.lblOperator, this.cmbOperator,
                this.rbParam, this.tbParam, this.rbFixed, this.tbValue, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterPropertySelectDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "过滤条件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblProperty;
        private ComboBox cmbProperty;
        private Label lblOperator;
        private ComboBox cmbOperator;
        private RadioButton rbParam;
        private TextBox tbParam;
        private RadioButton rbFixed;
        private TextBox tbValue;
        private Button btnOK;
        private Button btnCancel;
        #endregion
    }
}
