using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.Commands
{
    /// <summary>
    /// Toolbar command for adding a business field, listed in the add-operation group.
    /// </summary>
    class AddBizPropertyCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddBizProperty; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
