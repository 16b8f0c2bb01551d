/*
 * Describes the add-number-range-rule command by its ID cmdidAddNumberRangeRule and its group
 * RuleGroup1; it has no execution logic of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    internal class AddNumberRangeRuleCmd : StudioCommandBase
    {
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddNumberRangeRule;
            }
        }
        
        /// <summary>
        /// Returns the same value as the static CmdId.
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
