/*
 * Declares an entity page command that supplies only the identifier cmdidAddCategory and the
 * AddOperation group, inheriting anything else from StudioCommandBase.
 */
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity.Commands
{
    internal class AddCategoryCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddCategory;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }
}
