/*
 * Edits one many-to-one link property of an entity. ModelToUI registers each control against a
 * metadata path, binds name, column name and nullability to the model, and fills in the target
 * entity and the opposite property name from the relation. Picking a new target hands the change
 * to TargetEntityChanged and marks the entity dirty. A rename runs in two steps:
 * OnMetadataPropertyChanging checks that the name is unique and asks about refactoring, and
 * OnMetadataPropertyChanged applies that answer and writes the new name into this end of the
 * relation.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata.References.Command;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    /// <summary>
    /// 多对一(单向)连接属性编辑控件; 本实体为关系的源端, 连接属性存外键列
    /// </summary>
    public partial class ManyToOneLinkCtrl : LinkPropertyCtrl
    {
        /// <summary>
        /// Set by ModelToUI; the event handlers return early while it is still null.
        /// </summary>
        private ILinkPropertyInfo _property;
        /// <summary>
        /// Carries the refactor answer from the Changing handler to the Changed handler, and is
        /// reset once used so that a later rename does not reuse it.
        /// </summary>
        private bool _needRefactor;
        private IRefactorCommand _refactorCommand;

        public ManyToOneLinkCtrl()
        {
            InitializeComponent();
            mseTargetEntity.OnlySelect = true;
            mseTargetEntity.SelectedMetadataChanged += mseTargetEntity_SelectedMetadataChanged;
        }

        /// <summary>本实体是否为关系的源端</summary>
        protected virtual bool IsSourceEnd
        {
            get { return true; }
        }

        /// <summary>是否有外键列</summary>
        protected virtual bool HasColumn
        {
            get { return true; }
        }

        /// <summary>外键列是否可改(一对一的外键列为目标实体的主键列, 不可改)</summary>
        protected virtual bool ColumnEditable
        {
            get { return true; }
        }

        /// <summary>是否为双向关系(显示对端属性)</summary>
        protected virtual bool IsBidirectional
        {
            get { return false; }
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            _property = (ILinkPropertyInfo)editorModel;
            base.ModelToUI(editorModel);

            // ModelToUI can run again on the same control, and adding a second binding to an
            // already bound control property throws, so the old bindings are removed first.
            tbName.DataBindings.Clear();
            tbColumnName.DataBindings.Clear();
            cbNullable.DataBindings.Clear();
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "Name"), tbName);
            // OnPropertyChanged makes the control refresh whenever the model raises a change for
            // Name, not only when the binding is first formatted.
            tbName.DataBindings.Add("Text", editorModel, "Name").ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)_property.Alias;
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "DataType"), mseTargetEntity);
            mseTargetEntity.Text = _property.DataType == null ? string.Empty : _property.DataType.FullTypeName;
            lbColumnName.Visible = tbColumnName.Visible = HasColumn;
            if (HasColumn)
            {
                RegistMapping(MetadataPath.Combine(_property.ObjectPath, "ColumnName"), tbColumnName);
                tbColumnName.DataBindings.Add("Text", editorModel, "ColumnName").ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
            }
            RegistMapping(MetadataPath.Combine(_property.ObjectPath, "IsNullable"), cbNullable);
            cbNullable.DataBindings.Add("Checked", editorModel, "IsNullable").ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

            lbOpposite.Visible = tbOpposite.Visible = IsBidirectional;
            IRelationInfo relation = _property.Relation;
            // The opposite name is read from the other end: with IsSourceEnd true it shows
            // DestinationPropertyName, otherwise SourcePropertyName.
            tbOpposite.Text = relation == null ? string.Empty : (IsSourceEnd ? relation.DestinationPropertyName : relation.SourcePropertyName);

            // 覆盖父实体的连接属性时才可改目标实体(只能选父实体目标的子实体)
            bool isOverride = EditingEntity != null && EditingEntity.ParentEntity != null && EditingEntity.ParentEntity[_property.Name] is ILinkPropertyInfo;
            InitTargetEdit(mseTargetEntity, isOverride, _property.Name, true);
        }

        private void mseTargetEntity_SelectedMetadataChanged(object sender, EventArgs e)
        {
            // Selecting the entity that is already the target does nothing, so it does not mark
            // the entity dirty.
            if (_property == null || mseTargetEntity.Text == _property.DataType.FullTypeName)
                return;
            TargetEntityChanged(_property, mseTargetEntity.Text, IsSourceEnd);
            FireEntityDirty();
        }

        /// <summary>
        /// 改名: 同名属性已存在时拒绝, 否则询问是否重构引用了旧名称的元数据
        /// </summary>
        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            // Only Name changes of the property being edited are handled, and only while the
            // control is visible and writable.
            if (IsReadOnly() || !Visible || sender != _property || !string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
                return;
            if (!EditorUtils.ValidatMetadataListItemUnique(tbName, _property, e.NewValue as string, "已经存在同名的属性，请重新输入."))
            {
                // Cancelling the change event stops the rename when the list already holds a
                // property with the new name.
                e.Cancel = true;
                return;
            }
            // The refactor command is only stored here and runs after the rename has actually
            // taken place.
            _needRefactor = RefactorExuteHandler.AskToRefactor(tbName, sender, e, out _refactorCommand);
        }

        /// <summary>
        /// 改名后: 执行重构, 关系中本端的属性名随之改为新名称
        /// </summary>
        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);
            if (IsReadOnly() || !Visible || sender != _property || !string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
                return;
            if (_needRefactor)
            {
                _needRefactor = false;
                RefactorExuteHandler.AttachRefactor(tbName, _refactorCommand, e.OldValue, e.NewValue);
            }
            IRelationInfo relation = _property.Relation;
            if (relation == null)
                return;
            // Only this end's name in the relation is updated: renaming a source-end property from
            // A to B sets SourcePropertyName to B.
            if (IsSourceEnd)
                relation.SourcePropertyName = _property.Name;
            else
                relation.DestinationPropertyName = _property.Name;
            // The relation is registered as modified under the editing entity so that it is saved
            // along with the entity.
            Context.DirtyObjects.Add(EditingEntity, relation, DirtyState.Modified);
        }

        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);
            // The opposite name stays read-only even when the editor is writable, and the column
            // stays locked whenever ColumnEditable is false.
            tbOpposite.ReadOnly = true;
            tbColumnName.ReadOnly = readOnly || !ColumnEditable;
        }
    }
}
