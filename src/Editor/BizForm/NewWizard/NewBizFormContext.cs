/*
 * Carries the choices made across the new business form wizard's steps: the form being built, how
 * it is created, the template or source form that CreateType selects, the metadata rows shown in
 * the wizard grid, and the generated objects waiting to be added.
 */
using System.Collections.Generic;
using System.ComponentModel;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    /// <summary>
    /// 新建业务表单向导各步共用的数据: 新表单、创建方式、模板或源表单、要生成的元数据清单
    /// </summary>
    public class NewBizFormContext
    {
        public NewBizFormContext(StudioContext studioContext)
        {
            StudioContext = studioContext;
            // A BindingList behind the IList type raises ListChanged, so a grid bound to
            // MetadataList refreshes when rows are added or removed.
            MetadataList = new BindingList<MetadataInfo>();
            MetadatasToAdd = new List<IRootMetadataObject>();
        }

        public StudioContext StudioContext { get; private set; }

        public BizFormInfo BizForm { get; set; }

        public BizFormCreateType CreateType { get; set; }

        /// <summary>
        /// 按模板创建时的模板
        /// </summary>
        public IBizFormTemplateInfo Template { get; set; }

        /// <summary>
        /// 复制已有表单时的源表单
        /// </summary>
        public IBizFormInfo SourceBizForm { get; set; }

        /// <summary>
        /// 要生成或引用的元数据清单(向导表格的数据源, 增删时通知表格)
        /// </summary>
        public IList<MetadataInfo> MetadataList { get; private set; }

        /// <summary>
        /// 已生成、待加入引擎的元数据
        /// </summary>
        public List<IRootMetadataObject> MetadatasToAdd { get; private set; }

        /// <summary>
        /// 生成的实体名的前缀(记入实体的扩展数据 S_BizPreStr)
        /// </summary>
        public string BizFormPreStr { get; set; }
    }
}
