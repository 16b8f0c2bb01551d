/*
 * Edits a package's multilingual item list as a tree, with a side panel for the focused item's
 * extension data. ModelToUI first prunes invalid items from the model, wraps the rest in
 * PackageItemWrapper, and binds them so each item nests under the item whose full name is its
 * dotted prefix. Ticking the module-tree check box spreads the value through the tree, and any
 * change of focus reloads the side panel with the focused item. A toolbar button previews the
 * resulting module tree for the package's namespace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Packages;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Controls.Common;
using System.Linq;

namespace VALRELIO.Studio.Controls.Editor.Packages
{
    /// <summary>
    /// 包项编辑器
    /// </summary>
    public partial class PackageItemsCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Set by ModelToUI and read by the preview button, so the button relies on a model having
        /// been loaded first.
        /// </summary>
        private IPackagesInfo _packagesInfo = null;

        public PackageItemsCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            bool hasInvalidModel = false;
            this.EditorObject = editorModel;
            this._packagesInfo = editorModel as IPackagesInfo;

            this.treelcAlias.ColumnEdit = new MultiLanguageTreeListEditor(this.packageList,false, Context.CurrentCulture, Context.SupportCultures);
            List<PackageItemWrapper> wrapperList = new List<PackageItemWrapper>();

            // Iterating a copied array lets items be removed from the live collection inside the
            // loop.
            IPackageItemInfo[] items = _packagesInfo.MultilangualFields.ToArray();
            HashSet<string> fullNames = new HashSet<string>();
            foreach (IPackageItemInfo item in items)
            {
                string fullName = item.FullName;
                // For duplicate full names the first item is kept and every later one is removed
                // from the model.
                if (fullNames.Contains(fullName))
                {
                    _packagesInfo.MultilangualFields.Remove(item);
                    hasInvalidModel = true;
                    continue;
                }
                string[] subs = fullName.Split(new char[]{'.'},StringSplitOptions.RemoveEmptyEntries);
                // The name must equal the last non-empty segment of the full name, e.g. "A.B.C"
                // needs Name "C"; an empty or all-dot full name yields no segments and is removed.
                if (subs.Length == 0 || item.Name != subs[subs.Length - 1])
                {
                    _packagesInfo.MultilangualFields.Remove(item);
                    hasInvalidModel = true;
                    continue;
                }
                fullNames.Add(fullName);
                PackageItemWrapper wrapper = new PackageItemWrapper(item);
                wrapperList.Add(wrapper);
            }
            // Binding on the wrapper's PrimaryKey and ParentFullName builds the hierarchy, so
            // "A.B" becomes the child of "A".
            this.packageList.ParentFieldName = "ParentFullName";
            this.packageList.KeyFieldName = "PrimaryKey";

            foreach (PackageItemWrapper wrapper in wrapperList)
            {
                // Items with no extension data entries default to visible, and the setter writes
                // that value into their extension data.
                if (wrapper.ExtData == null || wrapper.ExtData.Count == 0)
                {
                    wrapper.ShowInModuleTree = true;
                }
            }

            this.packageList.DataSource = wrapperList;
            packageList.ExpandAll();
 
            // The side panel is editable only when a node exists to feed it.
            if (this.packageList.Nodes.Count > 0)
            {
                packageList.SetFocusedNode(packageList.Nodes[0]);
                this.extDataCtrl.SetReadOnly(false);
            }
            else
            {
                this.extDataCtrl.SetReadOnly(true);
            }

            if(hasInvalidModel)
            {
                // Event notification is resumed so the model changes made while pruning can be
                // reported.
                IValueChangeNotifier notifier = _packagesInfo as IValueChangeNotifier;
                if (notifier != null)
                {
                    notifier.EndPauseEvent();
                }
                try
                {
                    // Appending '.' and then restoring the original value sends two value changes
                    // through the description while its final text stays the same; any exception
                    // here is ignored.
                    if (_packagesInfo.Description != null)
                    {
                        string description = _packagesInfo.Description.GetValue(Context.CurrentCulture);
                        string tempText = (description ?? string.Empty);
                        _packagesInfo.Description.SetValue(Context.CurrentCulture, tempText+".");
                        _packagesInfo.Description.SetValue(Context.CurrentCulture, description);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);

            // With no focused node the side panel stays read-only even when the editor itself is
            // made writable.
            if (this.packageList.FocusedNode == null)
            {
                this.extDataCtrl.SetReadOnly(true);
            }
        }
        protected override void UIToModel()
        {
            // Committing the open cell edit pushes its value through the wrapper into the item
            // before the model is read.
            packageList.CloseEditor();
        }
        protected override Control[] GetBindCtrl(ValidationResult validationResult)
        {
            string key = validationResult.ValidationUri.Key;
            return base.GetBindCtrl(validationResult);
        }

        private void packageList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            this.RefreshExtDataCtrl(e.Node);
        }

        private void tsbShowInModuleTree_Click(object sender, EventArgs e)
        {
            ModuleTreeDialog dialog = new ModuleTreeDialog(_packagesInfo.Namespace, _packagesInfo.Engine);
            dialog.StartPosition = FormStartPosition.CenterScreen;
            dialog.ShowDialog();
        }

        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Closing the editor first posts the new check value to the node before propagation.
            this.packageList.CloseEditor();
            CheckEdit edit = sender as CheckEdit;
            CheckTreeListNode(this.packageList.FocusedNode, edit.Checked);

            // The side panel is reloaded because the check value lives in the item's extension
            // data it displays.
            this.RefreshExtDataCtrl(this.packageList.FocusedNode);
        }

        /// <summary>
        /// Unchecking clears the node and all its descendants; checking sets the node and every
        /// ancestor, e.g. checking "A.B.C" also checks "A.B" and "A", so a visible item never has a
        /// hidden parent.
        /// </summary>
        private void CheckTreeListNode(TreeListNode node, bool isChecked)
        {
            if (node == null)
            {
                return;
            }

            node.SetValue("ShowInModuleTree", isChecked);

            if (!isChecked)
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeListNode childNode in node.Nodes)
                    {
                        CheckTreeListNode(childNode, isChecked);
                    }
                }
            }
            else 
            {
                if (node.ParentNode != null)
                {
                    CheckTreeListNode(node.ParentNode, isChecked);
                }
            }
            
        }

        private void RefreshExtDataCtrl(TreeListNode node)
        {
            if (node != null)
            {
                this.extDataCtrl.SetReadOnly(false);
                // Each node's record is a PackageItemWrapper, and the panel edits its wrapped item
                // rather than the wrapper.
                PackageItemWrapper itemWrapper = (PackageItemWrapper)this.packageList.GetDataRecordByNode(node);
                this.extDataCtrl.ModelToEditor(itemWrapper.Target);
            }
            else 
            {
                this.extDataCtrl.SetReadOnly(true);
            }
        }
    }
}
