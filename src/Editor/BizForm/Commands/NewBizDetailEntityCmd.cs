using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Commands
{
    /// <summary>
    /// Toolbar command for creating a new detail entity, listed in the add-operation group.
    /// </summary>
    class NewBizDetailEntityCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidNewBizDetailEntity; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
