/*
 * A DevExpress grid combo that edits DataType cells. Its items are the allowed kind names, and
 * choosing one turns the text into a DataType for the cell. ParseEditValue reuses the focused
 * cell's DataType or creates one, then sets its kind. For Subprogram, Class, Structure, Cube and
 * RuntimeClass it also opens a modal picker whose result becomes FullTypeName. Selecting an item
 * closes the grid editor, and a mouse-down on a non-simple kind adds a locate style to the combo.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common.LocateMetadata;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Common
{
    public class DataTypeGridEditor : DevExpress.XtraEditors.Repository.RepositoryItemComboBox
    {
        private GridView _gridView;
        private IMetadataDesigntimeEngine _engine = null;
        public VALRELIO.Studio.Controls.Common.IMetadataFilter Filter { get; set; }
        /// <summary>
        /// useDataTypes must not be null. Each kind becomes an item by its enum name.
        /// </summary>
        public DataTypeGridEditor(GridView gridView,IMetadataDesigntimeEngine engine,BasicDataType[] useDataTypes)
        {
            _gridView = gridView;
            _engine = engine;
            foreach (var type in useDataTypes)
            {
                this.Items.Add(type.ToString());
            }
            // Hiding the text editor makes the cell pick-only, so ParseEditValue only receives
            // item names.
            this.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // One row per item lets the whole list show without scrolling.
            this.DropDownRows = this.Items.Count;
            this.SelectedIndexChanged += new EventHandler(DataTypeGridEditor_SelectedIndexChanged);
            this.MouseDown += new MouseEventHandler(DataTypeGridEditor_MouseDown);
            this.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(DataTypeGridEditor_ParseEditValue);
        }

        void DataTypeGridEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            _gridView.CloseEditor();
        }

        /// <summary>
        /// Acts only when the incoming value is text, meaning a kind name picked from the list; any
        /// other value passes through unchanged. The focused cell's DataType is changed in place,
        /// so on OK the same instance carries the new kind and name. Example: a cell holding Class
        /// picks Cube and the dialog is cancelled; BasicType returns to Class and the old name
        /// stays. An empty cell keeps the new kind even on cancel.
        /// </summary>
        void DataTypeGridEditor_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value is String)
            {
                DataType dataType = _gridView.FocusedValue as DataType;
                bool filled = dataType != null;
                if (dataType == null)
                {
                    dataType = new DataType();
                }
                BasicDataType previousType = dataType.BasicType;
                // The kind is replaced here; for a filled cell it is restored if the dialog is
                // then cancelled. FullTypeName keeps its previous value.
                dataType.BasicType = (BasicDataType)Enum.Parse(typeof(BasicDataType), e.Value.ToString());

                switch (dataType.BasicType)
                {
                    case BasicDataType.Subprogram:
                        using (Controls.Common.MetadataSelectDialog hubArrayTypeMetadataCtrl = new Controls.Common.MetadataSelectDialog(_engine, false, false))
                        {
                            // Only this branch passes the editor's Filter to the dialog.
                            hubArrayTypeMetadataCtrl.Filter = this.Filter;
                            hubArrayTypeMetadataCtrl.MetadataType = new RootObjectType[] { RootObjectType.Subprogram };
                            if (hubArrayTypeMetadataCtrl.ShowDialog() == DialogResult.OK)
                            {
                                dataType.FullTypeName = hubArrayTypeMetadataCtrl.Result;
                            }
                            else if (filled)
                            {
                                dataType.BasicType = previousType;
                            }
                        }
                        e.Value = dataType;
                        // The editor is hidden after the value is handed back, so the cell shows
                        // the result at once.
                        _gridView.HideEditor();
                        break;
                    case BasicDataType.Class:
                    case BasicDataType.Structure:
                    case BasicDataType.Cube:
                        using (Controls.Common.MetadataSelectDialog hubArrayTypeMetadataCtrl = new Controls.Common.MetadataSelectDialog(_engine, false, false))
                        {
                            // Each kind limits the dialog to its one matching RootObjectType.
                            if (BasicDataType.Class == dataType.BasicType)
                            {
                                hubArrayTypeMetadataCtrl.MetadataType = new RootObjectType[] { RootObjectType.Class };
                            }
                            else if (BasicDataType.Structure == dataType.BasicType)
                            {
                                hubArrayTypeMetadataCtrl.MetadataType = new RootObjectType[] { RootObjectType.Structure };
                            }
                            else if (BasicDataType.Cube == dataType.BasicType)
                            {
                                hubArrayTypeMetadataCtrl.MetadataType = new RootObjectType[] { RootObjectType.Cube };
                            }
                            if (hubArrayTypeMetadataCtrl.ShowDialog() == DialogResult.OK)
                            {
                                dataType.FullTypeName = hubArrayTypeMetadataCtrl.Result;
                            }
                            else if (filled)
                            {
                                dataType.BasicType = previousType;
                            }
                        }
                        e.Value = dataType;
                        _gridView.HideEditor();
                        break;
                    case BasicDataType.RuntimeClass:
                        using (VALRELIO.Studio.Controls.Common.RuntimeClassSelectDialog dlg2 = new VALRELIO.Studio.Controls.Common.RuntimeClassSelectDialog())
                        {
                            // The dialog opens on the current name. Its result is read from the
                            // dialog's cmbDataType text rather than from a result property.
                            dlg2.InitValue(dataType.FullTypeName);
                            if (dlg2.ShowDialog() == DialogResult.OK)
                            {
                                string fullTypeStr = dlg2.cmbDataType.Text;
                                dataType.FullTypeName = fullTypeStr;
                            }
                            else if (filled)
                            {
                                dataType.BasicType = previousType;
                            }
                        }
                        e.Value = dataType;
                        _gridView.HideEditor();
                        break;
                    // Other kinds need no dialog. The changed object is returned, and the editor
                    // is not hidden here.
                    default:
                        e.Value = dataType;
                        break;
                }
            }
        }

        /// <summary>
        /// sender is the live ComboBoxEdit. The SuspensionPane locate style is added only when the
        /// selected item is a DataType whose kind _BasicTypeCode.IsSimpleType rejects, for example
        /// Class.
        /// </summary>
        private void DataTypeGridEditor_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is DevExpress.XtraEditors.ComboBoxEdit)
            {
                DevExpress.XtraEditors.ComboBoxEdit optCtrl = sender as DevExpress.XtraEditors.ComboBoxEdit;
                if (optCtrl.SelectedItem != null)
                {
                    // The item is treated as a DataType. An item of another type gives null and
                    // no locate style.
                    DataType dataType = optCtrl.SelectedItem as DataType;
                    if (dataType != null && !_BasicTypeCode.IsSimpleType(dataType.BasicType))
                    {
                        (sender as DevExpress.XtraEditors.ComboBoxEdit).SetMetadataLocateStyle(StyleConstructorType.SuspensionPane);
                    }
                }
            }
        }
    }
}
