/*
 * Edits two settings of a tree-grid view: a master column picked from the view's column names and
 * bound two-way to the MasterColumnID property's Value, and a read-only data source. The combo box
 * items are refreshed on each load and on each click. Picking an entity through the dialog
 * replaces the held view's data source, columns and property values, then hands the view back to
 * the parent TreeGridViewControl.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.TreeGridView;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.Grid;

namespace VALRELIO.Studio.Controls.Editor.Page.Tree
{
    public partial class TreeGridViewPropertyCtrl : StudioModelEditorBaseCtrl
    {
        #region 私有变量

        //视图指针
        private ITreeGridViewInfo gvi;

        #endregion

        #region Ctor

        public TreeGridViewPropertyCtrl()
        {
            InitializeComponent();
        }

        #endregion

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            EditorObject = editorModel;
            // `as` gives null for any other type, and the next line would then throw
            // NullReferenceException.
            gvi = editorModel as ITreeGridViewInfo;
            tBoxDataSource.Text = gvi.DataSource;

            //填充下拉列表值
            InitComBox();
            
            
            // InitComBox runs before the binding is added so the stored column name is already
            // among the items when SelectedItem is set from it.
            string dPath = MetadataPath.Combine(gvi.Properties["MasterColumnID"].ObjectPath, "Value");
            RegistMapping(dPath, comboxMasterColumnID);
            // Clearing is required on repeated loads, because adding a second binding to
            // SelectedItem throws ArgumentException.
            comboxMasterColumnID.DataBindings.Clear();
            // OnPropertyChanged writes each selection to the property at once rather than waiting
            // for validation.
            comboxMasterColumnID.DataBindings.Add("SelectedItem", gvi.Properties["MasterColumnID"],
                                                  "Value").DataSourceUpdateMode =
                DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// Rebuilds only when there are fewer items than columns or some column name is absent;
        /// e.g. columns A, B, C with items "", A, B: the count 3 is not below 3, but C is missing,
        /// so the list becomes "", A, B, C.
        /// </summary>
        private void InitComBox()
        {
            //取得columns
            if (comboxMasterColumnID.Items.Count < gvi.Columns.Count ||
                !gvi.Columns.All(c => comboxMasterColumnID.Items.Cast<string>().Contains(c.Name)))
            {
                comboxMasterColumnID.Items.Clear();
                // The empty first entry lets the master column be left unset.
                comboxMasterColumnID.Items.Add("");
                foreach (IGridColumnInfo column in gvi.Columns)
                {
                    comboxMasterColumnID.Items.Add(column.Name);
                }
            }
        }

        private void comboxMasterColumnID_Click(object sender, System.EventArgs e)
        {
            InitComBox();
        }

        private void btnSelectEntity_Click(object sender, System.EventArgs e)
        {
            IPageInfo pageInfo = ((IMetadataObject) EditorObject).GetParent<IPageInfo>();
            NewTreeGridDialog dlg = new NewTreeGridDialog(pageInfo, true);
            dlg.Text = "重置TreeGrid";
            dlg.ViewName = gvi.Name;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The cast through object throws if the dialog's view is not a TreeGridViewInfo.
                var viewInfo = (TreeGridViewInfo) (object) dlg.NewViewInfo;

                tBoxDataSource.Text = viewInfo.DataSource;
                gvi.DataSource = viewInfo.DataSource;

                // The held view is refilled with deep clones, so it does not share column objects
                // with the dialog's view.
                gvi.Columns.Clear();

                foreach (IGridColumnInfo column in viewInfo.Columns)
                {
                    gvi.Columns.Add(column.DeepClone());
                }

                foreach (IComponentPropertyInfo componentPropertyInfo in viewInfo.Properties)
                {
                    gvi.Properties[componentPropertyInfo.Name].Value = componentPropertyInfo.Value;
                }

                //基础栏位绑定
                var tvc = GetParent<TreeGridViewControl>(this);
                // Passes the updated view to the parent editor so its other tabs can pick up the
                // new columns and data source.
                tvc.ModelToEditor(gvi);
            }
        }
    }
}
