/*
 * Describes how a command with a StudioCmdID is shown and grouped, with an optional shortcut key
 * and an array of sub-command IDs for nested commands.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Commands
{
    public interface IStudioCommand
    {
        StudioCmdID CommandId { get; }
        String CommandText { get; }
        Image CommandImage { get; }
        CommandGroup Group { get; }
        uint Order { get; }
        Keys? ShortcutKey { get; }
        bool HaveSubCommand { get; }

        StudioCmdID[] SubCommands { get; }
    }
}
