/*
 * Builds WinForms context menus and toolbars from a list of IStudioCommand objects, then refreshes
 * their Enabled flags from an IStudioCommandTarget. Both builders sort commands by Group, then by
 * Order within a group, and put a separator between groups. Every item is named with
 * CommandId.ToString(). The update methods parse that name back into a StudioCmdID to ask the
 * target for the state, so build must precede update and the names must stay unchanged. A Tag that
 * reads true forces an item disabled. Click handlers ask the target again, so a command runs only
 * if it is Enabled at click time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Common.Commands
{
    /// <summary>
    /// 命令容器工具
    /// </summary>
    internal class CommandContainerHelper
    {
        /// <summary>
        /// 创建ContextMenuStrip类型的ToolStrip容器
        /// </summary>
        public static ContextMenuStrip BuildContextMenu(IList<IStudioCommand> studioCommands, IStudioCommandTarget target)
        {
            // Shared across lambda iterations. This works because each click handler captures
            // studioCommand and not this variable.
            ToolStripMenuItem _toolStripMenuItem;
            ContextMenuStrip _contextMenuStrip = new ContextMenuStrip();
            // Groups come out in ascending CommandGroup order. The query is lazy, so each
            // enumeration, including the Last() calls below, reruns the sort and grouping.
            var studioCmdGroups = from studioCmd in studioCommands.OrderBy(studioCmd => studioCmd.Group)
                                  group studioCmd by studioCmd.Group into studioCommand
                                  select studioCommand;
            foreach (IGrouping<CommandGroup, IStudioCommand> studioCmdGroup in studioCmdGroups)
            {
                // ToArray forces the Order getter, which throws in StudioCommandBase when the
                // order resource is missing, so one missing resource aborts the whole menu.
                // Example: Orders 20 and 10 in one group give item 10, then item 20.
                IStudioCommand[] studioCmds = studioCmdGroup.OrderBy(studioCmd => studioCmd.Order).ToArray<IStudioCommand>();
                Array.ForEach<IStudioCommand>(studioCmds, (studioCommand)=>{
                        // Commands that own sub-commands are left out of the context menu
                        // entirely; only BuildToolStrip renders them, as drop-downs.
                        if (!studioCommand.HaveSubCommand)
                        {
                            _toolStripMenuItem = new ToolStripMenuItem(studioCommand.CommandText, studioCommand.CommandImage);
                            // This name is the only link back to the command, and
                            // UpdateMenuStripState parses it with Enum.Parse.
                            _toolStripMenuItem.Name = studioCommand.CommandId.ToString();
                            _toolStripMenuItem.ImageAlign = ContentAlignment.MiddleCenter;
                            _toolStripMenuItem.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                            _toolStripMenuItem.TextImageRelation = TextImageRelation.ImageBeforeText;
                            if (studioCommand.ShortcutKey.HasValue)
                            {
                                _toolStripMenuItem.ShortcutKeys = studioCommand.ShortcutKey.Value;
                                _toolStripMenuItem.ShowShortcutKeys = true;
                            }
                            _toolStripMenuItem.Click += new EventHandler(delegate(Object sender, EventArgs e)
                            {
                                // Rechecked at click time so a stale Enabled flag cannot run a
                                // command the target now disables. Exceptions from ExecuteCommand
                                // are not caught here.
                                if (target.GetCommandState(studioCommand.CommandId) == CommandState.Enabled)
                                {
                                    target.ExecuteCommand(studioCommand.CommandId);
                                }
                            });
                            _contextMenuStrip.Items.Add(_toolStripMenuItem);
                        }
                    });
                // A separator follows each group except the last, even a group that added no items
                // because all its commands had sub-commands. With an empty command list the loop
                // never runs, so Last() is never called on an empty sequence.
                if (studioCmdGroup.Key != studioCmdGroups.Last().Key)
                {
                    _contextMenuStrip.Items.Add(new ToolStripSeparator());
                }
            }
            return _contextMenuStrip;
        }

        /// <summary>
        /// 创建普通Toolstip类型的ToolStripDropButton或者ToolStripButton容器
        /// </summary>
        public static void BuildToolStrip(ToolStrip toolStrip, List<IStudioCommand> studioCommands, IStudioCommandTarget target)
        {
            // Every command claimed as a drop-down sub-command during this build; plain commands
            // listed here are not added again as buttons.
            List<IStudioCommand> subCmdObjects = new List<IStudioCommand>();
            var studioCmdGroups = from studioCmd in studioCommands.OrderBy(studioCmd => studioCmd.Group)
                                  group studioCmd by studioCmd.Group into studioCommand
                                  select studioCommand;
            foreach (IGrouping<CommandGroup, IStudioCommand> studioCmdGroup in studioCmdGroups)
            {
                // Clipboard commands never become top-level toolbar items. They can still appear
                // inside a drop-down, because sub-commands are looked up in the full list
                // regardless of group.
                if (studioCmdGroup.Key != CommandGroup.Clipboard)
                {
                    IStudioCommand[] studioCmds = studioCmdGroup.OrderBy(studioCmd => studioCmd.Order).ToArray<IStudioCommand>();
                    Array.ForEach<IStudioCommand>(studioCmds, (studioCommand) =>
                    {
                        if (studioCommand.HaveSubCommand)
                        {
                            ToolStripDropDownButton _toolStripDropDownButton = new ToolStripDropDownButton(studioCommand.CommandText, studioCommand.CommandImage);
                            _toolStripDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            _toolStripDropDownButton.ImageTransparentColor = Color.Magenta;
                            if (studioCommand.SubCommands.Length > 0)
                            {
                                List<IStudioCommand> dropDownCmdObjects = new List<IStudioCommand>();
                                // Each sub-command id resolves to the first command in
                                // studioCommands with that id; ids without a matching command are
                                // skipped silently.
                                Array.ForEach<StudioCmdID>(studioCommand.SubCommands, (subCommand) =>
                                {
                                    IStudioCommand subCmdObject = studioCommands.Find((IStudioCommand command) =>
                                    {
                                        return command.CommandId.Equals(subCommand);
                                    });
                                    if (subCmdObject != null)
                                    {
                                        subCmdObjects.Add(subCmdObject);
                                        dropDownCmdObjects.Add(subCmdObject);
                                    }
                                });
                                // Each drop-down lists only the sub-commands gathered for it.
                                if (dropDownCmdObjects.Count > 0)
                                {
                                    //将容器子菜单的Group循环、Order排序
                                    var subStudioCmdGroups = from subStudioCmd in dropDownCmdObjects.OrderBy(subStudioCmd => subStudioCmd.Group)
                                                             group subStudioCmd by subStudioCmd.Group into subStudioCommand
                                                             select subStudioCommand;
                                    // Same grouping, Order sorting and between-group separators as
                                    // the top level, applied to this drop-down only.
                                    foreach (IGrouping<CommandGroup, IStudioCommand> subStudioCmdGroup in subStudioCmdGroups)
                                    {
                                        IStudioCommand[] subStudioCmds = subStudioCmdGroup.OrderBy(subStudioCmd => subStudioCmd.Order).ToArray<IStudioCommand>();
                                        Array.ForEach<IStudioCommand>(subStudioCmds, (subCmd) =>
                                        {
                                            if (subCmd != null)
                                            {
                                                ToolStripMenuItem _toolStripMenuItem = CreateToolStripMenuItem(subCmd, target);
                                                if (_toolStripMenuItem != null)
                                                {
                                                    _toolStripDropDownButton.DropDownItems.Add(_toolStripMenuItem);
                                                }
                                            }
                                        });
                                        if (subStudioCmdGroup.Key != subStudioCmdGroups.Last().Key)
                                        {
                                            _toolStripDropDownButton.DropDownItems.Add(new ToolStripSeparator());
                                        }
                                    }
                                }
                                // The button is added even when none of its sub-command ids
                                // resolved, which leaves an empty drop-down.
                                toolStrip.Items.Add(_toolStripDropDownButton);
                            }
                        }
                        else
                        {
                            // The exclusion only sees sub-commands collected so far, so it depends
                            // on sort order. If sub-command X (Order 3) precedes its parent (Order
                            // 5) in the same group, X is visited first, becomes a button and also
                            // appears in the drop-down.
                            if (!subCmdObjects.Select(item => item.CommandId).Contains(studioCommand.CommandId)
                                && (studioCommand.Group != CommandGroup.Clipboard))
                            {
                                ToolStripButton _toolStripButton = CreateToolStripButton(studioCommand, target);
                                if (_toolStripButton != null)
                                {
                                    toolStrip.Items.Add(_toolStripButton);
                                }
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// 根据Metadata更新ToolStrip的启用状态
        /// </summary>
        public static void UpdateToolStripState(ToolStrip toolStrip, IList<IStudioCommand> studioCommands, IStudioCommandTarget target)
        {
            // Nothing to update on a null or empty toolbar.
            if (toolStrip == null || toolStrip.Items.Count == 0)
            {
                return;
            }
            foreach (var item in toolStrip.Items)
            {
                if (item is ToolStripButton)
                {
                    ToolStripButton _toolStripButton = item as ToolStripButton;
                    if (_toolStripButton == null)
                    {
                        return;
                    }
                    if (_toolStripButton.Tag != null)
                    {
                        // A Tag whose text parses as true, case-insensitive, e.g. "True", keeps
                        // the button disabled whatever the target says. Any other Tag falls
                        // through to the normal check.
                        bool tagState = false;
                        bool.TryParse(_toolStripButton.Tag.ToString(), out tagState);
                        if (tagState)
                        {
                            _toolStripButton.Enabled = false;
                            continue;
                        }
                    } 
                    // Only buttons named after a command in studioCommands are updated; the others
                    // keep their current Enabled value.
                    if (studioCommands.Select(cmd => cmd.CommandId.ToString()).Contains(_toolStripButton.Name))
                    {
                        StudioCmdID _studioCmdID = (StudioCmdID)Enum.Parse(typeof(StudioCmdID), _toolStripButton.Name);
                        if (target.GetCommandState(_studioCmdID) == CommandState.Enabled)
                        {
                            _toolStripButton.Enabled = true;
                        }
                        else
                        {
                            _toolStripButton.Enabled = false;
                        }
                    }
                }
                else if (item is ToolStripDropDownButton)
                {
					ToolStripDropDownButton _toolStripDropDownButton = item as ToolStripDropDownButton;
                    // Drop-down children are updated without consulting studioCommands or their
                    // Tag, and the drop-down button itself keeps its Enabled value. Separators
                    // fail the type check below and are skipped.
                    if (_toolStripDropDownButton.DropDownItems.Count > 0)
                    {
                        for (int i = 0; i < _toolStripDropDownButton.DropDownItems.Count; i++)
                        {
                            if (_toolStripDropDownButton.DropDownItems[i] is ToolStripMenuItem)
                            {
                                ToolStripMenuItem _toolStripMenuItem = _toolStripDropDownButton.DropDownItems[i] as ToolStripMenuItem;
                                // Enum.Parse throws ArgumentException if the item's Name is not a
                                // StudioCmdID member; items made by CreateToolStripMenuItem meet
                                // this.
                                StudioCmdID _studioCmdID = (StudioCmdID)Enum.Parse(typeof(StudioCmdID), _toolStripMenuItem.Name);
                                if (target.GetCommandState(_studioCmdID) == CommandState.Enabled)
                                {
                                    _toolStripMenuItem.Enabled = true;
                                }
                                else
                                {
                                    _toolStripMenuItem.Enabled = false;
                                }
                            }
                        }
                    }
                }            
            }
        }

        /// <summary>
        /// 根据Metadata更新ContextMenuStrip的启用状态
        /// </summary>
        public static void UpdateMenuStripState(ContextMenuStrip contextMenuStrip, IStudioCommandTarget target)
        {
            if (contextMenuStrip == null || contextMenuStrip.Items.Count == 0)
            {
                return;
            }
            // Every non-separator item must be named after a StudioCmdID member, as
            // BuildContextMenu names them, or Enum.Parse below throws.
            foreach (var item in contextMenuStrip.Items)
            {
                if (item is ToolStripSeparator)
                {
                    continue;
                }
                else if (item is ToolStripItem)
                {
                    ToolStripItem _toolStripItem = item as ToolStripItem;
                    if (_toolStripItem == null)
                    {
                        return;
                    }
                    // Same Tag override as for toolbar buttons: a Tag reading true keeps the item
                    // disabled.
                    if (_toolStripItem.Tag != null)
                    {
                        bool tagState = false;
                        bool.TryParse(_toolStripItem.Tag.ToString(), out tagState);
                        if (tagState)
                        {
                            _toolStripItem.Enabled = false;
                            continue;
                        }
                    }
                    StudioCmdID _studioCmdID = (StudioCmdID)Enum.Parse(typeof(StudioCmdID), _toolStripItem.Name);
                    // Only CommandState.Enabled enables the item; any other state disables it.
                    var result = target.GetCommandState(_studioCmdID) == CommandState.Enabled ? true : false;
                    _toolStripItem.Enabled = result;
                }
            }
        }

        /// <summary>
        /// 创建ToolStripButton
        /// </summary>
        public static ToolStripButton CreateToolStripButton(IStudioCommand studioCommand, IStudioCommandTarget target)
        {
            // Image-only button: the command text serves as its tooltip, and the Name carries the
            // command id for UpdateToolStripState.
            ToolStripButton _toolStripButton = new ToolStripButton(studioCommand.CommandImage);
            _toolStripButton.Name = studioCommand.CommandId.ToString();
            _toolStripButton.ToolTipText = studioCommand.CommandText;
            _toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _toolStripButton.ImageTransparentColor = Color.Magenta;
            _toolStripButton.Click += new EventHandler(delegate(Object sender, EventArgs e)
            {
                if (target.GetCommandState(studioCommand.CommandId) == CommandState.Enabled)
                {
                    // Unlike the menu-item handlers, a failure in ExecuteCommand is caught here
                    // and its message shown through UIUtils.ShowError.
                    try
                    {
                        target.ExecuteCommand(studioCommand.CommandId);
                    }
                    catch (Exception ex)
                    {
                        UIUtils.ShowError(ex.Message);
                    }
                }
            });
            return _toolStripButton;
        }

        /// <summary>
        /// 创建ToolStripMenuItem
        /// </summary>
        public static ToolStripMenuItem CreateToolStripMenuItem(IStudioCommand studioCommand, IStudioCommandTarget target)
        {
            // Shows both image and text and is used for drop-down entries. No shortcut keys are
            // set, unlike in BuildContextMenu, and ExecuteCommand exceptions propagate out of
            // Click.
            ToolStripMenuItem _toolStripMenuItem = new ToolStripMenuItem(studioCommand.CommandImage);
            _toolStripMenuItem.Name = studioCommand.CommandId.ToString();
            _toolStripMenuItem.Text = studioCommand.CommandText;
            _toolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            _toolStripMenuItem.ImageTransparentColor = Color.Magenta;
            _toolStripMenuItem.Click += new EventHandler(delegate(Object sender, EventArgs e)
            {
                if (target.GetCommandState(studioCommand.CommandId) == CommandState.Enabled)
                {
                    target.ExecuteCommand(studioCommand.CommandId);
                }
            });
            return _toolStripMenuItem;
        }
    }
}
