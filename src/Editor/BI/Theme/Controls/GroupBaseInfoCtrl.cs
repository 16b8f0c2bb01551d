/*
 * Edits one measure group's basic settings: a read-only name, a multilingual alias, the source
 * entity chosen in a metadata selector, the fact table, and the partition type and path. The
 * constructor configures the selector's allowed types and filter once. ModelToUI rebinds every
 * field to whichever IGroupInfo it is given, after dropping the previous group's bindings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    /// <summary>
    /// 度量组的基本信息: 名称、别名、取数实体(实体或无参数的查询)、事实表、分区
    /// </summary>
    public partial class GroupBaseInfoCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// 度量组可取数的元数据: 实体, 以及可作度量来源的查询
        /// </summary>
        private class GroupEntityFilter : IMetadataFilter
        {
            public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
            {
                // Entities are always accepted. Any other object type is accepted only if
                // MeasureQueryEntityFilter accepts it.
                return objectType == RootObjectType.Entity || new MeasureQueryEntityFilter().Accept(engine, fullName, objectType);
            }
        }

        public GroupBaseInfoCtrl()
        {
            InitializeComponent();
            tbName.ReadOnly = true;
            cmbPartitionType.DataSource = Enum.GetValues(typeof(PartitionType)).Cast<PartitionType>().ToList();
            mseEntity.MetadataType = new[] { RootObjectType.Entity, RootObjectType.Query, RootObjectType.QueryModel };
            mseEntity.Filter = new GroupEntityFilter();
            mseEntity.OnlySelect = true;
            // The selector gets the field name EntityName here rather than through a DataBinding,
            // so ModelToUI only registers its path.
            mseEntity.BindingField = "EntityName";
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            // These bindings must be cleared before rebinding. WinForms refuses a second binding
            // to the same property of a control, so showing another group would throw. When the
            // model is not an IGroupInfo, the controls are left unbound.
            foreach (Control control in new Control[] { tbName, tbDwTable, cmbPartitionType, tbPartitionPath })
                control.DataBindings.Clear();
            base.ModelToUI(editorModel);
            var group = editorModel as IGroupInfo;
            if (group == null)
            {
                return;
            }
            RegistMapping(MetadataPath.Combine(group.ObjectPath, "Name"), tbName);
            tbName.DataBindings.Add("Text", group, "Name");
            RegistMapping(MetadataPath.Combine(group.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)group.Alias;
            RegistMapping(MetadataPath.Combine(group.ObjectPath, "EntityName"), mseEntity);
            RegistMapping(MetadataPath.Combine(group.ObjectPath, "DwTable"), tbDwTable);
            tbDwTable.DataBindings.Add("Text", group, "DwTable");
            cmbPartitionType.DataBindings.Add("SelectedItem", group, "PartitionType");
            tbPartitionPath.DataBindings.Add("Text", group, "PartitionPath");
        }
    }
}
