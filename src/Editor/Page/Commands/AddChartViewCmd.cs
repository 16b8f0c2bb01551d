/*
 * Declares a command that supplies only the identifier cmdidAddChartView and the AddOperation
 * group, inheriting anything else from StudioCommandBase.
 */
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Commands
{
    internal class AddChartViewCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddChartView;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }
}
