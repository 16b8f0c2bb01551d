/*
 * Edits the ordered column list of one table index through a grid bound to _listIndexColumns.
 * ModelToUI must run first: it loads the index's columns into the list, resolves the parent table
 * and only then subscribes ListChangedEx. From then on, rows added to or removed from the list are
 * written into indexInfo.Columns and OrderNo is renumbered. Toolbar and context-menu commands call
 * back into ExecuteCommand and GetCommandState. The sort combo shows the boolean IsAsc as text and
 * turns the chosen text back into a boolean.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.Table.Commands;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.Table
{
    /// <summary>
    /// 表的索引数据列编辑控件
    /// </summary>
    public partial class IndexColumnsCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// These two literals are both the combo items and the values tested in the parse and
        /// display handlers, so all three places must stay in step.
        /// </summary>
        private const string ASC = "升序";
        private const string DESC = "降序";

        /// <summary>
        /// Bound to grdColumns. Once ModelToUI subscribes ListChanged, each add or remove here is
        /// mirrored into the loaded index's Columns.
        /// </summary>
        private BindingListEx<ISortedColumnInfo> _listIndexColumns = new BindingListEx<ISortedColumnInfo>();
        /// <summary>
        /// Parent table of the loaded index, which supplies the column names offered in the name
        /// combo. It stays null until ModelToUI runs.
        /// </summary>
        private IDataTableInfo _tableInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public IndexColumnsCtrl()
        {
            InitializeComponent();

            grdColumns.DataSource = _listIndexColumns;

            ricmbColSort.Items.Clear();
            ricmbColSort.Items.AddRange(new string[] { ASC, DESC });

            // Parsing turns the picked text into a bool before it is stored in IsAsc, and display
            // text turns the stored bool back into text.
            ricmbColSort.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(ricmbColSort_ParseEditValue);
            ricmbColSort.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(ricmbColSort_CustomDisplayText);
            // Refills the name combo every time a cell editor opens, so it lists the table's
            // current columns.
            gvColumns.ShowingEditor += new CancelEventHandler(ShowingEditor);

            //toolStrip and ctxmenu of the index column table
            InitStudioCommandContainer();
        }

        private void InitStudioCommandContainer()
        {
            // The container takes this control as its target, so each built button and menu item
            // asks GetCommandState for its state and runs through ExecuteCommand.
            StudioCommandContainer m_Commands = new StudioCommandContainer();
            m_Commands.Target = this;

            m_Commands.AddCommand(new AddIndexColumnCmd());
            m_Commands.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CutCmd());
            m_Commands.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.CopyCmd());
            m_Commands.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.PasteCmd());
            m_Commands.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.DeleteCmd());
            m_Commands.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveUpCmd());
            m_Commands.AddCommand(new VALRELIO.Studio.Controls.Common.Commands.CommonCommands.MoveDownCmd());

            grdColumns.ContextMenuStrip = m_Commands.BuildContextMenu();
            m_Commands.BuildToolStrip(this.toolStrip2);
        }

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any open cell edit first, so copy, move and delete act on committed row
            // values.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddIndexColumn: AddIndex(); break;
                // Cut copies the selection, then deletes that same selection.
                case StudioCmdID.cmdidCut: Copy(); Delete(); break;
                case StudioCmdID.cmdidCopy: Copy(); break;
                case StudioCmdID.cmdidPaste: Paste(); break;
                case StudioCmdID.cmdidDelete: Delete(); break;
                case StudioCmdID.cmdidMoveUp: MoveUp(); break;
                case StudioCmdID.cmdidMoveDown: MoveDown(); break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            switch (commandId)
            {
                case StudioCmdID.cmdidAddIndexColumn: return AddCmdState;
                case StudioCmdID.cmdidCut:
                case StudioCmdID.cmdidCopy:
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidMoveUp:
                case StudioCmdID.cmdidMoveDown: return CommonCmdState;
                case StudioCmdID.cmdidPaste: return PasteCmdState;
            }
            // Command ids not listed above are disabled.
            return CommandState.Disabled;
        }

        private CommandState AddCmdState
        {
            get { return CommandState.Enabled; }
        }

        private CommandState CommonCmdState
        {
            get
            {
                // Disabled when no row is selected or a cell editor is open.
                if (gvColumns == null || gvColumns.SelectedRowsCount <= 0 || gvColumns.IsEditing)
                {
                    return CommandState.Disabled;
                }
                return AddCmdState;
            }
        }

        private CommandState PasteCmdState
        {
            get
            {
                if (gvColumns.IsEditing)
                {
                    return CommandState.Disabled;
                }
                // Paste needs the same precondition as AddIndex: a parent table with at least one
                // column.
                if (_tableInfo == null || _tableInfo.Columns.Count < 1)
                {
                    return CommandState.Disabled;
                }

                if (ClipboardUtils<ISortedColumnInfo[]>.ContainsData())
                {
                    return AddCmdState;
                }
                return CommandState.Disabled;
            }
        }

        private void AddIndex()
        {
            // Without a table or table columns, nothing is added.
            if (_tableInfo == null || _tableInfo.Columns.Count < 1)
            {
                return;
            }
            // A new row defaults to the table's first column in ascending order; for table columns
            // [Id, Name] it becomes ColumnName "Id", IsAsc true.
            ISortedColumnInfo newData = new SortedColumnInfo()
            {
                ColumnName = _tableInfo.Columns[0].Name,
                IsAsc = true
            };
            GridViewUtils.AddNewRow<ISortedColumnInfo>(_listIndexColumns, gvColumns, newData, "");
        }

        private void MoveUp()
        {
            GridViewUtils.MoveUpSelected<ISortedColumnInfo>(_listIndexColumns, gvColumns);
        }

        private void MoveDown()
        {
            GridViewUtils.MoveDownSelected<ISortedColumnInfo>(_listIndexColumns, gvColumns);
        }

        /// <summary>
        /// Copy
        /// </summary>
        public void Copy()
        {
            ISortedColumnInfo[] copiedObject = GridViewUtils.GetSelectedObjects<ISortedColumnInfo>(gvColumns);
            // A null selection result leaves the clipboard unchanged.
            if (copiedObject != null)
            {
                ClipboardUtils<ISortedColumnInfo[]>.CopyToClipboard(copiedObject);
            }
        }

        /// <summary>
        /// paste
        /// </summary>
        public void Paste()
        {
            ISortedColumnInfo[] copiedFromObject = ClipboardUtils<ISortedColumnInfo[]>.GetFromClipboard();
            GridViewUtils.AddRows<ISortedColumnInfo>(_listIndexColumns, gvColumns, copiedFromObject, "");
        }

        /// <summary>
        /// delete
        /// </summary>
        public void Delete()
        {
            GridViewUtils.DeleteSelected(gvColumns);
        }

        private void ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The combo is refreshed only after a model has been loaded, because ResetComboValue
            // depends on _tableInfo from ModelToUI.
            if (EditorObject != null)
            {
                ResetComboValue();
            }
        }

        private void ricmbColSort_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Strings are already display text and are left as is. Bools become ASC or DESC, and
            // any other value keeps its default text.
            if (e.Value is string)
            {
                return;
            }
            if (e.Value is bool)
            {
                e.DisplayText = ((bool)e.Value) ? ASC : DESC;
            }
        }

        private void ricmbColSort_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // Non-string values pass through unchanged, and so does a string that is neither ASC
            // nor DESC.
            if (!(e.Value is string))
            {
                return;
            }
            if (((string)e.Value) == ASC)
            {
                e.Value = true;
            }
            else if (((string)e.Value) == DESC)
            {
                e.Value = false;
            }
        }

        protected override void ModelToUI(object editorModel)
        {
            this.EditorObject = editorModel;
            IIndexInfo indexInfo = (IIndexInfo)editorModel;
            // Detached during the refill so that loading the rows does not insert them into
            // indexInfo.Columns a second time. It is reattached after the list is filled.
            _listIndexColumns.ListChanged -= new VALRELIO.Runtime.Metadata.Listener.ListChangedEventHandler(ListChangedEx);
            _listIndexColumns.Clear();
            Array.ForEach(indexInfo.Columns.ToArray(), column => _listIndexColumns.Add(column));
            _listIndexColumns.ListChanged += new VALRELIO.Runtime.Metadata.Listener.ListChangedEventHandler(ListChangedEx);
            _tableInfo = MetadataUtils.GetParent<IDataTableInfo>(indexInfo);
        }

        private void ListChangedEx(object sender, VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs e)
        {
            IIndexInfo indexInfo = (IIndexInfo)EditorObject;
            // Only Add and Remove actions are written back to the model here.
            switch (e.ActionType)
            {
                case ActionType.Add:
                    // Inserts at the same index as in the bound list, so the model's order stays
                    // the same as the grid's.
                    indexInfo.Columns.Insert(e.Index, (ISortedColumnInfo)e.NewValue);
                    this.ResetOrderNo();
                    break;
                case ActionType.Remove:
                    indexInfo.Columns.Remove((ISortedColumnInfo)e.OldValue);
                    this.ResetOrderNo();
                    break;
            }
        }

        private void ResetOrderNo()
        {
            IIndexInfo indexInfo = (IIndexInfo)EditorObject;
            MetadataList<ISortedColumnInfo> columns = indexInfo.Columns;
            // Renumbers from zero by position; after the middle one of three columns numbered 0, 1
            // and 2 is removed, the remaining two become 0 and 1.
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].OrderNo = i;
            }
        }

        /// <summary>
        /// Leaves the combo empty when _tableInfo is not set. It is called only once an editor object has been loaded.
        /// </summary>
        private void ResetComboValue()
        {
            // Cleared before refilling so that repeated editor openings do not pile up duplicate
            // names. With no table set, it stays empty.
            colNameCBEdit.Items.Clear();
            if (_tableInfo == null)
            {
                return;
            }
            Array.ForEach(_tableInfo.Columns.ToArray(), column => colNameCBEdit.Items.Add(column.Name));
        }
    }
}
