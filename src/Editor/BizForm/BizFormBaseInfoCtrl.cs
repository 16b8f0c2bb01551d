/*
 * Shows a business form's header data: mostly read-only text, plus an editable alias and form type
 * bound straight to the model. ModelToUI copies the values, sets the bindings and mappings, and
 * fills the referenced-metadata list. That list is refilled whenever the form's RefMetadataObjects
 * list changes. Double-clicking the master entity or a referenced item calls Navigate, which needs
 * the owner to set RootNodes and NavigateTree first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 业务表单的基本信息: 名称、命名空间、标题、表单类型、模板、主实体和引用的元数据;
    /// 双击主实体或引用的元数据时在表单树中定位到对应的分组
    /// </summary>
    public partial class BizFormBaseInfoCtrl : StudioModelEditorBaseCtrl
    {
        private BizFormInfo _bizForm;

        public BizFormBaseInfoCtrl()
        {
            InitializeComponent();
            cmbFormType.DisplayMember = "DisplayName";
            cmbFormType.ValueMember = "TargetModel";
            cmbFormType.DataSource = Enum.GetValues(typeof(BizFormType)).Cast<BizFormType>()
                .Select(t => new DisplayModel<BizFormType>(BizFormHelper.GetDisplayName(t), t)).ToList();
        }

        /// <summary>
        /// Navigate does nothing while this or NavigateTree is null.
        /// </summary>
        internal BizFormEditorNode[] RootNodes { get; set; }

        internal TreeViewCtrl NavigateTree { get; set; }

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _bizForm = (BizFormInfo)editorModel;
            tbName.Text = _bizForm.Name;
            tbNamespace.Text = _bizForm.Namespace;
            tbTemplate.Text = _bizForm.TemplateName;
            tbMasterEntity.Text = _bizForm.MasterEntityName;
            meAlias.BindingField = (MultilingualField)_bizForm.Alias;
            cmbFormType.DataBindings.Clear();
            // Clearing first keeps a repeat ModelToUI from adding a second binding to
            // SelectedValue, which WinForms rejects; OnPropertyChanged writes FormType as soon as
            // the selection changes.
            cmbFormType.DataBindings.Add("SelectedValue", _bizForm, "FormType").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            RegistMapping("/Name", tbName);
            RegistMapping("/Namespace", tbNamespace);
            RegistMapping("/Template", tbTemplate);
            RegistMapping("/MasterEntityName", tbMasterEntity);
            RegistMapping("/RefMetadataObjects", lvRefMetadatas);
            FillRefMetadatas();
        }

        protected override void OnMetadataListChanged(object sender, Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            // Only this form's RefMetadataObjects list, compared by reference, triggers a refill.
            if (_bizForm != null && sender == _bizForm.RefMetadataObjects && !IsDisposed)
            {
                FillRefMetadatas();
            }
        }

        private void FillRefMetadatas()
        {
            lvRefMetadatas.BeginUpdate();
            lvRefMetadatas.Items.Clear();
            foreach (RefMetadataObject refObj in _bizForm.RefMetadataObjects)
            {
                // Cell order matches the designer columns: metadata name, type, composite flag.
                var item = new ListViewItem(new[] { refObj.MetadataObjectName, BizFormHelper.GetDisplayName(refObj.ObjectType), BizFormHelper.GetDisplayName(refObj.IsComposite) });
                // The double-click handler reads the object back from Tag.
                item.Tag = refObj;
                lvRefMetadatas.Items.Add(item);
            }
            lvRefMetadatas.EndUpdate();
        }

        /// <summary>
        /// 选中表单树中名为 title 的分组节点
        /// </summary>
        private void Navigate(string title)
        {
            // The title must name one of RootNodes, or nothing is selected.
            if (NavigateTree == null || RootNodes == null || !RootNodes.Any(n => n.Name == title))
            {
                return;
            }
            // Only top-level tree nodes are searched.
            INodeModel node = NavigateTree.Nodes.FirstOrDefault(n => n.TargetModel is BizFormEditorNode && ((BizFormEditorNode)n.TargetModel).Name == title);
            if (node != null)
            {
                // For the entity group, the first child holding an IBizEntityInfo is preferred;
                // for TITLE_PAGE, or with no such child, the group node itself is selected.
                NavigateTree.CurrentNode = node.Children.FirstOrDefault(c => c.TargetModel is IBizEntityInfo && title == BizFormEditorTreeProvider.TITLE_ENTITY) ?? node;
            }
        }

        private void tbMasterEntity_DoubleClick(object sender, EventArgs e)
        {
            Navigate(BizFormEditorTreeProvider.TITLE_ENTITY);
        }

        private void lvRefMetadatas_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking empty space selects nothing and is ignored.
            if (lvRefMetadatas.SelectedItems.Count == 0)
            {
                return;
            }
            RefMetadataObject refObj = (RefMetadataObject)lvRefMetadatas.SelectedItems[0].Tag;
            // Entity and Diagram references jump to the entity group and Page references to the
            // page group; other types do nothing.
            if (refObj.ObjectType == RootObjectType.Entity || refObj.ObjectType == RootObjectType.Diagram)
            {
                Navigate(BizFormEditorTreeProvider.TITLE_ENTITY);
            }
            else if (refObj.ObjectType == RootObjectType.Page)
            {
                Navigate(BizFormEditorTreeProvider.TITLE_PAGE);
            }
        }
    }
}
