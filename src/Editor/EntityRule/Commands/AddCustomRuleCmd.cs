/*
 * Describes the add-custom-rule command by its ID cmdidAddCustomRule and its group RuleGroup3; it
 * has no execution logic of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    internal class AddCustomRuleCmd : StudioCommandBase
    {
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddCustomRule;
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
            get { return CommandGroup.RuleGroup3; }
        }
    }
}
