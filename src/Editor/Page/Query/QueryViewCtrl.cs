/*
 * Shows a query view editor as a bottom-aligned tab control with basic info, toolbar and field
 * binding pages. On each model load the base class runs first, then the binding and toolbar pages
 * are registered under the object paths of the view's categories and toolbar.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;


namespace VALRELIO.Studio.Controls.Editor.Page.Query
{
    /// <summary>
    /// 查询视图编辑控件
    /// </summary>
    public partial class QueryViewCtrl : TabContainerBaseCtrl
    {
        #region constructor
        public QueryViewCtrl()
        {
            InitializeComponent();
        }
        #endregion

        #region override properties/methods
        protected override TabControl TabContainer
        {
            get { return tabControl; }
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            // The model must be an IQueryViewInfo, because the next lines read its members without
            // a null check.
            var queryView = editorModel as IQueryViewInfo;

            RegistTabPage(queryView.Categories.ObjectPath, tpEntityBingding);
            RegistTabPage(queryView.Toolbar.ObjectPath, tpToolBar);
        }

        #endregion
    }
}
