/*
 * Describes the add-unique-rule command by its ID cmdidAddUniqueRule and its group RuleGroup1; it
 * has no execution logic of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    /// <summary>
    /// 添加唯一性规则
    /// </summary>
    internal class AddUniqueRuleCmd : StudioCommandBase
    {
        /// <summary>
        /// Static so callers can match an ID without first creating the command.
        /// </summary>
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddUniqueRule;
            }
        }
        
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
