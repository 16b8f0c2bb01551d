/*
 * Edits one grid column of a page view. ModelToUI binds the column's name, alias, width,
 * alignment, flags and render handler to the controls. It then fills the binding list from the
 * sub-fields of the owning view's data item. Choosing a field writes the column's Path, copies the
 * field's alias and narrows the column types to those allowed for the field's type. For dictionary
 * columns it also sets the DictID property. Changing the column type switches the format editor on
 * or off and rebuilds the property sub-editor in panel1. A rename of Name is handled in two steps:
 * the refactor question is asked when the change starts, and the refactor is applied once it has
 * happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.Page.Fields.SubCtrl.FormatDisplay;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Extensibility;
using VALRELIO.Studio.Metadata.References;

namespace VALRELIO.Studio.Controls.Editor.Page.Grid
{
    public partial class GridColumnCtrl : Common.StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Data item of the owning DataSouceBindingView. It stays null until ModelToUI finds a
        /// bound data source, and the binding-list helpers do nothing while it is null.
        /// </summary>
        IDataItem currentDataItem;
        GridColumnInfo _gci;
        ViewsCtrlCache _ViewsCtrlCache;
        /// <summary>
        /// Holds the answer given in OnMetadataPropertyChanging until OnMetadataPropertyChanged
        /// uses it, together with the command stored in _refactorCommand.
        /// </summary>
        private bool _needRefactor;
        private VALRELIO.Studio.Metadata.References.Command.IRefactorCommand _refactorCommand;

        public GridColumnCtrl()
        {
            InitializeComponent();

            mlecAlias.MultiLine = false;
            _ViewsCtrlCache = new ViewsCtrlCache();

            ListControlHelper.Init(combAlign, ComboBoxDataSourceRegistry.AlignType_Source, false);
            ListControlHelper.Init(combColumnType, ComboBoxDataSourceRegistry.GridColumnType_Source, false);
            // The list is checked on DropDown so that fields added to the data item since the last
            // fill show up before the list opens.
            combBinding.DropDown += combBinding_DropDown;

        }

        IDataItem tempDataItem;
        ListControlHelper comboBoxHelper;
        /// <summary>
        /// Sub-fields last loaded into combBinding; GetBindingField looks up the selection here,
        /// and the DropDown handler compares its count with the data item's current count.
        /// </summary>
        List<IDataFieldInfo> datafields;
        void combBinding_DropDown(object sender, EventArgs e)
        {
            if (currentDataItem == null || datafields == null)
            {
                return;
            }
            // Only a change in the number of sub-fields triggers a reload; otherwise the loaded
            // list is reused as it is.
            if (datafields.Count != DataItemHelper.GetDataItemAllSubFields(currentDataItem).Count)
            {
                InitCbox();
            }
        } 

        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _gci = (GridColumnInfo)editorModel;
            // Runs before the data-source check, so the format editor follows the column type even
            // when the method returns early.
            SetDisplayEnabled();//根据类型设置格式化是否可用

            DataSouceBindingView dsbView = ((IOwnerAware)editorModel).GetParent<DataSouceBindingView>();
            // With no data source the method stops after the warning, before any mappings or
            // bindings for this column are set up.
            if (string.IsNullOrEmpty(dsbView.DataSource))
            {
                UIUtils.ShowWarn("必须先绑定数据项后才能继续其它操作。");
                return;
            }
            currentDataItem = dsbView.DataSourceObject;

            // The handlers are detached so that refilling the lists and setting SelectedValue
            // below do not write back into _gci. They would otherwise overwrite Path, Alias,
            // ColumnType or DictID. They are attached again once the selections are in place.
            combBinding.SelectedIndexChanged -= combBinding_SelectedIndexChanged;
            combColumnType.SelectedIndexChanged -= combColumnType_SelectedIndexChanged;

            // Removes the mappings of the previously edited column before new ones are registered
            // for this one.
            ClearMapping();

            string mpath = MetadataPath.Combine(_gci.ObjectPath, "Name");
            RegistMapping(mpath, tbName);
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", editorModel, "Name");
            // Inherited columns keep the name they inherit, so the box is read-only for them.
            tbName.ReadOnly = _gci.IsInherited;

            mpath = MetadataPath.Combine(_gci.ObjectPath, "Alias");
            RegistMapping(mpath, mlecAlias);
            mlecAlias.Context = Context;
            mlecAlias.BindingField = (MultilingualField)_gci.Alias;

            mpath = MetadataPath.Combine(_gci.ObjectPath, "Width");
            RegistMapping(mpath, nudColWidth);

            nudColWidth.DataBindings.Clear();
            // OnPropertyChanged pushes each change to the model right away instead of waiting for
            // the control to lose focus.
            nudColWidth.DataBindings.Add("Text", editorModel, "Width").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;

            #region 绑定数据列

            combBinding.DataBindings.Clear();

            mpath = MetadataPath.Combine(_gci.ObjectPath, "Path");
            RegistMapping(mpath, combBinding);

            InitBingdingCombox();

            // An empty Path selects the "" value, so no field is shown as bound.
            if (!string.IsNullOrEmpty(this._gci.Path))
            {
                this.combBinding.SelectedValue = this._gci.Path;
            }
            else
            {
                this.combBinding.SelectedValue = "";
            }

            combBinding.SelectedIndexChanged += combBinding_SelectedIndexChanged;
            #endregion


            #region 列类型
            
            // Restricts the type list to the types allowed for the bound field's data type. This
            // must happen before the saved ColumnType is selected; otherwise that value might not
            // be in the list.
            ResetCombColumnType();

            mpath = MetadataPath.Combine(_gci.ObjectPath, "ColumnType");
            RegistMapping(mpath, combColumnType);

            combColumnType.SelectedValue = _gci.ColumnType;
            combColumnType.SelectedIndexChanged += combColumnType_SelectedIndexChanged;

            #endregion

            //--------------State
            mpath = MetadataPath.Combine(_gci.ObjectPath, "Align");
            RegistMapping(mpath, combAlign);
            combAlign.DataBindings.Clear();
            combAlign.DataBindings.Add("SelectedValue", editorModel, "Align").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            
            mpath = MetadataPath.Combine(_gci.ObjectPath, "ReadOnly");
            RegistMapping(mpath, chkReadonly);
            chkReadonly.DataBindings.Clear();
            chkReadonly.DataBindings.Add("Checked", editorModel, "ReadOnly").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;

            mpath = MetadataPath.Combine(_gci.ObjectPath, "Locked");
            RegistMapping(mpath, cbLocked);
            cbLocked.DataBindings.Clear();
            cbLocked.DataBindings.Add("Checked", _gci, "Locked").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;

            mpath = MetadataPath.Combine(_gci.ObjectPath, "Locked");
            RegistMapping(mpath, cbLocked);

            cbHidden.DataBindings.Clear();
            cbHidden.DataBindings.Add("Checked", _gci, "Hidden").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;

            tbRenderHandler.DataBindings.Clear();
            tbRenderHandler.DataBindings.Add("Text", _gci, "RenderHandler").DataSourceUpdateMode =
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;

            // Builds the sub-editor in panel1 that matches the current ColumnType.
            CreatePropCtrl();

            formatDisplayCtrl1.BindData(_gci.Renderer, _gci, "Renderer");
        }

        protected override void OnMetadataPropertyChanging(object sender, Runtime.Metadata.Listener.PropertyChangingArgs e)
        {
            // The question is asked only when the control is editable and visible and the change
            // concerns Name on the edited object itself.
            if (!IsReadOnly() && this.Visible && sender == this.EditorObject && string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
            {
                _needRefactor = RefactorExuteHandler.AskToRefactor(tbName, sender, e, out _refactorCommand);
            }
        }

        protected override void OnMetadataPropertyChanged(object sender, Runtime.Metadata.Listener.PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);
            if (!IsReadOnly() && this.Visible && sender == this.EditorObject && string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase)
                && _needRefactor)
            {
                // The flag is cleared before the refactor is attached, so the next rename asks
                // again.
                _needRefactor = false;
                RefactorExuteHandler.AttachRefactor(tbName, _refactorCommand, e.OldValue, e.NewValue);
            }
        }

        #region 绑定数据列
        void InitBingdingCombox()
        {
            if (currentDataItem == null)
            {
                return;
            }
            InitCbox();
        }

        void InitCbox()
        {
            // Refilling the data source resets the selection, so the current value is saved here
            // and restored afterwards.
            object temp = combBinding.SelectedValue;
            tempDataItem = currentDataItem;

            datafields = DataItemHelper.GetDataItemAllSubFields(currentDataItem);
            comboBoxHelper = new ListControlHelper(datafields.Cast<AbstractMetadataObject>(), true);
            comboBoxHelper.Init(combBinding, true);

            if (temp != null)
            {
                combBinding.SelectedValue = temp;
            }
        }

        IDataFieldInfo GetBindingField()
        {
            if (datafields == null)
            {
                return null;
            }
            foreach (IDataFieldInfo fi in datafields)
            {
                // Matches the field's Name against the selected value. The result is null when
                // nothing is selected or no field matches.
                if (fi.Name == (string)combBinding.SelectedValue)
                {
                    return fi;
                }
            }
            return null;
        }

        void combBinding_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDataFieldInfo fieldInfo = GetBindingField();
            if (fieldInfo == null)
            {
                // Without a field only Path is cleared; the alias keeps its current text.
                _gci.Path = "";
            }
            else
            {
                _gci.Path = fieldInfo.Name;
                _gci.Alias.Assign((MultilingualField)fieldInfo.Alias);
                // The editor is rebound so that it shows the alias just copied from the field.
                mlecAlias.BindingField = (MultilingualField)_gci.Alias;
            }
            // ResetCombColumnType may select index 0 while combColumnType_SelectedIndexChanged is
            // attached. The ColumnType tested below is therefore read after that reset.
            ResetCombColumnType(fieldInfo);

            if (_gci.ColumnType == GridColumnType.Dictionary)
            {
                //如果是二级字典
                if (string.IsNullOrEmpty(this._gci.Path))
                {
                    // A cleared binding also clears DictID.
                    this._gci.Properties["DictID"].Value = string.Empty;
                    return;
                }

                IDataFieldInfo fi = DataItemHelper.GetFieldByName(currentDataItem, this._gci.Path);
                if (fi == null)
                {
                    return;
                }

                string dictFullName = fi.DataType.FullTypeName;
                if (string.IsNullOrEmpty(dictFullName))
                {
                    return;
                }

                string[] strTypes = dictFullName.Split(new char[] { '#' });
                // DictID is the part of FullTypeName before the first '#': "A#B" gives "A". A name
                // without '#' is used whole.
                this._gci.Properties["DictID"].Value = strTypes[0];
            }
        }
        /// <summary>
        /// 根据数据列类型设置 表格栏类型
        /// </summary>
        /// <param name="fieldInfo"></param>
        private void ResetCombColumnType(IDataFieldInfo fieldInfo = null)
        {
            if (fieldInfo == null)
            {
                fieldInfo = GetBindingField();
            }
            if (fieldInfo == null)
            {
                ListControlHelper.Init(combColumnType, ComboBoxDataSourceRegistry.GridColumnType_Source, false);
                return;
            }
            List<GridColumnType> coltype = null;
            // Looks up the column types allowed for the field's basic type. When the type has no
            // entry, the list is left unchanged.
            ViewBindingHelper.FieldTypeToColumnType.TryGetValue(fieldInfo.DataType.BasicType, out coltype);
            if (coltype == null)
            {
                return;
            }
            // The filter keeps the registry's order, so index 0 selects the first allowed type.
            List<ListBoxItemModel> filtered = ComboBoxDataSourceRegistry.GridColumnType_Source.Where(x => coltype.Contains((GridColumnType)x.Value)).ToList();
            ListControlHelper.Init(combColumnType, filtered, false);
            combColumnType.SelectedIndex = 0;
        }

        void combColumnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The model is updated first, because the two calls below read _gci.ColumnType.
            _gci.ColumnType = (GridColumnType)combColumnType.SelectedValue;
            SetDisplayEnabled();
            CreatePropCtrl();
        }
        #endregion



        private void SetDisplayEnabled()
        {
            // Format settings are disabled for CheckBox and Image columns and enabled for every
            // other type.
            formatDisplayCtrl1.Enabled = _gci.ColumnType != GridColumnType.CheckBox &&
                _gci.ColumnType != GridColumnType.Image;
        }

        void CreatePropCtrl()
        {
            Common.StudioModelEditorBaseCtrl propctrl = null;
            // Action columns get ActionColumnCtrl and every other type gets BaseColumnCtrl. The
            // control is taken from _ViewsCtrlCache, placed in panel1 and then loaded with the
            // column.
            switch (_gci.ColumnType)
            {
                case GridColumnType.Action:
                    propctrl = _ViewsCtrlCache.AddCtrlToContainer<ActionColumnCtrl>((IMetadataObject)EditorObject, panel1);
                    break;
                default:
                    propctrl = _ViewsCtrlCache.AddCtrlToContainer<BaseColumnCtrl>((IMetadataObject)EditorObject, panel1);
                    break;
            }
            if (propctrl != null)
            {
                propctrl.ModelToEditor(_gci);
            }
        }

        private void tbRenderHandler_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBox txtbox = sender as TextBox;
            // A double-click fills in a default only when the box is empty. For a column named
            // "Price" this gives "Price_Renderer"; existing text is never replaced. The
            // OnPropertyChanged binding passes the value on to RenderHandler.
            if (txtbox.Text == "")
            {
                txtbox.Text = _gci.Name + "_Renderer";
            }
        }


    }
}
