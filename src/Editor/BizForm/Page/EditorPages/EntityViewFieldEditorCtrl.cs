/*
 * Fills a form field's property page from a FormFieldInfo. The bound column and the component type
 * are shown as read-only text, and the label goes to a multilingual editor. Data bindings write
 * the column span, the row span and the AllowBlank, ReadOnly and Hidden flags straight back to the
 * field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Runtime.Metadata.Model.Entity;


namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public partial class EntityViewFieldEditorCtrl : BasePagePartEditor
    {
        #region initialize
        public EntityViewFieldEditorCtrl()
        {
            InitializeComponent();
        }
        #endregion

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // Any model other than a FormFieldInfo leaves formfield null, and the next line
            // throws.
            FormFieldInfo formfield = editorModel as FormFieldInfo;
            //Init绑定列
            txtEntityField.Text = formfield.Path;
            if(!string.IsNullOrWhiteSpace(BizPage.DataSourceName))
            {
                IEntityInfo entityInfo = Context.Engine.TryGetObject<IEntityInfo>(BizPage.DataSourceName);
                // Shows the column's alias in the current culture; an empty alias falls back to
                // the path below.
                // The indexer looks through inherited properties too.
                IPropertyInfo property = entityInfo == null ? null : entityInfo[formfield.Path];
                txtEntityField.Text = property == null ? formfield.Path : property.Alias.GetValue(Context.CurrentCulture);
                if (string.IsNullOrWhiteSpace(txtEntityField.Text))
                {
                    txtEntityField.Text = formfield.Path;
                }
            }
            mlecFieldLabel.Context = this.Context;
            mlecFieldLabel.BindingField = (MultilingualField)formfield.Properties["FieldLabel"].Value;

            // Single throws unless exactly one registry entry has a Value equal to the field's
            // Type, so an unregistered or duplicated type stops the page from loading.
            txtCtrlType.Text = ComboBoxDataSourceRegistry.ComponentType_Source.Single(item => item.Value.Equals(formfield.Type)).Text;

            //横向跨格
            this.nudColSpan.DataBindings.Clear();
            // Clearing first matters because this method can run again for each model shown, and
            // WinForms rejects a second binding to the same control property.
            this.nudColSpan.DataBindings.Add("Value", formfield, "ColSpan");
            //纵向跨格
            this.nudRowSpan.DataBindings.Clear();
            this.nudRowSpan.DataBindings.Add("Value", formfield, "RowSpan");
            this.cbAllowBlank.DataBindings.Clear();
            // A field without AllowBlank leaves this checkbox unbound but still enabled, while
            // ReadOnly below is bound with no check, so every field must carry that key.
            if(formfield.Properties.ContainsKey("AllowBlank"))
            {
                this.cbAllowBlank.DataBindings.Add("Checked", formfield.Properties["AllowBlank"], "Value");
            }
            this.cbReadOnly.DataBindings.Clear();
            this.cbReadOnly.DataBindings.Add("Checked", formfield.Properties["ReadOnly"], "Value");
            // When Hidden is missing, the checkbox is greyed out instead of bound.
            if (formfield.Properties.Contains("Hidden"))
            {
                this.cbHidden.Enabled = true;
                this.cbHidden.DataBindings.Clear();
                this.cbHidden.DataBindings.Add("Checked", formfield.Properties["Hidden"], "Value");
            }
            else
            {
                this.cbHidden.Enabled = false;
            }
        }

        public override string GetPagePartID()
        {
            return typeof(FormFieldInfo).FullName;
        }
    }
}
