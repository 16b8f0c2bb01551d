/*
 * Edits one service operation's metadata in a WinForms panel: its name, alias, return type,
 * transaction type and export flag. ModelToUI rebinds the controls to the given operation and
 * registers each bound field's metadata path, so validation results can be routed back to a
 * control. A rename passes through two hooks in turn: the changing hook rejects duplicate names
 * and asks whether to refactor, and the changed hook applies the saved refactor command once.
 * GetBindCtrl adds a fallback that sends return-type validation results to the return type editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata.References.Command;

namespace VALRELIO.Studio.Controls.Editor.Service
{
    public class OperationCtrl : StudioModelEditorBaseCtrl
    {
        private IOperationInfo _operation;

        /// <summary>
        /// Set by the changing hook and read and cleared by the changed hook, so a refactor
        /// decision carries from one event to the next.
        /// </summary>
        private bool _needRefactor = false;
        private IRefactorCommand _refactorCommand;

        private OperationCtrl _operationCtrl;
        public OperationCtrl()
            : base()
        {
            InitializeComponent();

            //支持void类型增加到列表中
            this.dteReturnType.UseDataTypes = VALRELIO.Studio.Controls.Utils.BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.ServiceReturnType);

            // The combo box must already hold the enum values, because the SelectedItem binding in
            // ModelToUI can only select an item that is in Items.
            FillTransactionType();
        }

        protected override void ModelToUI(object editorModel)
        {
            // Drops the path-to-control mappings of any operation edited before, so validation
            // results cannot point at stale entries.
            ClearMapping();

            this._operation = editorModel as IOperationInfo;
            base.ModelToUI(this._operation);

            // ModelToUI can run again for another model, and adding a second binding to the same
            // control property throws, so old bindings are removed first.
            this.tbName.DataBindings.Clear();

            this.cmbTransactionType.DataBindings.Clear();
            this.dteReturnType.DataBindings.Clear();
            this.cbExport.DataBindings.Clear();

            this.meAlias.BindingField = this._operation.Alias as MultilingualField;
            var path = MetadataPath.Combine(_operation.ObjectPath, "Name");
            RegistMapping(path, this.tbName);
            this.tbName.DataBindings.Add("Text", editorModel, "Name");

            this.cbExport.DataBindings.Add("Checked", editorModel, "IsExport");
            path = MetadataPath.Combine(_operation.ObjectPath, "TransactionType");
            RegistMapping(path, this.cmbTransactionType);
            this.cmbTransactionType.DataBindings.Add("SelectedItem", _operation, "TransactionType");
            path = MetadataPath.Combine(_operation.ObjectPath, "ReturnType");
            RegistMapping(path, this.dteReturnType);
            this.dteReturnType.Bind(_operation, "ReturnType");

        }

        protected override Control[] GetBindCtrl(Runtime.Validation.ValidationResult validationResult)
        {
            Control[] ctrls = base.GetBindCtrl(validationResult);
            // Used only when the base lookup finds no control for this validation result.
            if (ctrls == null || ctrls.Length == 0)
            {
                if (validationResult.ValidationUri.Key != null)
                {
                    string curKey = validationResult.ValidationUri.Key.ToLower();
                    if (this.EditorObject is IOperationInfo && (this.EditorObject as IOperationInfo).ReturnType != null && (this.EditorObject as IOperationInfo).ReturnType.ObjectPath != null)
                    {

                        string bindKey = (this.EditorObject as IOperationInfo).ReturnType.ObjectPath.ToLower();
                        // This is a case-insensitive substring test, so a key that holds the
                        // return type's path plus further segments also matches the return type
                        // editor.
                        if (curKey.IndexOf(bindKey) != -1)
                        {
                            return new Control[] { this.dteReturnType };
                        }
                    }
                }
            }
            return ctrls;
        }

        protected override void UIToModel()
        {
            base.UIToModel();
        }

        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            // A read-only or hidden editor neither validates nor prompts, so the change goes ahead
            // unchecked.
            if (this.IsReadOnly() || !this.Visible)
                return;

            if (sender is IOperationInfo && String.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
            {
                // A duplicate name is refused, so no refactor is offered and _needRefactor keeps
                // its previous value.
                if (!EditorUtils.ValidatMetadataListItemUnique(this.tbName, sender as IMetadataObject, e.NewValue as string, "操作名称重复，请重新输入."))
                {
                    // Cancelling the event stops the rename from reaching the model.
                    e.Cancel = true;
                    return;
                }

                // The answer and the command are kept so that the changed hook can apply the
                // refactor once the new name is stored.
                _needRefactor = RefactorExuteHandler.AskToRefactor(this.tbName, sender, e, out _refactorCommand);
            }
        }

        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            // The base handling runs before the read-only and visibility checks, so it happens in
            // every case.
            base.OnMetadataPropertyChanged(sender, e);
            if (this.IsReadOnly() || !this.Visible)
                return;

            if (sender is IOperationInfo && String.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
            {
                if (_needRefactor)
                {
                    // The flag is reset first, so a later rename that skips the prompt cannot
                    // reuse this command.
                    _needRefactor = false;
                    RefactorExuteHandler.AttachRefactor(this.tbName, _refactorCommand, e.OldValue, e.NewValue);
                }
            }
        }

        void FillTransactionType()
        {
            cmbTransactionType.Items.Clear();
            // Each enum value is added as a boxed TransactionType, so the selected item matches
            // the model property's type directly.
            foreach (TransactionType tp in Enum.GetValues(typeof(TransactionType)))
            {
                cmbTransactionType.Items.Add(tp);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl extDataCtrl1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lbName;
        private TextBox tbName;
        private MultiLanguageEditorCtrl meAlias;
        private Label lbReturnType;
        private DataTypeEditorCtrl dteReturnType;
        private Label lbAlias;
        private Label lblTransactionType;
        private DescriptionCtrl descriptionCtrl1;
        private ComboBox cmbTransactionType;
        private ArgumentsCtrl argumentsCtrl1;
        #endregion

        /// <summary>
        /// The outer table puts the field panel and the extension data in its top row and the
        /// arguments editor, spanning both columns, below them. The field panel places label and
        /// editor pairs in rows 0 to 4 and the description across both columns in row 6.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationCtrl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lbReturnType = new System.Windows.Forms.Label();
            this.dteReturnType = new VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl();
            this.lbAlias = new System.Windows.Forms.Label();
            this.lblTransactionType = new System.Windows.Forms.Label();
            this.cmbTransactionType = new System.Windows.Forms.ComboBox();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.argumentsCtrl1 = new VALRELIO.Studio.Controls.Editor.Service.ArgumentsCtrl();
            this.lblExport = new System.Windows.Forms.Label();
            this.cbExport = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.extDataCtrl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.argumentsCtrl1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.descriptionCtrl1, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.lbName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.meAlias, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbReturnType, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.dteReturnType, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbAlias, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTransactionType, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmbTransactionType, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblExport, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.cbExport, 1, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // descriptionCtrl1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.descriptionCtrl1, 2);
            this.descriptionCtrl1.Context = null;
            resources.ApplyResources(this.descriptionCtrl1, "descriptionCtrl1");
            this.descriptionCtrl1.IsReadOnlyMode = false;
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            // 
            // lbName
            // 
            resources.ApplyResources(this.lbName, "lbName");
            this.lbName.Name = "lbName";
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            // 
            // meAlias
            // 
            this.meAlias.BindingField = null;
            this.meAlias.Context = null;
            resources.ApplyResources(this.meAlias, "meAlias");
            this.meAlias.IsReadOnlyMode = false;
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            // 
            // lbReturnType
            // 
            resources.ApplyResources(this.lbReturnType, "lbReturnType");
            this.lbReturnType.Name = "lbReturnType";
            // 
            // dteReturnType
            // 
            this.dteReturnType.Context = null;
            this.dteReturnType.DataType = null;
            resources.ApplyResources(this.dteReturnType, "dteReturnType");
            this.dteReturnType.IsCollectionVisible = true;
            this.dteReturnType.IsReadOnlyMode = false;
            this.dteReturnType.Name = "dteReturnType";
            this.dteReturnType.ShowVoidType = true;
            // 
            // lbAlias
            // 
            resources.ApplyResources(this.lbAlias, "lbAlias");
            this.lbAlias.Name = "lbAlias";
            // 
            // lblTransactionType
            // 
            resources.ApplyResources(this.lblTransactionType, "lblTransactionType");
            this.lblTransactionType.Name = "lblTransactionType";
            // 
            // cmbTransactionType
            // 
            resources.ApplyResources(this.cmbTransactionType, "cmbTransactionType");
            this.cmbTransactionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransactionType.FormattingEnabled = true;
            this.cmbTransactionType.Name = "cmbTransactionType";
            // 
            // extDataCtrl1
            // 
            this.extDataCtrl1.Context = null;
            resources.ApplyResources(this.extDataCtrl1, "extDataCtrl1");
            this.extDataCtrl1.IsReadOnlyMode = false;
            this.extDataCtrl1.Name = "extDataCtrl1";
            // 
            // argumentsCtrl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.argumentsCtrl1, 2);
            this.argumentsCtrl1.Context = null;
            resources.ApplyResources(this.argumentsCtrl1, "argumentsCtrl1");
            this.argumentsCtrl1.IsReadOnlyMode = false;
            this.argumentsCtrl1.Name = "argumentsCtrl1";
            // 
            // lblExport
            // 
            resources.ApplyResources(this.lblExport, "lblExport");
            this.lblExport.Name = "lblExport";
            // 
            // cbExport
            // 
            resources.ApplyResources(this.cbExport, "cbExport");
            this.cbExport.Name = "cbExport";
            this.cbExport.UseVisualStyleBackColor = true;
            // 
            // OperationCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OperationCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private Label lblExport;
        /// <summary>
        /// Created and placed in row 4 by InitializeComponent, and bound to IsExport in ModelToUI.
        /// </summary>
        private CheckBox cbExport;


    }
}
