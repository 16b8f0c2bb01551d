/*
 * Editor panel that shows a group field's enum settings through a nested control and binds the
 * field's ColumnsNumber value to a numeric text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Editor.Page.Entity;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor;
using VALRELIO.Studio.Controls.Editor.Page;

namespace VALRELIO.Studio.Controls.Editor.Page
{
	public partial class GroupFieldPropertyCtrl : StudioModelEditorBaseCtrl
	{
		public GroupFieldPropertyCtrl()
		{
			InitializeComponent();
		}
		protected override void ModelToUI(System.Object editorModel)
		{
			var field = (IBaseComponent)editorModel;

			// Old mappings are dropped first so a reused editor does not keep paths from the
			// previous model.
			ClearMapping();

			EditorObject = editorModel;
			enumFieldPropertyCtrl1.ModelToEditor(editorModel);

            string path1 = MetadataPath.Combine(field.Properties["ColumnsNumber"].ObjectPath, "Value");
			RegistMapping(path1, new Control[] { this.tbColumnsNumber });


            // Clearing before Add is needed because WinForms rejects a second binding on the same
            // Text property when ModelToUI runs again. OnPropertyChanged writes each edit back to
            // the model immediately.
            this.tbColumnsNumber.DataBindings.Clear();
			this.tbColumnsNumber.DataBindings.Add("Text", field.Properties["ColumnsNumber"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
