using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    /// <summary>
    /// 实体视图的分组: 名称、标题、编辑方式、隐藏标签和显示边框
    /// </summary>
    public class CatalogEditorCtrl : BasePagePartEditor
    {
        private readonly TextBox tbName;
        private readonly MultiLanguageEditorCtrl mlecTitle;
        private readonly ComboBox cmbEditMode;
        private readonly CheckBox cbHideLabels;
        private readonly CheckBox cbShowBorder;

        public CatalogEditorCtrl()
        {
            tbName = AddRow("名称：", new TextBox { Name = "tbName" });
            mlecTitle = AddRow("标题：", new MultiLanguageEditorCtrl { Name = "mlecTitle" });
            cmbEditMode = AddRow("编辑方式：", new ComboBox { Name = "cmbEditMode", DropDownStyle = ComboBoxStyle.DropDownList });
            cbHideLabels = AddRow(null, new CheckBox { Name = "cbHideLabels", Text = "隐藏标签", AutoSize = true });
            cbShowBorder = AddRow(null, new CheckBox { Name = "cbShowBorder", Text = "显示边框", AutoSize = true });
            cmbEditMode.DataSource = Enum.GetValues(typeof(FieldEditMode)).Cast<FieldEditMode>().Distinct().ToList();
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            var category = (IEntityCategoryInfo)editorModel;
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", category, "Name");
            tbName.ReadOnly = category.IsInherited;
            mlecTitle.Context = Context;
            mlecTitle.BindingField = (MultilingualField)category.Alias;
            cmbEditMode.DataBindings.Clear();
            cmbEditMode.DataBindings.Add("SelectedItem", category, "EditMode").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            BindCheck(cbHideLabels, category, "HideLabels");
            BindCheck(cbShowBorder, category, "ShowBorder");
        }

        public override string GetPagePartID()
        {
            return typeof(EntityCategoryInfo).FullName;
        }
    }
}
