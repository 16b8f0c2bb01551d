using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Commands
{
    /// <summary>
    /// Toolbar command for adding an existing entity as a detail entity, listed in the add-operation group.
    /// </summary>
    class AddExistBizDetailEntityCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddExistBizDetailEntity; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
