/*
 * Edits a TreeViewInfo: its data source, a summary of its node icons, and the MultiSelect,
 * TriState and RootVisible flags and the root node text. ModelToUI stores the model in gvi and
 * binds each flag checkbox to that property's Value. The two button handlers open dialogs that
 * change gvi and then refresh the shown text, so ModelToUI must run before they are clicked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TreeView;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    public partial class TreeViewPropertyCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Set by ModelToUI. The click handlers use it without a null check.
        /// </summary>
        private TreeViewInfo gvi;

        public TreeViewPropertyCtrl()
        {
            this.InitializeComponent();
            // The designer does not wire this event, so it is hooked here to tie cbTriState's
            // enabled state to multi-select.
            this.cbMultiSelect.CheckedChanged += new EventHandler(this.cbMultiSelect_CheckedChanged);
        }

        private void cbMultiSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables cbTriState; its checked value is left as it is.
            this.cbTriState.Enabled = this.cbMultiSelect.Checked;
        }

        private void btnSelectDataItem_Click(object sender, EventArgs e)
        {
            // The dialog is given the page that contains the edited object. On OK, only its
            // DataSource is copied back into gvi.
            IPageInfo parent = MetadataUtils.GetParent<IPageInfo>(EditorObject);
            var frm = new NewTreeViewDialog(parent, true);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                tbDataItem.Text = frm.TreeViewinfo.DataSource;

                gvi.DataSource = frm.TreeViewinfo.DataSource;

                this.GetParent<TreeViewControl>(this).ModelToEditor(gvi);
            }
        }

        protected override void ModelToUI(object editorModel)
        {
            // Drops the mappings of the previous model before new ones are registered.
            this.ClearMapping();

            this.EditorObject = editorModel;
            // The as-cast gives null for any other type, and the next line would then throw a
            // NullReferenceException.
            gvi = editorModel as TreeViewInfo;

            tbDataItem.Text = gvi.DataSource;
            // The data source of an inherited tree view cannot be reselected.
            btnSelectDataItem.Enabled = !gvi.IsInherited;

            string objPath = "";
            // The mapping key is the property's ObjectPath combined with "Value", the same member
            // the checkbox binds to.
            objPath = MetadataPath.Combine(gvi.Properties["MultiSelect"].ObjectPath, "Value");
            RegistMapping(objPath, new Control[] { this.cbMultiSelect });
            // Bindings are cleared first because WinForms throws an ArgumentException if a second
            // binding is added for "Checked".
            cbMultiSelect.DataBindings.Clear();
            // With OnPropertyChanged, each click writes straight into the property instead of
            // waiting for validation.
            cbMultiSelect.DataBindings.Add("Checked", gvi.Properties["MultiSelect"], "Value").DataSourceUpdateMode
                                                  = DataSourceUpdateMode.OnPropertyChanged;

            objPath = MetadataPath.Combine(gvi.Properties["TriState"].ObjectPath, "Value");
            RegistMapping(objPath, new Control[] { this.cbTriState });
            this.cbTriState.DataBindings.Clear();
            this.cbTriState.DataBindings.Add("Checked", gvi.Properties["TriState"], "Value").DataSourceUpdateMode
                                                  = DataSourceUpdateMode.OnPropertyChanged;

            objPath = MetadataPath.Combine(gvi.Properties["RootVisible"].ObjectPath, "Value");
            RegistMapping(objPath, new Control[] { this.cbRootVisible }); 
            this.cbRootVisible.DataBindings.Clear();
            this.cbRootVisible.DataBindings.Add("Checked", gvi.Properties["RootVisible"], "Value").DataSourceUpdateMode
                                                  = DataSourceUpdateMode.OnPropertyChanged;

            this.mlecRootNodeText.Context = this.Context;
            this.mlecRootNodeText.BindingField = gvi.RootNodeText;
            // Syncs cbTriState to the newly bound MultiSelect value, because binding an unchanged
            // value may not raise CheckedChanged.
            this.cbMultiSelect_CheckedChanged(null, null);

            SetIconSetText(gvi);
        }
        
        private void btnIconSet_Click(object sender, EventArgs e)
        {
            var frm = new TreeViewNodeIconSettingDialog(gvi, Context);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only the summary text is refreshed here; the dialog edits gvi itself.
                SetIconSetText(gvi);
            }
        }
        
        private void SetIconSetText(TreeViewInfo _gvi)
        {
            string leafIcon = _gvi.Properties["BranchIcon"].Value as string;
            string branchIcon = _gvi.Properties["LeafIcon"].Value as string;
            object nodeIcon = _gvi.Properties["NodeIcon"].Value;
            // Concatenating two null strings gives "", so missing and empty names are both treated
            // as unset.
            if (String.IsNullOrEmpty(leafIcon + branchIcon) && nodeIcon == null)
            {
                txtIconInfo.Text = "(未设置)";
            }
            else
            {
                var txt = _gvi.NodeIconMode.ToString();
                if (_gvi.NodeIconMode == NodeIconMode.BranchAndLeafIcon)
                {
                    // Both names are shown even if one is empty. For example, only "a" set gives
                    // "BranchAndLeafIcon(a,)".
                    txtIconInfo.Text = txt + "(" + leafIcon + "," + branchIcon + ")";
                }
                else
                {
                    if (nodeIcon == null)
                    {
                        txtIconInfo.Text = "(未设置)";
                    }
                    else
                    {
                        // A NodeIcon value of any other type throws an InvalidCastException here.
                        var iconInfo = (NodeTypeIconInfo) nodeIcon;
                        if (iconInfo.Items.Count == 0)
                        {
                            txtIconInfo.Text = "(未设置)";
                        }
                        else
                        {
                            // Lists at most the first two icons and adds "..." when there are
                            // more. For example, x,y,z gives "x,y" plus "...", which becomes
                            // "Mode(x,y...)", while a single x gives "Mode(x)".
                            var arr = iconInfo.Items.Select(x => x.NodeIcon).ToArray();
                            int cnt = 2;
                            if (arr.Count() < cnt)
                                cnt = arr.Count();
                            string icons = "";
                            for (int i = 0; i < cnt; i++)
                            {
                                icons += arr[i] + ",";
                            }
                            // Removes the separator left after the last listed icon.
                            icons = icons.TrimEnd(',');
                            if (arr.Count() > cnt)
                                icons += "...";
                            txtIconInfo.Text = txt + "(" + icons + ")";
                        }
                    }
                }
            }
        }
    }
}
