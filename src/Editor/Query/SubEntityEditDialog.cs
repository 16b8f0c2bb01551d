/*
 * A modal dialog that edits one join: related entity, alias, join type and the conditions linking
 * parent and related properties. LoadMetadata must run before the dialog is shown. Conditions are
 * edited as JoinCondition copies in a BindingList, and only btnOK_Click writes them and the other
 * fields into the IJoinInfo, so cancelling leaves it untouched. Choosing an entity refreshes the
 * right-column property choices and fills an empty alias.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    /// <summary>
    /// 新建或编辑关联: 关联实体、别名、关联方式, 及上级实体属性与关联实体属性的关联条件
    /// </summary>
    public class SubEntityEditDialog : StudioForm
    {
        /// <summary>
        /// These are the operator choices. A condition left without one is saved as "=".
        /// </summary>
        private static readonly string[] Operators = { "=", "<>", ">", ">=", "<", "<=" };
        private readonly IMetadataDesigntimeEngine _engine;
        /// <summary>
        /// Working copies of the conditions bound to the grid. They are written back only on OK.
        /// </summary>
        private readonly BindingList<JoinCondition> _conditions = new BindingList<JoinCondition>();
        private IJoinInfo _joinInfo;

        public SubEntityEditDialog(IMetadataDesigntimeEngine engine)
        {
            _engine = engine;
            InitializeComponent();
            cmbEntity.Items.AddRange(engine.GetFullNames(RootObjectType.Entity));
            foreach (JoinType joinType in JoinTypeConstant.JoinTypes)
                cmbJoinType.Items.Add(JoinTypeConstant.GetDisplayName(joinType));
            colOperator.Items.AddRange(Operators);
            gvConditions.AutoGenerateColumns = false;
            gvConditions.DataSource = _conditions;
            gvConditions.DataError += (s, e) => e.ThrowException = false;
            cmbEntity.SelectedIndexChanged += (s, e) => ResetRightProperties();
        }

        /// <summary>
        /// 确定后的关联(新建时为新对象)
        /// </summary>
        public IJoinInfo JoinInfo
        {
            get { return _joinInfo; }
        }

        public void LoadMetadata(IEntityInfo parentEntity, IJoinInfo joinInfo, bool isNew)
        {
            // When isNew is true, the joinInfo argument is ignored and a fresh JoinInfo is edited.
            _joinInfo = isNew ? new JoinInfo() : joinInfo;
            Text = isNew ? "添加关联" : "编辑关联";
            colLeft.Items.Clear();
            if (parentEntity != null)
                colLeft.Items.AddRange(parentEntity.GetAllProperties().Select(p => p.Name).ToArray());
            cmbJoinType.SelectedItem = JoinTypeConstant.GetDisplayName(_joinInfo.JoinType);
            cmbEntity.Text = _joinInfo.EntityName ?? string.Empty;
            tbAlias.Text = _joinInfo.JoinAlias ?? string.Empty;
            gvConditions.DataSource = null; // filled unbound: Mono's grid fails on rows added to its bound list before it shows
            _conditions.Clear();
            foreach (IJoinConditionInfo condition in _joinInfo.JoinConditions)
                _conditions.Add(new JoinCondition { LeftProperty = condition.LeftProperty, Operator = condition.Operator, RightProperty = condition.RightProperty });
            gvConditions.DataSource = _conditions;
            // Called directly because the entity selection may not change, and then
            // SelectedIndexChanged would not refresh the right column.
            ResetRightProperties();
        }

        private void ResetRightProperties()
        {
            IEntityInfo entity = _engine.TryGetObject<IEntityInfo>(cmbEntity.Text);
            colRight.Items.Clear();
            if (entity != null)
                colRight.Items.AddRange(entity.GetAllProperties().Select(p => p.Name).ToArray());
            // The alias defaults to the entity's name only while empty, so a typed alias survives
            // a change of entity.
            if (string.IsNullOrEmpty(tbAlias.Text) && entity != null)
                tbAlias.Text = entity.Name;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so _conditions holds its value before it is read.
            gvConditions.EndEdit();
            IEntityInfo entity = _engine.TryGetObject<IEntityInfo>(cmbEntity.Text);
            // The entity is checked before the alias. An alias of only spaces fails once trimmed.
            string error = entity == null ? "请选择关联实体." : string.IsNullOrEmpty(tbAlias.Text.Trim()) ? "关联标识不能为空." : null;
            if (error != null)
            {
                MessageBox.Show(error, Text);
                return;
            }
            _joinInfo.Entity = entity;
            _joinInfo.JoinAlias = tbAlias.Text.Trim();
            _joinInfo.JoinType = JoinTypeConstant.GetJoinType((string)cmbJoinType.SelectedItem);
            // Conditions are replaced wholesale. Rows missing either side are dropped silently:
            // rows (Id, =, OrderId) and (Code, null, empty) save only the first.
            _joinInfo.JoinConditions.Clear();
            foreach (JoinCondition condition in _conditions.Where(c => !string.IsNullOrEmpty(c.LeftProperty) && !string.IsNullOrEmpty(c.RightProperty)))
                _joinInfo.JoinConditions.Add(new JoinConditionInfo { LeftProperty = condition.LeftProperty, Operator = condition.Operator ?? "=", RightProperty = condition.RightProperty });
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            _conditions.Add(new JoinCondition());
            gvConditions.CurrentCell = gvConditions.Rows[gvConditions.Rows.Count - 1].Cells[0];
        }

        private void btnDeleteCondition_Click(object sender, EventArgs e)
        {
            gvConditions.EndEdit();
            // The grid is bound to _conditions, so the current row's index is also that
            // condition's index in the list.
            if (gvConditions.CurrentRow != null)
                _conditions.RemoveAt(gvConditions.CurrentRow.Index);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.lblEntity = new System.Windows.Forms.Label();
            this.cmbEntity = new System.Windows.Forms.ComboBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.tbAlias = new System.Windows.Forms.TextBox();
            this.lblJoinType = new System.Windows.Forms.Label();
            this.cmbJoinType = new System.Windows.Forms.ComboBox();
            this.gvConditions = new System.Windows.Forms.DataGridView();
            this.colLeft = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOperator = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRight = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnAddCondition = new System.Windows.Forms.Button();
            this.btnDeleteCondition = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvConditions)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEntity
            // 
            this.lblEntity.AutoSize = true;
            this.lblEntity.Location = new System.Drawing.Point(12, 16);
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Text = "关联实体";
            // 
            // cmbEntity
            // 
            this.cmbEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntity.Location = new System.Drawing.Point(90, 12);
            this.cmbEntity.Name = "cmbEntity";
            this.cmbEntity.Size = new System.Drawing.Size(300, 20);
            this.cmbEntity.TabIndex = 0;
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(12, 46);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Text = "关联标识";
            // 
            // tbAlias
            // 
            this.tbAlias.Location = new System.Drawing.Point(90, 42);
            this.tbAlias.Name = "tbAlias";
            this.tbAlias.Size = new System.Drawing.Size(300, 21);
            this.tbAlias.TabIndex = 1;
            // 
            // lblJoinType
            // 
            this.lblJoinType.AutoSize = true;
            this.lblJoinType.Location = new System.Drawing.Point(12, 76);
            this.lblJoinType.Name = "lblJoinType";
            this.lblJoinType.Text = "关联方式";
            // 
            // cmbJoinType
            // 
            this.cmbJoinType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoinType.Location = new System.Drawing.Point(90, 72);
            this.cmbJoinType.Name = "cmbJoinType";
            this.cmbJoinType.Size = new System.Drawing.Size(300, 20);
            this.cmbJoinType.TabIndex = 2;
            // 
            // gvConditions
            // 
            // conditions are added by their button: Mono's grid fails on the user's new row of a bound list
            this.gvConditions.AllowUserToAddRows = false;
            this.gvConditions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvConditions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLeft,
            this.colOperator,
            this.colRight});
            this.gvConditions.Location = new System.Drawing.Point(12, 104);
            this.gvConditions.Name = "gvConditions";
            this.gvConditions.Size = new System.Drawing.Size(378, 150);
            this.gvConditions.TabIndex = 3;
            // 
            // colLeft
            // 
            this.colLeft.DataPropertyName = "LeftProperty";
            this.colLeft.HeaderText = "上级实体属性";
            this.colLeft.Name = "colLeft";
            // 
            // colOperator
            // 
            this.colOperator.DataPropertyName = "Operator";
            this.colOperator.FillWeight = 40F;
            this.colOperator.HeaderText = "运算符";
            this.colOperator.Name = "colOperator";
            // 
            // colRight
            // 
            this.colRight.DataPropertyName = "RightProperty";
            this.colRight.HeaderText = "关联实体属性";
            this.colRight.Name = "colRight";
            // 
            // btnAddCondition
            // 
            this.btnAddCondition.Location = new System.Drawing.Point(12, 264);
            this.btnAddCondition.Name = "btnAddCondition";
            this.btnAddCondition.Size = new System.Drawing.Size(75, 23);
            this.btnAddCondition.TabIndex = 4;
            this.btnAddCondition.Text = "添加条件";
            this.btnAddCondition.Click += new System.EventHandler(this.btnAddCondition_Click);
            // 
            // btnDeleteCondition
            // 
            this.btnDeleteCondition.Location = new System.Drawing.Point(93, 264);
            this.btnDeleteCondition.Name = "btnDeleteCondition";
            this.btnDeleteCondition.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteCondition.TabIndex = 5;
            this.btnDeleteCondition.Text = "删除条件";
            this.btnDeleteCondition.Click += new System.EventHandler(this.btnDeleteCondition_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(234, 264);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 264);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            // 
            // SubEntityEditDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 299);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblEntity, this.cmbEntity, this.lblAlias, this.tbAlias,
                this.lblJoinType, this.cmbJoinType, this.gvConditions, this.btnAddCondition, this.btnDeleteCondition, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubEntityEditDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.gvConditions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblEntity;
        private ComboBox cmbEntity;
        private Label lblAlias;
        private TextBox tbAlias;
        private Label lblJoinType;
        private ComboBox cmbJoinType;
        private DataGridView gvConditions;
        private DataGridViewComboBoxColumn colLeft;
        private DataGridViewComboBoxColumn colOperator;
        private DataGridViewComboBoxColumn colRight;
        private Button btnAddCondition;
        private Button btnDeleteCondition;
        private Button btnOK;
        private Button btnCancel;
        #endregion
    }
}
