/*
 * A modal dialog that collects a parent page, a multilingual title and a name, then creates a
 * child page of that parent in the business form's namespace. InitForm fills the parent list, and
 * OK runs DoValidate and then CreatePage. CreatePage either generates a query entity and points
 * the page's first data item at it, or retargets data item types to the form's own entities.
 * Callers read the result through PageInfo after DialogResult.OK. The alias editor stays bound to
 * the constructor's PageInfo alias, and CreatePage copies that alias onto the page it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Controls.Editor.Query;
using VALRELIO.Studio.Metadata;
using ListControlHelper = VALRELIO.Studio.Controls.Editor.Page.ListControlHelper;


namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    public class NewPageDialog : StudioForm
    {
        private BizFormInfo bizForm;

        private StudioContext Context;

        /// <summary>
        /// Starts as a placeholder whose Alias backs the title editor; CreatePage replaces it with
        /// the created child page.
        /// </summary>
        private PageInfo pageInfo;

        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Button btnCancel;
        private Button btnOK;
        private ComboBox cbParentPage;
        private Label label3;
        private Label label2;
        private Label label1;
        private MultiLanguageEditorCtrl mlecAlias;
        private TextBox txtPageName;
        private Label lblErrorView;

        public NewPageDialog(BizFormInfo bizForm, StudioContext context)
        {
            InitializeComponent();
            this.bizForm = bizForm;
            Context = context;
            InitForm();
            pageInfo = new PageInfo();
            pageInfo.Namespace = bizForm.Namespace;
            mlecAlias.Context = context;
            // Binds the editor to the placeholder's alias, so edits are held there until
            // CreatePage copies them with Assign.
            mlecAlias.BindingField = (MultilingualField)pageInfo.Alias;
        }


        /// <summary>
        /// Each item's Value holds the page object, which btnOK_Click casts back to PageInfo.
        /// Without a template, only referenced objects of type Page are listed; with a template,
        /// every template page's TargetPage is listed.
        /// </summary>
        private void InitForm()
        {
            List<ListBoxItemModel> listItems = new List<ListBoxItemModel>();
            if (bizForm.Template == null)
            {
                foreach (RefMetadataObject refMetadataObject in bizForm.RefMetadataObjects)
                {
                    if (refMetadataObject.ObjectType == RootObjectType.Page)
                    {
                        listItems.Add(new ListBoxItemModel() { Text = GetAliasName(refMetadataObject.Target.Alias, refMetadataObject.Target.Name), Value = refMetadataObject.Target });
                    }
                }
            }
            else
            {
                foreach (BizPageInfo page in bizForm.Template.Pages)
                {
                    listItems.Add(new ListBoxItemModel() { Text = GetAliasName(page.Alias, page.Name), Value = page.TargetPage });
                }
            }
            ListControlHelper.Init(cbParentPage, listItems, false);

        }

        public PageInfo PageInfo
        {
            get { return pageInfo; }
        }

        /// <summary>
        /// All three checks always run, so messages accumulate. Each message ends in a comma that
        /// is trimmed at the end; with an empty name and no parent, the label shows two messages.
        /// The result is true only when nothing was appended.
        /// </summary>
        private bool DoValidate()
        {
            StringBuilder builder = new StringBuilder();
            if (string.IsNullOrEmpty(txtPageName.Text.Trim()))
            {
                builder.Append("请输入‘页面名称’,");
            }
            if (Context.Engine.HasObject(bizForm.Namespace + "." + txtPageName.Text.Trim()))
            {
                builder.Append("已经存在页面：" + txtPageName.Text.Trim() + "，请重命名,");
            }
            if (cbParentPage.SelectedIndex < 0)
            {
                builder.Append("请‘选择父页面’,");
            }

            lblErrorView.Text = builder.ToString().TrimEnd(',');
            bool result = builder.Length == 0;
            return result;
        }

        /// <summary>
        /// Falls back to the plain name when the alias for the current culture is null, empty or
        /// whitespace.
        /// </summary>
        protected string GetAliasName(IMultilingualField aias, string name)
        {
            string aliasName = aias.GetValue(Context.CurrentCulture);
            if (!string.IsNullOrWhiteSpace(aliasName))
            {
                return aliasName;
            }
            return name;
        }

        private void cbParentPage_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open when validation fails or CreatePage returns false; in the
            // second case no error text is set.
            if (DoValidate())
            {
                PageInfo parentPage = (PageInfo)((ListBoxItemModel)cbParentPage.SelectedItem).Value;
                if (CreatePage(parentPage))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Returns false, without copying the alias, when the created page has no data context or
        /// its first data item has no DataType.
        /// </summary>
        private bool CreatePage(PageInfo parentPage)
        {
            pageInfo = PageUtils.CreateChildPage(parentPage, bizForm.Namespace + "." + txtPageName.Text.Trim());
            if (pageInfo.DataContext != null && pageInfo.DataContext.Count > 0 && pageInfo.DataContext[0].DataType != null)
            {
                if (parentPage.ExtData.HasExtendData("DataSourceType", "Query"))
                {
                    // Replace changes every occurrence: "OrderPage" gives "OrderQuery" and
                    // "PagePage" gives "QueryQuery". A name without "Page", such as "Order", gets
                    // "Query" appended instead.
                    string name = pageInfo.Name.Replace("Page", "Query");
                    if (!pageInfo.Name.Contains("Page"))
                    {
                        name = pageInfo.Name + "Query";
                    }
                    GenerateQuery(bizForm.Namespace, name, this.mlecAlias.BindingField);
                    //生成Query关联    
                    pageInfo.DataContext[0].DataType.FullTypeName = string.Format("{0}.{1}", bizForm.Namespace, name);
                }
                else
                {
                    // Rewrites each data item, nested ones included, whose type is the parent of
                    // one of the form's referenced entities, so the type becomes that referencing
                    // entity's full name. Types with no match are left unchanged.
                    Action<IDataItem> action = (IDataItem item) =>
                    {
                        string fullName = item.DataType.FullTypeName;
                        string findFullName = FindObjectByNameInTemplate(fullName);
                        if (!string.IsNullOrEmpty(findFullName))
                        {
                            item.DataType.FullTypeName = findFullName;
                        }
                    };
                    EnumDataContext(pageInfo.DataContext, action);
                }
                pageInfo.Alias.Assign(mlecAlias.BindingField);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the full name of the first referenced Entity whose ParentEntityName equals the
        /// given type name, or an empty string when none matches.
        /// </summary>
        private string FindObjectByNameInTemplate(string nameInTemplate)
        {
            foreach (RefMetadataObject refMetadataObject in bizForm.RefMetadataObjects)
            {
                if (refMetadataObject.Target.ObjectType == RootObjectType.Entity
                    && (refMetadataObject.Target as PersistentEntityInfo).ParentEntityName.Equals(nameInTemplate))
                {
                    return refMetadataObject.Target.FullName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Depth-first in pre-order: the action runs on a parent item before its children.
        /// </summary>
        private void EnumDataContext(MetadataList<IDataItem> dataContext,Action<IDataItem> action)
        {
            foreach (IDataItem item in dataContext)
            {
                action(item);
                if (item.Items != null && item.Items.Count > 0)
                {
                    EnumDataContext(item.Items, action);
                }
            }
        }
        
        /// <summary>
        /// Builds a query over the master entity's persistent properties. Each property is visible
        /// and has one mapping by the same name to the entity alias, which is the entity's Name.
        /// </summary>
        private void GenerateQuery(string nameSpace, string name, IMultilingualField alias)
        {
            QueryEntityInfo queryEntityInfo = new QueryEntityInfo();
            queryEntityInfo.Namespace = nameSpace;
            queryEntityInfo.Name = name;
            // The query is registered with the engine before its alias and properties are filled
            // in.
            Context.Engine.AddObject(queryEntityInfo);
            queryEntityInfo.Alias.Assign(alias);
            PersistentEntityInfo entity = ((BizEntityInfo)bizForm.MasterEntity).TargetEntity as PersistentEntityInfo;
            queryEntityInfo.EntityName = entity.FullName;
            queryEntityInfo.EntityAlias = entity.Name;
            foreach (IPersistentPropertyInfo propertyInfo in entity.GetAllPersistentProperties())
            {
                IQueryPropertyInfo queryProperty = QueryEntityUtil.CreateQueryProperty(propertyInfo, propertyInfo.Name);
                queryProperty.IsVisible = true;
                var mappings = queryProperty.Mappings;
                QueryPropertyMapping mapping = new QueryPropertyMapping();
                mapping.RelatedEntityAlias = queryEntityInfo.EntityAlias;
                mapping.PropertyName = propertyInfo.Name;
                mapping.Name = propertyInfo.Name;
                mappings.Add(mapping);
                queryEntityInfo.Properties.Add(queryProperty);
                if (propertyInfo.IsKey)
                {
                    // When several properties are keys, the last one seen becomes the EntityKey.
                    queryEntityInfo.EntityKey = new EntityKeyInfo() { PropertyName = propertyInfo.Name };
                }
            }
            queryEntityInfo.SysVersion = entity.SysVersion;
            // At this point pageInfo is already the new child page, because CreatePage assigns it
            // before calling this method.
            Context.Engine.AddObject(pageInfo);
            // Records the query as added under the business form, so it is tracked with the form's
            // pending changes.
            Context.DirtyObjects.Add(bizForm, queryEntityInfo, DirtyState.Add);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel carries DialogResult.Cancel and is the CancelButton, so Escape closes the
        /// dialog. btnOK has no DialogResult, so closing on OK depends on btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.mlecAlias = new MultiLanguageEditorCtrl();
            this.cbParentPage = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txtPageName = new TextBox();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.lblErrorView = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.mlecAlias);
            this.panel1.Controls.Add(this.cbParentPage);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtPageName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(351, 205);
            this.panel1.TabIndex = 0;
            // 
            // mlecAlias
            // 
            this.mlecAlias.Anchor = AnchorStyles.Left;
            this.mlecAlias.BindingField = null;
            this.mlecAlias.Context = null;
            this.mlecAlias.ImeMode = ImeMode.Hangul;
            this.mlecAlias.IsReadOnlyMode = false;
            this.mlecAlias.Location = new Point(89, 62);
            this.mlecAlias.Margin = new Padding(0);
            this.mlecAlias.MultiLine = true;
            this.mlecAlias.Name = "mlecAlias";
            this.mlecAlias.Size = new Size(242, 28);
            this.mlecAlias.TabIndex = 2;
            // 
            // cbParentPage
            // 
            this.cbParentPage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbParentPage.FormattingEnabled = true;
            this.cbParentPage.Items.AddRange(new object[] {
            "单据列表页面",
            "单据编辑页面"});
            this.cbParentPage.Location = new Point(91, 24);
            this.cbParentPage.MaxDropDownItems = 12;
            this.cbParentPage.Name = "cbParentPage";
            this.cbParentPage.Size = new Size(240, 20);
            this.cbParentPage.TabIndex = 1;
            this.cbParentPage.SelectedIndexChanged += new EventHandler(this.cbParentPage_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 27);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "父页面：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "标题：";
            // 
            // txtPageName
            // 
            this.txtPageName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txtPageName.ImeMode = ImeMode.Off;
            this.txtPageName.Location = new Point(91, 109);
            this.txtPageName.Name = "txtPageName";
            this.txtPageName.Size = new Size(240, 21);
            this.txtPageName.TabIndex = 3;
            this.txtPageName.Text = "NewPage";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 113);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "名称：";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblErrorView);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 152);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(351, 53);
            this.panel2.TabIndex = 0;
            // 
            // lblErrorView
            // 
            this.lblErrorView.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.lblErrorView.ForeColor = Color.Red;
            this.lblErrorView.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblErrorView.Location = new Point(-3, 0);
            this.lblErrorView.Name = "lblErrorView";
            this.lblErrorView.Size = new Size(154, 40);
            this.lblErrorView.TabIndex = 13;
            this.lblErrorView.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(263, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnOK.Location = new Point(169, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // NewPageDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(351, 205);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewPageDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "新建页面";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
   
    }
}
