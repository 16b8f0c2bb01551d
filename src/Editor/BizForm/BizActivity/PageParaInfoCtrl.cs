/*
 * Edits a list of ParameterInfo items in a grid. ModelToUI copies the model list into _list, which
 * the grid shows, and then ListChanged plays each add or delete in the grid back onto that model
 * list. The add and delete commands are registered with a StudioCommandContainer, which builds
 * both the grid's context menu and the tool strip. ExecuteCommand dispatches those commands.
 * GetCommandState reports delete as available or not from _delCmdState, which the focused-row
 * handler sets so that inherited parameters cannot be deleted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Editor.Service.Commands;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    public partial class PageParaInfoCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        #region Fields
        /// <summary>
        /// Grid data source holding the same ParameterInfo objects as _pageParameters, in the same
        /// order.
        /// </summary>
        private BindingListEx<ParameterInfo> _list = new BindingListEx<ParameterInfo>();
        private IList<ParameterInfo> _pageParameters;
        /// <summary>
        /// Keeps its default value until a row first gains focus.
        /// </summary>
        private CommandState _delCmdState;
        #endregion

        #region Ctors

        /// <summary>
        /// 构造方法
        /// </summary>
        public PageParaInfoCtrl()
        {
            // Must run before InitStudioCommandContainer, which attaches menus to grdArguments and
            // tsEnums, both created here.
            InitializeComponent();           
            InitStudioCommandContainer();
            gvArguments.FocusedRowChanged += new FocusedRowChangedEventHandler(gViewInParam_FocusedRowChanged);
        }
        #endregion
        #region Methods


        /// <summary>
        /// 设置编辑器MVC模式下编辑的模型
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel)
        {
            // A null model also fails this check and throws.
            if (!(editorModel is IList<ParameterInfo>))
                throw new Exception("参数编辑器必须接受MetadataList<ParameterInfo>类型的元数据对象");
            //当前正在处理的模型
            EditorObject = editorModel;
            // Detaching before the list is cleared and refilled keeps ListChanged from replaying
            // the reload onto the model list. Removing a handler that was never attached does
            // nothing.
            _list.ListChanged -= ListChanged;
            
             this._list.Clear();

            _pageParameters = editorModel as IList<ParameterInfo>;
            foreach (ParameterInfo argu in _pageParameters)
            {
                this._list.Add(argu);
            }
            _list.ListChanged += ListChanged;
            grdArguments.DataSource = _list;

            // A new editor is built on every load, using the context's current culture and its
            // supported cultures.
            colDescription.ColumnEdit = new MultiLanguageGridEditor(gvArguments,true, Context.CurrentCulture, Context.SupportCultures);

        }

        private void InitStudioCommandContainer()
        {
            StudioCommandContainer manager = new StudioCommandContainer();
            manager.Target = this;
            manager.AddCommand(new AddArgumentItemCmd());
            manager.AddCommand(new DeleteCmd());
            grdArguments.ContextMenuStrip = manager.BuildContextMenu();
            manager.BuildToolStrip(tsEnums);

        }

        #region 提供上下文菜单项功能
        /// <summary>
        /// 实现IStudioCommandTarget接口
        /// </summary>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // Commits any pending cell edit before rows are added or deleted.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddArgumentItem:
                    AddArgument();
                    break;
                case StudioCmdID.cmdidDelete:
                    this.DeleteArgument();
                    break;

            }

        }

        /// <summary>
        /// 实现IStudioCommandTarget接口
        /// </summary>
        public CommandState GetCommandState(StudioCmdID commandId)
        {

            switch (commandId)
            {
                case StudioCmdID.cmdidDelete:
                    return _delCmdState;
                case StudioCmdID.cmdidAddArgumentItem:
                    return CommandState.Enabled;
            }

            // Any other command is reported as disabled.
            return CommandState.Disabled;

        }
        #endregion

        /// <summary>
        /// 添加输入参数
        /// </summary>
        private void AddArgument()
        {
            // New rows start with the name "InPara" and the DataObject type.
            GridViewUtils.AddNewRow(_list, gvArguments, new ParameterInfo() { Name = "InPara", Type = ParameterType.DataObject }, "");

        }
        /// <summary>
        /// 删除输入参数
        /// </summary>
        private void DeleteArgument()
        {
            GridViewUtils.DeleteSelected(gvArguments);

        }
        /// <summary>
        /// Grid列表数据发生变化时更新到参数列表中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case ActionType.Add:
                    // Inserting at e.Index keeps the model order matching the grid order. This
                    // relies on both lists having been filled in the same order.
                    _pageParameters.Insert(e.Index, (ParameterInfo)e.NewValue);
                    break;
                case ActionType.Delete:
                    // Removes the parameter by reference, not by position.
                    _pageParameters.Remove((ParameterInfo)e.OldValue);
                    break;
            }
        }
        private void gViewInParam_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            GridView view = sender as GridView;
            ParameterInfo inparam = view.GetFocusedRow() as ParameterInfo;
            // When no data row has focus, the delete state and column editing stay as they were.
            if (inparam == null) return;

            if (inparam.IsInherited)
                _delCmdState = CommandState.Disabled;
            else
                _delCmdState = CommandState.Enabled;


            // The first visible column is read-only for inherited parameters.
            view.VisibleColumns[0].OptionsColumn.AllowEdit = !inparam.IsInherited;
        }


        #endregion
    }
}
