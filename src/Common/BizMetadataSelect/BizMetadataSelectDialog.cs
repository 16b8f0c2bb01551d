/*
 * A dialog for picking one metadata item. Selecting a package in the left tree points the
 * right-hand metadata model at it, while the filter text and the include-sub-packages box change
 * that model's settings and refresh it. Excute builds the package tree from the engine using the
 * filter and object types, preselects the current item, and returns the chosen node only on OK.
 * The button states follow the metadata selection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    /// <summary>
    /// 业务元数据选择窗口: 左边是包树, 右边是选中包下的元数据; 枚举和字典可以预览
    /// </summary>
    public partial class BizMetadataSelectDialog : StudioForm, IPreviewContext
    {
        private PackageNodeTreeModel _packageModel;
        private BizMetadataNodeTreeModel _metadataModel;

        public BizMetadataSelectDialog()
        {
            InitializeComponent();
            // The metadata model exists from construction; the package model is created only in
            // LoadData.
            _metadataModel = new BizMetadataNodeTreeModel(tvMetadatas, cbIncludeSub.Checked);
            tvMetadatas.Model = _metadataModel;
            tvPackages.SelectionChanged += (sender, e) => ShowMetadatas();
            cbIncludeSub.CheckedChanged += (sender, e) => { _metadataModel.IncludeSubPackageNodes = cbIncludeSub.Checked; _metadataModel.Refresh(); };
            tbFilter.TextChanged += (sender, e) => { _metadataModel.FilterString = tbFilter.Text.Trim(); _metadataModel.Refresh(); };
            tvMetadatas.SelectionChanged += (sender, e) => SetButtonState();
            // A double-click accepts only when a metadata node is selected.
            tvMetadatas.NodeMouseDoubleClick += (sender, e) => { if (SelectedNode != null) DialogResult = DialogResult.OK; };
            btnPreview.Click += (sender, e) => PreviewMetadata(SelectedNode);
            SetButtonState();
        }

        public BizMetadataNode SelectedNode
        {
            // Null when nothing is selected or the selected node's Tag is not a BizMetadataNode.
            get { return tvMetadatas.SelectedNode == null ? null : tvMetadatas.SelectedNode.Tag as BizMetadataNode; }
        }

        public static BizMetadataNode Excute(IMetadataDesigntimeEngine engine, string title, IMetadataFilter filter, params RootObjectType[] objectTypes)
        {
            return Excute(engine, title, null, filter, objectTypes);
        }

        /// <summary>
        /// 打开选择窗口, 选中currentFullName; 确定时返回选中的节点, 否则返回null
        /// </summary>
        public static BizMetadataNode Excute(IMetadataDesigntimeEngine engine, string title, string currentFullName, IMetadataFilter filter, RootObjectType[] objectTypes)
        {
            using (var dlg = new BizMetadataSelectDialog())
            {
                if (!string.IsNullOrEmpty(title))
                    dlg.Text = title;
                dlg.LoadData(BizMetadataHelper.CalcPackageWithTreeStruct(engine, filter, objectTypes), currentFullName);
                // The node is read before the using block disposes the dialog.
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedNode : null;
            }
        }

        private void LoadData(PackageTreeNode[] packages, string currentFullName)
        {
            _packageModel = new PackageNodeTreeModel(tvPackages, packages.ToList());
            tvPackages.Model = _packageModel;
            BizMetadataNode current = string.IsNullOrEmpty(currentFullName) ? null : BizMetadataHelper.FindBizMetadataNode(packages, currentFullName);
            // Uses the current item's parent package, otherwise the first package; with no
            // packages nothing is selected.
            PackageTreeNode package = current != null ? current.Parent : packages.FirstOrDefault();
            if (package == null)
                return;
            // The package is expanded and selected before the current item is selected in the
            // metadata model.
            _packageModel.Expand(package);
            _packageModel.SetSelectNode(package);
            if (current != null)
                _metadataModel.SetSelectNode(current);
        }

        private void ShowMetadatas()
        {
            // With no package selected, the model gets null.
            _metadataModel.PackageNode = tvPackages.SelectedNode == null ? null : tvPackages.SelectedNode.Tag as PackageTreeNode;
            _metadataModel.Refresh();
            // A refresh can change the metadata selection, so the buttons are recomputed.
            SetButtonState();
        }

        private void SetButtonState()
        {
            btnOK.Enabled = SelectedNode != null;
            btnPreview.Enabled = CanPreview(SelectedNode);
        }

        public bool CanPreview(BizMetadataNode node)
        {
            return node != null && (node.ObjectType == RootObjectType.Enum || node.ObjectType == RootObjectType.DataDict);
        }

        public void PreviewMetadata(BizMetadataNode node)
        {
            if (!CanPreview(node))
                return;
            // Enums get an enum preview control; everything else that passed CanPreview is a data
            // dictionary.
            PreviewMetadataCtrl ctrl = node.ObjectType == RootObjectType.Enum ? (PreviewMetadataCtrl)new EnumPreviewCtrl() : new DataDictPreviewCtrl();
            PreviewMetadataDialog.Excute(node, ctrl);
        }
    }
}
