/*
 * Receiver that runs a command by its StudioCmdID and reports that command's current CommandState.
 */
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common.GridContainer;

namespace VALRELIO.Studio.Controls.Common.Commands
{
    public interface IStudioCommandTarget
    {
        void ExecuteCommand(StudioCmdID commandId);
        CommandState GetCommandState(StudioCmdID commandId);
    }
}
