/*
 * Edits a non-persistent entity property: ModelToUI binds the name, alias, data type and
 * multilingual flag to their controls and records a metadata path for each, so GetBindCtrl can
 * route validation results to the matching control. A data type change turns multilingual off
 * unless the type is String. Name changes are checked for uniqueness in
 * OnMetadataPropertyChanging, which may also prepare a refactor command; OnMetadataPropertyChanged
 * then applies that command once the new name is set.
 */
using System;
using System.Windows.Forms;

using VALRELIO.Runtime;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Metadata.References.Command;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    public partial class NonPersistentPropertyCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Set by ModelToUI; null until the first bind or when the model is not a PropertyInfo.
        /// </summary>
        private PropertyInfo _property;
        /// <summary>
        /// Carries the refactor decision from OnMetadataPropertyChanging to
        /// OnMetadataPropertyChanged, together with _refactorCommand.
        /// </summary>
        private bool _needRefactor;
        private IRefactorCommand _refactorCommand;

        #region 构造/析构
        public NonPersistentPropertyCtrl()
        {
            InitializeComponent();

            // 基础类型初始化
            dteDataType.UseDataTypes = BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.EntityNormalProperty);
            dteDataType.DataTypeChanged += new EventHandler(dteDataType_DataTypeChanged);
        }
        #endregion
      
        #region 绑定数据处理

        /// <summary>
        /// Mappings and bindings are cleared first so that rebinding to another property leaves no
        /// stale path-to-control entries or duplicate bindings.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            this.ClearMapping();
            _property = editorModel as PropertyInfo;

            #region 绑定数据

            base.ModelToUI(editorModel);     // 继承公共绑定

            // WinForms throws if the same control property is bound twice, so bindings from an
            // earlier model are removed before new ones are added.
            tbName.DataBindings.Clear();    
            cbMultiLanguage.DataBindings.Clear();

            #region 绑定属性数据类型
            string controlPath = MetadataPath.Combine(_property.ObjectPath, "DataType");
            this.RegistMapping(controlPath, dteDataType);
            dteDataType.Bind(_property, "DataType");
            #endregion

            #region 绑定别名
            controlPath = MetadataPath.Combine(_property.ObjectPath, "Alias");
            this.RegistMapping(controlPath, meAlias);
            meAlias.BindingField = (MultilingualField)_property.Alias;
            #endregion

            #region 绑定名称
            controlPath = MetadataPath.Combine(_property.ObjectPath, "Name");
            this.RegistMapping(controlPath, tbName);
            tbName.DataBindings.Add("Text", editorModel, "Name").ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
            #endregion

            #region 绑定国际化
            controlPath = MetadataPath.Combine(_property.ObjectPath, "IsMultilingual");
            this.RegistMapping(controlPath, cbMultiLanguage);
            cbMultiLanguage.DataBindings.Add("Checked", editorModel, "IsMultilingual").ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
            #endregion

            #endregion

            // Applies the String-only multilingual rule to the newly loaded data type, which may
            // also reset IsMultilingual on the model.
            dteDataType_DataTypeChanged(null, null);
        }

        /// <summary>
        /// Matches case-insensitively: a validation key equal to a registered path, or one that
        /// extends it, returns that path's controls. The first match in ModelPathMapping order
        /// wins, and an empty array means no match.
        /// </summary>
        protected override System.Windows.Forms.Control[] GetBindCtrl(ValidationResult validationResult)
        {
            string info = validationResult.ValidationUri.Key;
            if(info == null)
                return new Control[]{};

            info = info.ToLower();
            foreach (var pair in this.ModelPathMapping)
            {
                string key = pair.Key.ToLower();
                if(key == info || info.StartsWith(key))
                    return pair.Value;
            }
            return new Control[] { };
        }

        /// <summary>
        /// 当前属性类型改变进行处理
        /// </summary>
        private void dteDataType_DataTypeChanged(object sender,EventArgs e)
        {
            if (dteDataType.DataType == null)
                return;

            // Only String properties may be multilingual, so any other type disables the checkbox.
            bool isbasicType = (dteDataType.DataType.BasicType == BasicDataType.String);
            cbMultiLanguage.Enabled = isbasicType;

            if (!isbasicType)
            {
                cbMultiLanguage.Enabled = false;
                if (_property != null )
                {
                    // Each value is changed only when it is set, which avoids raising change
                    // events when nothing changes.
                    if(_property.IsMultilingual)
                        _property.IsMultilingual = false;
                    if(cbMultiLanguage.Checked)
                        cbMultiLanguage.Checked = false;
                }
            }
        }

        #endregion

        #region 属性修改处理

        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            // Read-only or hidden editors neither validate nor start a refactor.
            if (this.IsReadOnly())
                return;

            if (!this.Visible)
                return;

            // 属性变化事件只处理当前节点属性清空
            var objrPorperty = sender as IPropertyInfo;
            if (objrPorperty == null)
                return;

            if(e.PropertyName.Equals("Name",StringComparison.OrdinalIgnoreCase))
            {
                // 进行名称唯一性验证
                if (!EditorUtils.ValidatMetadataListItemUnique(tbName, (IMetadataObject)sender, e.NewValue as string, "已经存在同名的属性，请重新输入."))
                {
                    // Cancelling stops the duplicate name from being written to the model.
                    e.Cancel = true;
                    return;
                }

                // The command is only stored here; it is applied after the change succeeds, in
                // OnMetadataPropertyChanged.
                _needRefactor = RefactorExuteHandler.AskToRefactor(tbName, sender, e, out _refactorCommand);
            }
        }

        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);
            if (this.IsReadOnly())
                return;

            if (!this.Visible)
                return;

            if (!(sender is IPropertyInfo))
                return;

            if (!_needRefactor)
                return;

            // The flag is reset before the name check, so the next change event uses up a pending
            // refactor even when it is not a Name change.
            _needRefactor = false;
            if (e.PropertyName.Equals("Name",StringComparison.OrdinalIgnoreCase))
            {
                RefactorExuteHandler.AttachRefactor(tbName, _refactorCommand,e.OldValue, e.NewValue);
            }          
        }
        #endregion

    }
}
