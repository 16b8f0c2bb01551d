/*
 * Edits an internationalized field component: the constructor fills the locale combo with a blank
 * entry plus the supported culture keys, and ModelToUI passes the component to the label and input
 * sub-editors, then registers the combo under the LocaleKey value path and binds its SelectedItem
 * so each selection writes back at once.
 */
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Core;

namespace VALRELIO.Studio.Controls.Editor.Page {
    public partial class I18nFieldPropertyCtrl : StudioModelEditorBaseCtrl {

        public I18nFieldPropertyCtrl() {
            InitializeComponent();
            // The empty first item lets the combo show and pick no locale key.
            this.combLocaleKey.Items.Add("");
            this.combLocaleKey.Items.AddRange(SystemInfo.Instance.SupportedCultureKeys);
        }

        protected override void ModelToUI(object editorModel) {
            IBaseComponent baseComponent = (IBaseComponent)editorModel;
            this.ClearMapping();
            this.EditorObject = editorModel;
            string tagName = string.Empty;
            fieldLabelPropertyCtrl1.ModelToEditor(baseComponent);
            inputFieldPropertyCtrl1.ModelToEditor(baseComponent);
            //从baseComponent中取出i18n组件专属的属性LocaleKey
            #region
            tagName = MetadataPath.Combine(((IOwnerAware)(baseComponent.Properties["LocaleKey"])).ObjectPath,
                "Value");
            this.RegistMapping(tagName, new Control[] { this.combLocaleKey });
            // Clearing first avoids a second SelectedItem binding when ModelToUI runs again for
            // another component.
            this.combLocaleKey.DataBindings.Clear();
            this.combLocaleKey.DataBindings.Add("SelectedItem", baseComponent.Properties["LocaleKey"], "Value")
                .DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            #endregion
        }
    }
}
