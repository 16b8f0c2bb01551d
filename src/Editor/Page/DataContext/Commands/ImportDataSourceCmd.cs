/*
 * Binds the cmdidImportDataSource command ID to a studio command class and files it under the
 * AddOperation group, defining nothing else.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext.Commands
{
    class ImportDataSourceCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidImportDataSource; }
        }

		public override CommandGroup Group
        {
			get { return CommandGroup.AddOperation; }
        }
    }
}
