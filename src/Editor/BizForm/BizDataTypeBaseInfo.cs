/*
 * Edits the name, namespace, version and multilingual alias of a root metadata object. Each
 * property path is paired with its control via RegistMapping, and the text boxes are bound
 * directly to the object's properties.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    /// <summary>
    /// 业务数据类型的基本信息: 名称、命名空间、版本、别名
    /// </summary>
    public partial class BizDataTypeBaseInfo : StudioModelEditorBaseCtrl
    {
        public BizDataTypeBaseInfo()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            // Mappings and bindings from a previously loaded object are cleared first; a second
            // Text binding on the same box would be rejected.
            ClearMapping();
            tbName.DataBindings.Clear();
            tbNameSpace.DataBindings.Clear();
            tbVersion.DataBindings.Clear();
            base.ModelToUI(editorModel);

            var root = (IRootMetadataObject)editorModel;
            RegistMapping(MetadataPath.Combine(root.ObjectPath, "Name"), tbName);
            tbName.DataBindings.Add("Text", editorModel, "Name");
            RegistMapping(MetadataPath.Combine(root.ObjectPath, "NameSpace"), tbNameSpace);
            tbNameSpace.DataBindings.Add("Text", editorModel, "NameSpace");
            RegistMapping(MetadataPath.Combine(root.ObjectPath, "SysVersion"), tbVersion);
            tbVersion.DataBindings.Add("Text", editorModel, "SysVersion");
            RegistMapping(MetadataPath.Combine(root.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)root.Alias;
        }

        /// <summary>
        /// The base is applied first so that the forced read-only on name and namespace holds even
        /// when readOnly is false.
        /// </summary>
        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);
            // 名称和命名空间决定文件和引用, 只在新建时给定
            tbName.ReadOnly = tbNameSpace.ReadOnly = true;
        }
    }
}
