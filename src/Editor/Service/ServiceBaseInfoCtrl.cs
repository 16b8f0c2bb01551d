/*
 * Shows a service's name, namespace and version in text boxes and its alias in a multi-language
 * editor, all filled by ModelToUI from the editor model. For each value it joins the model's
 * object path with a property name, registers that path against the control, and then binds the
 * control to the model. The model must implement both IOwnerAware and IMetadataObject.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.Event;

namespace VALRELIO.Studio.Controls.Editor.Service
{
    public partial class ServiceBaseInfoCtrl : StudioModelEditorBaseCtrl
    {
        public ServiceBaseInfoCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            this.ClearMapping();

            // Binding "Text" again while an earlier binding for it still exists throws, so the
            // bindings from a previous model are removed first.
            tbName.DataBindings.Clear();
            tbNameSpace.DataBindings.Clear();
            tbVersion.DataBindings.Clear();

            base.ModelToUI(editorModel);
            // Name
            string xpath = MetadataPath.Combine((editorModel as IOwnerAware).ObjectPath, "Name");
            RegistMapping(xpath, new[] { tbName });
            tbName.DataBindings.Add("Text", editorModel, "Name");

            // Namespace
            xpath = MetadataPath.Combine((editorModel as IOwnerAware).ObjectPath, "Namespace");
            RegistMapping(xpath, new[] { tbNameSpace });
            tbNameSpace.DataBindings.Add("Text", editorModel, "NameSpace");

            // Version
            xpath = MetadataPath.Combine((editorModel as IOwnerAware).ObjectPath, "SysVersion");
            RegistMapping(xpath, new[] { tbVersion });
            tbVersion.DataBindings.Add("Text", editorModel, "SysVersion");

            xpath = MetadataPath.Combine((editorModel as IOwnerAware).ObjectPath, "Alias");
            RegistMapping(xpath, new Control[] { meAlias });
            // The alias goes to the editor through BindingField, not DataBindings; the explicit
            // cast throws if Alias isn't a MultilingualField.
            meAlias.BindingField = (MultilingualField)(editorModel as IMetadataObject).Alias;
        }
    }
}
