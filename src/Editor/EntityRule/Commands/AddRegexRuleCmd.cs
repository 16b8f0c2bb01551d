/*
 * Describes the add-regex-rule command by its ID cmdidAddRegexRule and its group RuleGroup1; it
 * has no execution logic of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    /// <summary>
    /// 添加正则表达式规则
    /// </summary>
    internal class AddRegexRuleCmd : StudioCommandBase
    {
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddRegexRule;
            }
        }
        
        /// <summary>
        /// Returns the same value as the static CmdId, so both ways of reading the ID agree.
        /// </summary>
        public override StudioCmdID CommandId
        {
            get { return CmdId; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.RuleGroup1; }
        }
    }
}
