/*
 * Wraps a DevExpress grid view and its bound list so that cut, copy, paste, delete, move-up and
 * move-down can be offered through a shared command container. The constructor creates that
 * container with this object as its target. Assigning GridControl or ToolStrip then builds the
 * context menu or toolbar from it, so those setters depend on the container already existing. The
 * container asks GetCommandState to enable or disable entries and calls ExecuteCommand.
 * ExecuteCommand routes to private methods that use GridViewUtils and ClipboardUtils, moving
 * selected rows as arrays of T.
 */
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Controls.Utils;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;

namespace VALRELIO.Studio.Controls.Common.GridContainer
{
    public class GridContainer<T> : IGridContainer<T>, IStudioCommandTarget where T : IMetadataObject
    {
        private BindingList<T> _dataSource;
        private GridControl _gridControl;
        private GridView _gridView;
        private ToolStrip _toolStrip;

        private StudioCommandContainer _studioCommandContainer;

        #region DataSource Property
        /// <summary>
        /// Setting this only stores the list that Paste and the move commands pass to
        /// GridViewUtils; nothing else here is updated.
        /// </summary>
        public BindingList<T> DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
            }
        }
        #endregion

        #region GridControl Property

        public DevExpress.XtraGrid.GridControl GridControl
        {
            get
            {
                return _gridControl;
            }
            set
            {
                _gridControl = value;
                // A null control is accepted and skips building the menu; each non-null assignment
                // builds a fresh context menu from the command container.
                if (_gridControl != null)
                {
                    _gridControl.ContextMenuStrip = _studioCommandContainer.BuildContextMenu();
                }
            }
        }
        #endregion

        #region GridView Property
        public GridView GridView
        {
            get
            {
                return _gridView;
            }
            set
            {
                _gridView = value;
            }
        }
        #endregion

        #region ToolStrip Property
        /// <summary>
        /// 获取或设置 GridContainer 关联的工具栏
        /// </summary>
        public ToolStrip ToolStrip
        {
            get
            {
                return _toolStrip;
            }
            set
            {
                _toolStrip = value;
                // Each non-null assignment asks the command container to add its command items to
                // the given tool strip; null only clears the reference.
                if (_toolStrip != null)
                {
                    _studioCommandContainer.BuildToolStrip(_toolStrip);
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取 GridContainer 关联的命令容器
        /// </summary>
        public StudioCommandContainer StudioCommandContainer
        {
            get
            {
                return _studioCommandContainer;
            }
        }

        public GridContainer(GridView gridView, BindingList<T> dataSource)
        {
            _gridView = gridView;
            _dataSource = dataSource;

            // Must run in the constructor because the GridControl and ToolStrip setters
            // dereference the container.
            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            _studioCommandContainer = new StudioCommandContainer();
            // The target lets the container route state queries and execution back to this
            // object's IStudioCommandTarget members.
            _studioCommandContainer.Target = this;

            _studioCommandContainer.AddCommand(new CutCmd());
            _studioCommandContainer.AddCommand(new CopyCmd());
            _studioCommandContainer.AddCommand(new PasteCmd());
            _studioCommandContainer.AddCommand(new DeleteCmd());
            _studioCommandContainer.AddCommand(new MoveUpCmd());
            _studioCommandContainer.AddCommand(new MoveDownCmd());
        }

        #region IStudioCommandTarget Members

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="commandId">命令ID</param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidCut:
                    // Cut is a copy followed by a delete, and the delete is skipped when Copy
                    // returns false, so rows are not removed unless they reached the clipboard.
                    if (Copy())
                    {
                        Delete();
                    }
                    break;
                case StudioCmdID.cmdidCopy:
                    Copy();
                    break;
                case StudioCmdID.cmdidPaste:
                    Paste();
                    break;
                case StudioCmdID.cmdidDelete:
                    Delete();
                    break;
                case StudioCmdID.cmdidMoveUp:
                    MoveUp();
                    break;
                case StudioCmdID.cmdidMoveDown:
                    MoveDown();
                    break;
            }
        }

        #region GetCommandState
        /// <summary>
        /// 查询命令状态
        /// </summary>
        /// <param name="commandId">命命令ID</param>
        /// <returns>命令状态</returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                    return CutAndCopyCmdState;
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown:
                    return CommonCmdState;
                case StudioCmdID.cmdidPaste:
                    return PasteCmdState;
            }

            // Any command ID not handled above is reported as disabled.
            return CommandState.Disabled;
        }

        /// <summary>
        /// 获取剪切、复制命令的状态
        /// </summary>
        private CommandState CutAndCopyCmdState
        {
            get
            {
                // Cut and copy need at least one selected row and no open cell editor; a missing
                // view also counts as disabled.
                if (_gridView == null || _gridView.SelectedRowsCount == 0 || _gridView.IsEditing)
                {
                    return CommandState.Disabled;
                }

                return CommandState.Enabled;
            }
        }

        /// <summary>
        /// 获取其它命令的状态
        /// </summary>
        private CommandState CommonCmdState
        {
            get
            {
                // Delete and the move commands ignore the editing state; the move methods close
                // the editor themselves before moving.
                if (_gridView == null || _gridView.SelectedRowsCount == 0)
                {
                    return CommandState.Disabled;
                }

                return CommandState.Enabled;
            }
        }

        /// <summary>
        /// 获取粘帖命令的状态
        /// 先判断是否正在编辑，如正在编辑，立即返回Disabled
        /// 再判断剪切板中是否有T类型的data，如果没有，返回Disabled
        /// </summary>
        private CommandState PasteCmdState
        {
            get
            {
                if (_gridView.IsEditing)
                {
                    return CommandState.Disabled;
                }

                // Paste is enabled only when the clipboard holds data readable as an array of T,
                // the same shape that Copy writes.
                if (!ClipboardUtils<T[]>.ContainsData())
                {
                    return CommandState.Disabled;
                }

                return CommandState.Enabled;
            }
        }
        #endregion

        #region Command Methods
        /// <summary>
        /// 将选中的数据复制到剪切板
        /// </summary>
        private bool Copy()
        {
            T[] selectedObjects = GridViewUtils.GetSelectedObjects<T>(this._gridView);
            // A null result from GridViewUtils means nothing was copied, and it makes Cut skip its
            // delete.
            if (selectedObjects != null)
            {
                ClipboardUtils<T[]>.CopyToClipboard(selectedObjects);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从剪切板粘帖数据
        /// </summary>
        private void Paste()
        {
            T[] objectArray = ClipboardUtils<T[]>.GetFromClipboard();
            // The pasted array goes to GridViewUtils.AddRows together with both the bound list and
            // the view.
            GridViewUtils.AddRows<T>(_dataSource, _gridView, objectArray, "Item");
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        private void Delete()
        {
            GridViewUtils.DeleteSelected(_gridView);
        }

        /// <summary>
        /// 上移元数据选中的所有行
        /// </summary>
        private void MoveUp()
        {
            // Closing the editor first commits any pending cell edit before the rows are moved.
            _gridView.CloseEditor();
            GridViewUtils.MoveUpSelected<T>(_dataSource, _gridView);
        }

        /// <summary>
        /// 下移元数据选中的所有行
        /// </summary>
        private void MoveDown()
        {
            // Same order as MoveUp: commit the open edit, then move.
            _gridView.CloseEditor();
            GridViewUtils.MoveDownSelected<T>(_dataSource, _gridView);
        }
        #endregion

        #endregion
    }
}
