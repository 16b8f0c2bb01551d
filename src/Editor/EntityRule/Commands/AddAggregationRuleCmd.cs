/*
 * Describes the add-aggregation-rule command by its ID cmdidAddAggregationRule and its group
 * RuleGroup2; it has no execution logic of its own.
 */
using VALRELIO.Studio.Controls.Common.Commands;
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Commands
{
    /// <summary>
    /// 添加聚合规则
    /// </summary>
    internal class AddAggregationRuleCmd : StudioCommandBase
    {
        /// <summary>
        /// Static so callers can match an ID without an instance.
        /// </summary>
        public static StudioCmdID CmdId
        {
            get
            {
                return StudioCmdID.cmdidAddAggregationRule;
            }
        }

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
