/*
 * Declares the tab-adding studio command by returning the cmdidAddTab ID and the AddOperation
 * group. These two overrides are its whole body, and the only members inside its ICommand region.
 */
using VALRELIO.Studio.Controls.Common.Commands;

using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Properties;

namespace VALRELIO.Studio.Controls.Editor.Page.Tab.Commands
{
    class AddTabCmd : StudioCommandBase
    {
        #region Implementation of ICommand

        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddTab; }
        }

		public override CommandGroup Group
        {
			get { return CommandGroup.AddOperation; }
        }

        #endregion
    } 
}
