/*
 * A dialog that collects a new query's name, namespace suffix, main entity and main-entity alias,
 * and writes them into an IQueryEntityInfo. The caller must set QueryEntity before showing the
 * dialog. That setter fills the fields, keeps the entity's existing namespace as a fixed prefix
 * shown in a label, hooks validation on every input and disables OK. Each edit runs ValidateQuery,
 * which checks the fields in a fixed order and asks the engine whether the full name is already
 * taken. btnOK_Click copies the trimmed values back into the entity, and the button's DialogResult
 * closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    /// <summary>
    /// 新建查询对话框
    /// </summary>
    public partial class NewQueryEntityDialog : StudioForm
    {
        /// <summary>
        /// Taken from the context; used only to check whether a query name is already taken.
        /// </summary>
        private IMetadataDesigntimeEngine _engine;
        private IQueryEntityInfo _queryEntity;
        /// <summary>
        /// Prefix from the entity passed in; the user can only append to it through tbNamespace.
        /// </summary>
        private string _initNamespace = null;


        public string Namespace
        {
            get
            {
                string tbNmaespace = tbNamespace.Text.Trim();
                // Removes outer spaces and then outer dots, so " .Sales. " gives "Sales".
                return tbNmaespace.Trim('.');
            }
            set
            {
                // Needs QueryEntity to be set and value to be non-null. Prefix "A" with value "B"
                // gives "A.B". An empty prefix gives ".B", which the next line trims to "B".
                _queryEntity.Namespace = _initNamespace + "." + value.Trim();
                _queryEntity.Namespace = _queryEntity.Namespace.Trim('.');
            }
        }

        private string InitNamespace
        {
            get { return _initNamespace; }
            set
            {
                _initNamespace = value;
                int width = lblNamespace.Width;
                using (Graphics g = this.CreateGraphics())
                {
                    SizeF sizeF = g.MeasureString(value + ".", lblNamespace.Font);
                    width = (int)sizeF.Width;
                }
                // Adds the measured prefix width to the widths of the label and the text box, plus
                // a 59-pixel margin. The form only grows here and is never shrunk.
                int newWidth = width + label1.Width + tbNamespace.Width + 59;
                if (newWidth > this.Width)
                {
                    this.Width = newWidth;
                }

                lblNamespace.Text = value + ".";
            }
        }

        public IQueryEntityInfo QueryEntity
        {
            get { return _queryEntity; }
            set
            {
                // The value must not be null, since its members are read right away.
                _queryEntity = value;
                metadataSelectEditor1.Text = _queryEntity.EntityName ?? "";
                // Switches the picker from Query objects, as set in the designer, to Entity
                // objects.
                metadataSelectEditor1.MetadataType = new RootObjectType[] { RootObjectType.Entity };
                tbEntityAlias.Text = _queryEntity.EntityAlias ?? "";
                InitNamespace = _queryEntity.Namespace??"";
                tbQueryName.Text = _queryEntity.Name ?? "";
                // Handlers are attached after the fields are filled, so filling them starts no
                // validation. Removing each handler before adding it stops duplicate handlers when
                // QueryEntity is set more than once.
                tbNamespace.TextChanged -= ValidateQuery;
                tbNamespace.TextChanged += ValidateQuery;
                tbQueryName.TextChanged -= ValidateQuery;
                tbQueryName.TextChanged += ValidateQuery;
                tbEntityAlias.TextChanged -= ValidateQuery;
                tbEntityAlias.TextChanged += ValidateQuery;
                metadataSelectEditor1.TextChanged -= metadataSelectEditor1_TextChanged;
                metadataSelectEditor1.TextChanged += metadataSelectEditor1_TextChanged;

                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context">子设计上下文</param>
        public NewQueryEntityDialog(StudioContext context)
        {
            InitializeComponent();
            _engine = context.Engine;
            metadataSelectEditor1.Context = context;
            metadataSelectEditor1.OnlySelect = true;
        }

        private void metadataSelectEditor1_TextChanged(object sender, EventArgs e)
        {
            string text = metadataSelectEditor1.Text;
            // Fills the alias only while it is empty, and keeps the part after the last dot. For
            // "Ns.Sub.Order", LastIndexOf gives 6, so the index is 7 and the alias becomes
            // "Order". With no dot the index is 0 and the whole text is kept. A trailing dot makes
            // the index equal the length, so "Ns." is kept as it is.
            if (string.IsNullOrEmpty(tbEntityAlias.Text) && !string.IsNullOrEmpty(text))
            {
                int indexTarget = text.LastIndexOf('.') + 1;
                if (indexTarget > 0 && indexTarget < text.Length)
                {
                    text = text.Substring(indexTarget);
                }
                tbEntityAlias.Text = text;
            }
            // Setting the alias above already ran ValidateQuery through its handler; this call
            // covers the case where the alias was left unchanged.
            ValidateQuery(sender, e);
        }

        private void ValidateQuery(object sender, EventArgs e)
        {
            // The checks run in order, and only the first failing one is reported.
            if (string.IsNullOrEmpty(tbQueryName.Text))
            {
                lblErrorView.Text = "查询实体不能为空.";
                btnOK.Enabled = false;
                return;
            }

            if (QueryExist())
            {
                lblErrorView.Text = "查询实体已经存在.";
                btnOK.Enabled = false;
                return;
            }

            if (string.IsNullOrEmpty(metadataSelectEditor1.Text))
            {
                lblErrorView.Text = "主实体不能为空.";
                btnOK.Enabled = false;
                return;
            }

            if (string.IsNullOrEmpty(tbEntityAlias.Text))
            {
                lblErrorView.Text = "主实体标识不能为空";
                btnOK.Enabled = false;
                return;
            }
            lblErrorView.Text = "";//清空错误信息
            btnOK.Enabled = true;
        }

        private bool QueryExist()
        {
            // Builds the same full name that btnOK_Click will save, dots trimmed as there.
            string ns = string.IsNullOrEmpty(tbNamespace.Text.Trim()) ? _initNamespace : _initNamespace + "." + tbNamespace.Text.Trim();
            // With prefix "A", suffix "B" and name "Q" this gives "A.B.Q". With both namespace
            // parts empty it gives ".Q", which is trimmed to "Q".
            string entity = ns + "." + tbQueryName.Text.Trim();
            return _engine.HasObject(entity.Trim('.'));
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // This runs before the form closes with DialogResult.OK, so the caller reads the
            // entity already updated.
            _queryEntity.Name = tbQueryName.Text.Trim();
            _queryEntity.Namespace = _initNamespace + "." + tbNamespace.Text;
            _queryEntity.Namespace = _queryEntity.Namespace.Trim('.');
            _queryEntity.EntityName = metadataSelectEditor1.Text.Trim();
            _queryEntity.EntityAlias = tbEntityAlias.Text.Trim();
        }
    }
}
