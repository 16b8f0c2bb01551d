/*
 * Keeps one editor's command list and target, and builds a context menu and a tool strip from them
 * through CommandContainerHelper. Callers can then insert or remove single items by command ID.
 * Each tool strip built here goes into a static registry keyed by the strip. A 300 ms Windows
 * Forms timer walks that registry and refreshes only strips that are alive, visible and inside
 * parentControl. BuildContextMenu and BuildToolStrip must both run before InsertCommand or
 * RemoveCommand.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Commands
{
    /// <summary>
    /// 命令容器，管理ContextMenuStrip和ToolStrip的视图数据
    /// </summary>
    public class StudioCommandContainer
    {
        ContextMenuStrip _contextMenuStrip;
        ToolStrip _toolStrip;
        IStudioCommandTarget _target;
        List<IStudioCommand> _studioCommands = new List<IStudioCommand>();
        /// <summary>
        /// Registry the timer reads, with one entry per strip passed to BuildToolStrip; registering
        /// the same strip twice makes Dictionary.Add throw.
        /// </summary>
        static Dictionary<Control, StudioCommandContainer> _lstCmds = new Dictionary<Control, StudioCommandContainer>();
        //用于判断命令是否可用
        public static Control parentControl;
        /// <summary>
        /// Static, so building, inserting and removing are serialized across every container, not
        /// per instance.
        /// </summary>
        private static object lockFlag = new object();

        public StudioCommandContainer() { }

        /// <summary>
        /// Runs once, on first use of the class; a Windows Forms timer raises Tick through the
        /// message loop of the thread that created it.
        /// </summary>
        static StudioCommandContainer()
        {
            Timer t = new Timer();
            t.Interval = 300;
            t.Enabled = true;
            t.Tick += (sender, e) =>
            {
                updateCommandState();
            };
            t.Start();
        }

        private static void InitCommandState(Control toolstrip, StudioCommandContainer container)
        {
            _lstCmds.Add(toolstrip, container);
            toolstrip.Disposed += new EventHandler(toolstrip_Disposed);
        }

        /// <summary>
        /// Drops the registry entry of a disposed strip and detaches this handler, so the timer
        /// stops visiting it.
        /// </summary>
        private static void toolstrip_Disposed(object sender, EventArgs e)
        {
            Control toolstrip = sender as Control;
            _lstCmds.Remove(toolstrip);
            toolstrip.Disposed -= new EventHandler(toolstrip_Disposed);
        }

        /// <summary>
        /// If parentControl has been disposed, handlers on strips still alive are detached and the
        /// registry is emptied, so a container is refreshed again only after a new BuildToolStrip
        /// call.
        /// </summary>
        private static void updateCommandState()
        {
            if (parentControl == null) return;
            if (parentControl.IsDisposed)
            {
                foreach (Control toolstrip in _lstCmds.Keys)
                {
                    if (!toolstrip.IsDisposed)
                    {
                        toolstrip.Disposed -= new EventHandler(toolstrip_Disposed);
                    }
                }
                _lstCmds.Clear();
                return;
            }

            foreach (Control toolstrip in _lstCmds.Keys)
            {
                if (!toolstrip.IsDisposed && toolstrip.Visible && isContains(parentControl, toolstrip))
                {
                    _lstCmds[toolstrip].UpdateCommandState();
                }
            }
        }

        /// <summary>
        /// Walks up the Parent chain recursively: for strip, panel, form with parent = form,
        /// strip.Parent is panel, so it recurses on panel, whose Parent is form, giving true;
        /// reaching a control with no Parent gives false.
        /// </summary>
        private static bool isContains(Control parent, Control children)
        {
            if (children.Parent == parent) { return true; }
            if (children.Parent == null) { return false; }
            return isContains(parent, children.Parent);
        }

        public IStudioCommandTarget Target
        {
            set { _target = value; }
            get { return _target; }
        }

        public void AddCommand(IStudioCommand studioCommand) {
            if (studioCommand != null)
                _studioCommands.Add(studioCommand);
        }

        public ContextMenuStrip BuildContextMenu()
        {
            lock (lockFlag)
            {
                _contextMenuStrip = CommandContainerHelper.BuildContextMenu(_studioCommands, _target);
                return _contextMenuStrip;
            }
        }

        /// <summary>
        /// Keeps the strip for later insert, remove and refresh calls, fills it, then registers it
        /// with the timer.
        /// </summary>
        public void BuildToolStrip(ToolStrip toolStrip)
        {
            lock (lockFlag)
            {
                _toolStrip = toolStrip;
                CommandContainerHelper.BuildToolStrip(toolStrip, _studioCommands, _target);

                //命令状态刷新      
                InitCommandState(toolStrip, this);
            }
        }

        private void UpdateCommandState()
        {
            CommandContainerHelper.UpdateToolStripState(_toolStrip, _studioCommands, _target);
            CommandContainerHelper.UpdateMenuStripState(_contextMenuStrip, _target);
        }

        /// <summary>
        /// Only CommandGroup.Other yields a separator; every other group gives null.
        /// </summary>
        private ToolStripSeparator CreateToolStripSeparator(CommandGroup commandGroup)
        {
            switch (commandGroup)
            {
                case CommandGroup.Other:
                    return new ToolStripSeparator();
                case CommandGroup.AddOperation:
                case CommandGroup.CommonOperation:
                case CommandGroup.Clipboard:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Uses the same index in both menus and dereferences both fields; the command is not added
        /// to _studioCommands.
        /// </summary>
        public void InsertCommand(int index, IStudioCommand studioCommand)
        {
            lock (lockFlag)
            {
                _contextMenuStrip.Items.Insert(index, CommandContainerHelper.CreateToolStripMenuItem(studioCommand, this._target));
                _toolStrip.Items.Insert(index, CommandContainerHelper.CreateToolStripButton(studioCommand, this._target));
            }
        }

        public void RemoveCommand(StudioCmdID studioCmdID)
        {
            lock (lockFlag)
            {
                RemoveContextMenuStripItem(studioCmdID);
                RemoveToolStripItem(studioCmdID);
            }
        }

        /// <summary>
        /// Compares each item's Name with the command ID's ToString and removes only the first
        /// match; with no match the menu is unchanged.
        /// </summary>
        private void RemoveContextMenuStripItem(StudioCmdID studioCmdID)
        {
            ToolStripItem toolStripItem = null;
            foreach (ToolStripItem item in this._contextMenuStrip.Items)
            {
                if (item.Name == studioCmdID.ToString())
                {
                    toolStripItem = item;
                    break;
                }
            }
            if (toolStripItem != null)
            {
                this._contextMenuStrip.Items.Remove(toolStripItem);
            }
        }
        
        /// <summary>
        /// Same first-match-by-name removal, applied to the tool strip.
        /// </summary>
        private void RemoveToolStripItem(StudioCmdID studioCmdID)
        {
            ToolStripItem toolStripItem = null;
            foreach (ToolStripItem item in this._toolStrip.Items)
            {
                if (item.Name == studioCmdID.ToString())
                {
                    toolStripItem = item;
                    break;
                }
            }
            if (toolStripItem != null)
            {
                this._toolStrip.Items.Remove(toolStripItem);
            }
        }
    }
}
