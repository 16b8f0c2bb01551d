/*
 * Edits three settings of a progress-bar grid column: decimal precision, multi-color display and
 * percentage display. ModelToUI casts the model to GridColumnInfo, then for each setting passes
 * RegistMapping the metadata path of the property's Value together with its control, and binds
 * that control to the same Value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.Grid.Column
{
    /// <summary>
    /// 表格进度条列编辑控制项。
    /// </summary>
    public partial class ProgressColumnPropertyCtrl : StudioModelEditorBaseCtrl
    {
        public ProgressColumnPropertyCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            var item = (GridColumnInfo)editorModel;
            string path = MetadataPath.Combine(item.Properties["DecimalPrecision"].ObjectPath, "Value");
            this.RegistMapping(path, this.tbDecimalPrecision);
            // Clearing first lets ModelToUI run again for another column, since WinForms rejects a
            // second binding to the same control property.
            this.tbDecimalPrecision.DataBindings.Clear();
            // OnPropertyChanged writes each edit to the property at once instead of waiting for
            // the box to lose focus or validate.
            this.tbDecimalPrecision.DataBindings.Add("Text", item.Properties["DecimalPrecision"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            path = MetadataPath.Combine(item.Properties["MultiColor"].ObjectPath, "Value");
            this.RegistMapping(path, this.cbMultiColor);
            this.cbMultiColor.DataBindings.Clear();
            this.cbMultiColor.DataBindings.Add("Checked", item.Properties["MultiColor"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            path = MetadataPath.Combine(item.Properties["IsPercentage"].ObjectPath, "Value");
            this.RegistMapping(path, this.cbIsPercentage);
            this.cbIsPercentage.DataBindings.Clear();
            this.cbIsPercentage.DataBindings.Add("Checked", item.Properties["IsPercentage"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }
    }
}
