/*
 * Edits the basic information of a BizEntityInfo: namespace, name, multilingual title and table
 * name. Nothing is shown until ModelToUI runs with an entity. ModelToUI registers each control
 * against the metadata path of its property and then binds the control to that property. The name
 * and namespace boxes stay read-only in every mode. The table-name selector is locked in the
 * Deploy environment, both at construction and on every DoSetReadOnly call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 业务实体的基本信息编辑控件
    /// </summary>
    public partial class BizEntityBaseInfoCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Null until ModelToUI sets it, and the locate handler checks for that.
        /// </summary>
        BizEntityInfo _bizEntityInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BizEntityBaseInfoCtrl()
        {
            InitializeComponent();

            // Locks the table selector in Deploy before any model is loaded.
            this.mseTableName.SetReadOnly((StudioGlobalContext.CurrentEnv == StudioEnv.Deploy));
        }

        /// <summary>
        /// 将元模型的属性设置到与编辑器UI绑定
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            // The cast throws InvalidCastException for any model that is not a BizEntityInfo.
            _bizEntityInfo = (BizEntityInfo)editorModel;
            // Every registered path is this prefix combined with a property name, such as the
            // prefix plus "Namespace".
            string prefix = _bizEntityInfo.ObjectPath;

            //命名空间
            string path = MetadataPath.Combine(prefix, "Namespace");
            base.RegistMapping(path, new Control[] { this.tbNameSpace });
            // Clearing first lets ModelToUI run again for another model, since adding a second
            // "Text" binding to the same control throws ArgumentException.
            tbNameSpace.DataBindings.Clear();
            tbNameSpace.DataBindings.Add("Text", _bizEntityInfo, "Namespace");

            //编码
            path = MetadataPath.Combine(prefix, "Name");
            base.RegistMapping(path, new Control[] { this.tbName });
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", _bizEntityInfo, "Name");
            //标题
            this.meAlias.BindingField = (MultilingualField)_bizEntityInfo.Alias;

            //数据表
            path = MetadataPath.Combine(prefix, "TableName");
            base.RegistMapping(path, new Control[] { this.mseTableName });
            // The selector is given a field name and target object instead of a DataBindings
            // entry.
            this.mseTableName.BindingField = "TableName";
            this.mseTableName.BindingObject = _bizEntityInfo;
        }

        /// <summary>
        /// 设置只读模式
        /// </summary>
        /// <param name="readOnly"></param>
        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);

            // Forced read-only whatever readOnly is, so these two boxes never become editable.
            this.tbName.ReadOnly = true;
            this.tbNameSpace.ReadOnly = true;
            // Reads IsReadOnlyMode rather than the argument; when editable, Deploy still locks the
            // selector.
            if (IsReadOnlyMode)
                this.mseTableName.SetReadOnly(true);
            else
                this.mseTableName.SetReadOnly((StudioGlobalContext.CurrentEnv == StudioEnv.Deploy));
        }

        private void btnLocatEntity_Click(object sender, EventArgs e)
        {
            if (null != this._bizEntityInfo)
            {
                string metadataFullName = _bizEntityInfo.TargetEntityName;
                MetadataLocatedInfo info = new MetadataLocatedInfo();
                info.MetadataContext = this.Context;
                info.MetadataFullName = metadataFullName;
                VALRELIO.Studio.Controls.Common.VSExtensionCmdCall.ExecuteMetadataLocateExtensionCommand(VSExtensionCommand.MetadataLocateByNameCmd, info);
            }
        }
    }
}
