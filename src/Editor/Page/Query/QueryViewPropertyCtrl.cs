/*
 * Edits a query view's category style and query plan. The style combo is filled once in the
 * constructor and bound two-way to the model on each load. The plan name is shown read-only and
 * changes only through a chooser dialog, after which the enclosing query view editor is refreshed.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Metadata.Model;
using System;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
    //查询视图属性编辑控件
    public partial class QueryViewPropertyCtrl : StudioModelEditorBaseCtrl
    {
        private QueryViewInfo queryView;
        private IPageInfo _pageInfo;

        public QueryViewPropertyCtrl()
        {
            InitializeComponent();
            ListControlHelper.Init(this.cmbCategoryStyle, ComboBoxDataSourceRegistry.CategoryStyle_Source, false);
        }

        #region override

        protected override void ModelToUI(object editorModel)
        {
            this.EditorObject = editorModel;
            queryView = editorModel as QueryViewInfo;

            tbQueryPlanName.Text = queryView.QueryPlanName;
            cmbCategoryStyle.DataBindings.Clear();
            // Clearing first keeps a reload from stacking a second binding, and OnPropertyChanged
            // writes the model as soon as the selection changes.
            cmbCategoryStyle.DataBindings.Add("SelectedValue", queryView, "CategoryStyle").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Kept for the chooser dialog, which is built with the owning page.
            _pageInfo = queryView.GetParent<IPageInfo>();
        }

        /// <summary>
        /// 选择查询方案按钮事件
        /// </summary>
        private void btnChangeQueryPlan_Click(object sender, EventArgs e)
        {
            var querychooser = new NewQueryViewDialog(_pageInfo, true);

            if (querychooser.ShowDialog() == DialogResult.OK)
            {
                queryView.QueryPlanName = querychooser.QueryViewInfo.QueryPlanName;
                tbQueryPlanName.Text = queryView.QueryPlanName;

                // The categories are replaced by deep clones of the dialog's categories, so the
                // model shares no category objects with the dialog's result.
                queryView.Categories.Clear();
                foreach (var c in querychooser.QueryViewInfo.Categories)
                {
                    queryView.Categories.Add(c.DeepClone());
                }
                var queryViewCtrl = this.GetParent<QueryViewCtrl>(this);
                // Hands the updated model back to the enclosing query view editor so its pages
                // follow the new categories.
                queryViewCtrl.ModelToEditor(queryView);
            }
        }
        #endregion
    }
}
