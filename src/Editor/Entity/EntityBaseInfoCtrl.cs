/*
 * Binds a persistent entity's base information to the form's editors and keeps the "sub-entities
 * may use my table" checkbox and the table picker consistent with inheritance. ModelToUI clears
 * old bindings and mappings, registers each editor under its metadata path, rebinds the editors to
 * the model, then locks the checkbox for entities that use their parent's table. Choosing a parent
 * entity first goes through ValidateParentEntity, which rejects the entity itself and the entities
 * in its InheritedEntities. Once a choice is accepted, the handler stores the parent name, offers
 * to override abstract link properties, raises ParentEntityChanged and re-syncs the checkbox and
 * table picker. DoSetReadOnly applies the same locking rules again whenever read-only mode
 * changes.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Metadata.Utils;

#endregion

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    public partial class EntityBaseInfoCtrl : StudioModelEditorBaseCtrl
    {
        private const string RUNTIME_NAMESPACE = "VALRELIO.Runtime.Metadata";
        private List<string> _entityFullNameFilterList;

        /// <summary>
        /// Shape of a pre-change check: the return value says whether the new parent name is
        /// accepted, and executeAgain is an extra out flag passed back to the caller.
        /// </summary>
        public delegate bool ParentEntityChangedHandle(object sender, string newValue, out bool executeAgain);

        /// <summary>
        /// Raised after the new parent name has been written to the model and any link-property
        /// overrides were handled, but before the checkbox and table picker are re-synced.
        /// </summary>
        public event EventHandler ParentEntityChanged;

        public EntityBaseInfoCtrl()
        {
            // Must run first, because the lines below configure editors that InitializeComponent
            // creates.
            InitializeComponent();

            mseTable.MetadataType = new[] { RootObjectType.Table };
            mseParentEntity.OnlySelect = true;
            mseParentEntity.MetadataType = new[] { RootObjectType.Entity };
            // Handlers are attached once here rather than in ModelToUI, so loading another model
            // does not add them twice.
            mseParentEntity.SelectedMetadataChanged += mseParentEntity_SelectedMetadataChanged;
            mseParentEntity.BeforeParentEntityChanged += mseParentEntity_BeforeParentEntityChanged;
        }

        private bool mseParentEntity_BeforeParentEntityChanged(object sender, string newValue, out bool executeAgain)
        {
            // Always asks for executeAgain; acceptance depends only on ValidateParentEntity.
            executeAgain = true;
            return ValidateParentEntity(newValue);
        }

        /// <summary>
        /// Order matters: ParentEntityName is set first, then the link-property prompt runs,
        /// listeners are notified, and the checkbox state is re-synced last.
        /// </summary>
        private void mseParentEntity_SelectedMetadataChanged(object sender, EventArgs e)
        {
            ((IPersistentEntityInfo)EditorObject).ParentEntityName = mseParentEntity.Text;
            if (LinkPropertyUtils.HasLinkPropertyToOverride(EditorObject as IPersistentEntityInfo))
            {
                if (UIUtils.ConfirmYesNo("发现基类里有抽象连接属性需要覆盖，要自动覆盖吗？"))
                {
                    var linkPropertyInfos = LinkPropertyUtils.OverrideLinkProperties(EditorObject as IPersistentEntityInfo,
                                                                                     Context.Engine);
                    foreach (var browseObject in linkPropertyInfos)
                    {
                        // Each overriding link property's Relation is recorded in
                        // Context.DirtyObjects as an addition under the edited entity.
                        Context.DirtyObjects.Add(EditorObject, browseObject.Relation, DirtyState.Add);
                    }
                }
            }

            // The null check covers the case where no listener is subscribed.
            if (ParentEntityChanged != null)
                ParentEntityChanged(sender, e);

            //继承连接的时候查询并修改状态
            SynchronousCheckBoxStateWhenParentChanged();
        }

        protected override void ModelToUI(object editorModel)
        {
            // Old mappings and bindings are removed first because WinForms throws when a second
            // binding is added for the same control property, which would happen each time a model
            // is reloaded.
            ClearMapping();

            // Clear old data binding
            tbName.DataBindings.Clear();
            tbNameSpace.DataBindings.Clear();
            tbVersion.DataBindings.Clear();
            cbAbstract.DataBindings.Clear();
            cbAllowSubUseMyTable.DataBindings.Clear();
            
            
            base.ModelToUI(editorModel);

            // 名称
            var path = MetadataPath.Combine(((IMetadataObject) editorModel).ObjectPath, "Name");
            // Each editor is registered under the model's ObjectPath combined with the bound
            // property name, for example ObjectPath plus "Name".
            RegistMapping(path, new Control[] {tbName});
            tbName.DataBindings.Add("Text", editorModel, "Name");

            // 命名空间
            path = MetadataPath.Combine(((IMetadataObject) editorModel).ObjectPath, "NameSpace");
            RegistMapping(path, new Control[] {tbNameSpace});
            tbNameSpace.DataBindings.Add("Text", editorModel, "NameSpace");

            // 系统版本
            path = MetadataPath.Combine(((IMetadataObject) editorModel).ObjectPath, "SysVersion");
            RegistMapping(path, new Control[] {tbVersion});
            tbVersion.DataBindings.Add("Text", editorModel, "SysVersion");
            
            //是否抽象
            path = MetadataPath.Combine(((IMetadataObject)editorModel).ObjectPath, "IsAbstracted");
            RegistMapping(path, new Control[] { cbAbstract });
            // OnPropertyChanged writes the flag to the model as soon as the box is toggled,
            // instead of waiting for the control to lose focus and validate.
            cbAbstract.DataBindings.Add("Checked", editorModel, "IsAbstracted").DataSourceUpdateMode
                = DataSourceUpdateMode.OnPropertyChanged;

            //子实体可用我的表
            path = MetadataPath.Combine(((IMetadataObject)editorModel).ObjectPath, "AllowSubUseMyTable");
            RegistMapping(path, new Control[] { cbAllowSubUseMyTable });
            cbAllowSubUseMyTable.DataBindings.Add("Checked", editorModel, "AllowSubUseMyTable").DataSourceUpdateMode
                = DataSourceUpdateMode.OnPropertyChanged;

            // 别名
            path = MetadataPath.Combine(((IMetadataObject) editorModel).ObjectPath, "Alias");
            RegistMapping(path, new Control[] {meAlias});
            // The alias editor gets the multilingual field object itself instead of a data
            // binding.
            meAlias.BindingField = (MultilingualField)((IMetadataObject) editorModel).Alias;

            // 父实体
            path = MetadataPath.Combine(((IMetadataObject) editorModel).ObjectPath, "ParentEntityName");
            RegistMapping(path, new Control[] {mseParentEntity});
            mseParentEntity.BindingField = "ParentEntityName";
            mseParentEntity.Filter = new SingleMetadataFilter((EditorObject as IPersistentEntityInfo).FullName);

            // 表(实体)
            path = MetadataPath.Combine(((IMetadataObject) editorModel).ObjectPath, "TableName");
            RegistMapping(path, new Control[] {mseTable});
            mseTable.BindingField = "TableName";

            //同步CheckBox的值
            SynchronousCheckBoxStateWhenInit();

        }

        /// <summary>
        /// Null or empty means no parent and is always accepted. Names are compared with
        /// case-sensitive Equals. Example: entity A whose InheritedEntities are B and C is rejected
        /// as a parent for C, and also for A itself, because its own name is in the list. Choosing
        /// D is accepted.
        /// </summary>
        private bool ValidateParentEntity(string newValue)
        {
            if (string.IsNullOrEmpty(newValue))
            {
                return true;
            }
            var entityNames = InheritTreeEntityNames();
            if (entityNames == null)
            {
                return true;
            }
            if (entityNames.Length == 0)
            {
                return true;
            }
            if (entityNames.Any(s => s.Equals(newValue)))
            {
                var msg = string.Format("所选实体：{0}是当前实体的子实体，\n\r不能再作为父实体，请重新选择！", newValue);
                UIUtils.ShowWarn(msg);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Collects the FullName of every entity in InheritedEntities, then adds the entity's own
        /// FullName at the end.
        /// </summary>
        private string[] InheritTreeEntityNames()
        {
            var list = new List<string>();
            var entityInfo = (EditorObject as IPersistentEntityInfo);
            if (entityInfo != null)
            {
                if (entityInfo.InheritedEntities != null && entityInfo.InheritedEntities.Count() > 0)
                    list = entityInfo.InheritedEntities.Select(entity => entity.FullName).ToList();
            }
            list.Add(entityInfo.FullName);
            return list.ToArray();
        }

        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);

            if (EditorObject == null)
            {
                return;
            }

            // With no parent entity, the checkbox keeps its binding and the table picker is left
            // as the base class set it.
            var baseP = (EditorObject as IPersistentEntityInfo).ParentEntity;

            if (baseP == null)
            {
                return;
            }

            // If the parent lends its table or itself uses its parent's table, this entity's
            // checkbox is locked as checked. Otherwise it is unlocked and shows the entity's own flag.
            if (baseP.AllowSubUseMyTable || baseP.UseParentTable)
            {
                cbAllowSubUseMyTable.DataBindings.Clear();
                cbAllowSubUseMyTable.Checked = true;
                cbAllowSubUseMyTable.Enabled = false;
            }
            else
            {
                cbAllowSubUseMyTable.Checked = (EditorObject as IPersistentEntityInfo).AllowSubUseMyTable;
                cbAllowSubUseMyTable.Enabled = true;
            }

            // Applied after the parent check, so an entity that uses its parent's table but does
            // not lend its own is shown checked and locked even when the parent allows neither.
            if (!(EditorObject as IPersistentEntityInfo).AllowSubUseMyTable)
            {
                if ((EditorObject as IPersistentEntityInfo).UseParentTable)
                {
                    cbAllowSubUseMyTable.Checked = true;
                    cbAllowSubUseMyTable.Enabled = false;
                }
            }

            // In editable mode, a locked checkbox also keeps the table picker read-only, matching
            // the locked state set when the parent changes.
            if (!readOnly)
            {
                if (!cbAllowSubUseMyTable.Enabled)
                {
                    mseTable.SetReadOnly(true);
                }
            }

        }

        /// <summary>
        /// If the new parent lends its table or uses its own parent's table, the entity's TableName
        /// is cleared, the checkbox is shown checked and locked, and the table picker becomes
        /// read-only. Otherwise the table picker is rebound and editable, and the checkbox is
        /// rebound and unlocked.
        /// </summary>
        private void SynchronousCheckBoxStateWhenParentChanged()
        {

            if (EditorObject == null)
            {
                return;
            }

            var baseP = (EditorObject as IPersistentEntityInfo).ParentEntity;

            if (baseP == null)
            {
                return;
            }

            if (baseP.AllowSubUseMyTable || baseP.UseParentTable)
            {
                mseTable.ClearBind();
                // Unbinding first keeps the forced Checked value from reaching the model.
                cbAllowSubUseMyTable.DataBindings.Clear();
                (EditorObject as IPersistentEntityInfo).TableName = string.Empty;
                cbAllowSubUseMyTable.Checked = true;
                mseTable.Text = (EditorObject as IPersistentEntityInfo).TableName;
                cbAllowSubUseMyTable.Enabled = false;
                mseTable.SetReadOnly(true);
            }
            else
            {
                mseTable.ReBind();
                mseTable.ResetText();
                cbAllowSubUseMyTable.DataBindings.Clear();
                cbAllowSubUseMyTable.DataBindings.Add("Checked", EditorObject, "AllowSubUseMyTable").DataSourceUpdateMode
                    = DataSourceUpdateMode.OnPropertyChanged;
                // This runs after the binding is re-added with OnPropertyChanged, so setting false
                // here also resets the model's AllowSubUseMyTable.
                cbAllowSubUseMyTable.Checked = false;
                cbAllowSubUseMyTable.Enabled = true;
                mseTable.SetReadOnly(false);
            }
        }

        /// <summary>
        /// Runs when a model is loaded. If the entity lends its own table, the bindings are left in
        /// place. If it uses its parent's table, the current TableName is shown read-only and the
        /// checkbox is unbound and locked as checked. Unlike the parent-change path, TableName is
        /// not cleared here.
        /// </summary>
        private void SynchronousCheckBoxStateWhenInit()
        {

            if (EditorObject == null)
            {
                return;
            }

            if ((EditorObject as IPersistentEntityInfo).AllowSubUseMyTable)
            {
                return;
            }

            if ((EditorObject as IPersistentEntityInfo).UseParentTable)
            {
                mseTable.ClearBind();
                cbAllowSubUseMyTable.DataBindings.Clear();
                cbAllowSubUseMyTable.Checked = true;
                mseTable.Text = (EditorObject as IPersistentEntityInfo).TableName;
                cbAllowSubUseMyTable.Enabled = false;
                mseTable.SetReadOnly(true);
            }

        }

    }
}
