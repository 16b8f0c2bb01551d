using System;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    public static class EntityRulePattern
    {
        /// <summary>
        /// Separates the member part from the entity part. DEPENDENCYSEPERATOR joins several such
        /// strings, so a name containing either character would not split back into the same parts.
        /// </summary>
        private static readonly char IRULESEPERATOR = '@';
        public static readonly char DEPENDENCYSEPERATOR = ',';

        public static string Convert2IRuleInfoPropertyOrEventName(this string propertyOrEventName, string entityFullName)
        {
            RuleInfoPattern pattern = new RuleInfoPattern
                                        {
                                            EntityFullName = entityFullName,
                                            PropertyOrEventName = propertyOrEventName
                                        };
            return pattern.Convert2IRuleInfo();
        }

        public static string Convert2EntityPropertyOrEventName(this string iRuleInfoPropertyOrEventName, out string entityFullName)
        {
            RuleInfoPattern pattern = Convert2EntityInfo(iRuleInfoPropertyOrEventName);
            entityFullName = pattern.EntityFullName;
            return pattern.PropertyOrEventName;
        }

        public static void SetRuleName(this ListViewItem listViewItem, string ruleName)
        {
            // A null item or a blank name leaves the existing Tag untouched rather than clearing
            // it.
            if (listViewItem == null || string.IsNullOrWhiteSpace(ruleName))
            {
                return;
            }
            listViewItem.Tag = ruleName;
        }

        public static string GetRuleName(this ListViewItem listViewItem)
        {
            if (listViewItem == null || listViewItem.Tag == null)
            {
                return null;
            }
            return listViewItem.Tag.ToString();
        }

        private static RuleInfoPattern Convert2EntityInfo(string iRuleInfoName)
        {
            if (string.IsNullOrWhiteSpace(iRuleInfoName))
            {
                throw new Exception("Convert2EntityInfo的参数不能为空");
            }
            string[] parts = iRuleInfoName.Split(new char[] { IRULESEPERATOR });
            RuleInfoPattern pattern = new RuleInfoPattern
                                        {
                                            EntityFullName = parts[1],
                                            PropertyOrEventName = parts[0]
                                        };
            return pattern;
        }

        private static string Convert2IRuleInfo(this RuleInfoPattern pattern)
        {
            // Both parts are required, so a blank entity or member name throws here instead of
            // producing a string such as "@Sales.Order".
            if (string.IsNullOrWhiteSpace(pattern.EntityFullName) || string.IsNullOrWhiteSpace(pattern.PropertyOrEventName))
            {
                throw new Exception("Convert2IRuleInfo的参数不能为空");
            }
            return string.Format("{0}{1}{2}", pattern.PropertyOrEventName, IRULESEPERATOR, pattern.EntityFullName);
        }
    }
}
