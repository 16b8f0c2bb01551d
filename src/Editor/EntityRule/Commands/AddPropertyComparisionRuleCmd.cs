/*
 * Describes the add-property-comparision-rule command by its ID cmdidAddPropertyComparisionRule
 * and its group RuleGroup1; it has no execution logic of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    internal class AddPropertyComparisionRuleCmd : StudioCommandBase
    {
        /// <summary>
        /// Static so callers can match an ID without an instance.
        /// </summary>
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddPropertyComparisionRule;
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
