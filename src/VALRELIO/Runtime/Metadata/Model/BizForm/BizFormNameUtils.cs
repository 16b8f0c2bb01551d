/*
 * Derives a form's master entity name by stripping a trailing BizForm or Form. The suffix must be
 * shorter than the name, and null or empty input is returned unchanged.
 */
namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>
    /// 业务表单生成的元数据的命名
    /// </summary>
    public static class BizFormNameUtils
    {
        /// <summary>
        /// BizForm is tried first, so OrderBizForm gives Order rather than OrderBiz.
        /// </summary>
        private static readonly string[] FormSuffixes = { "BizForm", "Form" };

        /// <summary>
        /// 主实体名: 表单名去掉 BizForm/Form 后缀, 如 OrderForm 为 Order; 只剩后缀时用表单名
        /// </summary>
        public static string GetEntityName(string bizFormName)
        {
            if (string.IsNullOrEmpty(bizFormName)) return bizFormName;
            foreach (string suffix in FormSuffixes)
            {
                if (bizFormName.Length > suffix.Length && bizFormName.EndsWith(suffix))
                    return bizFormName.Substring(0, bizFormName.Length - suffix.Length);
            }
            return bizFormName;
        }
    }
}
