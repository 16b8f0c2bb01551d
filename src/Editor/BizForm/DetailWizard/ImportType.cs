namespace VALRELIO.Studio.Controls.Editor.BizForm.DetailWizard
{
    public enum ImportType
    {
        /// <summary>
        /// 导入明细实体
        /// </summary>
        DetailEntity,

        /// <summary>
        /// 从模版中导入
        /// </summary>
        Template,
        /// <summary>
        /// Creates a new detail entity rather than importing one.
        /// </summary>
        CreateDeatailEntity
    }
}
