/*
 * Describes the add-expression-calculation-rule command by its ID
 * cmdidAddExpressionCalculationRule and its group RuleGroup2, the same group as the aggregation
 * rule command.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    internal class AddExpressionCalculationRuleCmd : StudioCommandBase
    {
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddExpressionCalculationRule;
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
            get { return CommandGroup.RuleGroup2; }
        }
    }
}
