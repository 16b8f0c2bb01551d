/*
 * Edits one toolbar item: a name text box bound to the model's Name sits above a panel that hosts
 * a second editor chosen by the item's kind. ModelToUI wires the name mapping and binding. It then
 * shows a lazily created category editor for category models, or asks CreateEditor for a cached
 * editor picked by component type, which GetEditor places in the panel. Renames are handled in two
 * steps: OnMetadataPropertyChanging asks whether to refactor and keeps the command, and
 * OnMetadataPropertyChanged applies it with the old and new values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Editor.Page.Toolbar;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Metadata.References.Command;
using VALRELIO.Studio.Controls.Editor.Page.Fields;

namespace VALRELIO.Studio.Controls.Editor.Page.Toolbar
{
    public class TBItemPropertyCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// Supplies the per-type child editors, so switching between items of the same type can
        /// reuse one editor.
        /// </summary>
        private ViewsCtrlCache _ViewsCtrlCache;

        private TBCategoryPropertyCtrl cateCtrl;

        /// <summary>
        /// Set by the changing event and consumed by the changed event for the same rename.
        /// </summary>
        private bool _needRefactor;

        private IRefactorCommand _refactorCommand;

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private Label lblName;

        private TextBox tbName;

        private Panel panelTBItem;

        public TBItemPropertyCtrl()
        {
            this.InitializeComponent();
            this._ViewsCtrlCache = new ViewsCtrlCache();
        }

        protected override void ModelToUI(object editorModel)
        {
            this.EditorObject = editorModel;
            // Mappings from the previous model are dropped so the Name path only points at the
            // current model's text box.
            base.ClearMapping();
            string text = MetadataPath.Combine(((IOwnerAware)editorModel).ObjectPath, "Name");
            base.RegistMapping(text, new Control[]
			{
				this.tbName
			});

            // The same text box is reused for every model, and binding Text a second time without
            // clearing would throw.
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", editorModel, "Name");
            // Inherited items keep their name, so the box is locked rather than letting the
            // binding write back.
            tbName.ReadOnly = ((IInheritSupport)editorModel).IsInherited;

            this.EditorObject = editorModel;
            StudioModelEditorBaseCtrl ctrl = null;

            // Category models bypass CreateEditor and always get the single category editor, after
            // the panel is emptied.
            if (!(editorModel is IToolbarCategoryInfo))
            {
                IBaseComponent baseComponent = (IBaseComponent)editorModel;
                ctrl = this.CreateEditor(baseComponent);
            }
            else
            {
                this.panelTBItem.Controls.Clear();
                ctrl = this.CateCtrl;
                this.panelTBItem.Controls.Add(ctrl);
            }
            if (ctrl != null)
            {
                ctrl.Dock = DockStyle.Fill;
                ctrl.ModelToEditor(editorModel);
            }
            else
            {
                // Component types with no editor in CreateEditor leave the panel blank instead of
                // showing a stale editor.
                this.panelTBItem.Controls.Clear();
            }
        }

        /// <summary>
        /// Created on first use, then kept for all later category models.
        /// </summary>
        private TBCategoryPropertyCtrl CateCtrl
        {
            get
            {
                if (this.cateCtrl == null)
                {
                    this.cateCtrl = new TBCategoryPropertyCtrl();
                }
                return this.cateCtrl;
            }
        }

        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            // Only a visible, editable control reacts, and only to events from its own model, so
            // hidden or unrelated editors never prompt.
            if (this.IsReadOnly())
            {
                return;
            }
            if (!this.Visible)
            {
                return;
            }
            if (sender != this.EditorObject)
            {
                return;
            }
            if (string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
            {
                // The answer and the command are kept in fields because they are applied later, in
                // OnMetadataPropertyChanged.
                this._needRefactor = RefactorExuteHandler.AskToRefactor(this.tbName, sender, e, out this._refactorCommand);
            }

        }

        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            // The base handler runs before the guards, so it sees every change, not just Name
            // changes.
            base.OnMetadataPropertyChanged(sender, e);
            if (this.IsReadOnly())
            {
                return;
            }
            if (!this.Visible)
            {
                return;
            }
            if (sender != this.EditorObject)
            {
                return;
            }
            if (string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
            {
                if (this._needRefactor)
                {
                    // The flag is cleared before attaching, so a later rename that was never
                    // prompted cannot reuse this command.
                    this._needRefactor = false;
                    RefactorExuteHandler.AttachRefactor(this.tbName, this._refactorCommand, e.OldValue, e.NewValue);
                }
            }

        }

        private StudioModelEditorBaseCtrl CreateEditor(IBaseComponent bc)
        {
            StudioModelEditorBaseCtrl result;
            // Button and MenuButton share one editor, and any type not listed yields null.
            switch (bc.Type)
            {
                case ComponentType.Button:
                case ComponentType.MenuButton:
                    result = this.GetEditor<ButtonPropertyCtrl>();
                    break;

                case ComponentType.FormLabel:
                    result = this.GetEditor<FormLabelPropertyCtrl>();
                    break;

                case ComponentType.DateField:
                    result = this.GetEditor<DateFieldPropertyCtrl>();
                    break;

                case ComponentType.Number:
                    result = this.GetEditor<NumberFieldPropertyCtrl>();
                    break;

                case ComponentType.TextField:
                    result = this.GetEditor<TextFieldPropertyCtrl>();
                    break;

                case ComponentType.EnumField:
                    result = this.GetEditor<EnumFieldPropertyCtrl>();
                    break;

                case ComponentType.SingleObjectField:
                    result = this.GetEditor<LookupFieldPropertyCtrl>();
                    break;

                case ComponentType.ComboBoxField:
                    result = this.GetEditor<VALRELIO.Studio.Controls.Editor.Page.Fields.ComboBoxPropertyCtrl>();
                    break;

                case ComponentType.CheckBox:
                    result = this.GetEditor<CheckBoxPropertyControl>();
                    break;

                case ComponentType.Dict:
                    result = this.GetEditor<DictFieldPropertyCtrl>();
                    break;

                case ComponentType.Spacer:
                    result = this.GetEditor<SpacerPropertyControl>();
                    break;

                default:
                    result = null;
                    break;

            }
            return result;
        }

        private T GetEditor<T>() where T : StudioModelEditorBaseCtrl
        {
            // The cache receives the current EditorObject, so ModelToUI must set it before calling
            // CreateEditor, as it does.
            T result = this._ViewsCtrlCache.AddCtrlToContainer<T>((IMetadataObject)this.EditorObject, this.panelTBItem);
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out an 80 px label column and a column for the rest of the width. The first row is
        /// 28 px high and holds the name, and the panel below spans both columns and fills the
        /// remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblName = new Label();
            this.tbName = new TextBox();
            this.panelTBItem = new Panel();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelTBItem, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new Size(395, 317);
            this.tableLayoutPanel1.TabIndex = 0;
            this.lblName.Anchor = AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(3, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(59, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名　　字:";
            this.tbName.Anchor = AnchorStyles.Left;
            this.tbName.Location = new Point(83, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(210, 21);
            this.tbName.TabIndex = 1;
            this.tableLayoutPanel1.SetColumnSpan(this.panelTBItem, 2);
            this.panelTBItem.Dock = DockStyle.Fill;
            this.panelTBItem.Location = new Point(0, 28);
            this.panelTBItem.Margin = new Padding(0);
            this.panelTBItem.Name = "panelTBItem";
            this.panelTBItem.Size = new Size(395, 289);
            this.panelTBItem.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel1);
            base.Name = "TBItemPropertyCtrl";
            base.Size = new Size(395, 317);
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
