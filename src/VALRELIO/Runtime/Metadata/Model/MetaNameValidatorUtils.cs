/*
 * Checks a proposed metadata name against the character rules, the length limit and, optionally,
 * objects already in an engine, returning the first problem as a message. IDUtils builds short
 * random identifiers from a GUID.
 */
using System;
using System.Text.RegularExpressions;
using VALRELIO.Runtime.Metadata.Engine;

namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// 元数据名称校验
    /// </summary>
    public static class MetaNameValidatorUtils
    {
        /// <summary>
        /// Allows ASCII letters, digits and underscores only, and the first character may not be a
        /// digit.
        /// </summary>
        private static readonly Regex NamePattern = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>
        /// 名称须以字母或下划线开头, 只含字母、数字和下划线, 不超过 maxLength 个字符;
        /// 给出引擎时, 命名空间下不得已有同名对象(除 ownFullName 本身).
        /// </summary>
        public static bool ValidateMetadataName(string name, out string message, int maxLength = 30,
            IMetadataEngine Engine = null, string Namespace = null, string ownFullName = null)
        {
            message = null;
            // The checks run in order and only the first failure sets the message. A maxLength of
            // zero or less turns off the length check.
            if (string.IsNullOrWhiteSpace(name))
                message = "名称不能为空";
            else if (!NamePattern.IsMatch(name))
                message = "名称只能包含字母、数字和下划线, 且不能以数字开头";
            else if (maxLength > 0 && name.Length > maxLength)
                message = string.Format("名称长度不能超过{0}个字符", maxLength);
            else if (Engine != null)
            {
                // For example, Namespace "Sales" and name "Order" give "Sales.Order"; with no
                // namespace the bare name is checked.
                string fullName = string.IsNullOrEmpty(Namespace) ? name : Namespace + "." + name;
                // Comparing with ownFullName, ignoring case, lets an object keep or re-case its
                // own name without clashing with itself.
                if (Engine.HasObject(fullName) && !string.Equals(fullName, ownFullName, StringComparison.OrdinalIgnoreCase))
                    message = string.Format("名称为[{0}]的元数据已存在", fullName);
            }
            // Valid exactly when no check set a message.
            return message == null;
        }
    }

    public static class IDUtils
    {
        /// <summary>
        /// 短唯一标识: 8 位十六进制字符
        /// </summary>
        public static string GetShortUniqueID()
        {
            // Format "N" gives 32 hex digits with no hyphens, and only the first 8 are kept.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
