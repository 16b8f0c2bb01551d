/*
 * Describes the add-string-rule command by its ID cmdidAddStringRule and its group RuleGroup1; it
 * has no execution logic of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    /// <summary>
    /// 添加字符串规则
    /// </summary>
    internal class AddStringRuleCmd : StudioCommandBase
    {
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddStringRule;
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
