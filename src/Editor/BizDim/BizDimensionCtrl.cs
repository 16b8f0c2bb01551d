using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizDim
{
    /// <summary>
    /// 业务维度的编辑器: 名称、命名空间、版本、别名
    /// </summary>
    public partial class BizDimensionCtrl : StudioModelEditorBaseCtrl
    {
        public BizDimensionCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            ClearMapping();
            tbName.DataBindings.Clear();
            tbNameSpace.DataBindings.Clear();
            tbVersion.DataBindings.Clear();
            base.ModelToUI(editorModel);
            var metadata = editorModel as IRootMetadataObject;
            if (metadata == null)
            {
                return;
            }
            RegistMapping(MetadataPath.Combine(metadata.ObjectPath, "Name"), tbName);
            tbName.DataBindings.Add("Text", metadata, "Name");
            RegistMapping(MetadataPath.Combine(metadata.ObjectPath, "Namespace"), tbNameSpace);
            tbNameSpace.DataBindings.Add("Text", metadata, "Namespace");
            RegistMapping(MetadataPath.Combine(metadata.ObjectPath, "SysVersion"), tbVersion);
            tbVersion.DataBindings.Add("Text", metadata, "SysVersion");
            RegistMapping(MetadataPath.Combine(metadata.ObjectPath, "Alias"), meAlias);
            meAlias.BindingField = (MultilingualField)metadata.Alias;
        }
    }
}
