/*
 * Modal dialog for adding, viewing or modifying one property of a business entity. LoadEditContext
 * fills a BizPropertyWrapper from the context and binds the common fields to it. OnLoad then shows
 * the editor control that matches the selected property type and, in View mode, locks every input.
 * Each type-specific control is bound to the same wrapper, so all edits collect in one place. On
 * OK, ValidateModel checks the name and the type-specific fields, and the wrapper is then
 * committed either to the existing property or to a newly created one that is added to the entity.
 * Excute runs this sequence and reports whether OK completed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    public class BizPropertyEditDialog : StudioForm
    {
        /// <summary>
        /// Vertical offset inside pnlClient where the type-specific editor is placed, just below
        /// the data-source combo at y=99.
        /// </summary>
        private const int TOP = 128;
        private BizPropertyEditContext _context;
        private Dictionary<BizPropertyType, BizPropertyEditBaseCtrl> _controls;
        private BizPropertyEditBaseCtrl _curControl;
        /// <summary>
        /// Edit buffer shared by the dialog's bindings and by every type-specific control;
        /// btnOK_Click calls Commit on it.
        /// </summary>
        private BizPropertyWrapper _bizPropertyWrapper = new BizPropertyWrapper();

        public BizPropertyEditDialog()
        {
            InitializeComponent();

            // One editor control per property type is created here and reused: switching the type
            // swaps which instance sits in pnlClient, rather than creating a new one.
            _controls = new Dictionary<BizPropertyType, BizPropertyEditBaseCtrl>();
            _controls[BizPropertyType.DataType] = new DataTypeCtrl();
            _controls[BizPropertyType.Ref] = new LinkPropertyCtrl();
            _controls[BizPropertyType.Enum] = new EnumCtrl();
            _controls[BizPropertyType.DataDict] = new DataDictCtrl();
            _controls[BizPropertyType.CalcField] = new CalcFieldCtrl();
        }
        internal void LoadEditContext(BizPropertyEditContext context)
        {
            _context = context;
            // Add mode starts as a String of length 255 and scale 0; these are set before the Load
            // below, which runs only when a Property is also supplied.
            if (context.EditType == EditType.Add)
            {
                _bizPropertyWrapper.DataType = BizDataType.String;
                _bizPropertyWrapper.Length = 255;
                _bizPropertyWrapper.Scale = 0;
            }

            if (context.Property != null)
            {
                _bizPropertyWrapper.EditObject = context.Property;
                _bizPropertyWrapper.Load();
            }

            List<DisplayModel<BizPropertyType>> dataSources = new List<DisplayModel<BizPropertyType>>();
            foreach (BizPropertyType bizPropType in _controls.Keys)
            {
                // CalcField is left out of the choices when modifying a property whose CanSave is
                // false. Every other type is always offered.
                if (bizPropType == BizPropertyType.CalcField)
                {
                    if (context.EditType == EditType.Modify && context.Property.CanSave == false)
                        continue;
                }
                dataSources.Add(new DisplayModel<BizPropertyType>(BizFormHelper.GetDisplayName(bizPropType), bizPropType));
            }

            cmbDataSource.DataSource = dataSources;
            cmbDataSource.DisplayMember = "DisplayName";
            cmbDataSource.ValueMember = "TargetModel";

            // Each binding collection is cleared before Add because WinForms throws if two
            // bindings target the same control property, which would happen if LoadEditContext ran
            // twice.
            tbName.DataBindings.Clear();
            tbName.DataBindings.Add("Text", _bizPropertyWrapper, "Name");
            meTitle.Context = context.StudioContext;
            meTitle.BindingField = (MultilingualField)_bizPropertyWrapper.Alias;

            cmbDataSource.DataBindings.Clear();
            // OnPropertyChanged pushes the selected type into the wrapper as soon as the selection
            // changes, instead of waiting for the combo to lose focus.
            cmbDataSource.DataBindings.Add("SelectedValue", _bizPropertyWrapper, "PropertyType").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            cmbBizDim.DataBindings.Clear();
            IList<DisplayModel<string>> dims = BizFormHelper.GetBizDims(context.StudioContext);
            cmbBizDim.DataSource = dims;
            cmbBizDim.DisplayMember = "DisplayName";
            cmbBizDim.ValueMember = "TargetModel";
            cmbBizDim.DataBindings.Add("SelectedValue", _bizPropertyWrapper, "BizDimension").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            cbCanDisplay.DataBindings.Clear();
            cbCanDisplay.DataBindings.Add("Checked", _bizPropertyWrapper, "CanDisplay");

            cbCanModify.DataBindings.Clear();
            cbCanModify.DataBindings.Add("Checked", _bizPropertyWrapper, "CanModify");

            cbCanSave.DataBindings.Clear();
            // CanSave is shown once from the wrapper and disabled, not bound, so this dialog never
            // writes it back.
            cbCanSave.Checked = _bizPropertyWrapper.CanSave;
            cbCanSave.Enabled = false;

            cbIsAuthControl.DataBindings.Clear();
            cbIsAuthControl.DataBindings.Add("Checked", _bizPropertyWrapper, "IsAuthControl");
        }




        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handler is called directly before it is subscribed, so the editor for the
            // initial selection is shown and _curControl is set before the View-mode check below
            // uses it.
            cbDataSource_SelectedValueChanged(this, EventArgs.Empty);
            cmbDataSource.SelectedValueChanged += cbDataSource_SelectedValueChanged;


            if (_context.EditType == EditType.View)
            {
                tbName.ReadOnly = true;
                meTitle.SetReadOnly(true);
                cmbDataSource.Enabled = false;
                if (_curControl != null)
                {
                    _curControl.SetReadOnly(true);
                }
                cmbBizDim.Enabled = false;
                cbCanDisplay.Enabled = false;
                cbCanModify.Enabled = false;
                cbCanSave.Enabled = false;
                cbIsAuthControl.Enabled = false;

                btnOK.Enabled = false;
            }

        }

        void cbDataSource_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_curControl != null)
            {
                pnlClient.Controls.Remove(_curControl);
            }

            // The cast assumes SelectedValue is a BizPropertyType already in _controls; the
            // combo's items are built only from _controls.Keys.
            _curControl = _controls[(BizPropertyType)cmbDataSource.SelectedValue];
            pnlClient.Controls.Add(_curControl);
            _curControl.Left = 0;
            _curControl.Top = TOP;
            // BindModel is called on every switch, so a reused control refreshes its UI from the
            // current wrapper state.
            _curControl.BindModel(_context.StudioContext, _context.BizEntity, _bizPropertyWrapper);
            if ((BizPropertyType)cmbDataSource.SelectedValue == BizPropertyType.CalcField)
            {
                // A calculated field cannot be modifiable, so CanModify is forced to false and its
                // checkbox is locked. Switching back to another type re-enables the box but leaves
                // the value false.
                if (_bizPropertyWrapper.CanModify == true)
                    _bizPropertyWrapper.CanModify = false;
                cbCanModify.Enabled = false;
            }
            else
            {
                // In View mode the checkbox stays disabled even when the type is not CalcField.
                if (_context.EditType != EditType.View)
                {
                    cbCanModify.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns true only when btnOK_Click set DialogResult to OK, which happens after
        /// validation and commit. Cancel or closing the window returns false.
        /// </summary>
        internal static bool Excute(BizPropertyEditContext context)
        {
            using (BizPropertyEditDialog dlg = new BizPropertyEditDialog())
            {
                dlg.LoadEditContext(context);
                if (dlg.ShowDialog() == DialogResult.OK)
                    return true;
            }
            return false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK sets no DialogResult of its own, so on failed validation the dialog stays open
            // with the user's input intact.
            if (ValidateModel() == false)
            {
                return;
            }

            // A new property gets a nullable String persistent column first. The wrapper is
            // committed into the new BizPropertyInfo, and the data type is reset from the result
            // before the column is added to the target entity. context.Property is then set so the
            // caller can read back what was created.
            if (_bizPropertyWrapper.EditObject == null && _context.EditType == EditType.Add)
            {
                PersistentPropertyInfo persistentPropInfo = new PersistentPropertyInfo();
                persistentPropInfo.DataType = new DataType(BasicDataType.String);
                persistentPropInfo.IsNullable = true;

                BizPropertyInfo bizPropertyInfo = new BizPropertyInfo(_context.BizEntity, persistentPropInfo);
                _bizPropertyWrapper.EditObject = bizPropertyInfo;
                _bizPropertyWrapper.Commit();
                _bizPropertyWrapper.EditObject.ResetDataType();

                _context.BizEntity.TargetEntity.Properties.Add(persistentPropInfo);
                _context.Property = bizPropertyInfo;
            }
            else
            {
                _bizPropertyWrapper.Commit();
                _bizPropertyWrapper.EditObject.ResetDataType();
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private bool ValidateModel()
        {
            // Bindings default to updating on validation, so a value still being typed in the
            // focused control (for example, when Enter triggers the AcceptButton) is written to
            // the wrapper explicitly before checking.
            if (this.ActiveControl != null && this.ActiveControl.DataBindings.Count > 0)
            {
                foreach (Binding binding in this.ActiveControl.DataBindings)
                {
                    binding.WriteValue();
                }
            }

            if (string.IsNullOrEmpty(_bizPropertyWrapper.Name))
            {
                UIUtils.ShowPrompt("名称不能为空");
                return false;
            }
            string message = string.Empty;
            // The name must pass the metadata-name rules with 30 as the limit argument; the
            // validator supplies the prompt text.
            if (!MetaNameValidatorUtils.ValidateMetadataName(_bizPropertyWrapper.Name, out message, 30, null))
            {                
                UIUtils.ShowPrompt(message);
                return false;
            }
            // Each type has one required field; Ref needs both a referenced entity and a display
            // property. DataType has no extra check here.
            switch (_bizPropertyWrapper.PropertyType)
            {
                case BizPropertyType.DataDict:
                    if (string.IsNullOrWhiteSpace(_bizPropertyWrapper.DataDictID))
                    {
                        message = "字典类型不能为空！";
                        UIUtils.ShowPrompt(message);
                        return false;
                    }
                    break;
                case BizPropertyType.Enum:
                    if (string.IsNullOrWhiteSpace(_bizPropertyWrapper.EnumName))
                    {
                        message = "枚举类型不能为空！";
                        UIUtils.ShowPrompt(message);
                        return false;
                    }
                    break;
                case BizPropertyType.Ref:
                    if (_bizPropertyWrapper.RefEntity == null || string.IsNullOrWhiteSpace(_bizPropertyWrapper.DisplayProperty))
                    {
                        message = "参照信息配置不全！";
                        UIUtils.ShowPrompt(message);
                        return false;
                    }
                    break;
                case BizPropertyType.CalcField:
                    if (string.IsNullOrWhiteSpace(_bizPropertyWrapper.Expression))
                    {
                        message = "表达式不能为空！";
                        UIUtils.ShowPrompt(message);
                        return false;
                    }
                    break;
            }

            // Duplicate names are checked against every property of the target entity. Example:
            // modifying "Code" and keeping the name "Code" passes, because the match is the
            // property itself; renaming it to "Amount" when another "Amount" exists fails. In Add
            // mode any match fails.
            IPropertyInfo[] props = _context.BizEntity.TargetEntity.GetAllProperties();
            foreach (IPropertyInfo prop in props)
            {
                if (prop.Name == _bizPropertyWrapper.Name)
                {
                    if (_context.EditType == EditType.Modify && _context.Property.Name == prop.Name)
                    {
                        // The loop stops at the first name match, so only that one property
                        // decides the result.
                        break;
                    }
                    else
                    {
                        UIUtils.ShowPrompt("已经存在相同的名称");
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlClient = new System.Windows.Forms.Panel();
            this.cbIsAuthControl = new System.Windows.Forms.CheckBox();
            this.meTitle = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbBizDim = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbCanDisplay = new System.Windows.Forms.CheckBox();
            this.cbCanSave = new System.Windows.Forms.CheckBox();
            this.cbCanModify = new System.Windows.Forms.CheckBox();
            this.cmbDataSource = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlClient.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlClient.Controls.Add(this.cbIsAuthControl);
            this.pnlClient.Controls.Add(this.meTitle);
            this.pnlClient.Controls.Add(this.panel2);
            this.pnlClient.Controls.Add(this.cmbBizDim);
            this.pnlClient.Controls.Add(this.label4);
            this.pnlClient.Controls.Add(this.cbCanDisplay);
            this.pnlClient.Controls.Add(this.cbCanSave);
            this.pnlClient.Controls.Add(this.cbCanModify);
            this.pnlClient.Controls.Add(this.cmbDataSource);
            this.pnlClient.Controls.Add(this.label3);
            this.pnlClient.Controls.Add(this.label2);
            this.pnlClient.Controls.Add(this.tbName);
            this.pnlClient.Controls.Add(this.label1);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(350, 480);
            this.pnlClient.TabIndex = 0;
            // 
            // cbIsAuthControl
            // 
            this.cbIsAuthControl.AutoSize = true;
            this.cbIsAuthControl.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbIsAuthControl.Location = new System.Drawing.Point(18, 385);
            this.cbIsAuthControl.Name = "cbIsAuthControl";
            this.cbIsAuthControl.Size = new System.Drawing.Size(60, 16);
            this.cbIsAuthControl.TabIndex = 42;
            this.cbIsAuthControl.Text = "可授权";
            this.cbIsAuthControl.UseVisualStyleBackColor = true;
            // 
            // meTitle
            // 
            this.meTitle.BindingField = null;
            this.meTitle.Context = null;
            this.meTitle.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.meTitle.IsReadOnlyMode = false;
            this.meTitle.Location = new System.Drawing.Point(90, 13);
            this.meTitle.Margin = new System.Windows.Forms.Padding(0);
            this.meTitle.MultiLine = false;
            this.meTitle.Name = "meTitle";
            this.meTitle.Size = new System.Drawing.Size(241, 28);
            this.meTitle.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 425);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(348, 53);
            this.panel2.TabIndex = 41;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(166, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbBizDim
            // 
            this.cmbBizDim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBizDim.FormattingEnabled = true;
            this.cmbBizDim.Location = new System.Drawing.Point(92, 248);
            this.cmbBizDim.MaxDropDownItems = 12;
            this.cmbBizDim.Name = "cmbBizDim";
            this.cmbBizDim.Size = new System.Drawing.Size(240, 20);
            this.cmbBizDim.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 252);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 39;
            this.label4.Text = "业务维度：";
            // 
            // cbCanDisplay
            // 
            this.cbCanDisplay.AutoSize = true;
            this.cbCanDisplay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCanDisplay.Checked = true;
            this.cbCanDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCanDisplay.Location = new System.Drawing.Point(18, 320);
            this.cbCanDisplay.Name = "cbCanDisplay";
            this.cbCanDisplay.Size = new System.Drawing.Size(60, 16);
            this.cbCanDisplay.TabIndex = 5;
            this.cbCanDisplay.Text = "可显示";
            this.cbCanDisplay.UseVisualStyleBackColor = true;
            // 
            // cbCanSave
            // 
            this.cbCanSave.AutoSize = true;
            this.cbCanSave.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCanSave.Checked = true;
            this.cbCanSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCanSave.Location = new System.Drawing.Point(18, 353);
            this.cbCanSave.Name = "cbCanSave";
            this.cbCanSave.Size = new System.Drawing.Size(60, 16);
            this.cbCanSave.TabIndex = 6;
            this.cbCanSave.Text = "可保存";
            this.cbCanSave.UseVisualStyleBackColor = true;
            // 
            // cbCanModify
            // 
            this.cbCanModify.AutoSize = true;
            this.cbCanModify.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCanModify.Checked = true;
            this.cbCanModify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCanModify.Location = new System.Drawing.Point(18, 286);
            this.cbCanModify.Name = "cbCanModify";
            this.cbCanModify.Size = new System.Drawing.Size(60, 16);
            this.cbCanModify.TabIndex = 4;
            this.cbCanModify.Text = "可修改";
            this.cbCanModify.UseVisualStyleBackColor = true;
            // 
            // cmbDataSource
            // 
            this.cmbDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataSource.FormattingEnabled = true;
            this.cmbDataSource.Location = new System.Drawing.Point(90, 99);
            this.cmbDataSource.Name = "cmbDataSource";
            this.cmbDataSource.Size = new System.Drawing.Size(240, 20);
            this.cmbDataSource.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 33;
            this.label3.Text = "数据来源：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "标题：";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbName.Location = new System.Drawing.Point(90, 59);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(239, 21);
            this.tbName.TabIndex = 1;
            this.tbName.Text = "DJBH";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "名称：";
            // 
            // BizPropertyEditDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 480);
            this.Controls.Add(this.pnlClient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BizPropertyEditDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "属性信息编辑";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        /// <summary>
        /// Fills the form and hosts both the fixed common fields and whichever type-specific editor
        /// is currently swapped in at TOP.
        /// </summary>
        private Panel pnlClient;
        private ComboBox cmbBizDim;
        private Label label4;
        private CheckBox cbCanDisplay;
        private CheckBox cbCanSave;
        private CheckBox cbCanModify;
        private Label label3;
        private Label label2;
        private TextBox tbName;
        private Label label1;
        private Panel panel2;
        private Button btnCancel;
        /// <summary>
        /// Set as the form's AcceptButton, so Enter also runs btnOK_Click.
        /// </summary>
        private Button btnOK;
        /// <summary>
        /// Its items and selected value are set in LoadEditContext, and changes to it swap the
        /// editor shown in pnlClient.
        /// </summary>
        private ComboBox cmbDataSource;
        private MultiLanguageEditorCtrl meTitle;
        private CheckBox cbIsAuthControl;



    }
}
