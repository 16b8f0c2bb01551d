/*
 * Declares eight data-context commands, each of which binds one fixed StudioCmdID to a command
 * group through two constant getters on StudioCommandBase. Every class in the file returns
 * AddOperation as its group, including the delete and switch commands, so any handling keyed on
 * the group treats all eight alike. The classes differ only by their IDs and carry no state or
 * behavior of their own.
 */
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext.Commands
{
    /// <summary>
    /// Both overrides return constants, so every instance is interchangeable and reports the same
    /// ID and group.
    /// </summary>
    class AddFilterItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddFilterItem; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    class AddOrderItemCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddOrderItem; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    class AddDataSourceCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddDataSource; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    /// <summary>
    /// Its group is AddOperation, the same value its siblings return, and it comes from this
    /// override alone, not from the ID.
    /// </summary>
    class DeleteDataSourceCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidDeleteDataSource; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    /// <summary>
    /// Like the rest, this only maps its ID to AddOperation; whatever the switch does is not
    /// defined here.
    /// </summary>
    class SwitchDataColumnCmd: StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidSwitchDataColumn; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    class AddFieldCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddField; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    class DeleteFieldCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidDeleteField; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    /// <summary>
    /// Adding another data-context command follows this pattern: a new subclass returning its own
    /// StudioCmdID and the group.
    /// </summary>
    class AddCalculateFieldCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddCalculateField; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
