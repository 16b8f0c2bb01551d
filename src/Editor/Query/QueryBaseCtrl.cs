/*
 * Edits the basic fields of a query entity by binding controls directly to the entity's properties
 * and registering each control under that property's metadata path. ModelToUI runs on every model
 * load. It clears the old mappings, stores the entity and rebinds, so no control stays bound to a
 * previous entity.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    /// <summary>
    /// 查询实体基本信息: 名称、命名空间、版本、别名、主实体及其标识、是否支持分组
    /// </summary>
    public partial class QueryBaseCtrl : StudioModelEditorBaseCtrl
    {
        private IQueryEntityInfo _queryEntity;

        public QueryBaseCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            _queryEntity = (IQueryEntityInfo)editorModel;
            base.ModelToUI(editorModel);
            Bind(tbName, "Text", "Name");
            Bind(tbNamespace, "Text", "Namespace");
            Bind(tbVersion, "Text", "SysVersion");
            Bind(tbEntity, "Text", "EntityName");
            Bind(tbEntityAlias, "Text", "EntityAlias");
            // The checkbox writes back as soon as it toggles, while the text boxes keep the
            // default update mode.
            Bind(cbSupportGroup, "Checked", "IsSupportGroup").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // meAlias is not data-bound; it is mapped and given the alias field to edit.
            RegistMapping(MetadataPath.Combine(_queryEntity.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)_queryEntity.Alias;
        }

        /// <summary>
        /// Clearing the control's bindings first avoids binding the same control property twice on
        /// reload, which Windows Forms rejects. The Binding is returned so callers can adjust it.
        /// </summary>
        private Binding Bind(Control control, string controlProperty, string member)
        {
            control.DataBindings.Clear();
            RegistMapping(MetadataPath.Combine(_queryEntity.ObjectPath, member), control);
            return control.DataBindings.Add(controlProperty, _queryEntity, member);
        }
    }
}
