/*
 * Base for controls that edit one model object and may contain other editors. ModelToEditor
 * detaches change listeners from the previous object, loads the new one through ModelToUI while
 * its events are paused, then attaches listeners to EditorObject. Nested IStudioModelEditor
 * controls are found by walking the control tree and stopping at each editor, so ModelToUI,
 * UIToModel and SetValidationResult reach one editor level at a time and each nested editor
 * handles its own subtree. Read-only state is applied by a recursive walk, and validation messages
 * go to controls registered per model path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata;

namespace VALRELIO.Studio.Controls.Common
{
	/// <summary>
	/// 编辑器控件基类
	/// </summary>
	public partial class StudioModelEditorBaseCtrl : StudioUserControl, IStudioModelEditor
	{
        /// <summary>
        /// Keys are the model paths given to RegistMapping. GetBindCtrl compares them ignoring
        /// case, while OnMetadataPropertyChanged looks them up with exact case.
        /// </summary>
        protected readonly Dictionary<string, System.Windows.Forms.Control[]> ModelPathMapping;
        #region Constructor


        public StudioModelEditorBaseCtrl()
        {
            InitializeComponent();
            // Unsubscribes from the edited object on dispose, so its events no longer reach this
            // control's handlers.
            this.Disposed += (sender, e) =>
            {
                if (EditorObject is IValueChangeNotifier)
                    RemoveEvent(EditorObject as IValueChangeNotifier);
            };
            ModelPathMapping = new Dictionary<string, System.Windows.Forms.Control[]>();

            // Tab order is rebuilt on Load, after the designer code has placed controls into their
            // layout cells.
            this.Load += (sender, e) =>
                {
                    InitTabIndex();
                };
        }
        #endregion


        #region Event Handler

        /// <summary>
        /// Only events raised by the edited object itself lead to validation of the whole object;
        /// events from any other sender are ignored.
        /// </summary>
        protected virtual void OnMetadataMapChanged(object sender, MapChangedEventArgs e)
        {
            if (ValidateEnabled && sender == EditorObject)
                ValidateUtils.Validate((IMetadataObject)sender, null, Context.MessageContainer, this);
        }

        protected virtual void OnMetadataListChanged(object sender, ListChangedEventArgs e)
        {
            if (ValidateEnabled && sender == EditorObject)
                ValidateUtils.Validate((IMetadataObject)sender, null, Context.MessageContainer, this);
        }

        protected virtual void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            if (ValidateEnabled && sender == EditorObject)
            {
                // The path joins the object's ObjectPath and the property name. Only a property
                // with a control registered for exactly that path is validated, and only that
                // property.
                string propPath = MetadataPath.Combine(((IOwnerAware)sender).ObjectPath, e.PropertyName);
                if (ModelPathMapping.ContainsKey(propPath))
                    ValidateUtils.Validate((IMetadataObject) sender, e.PropertyName, Context.MessageContainer, this);
            }
        }

        protected virtual void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// EditorObject is set before the nested editors load, so each of them receives this same
        /// object. Read-only mode is applied again afterwards, so the freshly loaded controls end
        /// up read-only too.
        /// </summary>
        protected virtual void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            EnumEditorControls(this, ModelToEditor);
            if (IsReadOnlyMode)
            {
                SetReadOnly(true);
            }
        }

        private void ModelToEditor(IStudioModelEditor editor)
        {
            editor.ModelToEditor((object)EditorObject);
        }


        /// <summary>
        /// Each nested editor runs its EditorToModel, which first writes its own focused control's
        /// bindings.
        /// </summary>
        protected virtual void UIToModel()
        {
            EnumEditorControls(this, (editor) => editor.EditorToModel());
        }
        #endregion

        #region protected Methods

        protected bool ValidateEnabled
        {
            get
            {
                return false;
            }
        }
        #endregion
                
		#region private

		/// <summary>
		/// Holds the state last applied through SetReadOnly. IsReadOnlyMode can be set on its own,
		/// and that setting only takes effect at the next ModelToUI.
		/// </summary>
		private bool _readOnly = false;

        private bool _isReadOnlyMode = false;

        public bool IsReadOnlyMode
        {
            get { return _isReadOnlyMode; }
            set { _isReadOnlyMode = value; }
        }


		#region IDocumentView 成员

        public bool IsReadOnly()
        {
            return _readOnly;
        }

        /// <summary>
        /// Both flags are set before DoSetReadOnly runs, so overrides already see the new mode.
        /// </summary>
        public void SetReadOnly(bool readOnly)
        {
            IsReadOnlyMode = readOnly;
            _readOnly = readOnly;
            DoSetReadOnly(readOnly);
        }

        /// <summary>
        /// An override that skips this base call also skips the recursive walk over child controls.
        /// </summary>
        protected virtual void DoSetReadOnly(bool readOnly)
        {
            ResursiveSetReadOnly(this, readOnly);
        }

        /// <summary>
        /// Only items whose Name parses as a StudioCmdID are changed, and each changed item gets
        /// Tag set to true. Copy stays enabled and only its submenu is walked; submenus of other
        /// commands are not visited. A null or hidden menu is skipped whole.
        /// </summary>
        private void SetMenuReadOnly(bool readOnly, MenuItem menu)
        {
            if (menu == null || !menu.Visible)
            {
                return;
            }
            foreach (MenuItem childMenu in menu.MenuItems)
            {
                if (childMenu != null && !string.IsNullOrWhiteSpace(childMenu.Name))
                {
                    StudioCmdID parsedCmd;
                    if (Enum.TryParse<StudioCmdID>(childMenu.Name.ToString(), out parsedCmd))
                    {
                        if (!parsedCmd.Equals(StudioCmdID.cmdidCopy))
                        {
                            childMenu.Enabled = !readOnly;
                            childMenu.Tag = true;
                        }
                        else
                        {
                            if (childMenu.MenuItems.Count > 0)
                                SetMenuReadOnly(readOnly, childMenu);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rules as SetMenuReadOnly to the top level of a context menu, skipping
        /// hidden or unnamed items.
        /// </summary>
        private void SetContextMenuReadOnly(bool readOnly, ContextMenu contextMenu)
        {
            if (contextMenu == null)
            {
                return;
            }
            foreach (MenuItem menu in contextMenu.MenuItems)
            {
                if (menu != null && menu.Visible && !string.IsNullOrWhiteSpace(menu.Name))
                {
                    StudioCmdID parsedCmd;
                    if (Enum.TryParse<StudioCmdID>(menu.Name.ToString(), out parsedCmd))
                    {
                        if (!parsedCmd.Equals(StudioCmdID.cmdidCopy))
                        {
                            menu.Enabled = !readOnly;
                            menu.Tag = true;
                        }
                        else
                        {
                            if (menu.MenuItems.Count > 0)
                                SetMenuReadOnly(readOnly, menu);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only top-level strip items are touched. Copy is left as it is, and drop-down children
        /// are not walked.
        /// </summary>
        private void SetContextMenuStripReadOnly(bool readOnly, ContextMenuStrip contextMenuStrip)
        {
            if (contextMenuStrip == null)
            {
                return;
            }
            foreach (ToolStripItem item in contextMenuStrip.Items)
            {
                if (item != null && !item.Visible && !string.IsNullOrWhiteSpace(item.Name))
                {
                    StudioCmdID parsedCmd;
                    if (Enum.TryParse<StudioCmdID>(item.Name.ToString(), out parsedCmd))
                    {
                        if (!parsedCmd.Equals(StudioCmdID.cmdidCopy))
                        {
                            item.Enabled = !readOnly;
                            item.Tag = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The order of checks matters. Nested editors apply their own SetReadOnly and are not
        /// descended into, and grids switch AllowEdit on every column of a GridView main view.
        /// Buttons and NumericUpDown controls are disabled, while text boxes become ReadOnly rather
        /// than disabled. Any other control with children is recursed into instead of being
        /// disabled, so only childless controls other than labels, panels and trees are disabled
        /// outright.
        /// </summary>
        protected virtual void ResursiveSetReadOnly(Control ctrl, bool readOnly)
        {
            if (ctrl == null)
                return;

            foreach (Control childCtrl in ctrl.Controls)
            {
                // Menus are changed only when entering read-only; passing false leaves their
                // Enabled and Tag values as they are.
                if (readOnly)
                {
                    SetContextMenuReadOnly(readOnly, childCtrl.ContextMenu);
                    SetContextMenuStripReadOnly(readOnly, childCtrl.ContextMenuStrip);
                }
                if (childCtrl is StudioModelEditorBaseCtrl)
                {
                    (childCtrl as StudioModelEditorBaseCtrl).SetReadOnly(readOnly);
                    continue;
                }
                if (childCtrl is DevExpress.XtraGrid.GridControl)
                {
                    DevExpress.XtraGrid.GridControl gridCtrl = childCtrl as DevExpress.XtraGrid.GridControl;
                    DevExpress.XtraGrid.Views.Grid.GridView gridView = gridCtrl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                    // Grids whose main view is not a GridView are left unchanged.
                    if (gridView != null)
                        foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView.Columns)
                        {
                            column.OptionsColumn.AllowEdit = !readOnly;
                        }                    
                    continue;
                }
                //如果是button，设置为只读
                if (childCtrl is Button)
                {
                    childCtrl.Enabled = !readOnly;
                    continue;
                }
                //如果是textbox，设置为只读
                if (childCtrl is TextBox)
                {
                    TextBox textbox = childCtrl as TextBox;
                    textbox.ReadOnly = readOnly;
                    continue;
                }
                if (childCtrl is NumericUpDown)
                {
                    childCtrl.Enabled = !readOnly;
                    continue;
                }
                //递归子容器并设置为只读
                if (childCtrl.HasChildren)
                {
                    ResursiveSetReadOnly(childCtrl, readOnly);
                    continue;
                }
                //非editor控件，或者不可修改属性的控件不处理
                if (childCtrl is Label || childCtrl is Panel || childCtrl is Common.Tree.TreeViewCtrl || childCtrl is TreeView)
                {
                    continue;
                }
                //碰到不可更改属性的控件， 则将其只读属性设置为反值
                childCtrl.Enabled = !readOnly;
            }
        }

        /// <summary>
        /// Both providers are cleared first, so marks from an earlier call disappear; a null array
        /// stops here, before nested editors are visited. Each result marks every control mapped to
        /// its key, using warnProvider for Warn and errorProvider for any other type. The result
        /// that compares equal to focusReslut moves focus to its focusable controls. The whole
        /// array then goes to every nested editor, which marks only the paths it registered itself.
        /// </summary>
        public virtual void SetValidationResult(ValidationResult[] results, ValidationResult focusReslut)
        {
            errorProvider.Clear();
            warnProvider.Clear();
            if (results == null)
                return;
            foreach (ValidationResult result in results)
            {
                bool setFocused = (focusReslut == result);
                Control[] bindCtrl = GetBindCtrl(result);
                // GetBindCtrl in this class returns an empty array rather than null when nothing
                // matches, so unmapped results mark nothing.
                if (bindCtrl != null)
                {
                    ErrorProvider provider;
                    switch(result.Type)
                    {
                        case ResultType.Error:
                            provider = errorProvider;
                            break;
                        case ResultType.Warn:
                            provider = warnProvider;
                            break;
                        default:
                            provider = errorProvider;
                            break;
                    }

                    foreach (Control control in bindCtrl)
                    {
                        if (setFocused && control.CanFocus)
                        {
                            control.Focus();
                        }
                        //控件左侧 MiddleLeft
                        provider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                        provider.SetError(control, result.Message);
                    }
                }
            }
            EnumEditorControls(this, 
                (editor) =>
                {
                    editor.SetValidationResult(results, focusReslut);
                });
        }

        /// <summary>
        /// 枚举所有的控件，按窗体顺序对TableLayout重新排序
        /// </summary>
        private void InitTabIndex()
        {
            // Controls are numbered row by row, left to right, skipping empty cells. For example,
            // a 2x2 panel with controls at column 0 row 0, column 1 row 0 and column 1 row 1 gives
            // them 0, 1 and 2. Numbering restarts at 0 in each panel. Panels inside nested editors
            // are included, because EnumAllControls walks every descendant.
            EnumAllControls(this,
                      ctrl =>
                      {
                          if (ctrl is TableLayoutPanel)
                          {
                              TableLayoutPanel tablePanel = ctrl as TableLayoutPanel;
                              int tb = 0;
                              for (int i = 0; i < tablePanel.RowCount; i++)
                              {
                                  for (int j = 0; j < tablePanel.ColumnCount; j++)
                                  {
                                      Control childctrl = tablePanel.GetControlFromPosition(j, i);                                          
                                      if (childctrl != null)
                                      {
                                          childctrl.TabIndex = tb;
                                          tb++;
                                      }
                                  }
                              }
                          }
                      });
        }

        /// <summary>
        /// 枚举控件
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="enumAction">枚举方法</param>
        private void EnumAllControls(Control control, Action<Control> enumAction)
        {
            // Visits depth-first, each control before its children, and does not stop at nested
            // editors.
            foreach (Control childCtrl in control.Controls)
            {
                enumAction.Invoke(childCtrl);
                EnumAllControls(childCtrl, enumAction);
            }
        }

        /// <summary>
        /// A nested editor receives the action but is not descended into, which leaves its children
        /// to that editor. Containers that are not editors are searched through.
        /// </summary>
        private void EnumEditorControls(Control control, Action<IStudioModelEditor> enumAction)
        {
            foreach (Control childCtrl in control.Controls)
            {
                if (childCtrl is IStudioModelEditor)
                {
                    enumAction.Invoke(childCtrl as IStudioModelEditor);
                }
                else
                {
                    EnumEditorControls(childCtrl, enumAction);
                }
            }
        }

        private void EnumNotEditorControls(Control control, Action<Control> enumAction)
        {
            foreach (Control childCtrl in control.Controls)
            {
                if (!(childCtrl is IStudioModelEditor))
                {
                    enumAction.Invoke(childCtrl);
                    EnumNotEditorControls(childCtrl, enumAction);
                }
            }
        }

		#endregion


		#endregion


		#region IStudioModelEditor 成员
        /// <summary>
        /// 窗体上下文
        /// </summary>
        private StudioContext _context;
        /// <summary>
        /// Resolution order: a value set on this control, then the Context of the enclosing editor
        /// returned by EditorUtils.GetParentEditor, then null in the designer. Anywhere else the
        /// getter throws, so a top-level editor must be given a context before anything reads it.
        /// </summary>
        public StudioContext Context
		{
			get
			{
                if (_context != null)
                    return _context;
                StudioModelEditorBaseCtrl enclosingEditor = EditorUtils.GetParentEditor(this);
                if (enclosingEditor != null)
                    return enclosingEditor.Context;
                else
                {
                    if (this.DesignMode)
                        return null;
                    throw new Exception("MetadataEditor必须初始化上下文环境(StudioContext)");
                }
			}
            set
            {
                _context = value;
            }
		}

        public object EditorObject { get; protected set; }

        /// <summary>
        /// Notifications of the new object are paused only while ModelToUI runs. A failure in
        /// ModelToUI is shown to the user and swallowed, and listeners are still attached
        /// afterwards to whatever EditorObject then holds.
        /// </summary>
        public void ModelToEditor(object editModel)
        {
            IValueChangeNotifier notifier = editModel as IValueChangeNotifier;
            if (notifier != null)
                notifier.BeginPauseEvent();
            try
            {
                // Listeners come off the old object first, so replacing the model does not leave
                // two objects reporting to this editor.
                if (EditorObject != null && EditorObject is IValueChangeNotifier)
                    RemoveEvent(EditorObject as IValueChangeNotifier);
                ModelToUI(editModel);
            }
            catch (Exception ex)
            {
                UIUtils.ShowError(ex.Message);
            }
            finally
            {
                if (notifier != null)
                    notifier.EndPauseEvent();
            }
            if (EditorObject != null && EditorObject is IValueChangeNotifier)
                AddEvent(EditorObject as IValueChangeNotifier);
        }

        /// <summary>
        /// Must stay paired with RemoveEvent, which removes the same four handlers.
        /// </summary>
        private void AddEvent(IValueChangeNotifier valueChangedNotifier)
        {
            valueChangedNotifier.MetadataPropertyChanged += OnMetadataPropertyChanged;
            valueChangedNotifier.ListChanged += OnMetadataListChanged;
            valueChangedNotifier.MapChanged += OnMetadataMapChanged;
            valueChangedNotifier.PropertyChanging += OnMetadataPropertyChanging;
        }

        private void RemoveEvent(IValueChangeNotifier valueChangedNotifier)
        {
            valueChangedNotifier.PropertyChanging -= OnMetadataPropertyChanging;
            valueChangedNotifier.MetadataPropertyChanged -= OnMetadataPropertyChanged;
            valueChangedNotifier.ListChanged -= OnMetadataListChanged;
            valueChangedNotifier.MapChanged -= OnMetadataMapChanged;
        }

        /// <summary>
        /// The focused control's bindings are written first because that control may not have been
        /// validated yet; otherwise UIToModel could miss its latest value.
        /// </summary>
        public void EditorToModel()
        {
            //强制数据源的key更新
            ForceUpdateDataSource(this.ActiveControl);

            UIToModel();
        }

        /// <summary>
        /// Compares the result's key with registered paths ignoring case and returns the first
        /// match. A null key or no match gives an empty array.
        /// </summary>
        protected virtual Control[] GetBindCtrl(ValidationResult validationResult)
        {
            var key = validationResult.ValidationUri.Key;
            if (key != null)
            {
                key = key.ToLower();
                foreach (KeyValuePair<string, System.Windows.Forms.Control[]> kvp in ModelPathMapping)
                {
                    if (kvp.Key.ToLower() == key)
                        return kvp.Value;
                }
            }
            return new Control[0];
        }

        /// <summary>
        /// Registering the same path again replaces its controls.
        /// </summary>
        protected virtual void RegistMapping(string modelPath, params Control[] controls)
        {
            ModelPathMapping[modelPath] = controls;
        }

        protected virtual void ClearMapping()
        {
            ModelPathMapping.Clear();
        }

        /// <summary>
        /// Writes every binding of the given control to its data source; a null or unbound control
        /// is ignored.
        /// </summary>
        private void ForceUpdateDataSource(Control control)
        {
            if(control!=null && control.DataBindings.Count > 0)
            {
                foreach(Binding binding in control.DataBindings)
                {
                    binding.WriteValue();
                }
            }
        }
        #endregion


        #region 树控件查找父元素

        ///<summary>
        ///查找父元素。找到返回父控件，找不到返回null
        ///</summary>
        ///<typeparam name="T">父元素的类型，如果父元素是类的话可以用基类替代，如果是接口的话，一定是接口的实现类</typeparam>
        ///<param name="currentCtrl">树中的当前控件</param>
        ///<returns></returns>
        public T GetParent<T>(Control currentCtrl) where T : Control
        {
            // The search starts with currentCtrl itself, so a control that already is a T is
            // returned as it is. Otherwise it climbs Parent until one matches or the chain ends in
            // null.
            if (currentCtrl == null)
            {
                return default(T);
            }
            if (currentCtrl is T)
            {
                return (T)currentCtrl;
            }
            return GetParent<T>(currentCtrl.Parent);
        }

        #endregion

        /// <summary>
        /// Windows message sent to a window that is losing keyboard focus.
        /// </summary>
        private const int WM_KILLFOCUS = 0x0008;

        /// <summary>
        /// Only when this control has no parent does losing focus record it in
        /// StudioCommandContainer.parentControl; every message still reaches base processing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (Parent == null)
            {
                switch (m.Msg)
                {
                    case WM_KILLFOCUS:
                        {
                            StudioCommandContainer.parentControl = this;
                        }
                        break;
                }
            }
            base.WndProc(ref m);
        }
    }
}
