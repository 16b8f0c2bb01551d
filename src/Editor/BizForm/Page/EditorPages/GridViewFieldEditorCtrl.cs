/*
 * Shows the column settings of a grid view field by handing the selected GridColumnInfo to an
 * embedded GridColumnCtrl.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public partial class GridViewFieldEditorCtrl :  BasePagePartEditor
    {
        //数据表
        VALRELIO.Runtime.Metadata.Model.Query.IQueryEntityInfo _queryEntity;
        //字段
        VALRELIO.Runtime.Metadata.Model.Query.IQueryPropertyInfo _queryProperty;
        public GridViewFieldEditorCtrl()
        {
            InitializeComponent();
        }



        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // A model of another type becomes null here and is passed on as such.
            VALRELIO.Runtime.Metadata.Model.UI.GridColumnInfo gridColumnInfo = editorModel as VALRELIO.Runtime.Metadata.Model.UI.GridColumnInfo;
            this.gridColumnCtrl.ModelToEditor(gridColumnInfo);
            // Docking changes from the designer's Fill to Top so the auto-sized column control
            // keeps its own height and this AutoScroll host can scroll it.
            this.gridColumnCtrl.Dock = DockStyle.Top;   
        }

        #region IBasePagePartEditorCtrl 成员

        public override string GetPagePartID()
        {
            return typeof(VALRELIO.Runtime.Metadata.Model.UI.GridColumnInfo).FullName;

        }
        #endregion

    }
}
