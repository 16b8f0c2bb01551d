/*
 * Shows a list of resource file entries in a one-column grid and edits it through add, delete,
 * move-up and move-down commands, which reach ExecuteCommand from both the context menu and the
 * tool strip built in the constructor. The list comes either from ModelToUI or from BindRes, which
 * reads a named property of an owner object by reflection. BindRes keeps propOwner and porpName,
 * and SetPorpValue and AddFileItem write back through them. Adding a row is left to the OnAdd
 * subscriber, which can call AddFileItem. Reordering and adding rebind the grid through InitGrid.
 */
using System;

using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Common.GridContainer;
using VALRELIO.Studio.Editor.Utils;
using System.Data;
using VALRELIO.Studio.Common.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public partial class PageResourceItemCtrl : GridContainerBaseCtrl, IStudioCommandTarget
    {
        public event Add OnAdd;
        public delegate void Add();
        /// <summary>
        /// Owner object and the name of its property that holds the resource list; both are set by
        /// BindRes and must be set before Delete, AddFileItem or SetPorpValue touch the owner.
        /// </summary>
        object propOwner;
        string porpName;

        /// <summary>
        /// Write-only switch for in-place editing of the single file name column.
        /// </summary>
        public bool ColEdit
        {
            set
            {
                colName.OptionsColumn.AllowEdit = value;
            }
        }

        public PageResourceItemCtrl()
        {
            InitializeComponent();
            // The base class gets the grid view only after InitializeComponent has created it.
            base.GridView = gvCss;
            InitStudioCommandContainer();
        }

        #region StudioCommandContainer

        /// <summary>
        /// StudioCommandContainer Contains the configuration information for various menus.
        /// </summary>
        private void InitStudioCommandContainer()
        {
            //Initialize command container without "cmd id" needed
            StudioCommandContainer objContainer = new StudioCommandContainer();

            //assign command target to this
            objContainer.Target = this;

            //add commands interested, sequence of the adding may affect the sequence of the menu entry
            objContainer.AddCommand(new AddCmd());
            objContainer.AddCommand(new DeleteCmd());
            objContainer.AddCommand(new MoveUpCmd());
            objContainer.AddCommand(new MoveDownCmd());
            gridCss.ContextMenuStrip = objContainer.BuildContextMenu();
            objContainer.BuildToolStrip(tspCss);
        }

        #endregion

        #region IStudioCommandTarget 成员
        /// <summary>
        /// 执行右键菜单
        /// </summary>
        /// <param name="commandId"></param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // The current edit is ended before any command runs, so each handler works on the rows
            // as they stand once that edit is closed.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    // Nothing happens on Add unless a handler is attached; the handler is expected
                    // to supply the new item.
                    if (OnAdd != null)
                        OnAdd();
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
                default:
                    break;
            }
        }

        /// <summary>
        /// 配置右键菜单显示
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Add is always enabled; the other states are worked out from the focused row when
            // they are asked for.
            switch (commandId)
            {
                case StudioCmdID.cmdidDelete:
                    return delState;
                case StudioCmdID.cmdidMoveUp:
                    return moveUpState;
                case StudioCmdID.cmdidMoveDown:
                    return moveDownState;
                case StudioCmdID.cmdidAdd:
                default:
                    return CommandState.Enabled;
            }
        }
        #endregion

        /// <summary>
        /// 删除按钮是否可用
        /// </summary>
        CommandState delState
        {
            get
            {
                // With no rows, or when the focused row is an inherited metadata object, delete is
                // disabled; a focused row that is not an AbstractMetadataObject leaves it enabled.
                if (gvCss.RowCount > 0)
                {
                    AbstractMetadataObject amo;
                    amo = gvCss.GetRow(gvCss.FocusedRowHandle) as AbstractMetadataObject;
                    if (amo != null && amo.IsInherited)
                    {
                        return CommandState.Disabled;
                    }
                    return CommandState.Enabled;
                }
                else
                {
                    return CommandState.Disabled;
                }
            }
        }

        /// <summary>
        /// MoveDown按钮是否可用
        /// </summary>
        CommandState moveDownState
        {
            get
            {
                // A negative handle means no data row has focus. With 3 rows, handle 2 is the last
                // row, so move down is disabled.
                int row = gvCss.FocusedRowHandle;
                if (row < 0 || row == (gvCss.RowCount - 1))
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }

        /// <summary>
        /// MoveUp按钮是否可用
        /// </summary>
        CommandState moveUpState
        {
            get
            {
                // Handle 0 is the top row and a negative handle means no data row, so both disable
                // move up.
                int row = gvCss.FocusedRowHandle;
                if (row <= 0)
                {
                    return CommandState.Disabled;
                }
                return CommandState.Enabled;
            }
        }


        private void MoveDown()
        {
            IMetadataList list = EditorObject as IMetadataList;
            int currentRow = gvCss.FocusedRowHandle;
            if (currentRow < 0 || currentRow == (list.Count - 1))
                return;
            MoveItem(list, currentRow, currentRow + 1);
        }

        private void MoveUp()
        {
            IMetadataList list = EditorObject as IMetadataList;
            int currentRow = gvCss.FocusedRowHandle;
            if (currentRow <= 0)
                return;
            MoveItem(list, currentRow, currentRow - 1);
        }

        /// <summary>
        /// The item is taken out and reinserted at the target index. With [a,b,c] and row 1, moving
        /// down gives [a,c] and then [a,c,b]; moving up gives [b,a,c].
        /// </summary>
        private void MoveItem(IMetadataList list, int currentRow, int nextRow)
        {
            object item = list[currentRow];
            list.Remove(item);
            list.Insert(nextRow, item);

            // After the rebind the focus and selection are placed on the moved item so the user
            // can keep stepping it.
            InitGrid(list);
            gvCss.FocusedRowHandle = nextRow;
            gvCss.SelectRow(nextRow);
        }

        /// <summary>
        /// 删除
        /// </summary>
        void Delete()
        {
            // When the rows left are none, the owner's property is set to null rather than left
            // holding an empty list.
            GridViewUtils.DeleteSelected(gvCss);
            //删除最后一项,删除对象暂时删除改对象
            if (gvCss.RowCount == 0 && propOwner != null)
            {
                SetPorpValue(null);
            }
        }

        protected override void ModelToUI(object editorModel)
        {
            // A model that is not an IMetadataList leaves EditorObject null and an empty grid.
            IMetadataList list = editorModel as IMetadataList;
            EditorObject = list;
            InitGrid(list);
        }

        #region 绑定css资源库


        /// <summary>
        /// 文件列名
        /// </summary>
        public string ColCaption
        {
            get
            {
                return gvCss.Columns[0].Caption;
            }
            set
            {
                // The caption and field name act on the first column and are applied only at run
                // time, not in the designer.
                if (!DesignMode) gvCss.Columns[0].Caption = value;
            }
        }

        /// <summary>
        /// 数据项
        /// </summary>
        public string ColFieldName
        {
            get
            {
                return gvCss.Columns[0].FieldName;
            }
            set
            {
                if (!DesignMode) gvCss.Columns[0].FieldName = value;
            }
        }

        /// <summary>
        /// The owner must expose a public property named _porpName. An empty library or file list
        /// clears that property instead of being shown. When the value is null or of neither kind,
        /// the grid stays empty.
        /// </summary>
        internal void BindRes<T>(Object _propOwner, string _porpName)
            where T : VALRELIO.Runtime.Metadata.Listener.ValueChangeNotifier
        {
            propOwner = _propOwner;
            porpName = _porpName;
            gridCss.DataSource = null;
            T res = propOwner.GetType().GetProperty(porpName).GetValue(propOwner, null) as T;
            if (res != null)
            {
                if (res is AbstractResourceLib)
                {
                    AbstractResourceLib reslib = res as AbstractResourceLib;
                    if (reslib.Items.Count == 0)
                    {
                        SetPorpValue(null);
                    }
                    else
                    {
                        gridCss.DataSource = reslib.Items;
                    }
                }
                else if (res is AbstractResourceFile)
                {
                    //FolerJs型
                    AbstractResourceFile static_js = res as AbstractResourceFile;
                    // Unsubscribing before subscribing keeps repeated BindRes calls on the same
                    // file from attaching the handler more than once.
                    static_js.ListChanged -= new ListChangedEventHandler(resFile_ListChanged);
                    if (static_js.Items.Count == 0)
                    {
                        SetPorpValue(null);
                    }
                    else
                    {
                        gridCss.DataSource = static_js.Items;
                    }
                    static_js.ListChanged += new ListChangedEventHandler(resFile_ListChanged);
                }
                // EditorObject follows the grid source, so it is null when the list was empty and
                // the property was cleared.
                EditorObject = gridCss.DataSource;
            }
        }

        void resFile_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only added ResourceJsItem entries cause a full rebind from the owner's property.
            if (e.ActionType == VALRELIO.Runtime.Metadata.Listener.ActionType.Add && e.NewValue is ResourceJsItem)
                this.BindRes<ResourceJs>(propOwner, porpName);
        }

        internal void AddFileItem<T>(string fileName, Type fileItemType)
            where T : AbstractResourceFile
        {
            //初始化外部对象
            T resLiblist = propOwner.GetType().GetProperty(porpName).GetValue(propOwner, null) as T;
            // A missing list is created here. The item type must derive from AbstractFileItem and
            // have a parameterless constructor, otherwise the cast or the creation throws.
            if (resLiblist == null) resLiblist = Activator.CreateInstance<T>();
            AbstractFileItem libItem = (AbstractFileItem)Activator.CreateInstance(fileItemType);
            libItem.FileName = fileName;
            resLiblist.Items.Add(libItem);
            // The list is written back to the owner even when it already existed, so a newly
            // created list becomes the property's value.
            SetPorpValue(resLiblist);
            InitGrid(resLiblist.Items);
            EditorObject = resLiblist.Items;
        }
        #endregion

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="_lib"></param>
        void SetPorpValue(object _lib)
        {
            // Reflection sets the property named by porpName; passing null clears it.
            propOwner.GetType().GetProperty(porpName).SetValue(propOwner, _lib, null);
        }

        /// <summary>
        /// 绑定表格
        /// </summary>
        /// <param name="_list"></param>
        internal void InitGrid(IMetadataList _list)
        {
            // Clearing the source first makes the next assignment a change even when _list is the
            // list already bound.
            gridCss.DataSource = null;
            gridCss.DataSource = _list;
        }
    }
}
