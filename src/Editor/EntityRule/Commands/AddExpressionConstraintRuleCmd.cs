/*
 * Describes the add-expression-constraint-rule command by its ID cmdidAddExpressionConstraintRule
 * and its group RuleGroup3, the same group as the custom rule command.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    internal class AddExpressionConstraintRuleCmd : StudioCommandBase
    {
        /// <summary>
        /// Static so callers can match an ID without an instance.
        /// </summary>
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddExpressionConstraintRule;
            }
        }
        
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
