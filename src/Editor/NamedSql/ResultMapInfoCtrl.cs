/*
 * Edits one result map's properties: its name, complex data type, description, extended data and
 * results. ModelToUI binds the name text box and the data-type editor to the model and registers
 * each of them under the model's metadata path for its property. GetBindCtrl falls back to the
 * data-type editor for validation results whose key contains the type's path. A rename takes two
 * events: the changing event checks that the name is unique and asks whether to refactor, keeping
 * the answer in _needRefactor and _refactorCommand. The changed event then attaches that refactor
 * with the old and new names.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata.References.Command;
using VALRELIO.Studio.Controls.Refactoring;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    /// <summary>
    ///  结果映射属性界面.
    /// </summary>
    public class ResultMapInfoCtrl : StudioModelEditorBaseCtrl
    {
        #region 字段变量
        private IResultMapInfo _resultMapInfo = null;
        /// <summary>
        /// Carries the refactor choice from OnMetadataPropertyChanging to
        /// OnMetadataPropertyChanged, and is reset to false once the refactor has been attached.
        /// </summary>
        private bool _needRefactor = false;
        /// <summary>
        /// Filled by AskToRefactor's out parameter and handed to AttachRefactor in the changed
        /// event.
        /// </summary>
        private IRefactorCommand _refactorCommand;

        #endregion
        #region 控件声明
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblClassFullName;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl descriptionCtrl;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl extDataCtrl;
        private ResultInfoCtrl resultCtrl;
        private VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl classFullNameCtrl;
        #endregion

        #region 初始化
        /// <summary>
        ///  结果映射属性界面.
        /// </summary>
        public ResultMapInfoCtrl()
        {
            InitializeComponent();
           
            // Limits the offered data types to those supported for named SQL result mapping.
            this.classFullNameCtrl.UseDataTypes = BasicDataTypeUtils.GetSupportDataTypes(BasicDataTypeScope.NameSqlResultMapping);
        }
        #endregion

        #region 界面和实体对象绑定
        /// <summary>
        /// 绑定模型
        /// </summary>
        /// <param name="editorModel">模型对象</param>
        protected override void ModelToUI(object editorModel)
        {
            _resultMapInfo = editorModel as IResultMapInfo;
            // Earlier registrations are cleared first, so that mappings from a previously shown
            // map do not linger.
            ClearMapping();

            base.ModelToUI(this._resultMapInfo);

            // The parent calls this for each selected node. WinForms throws ArgumentException when
            // a second binding targets the same property, so the old bindings are removed before
            // new ones are added.
            this.tbName.DataBindings.Clear();
            this.classFullNameCtrl.DataBindings.Clear();

            // The key is the map's ObjectPath combined with the property name, for example its
            // path plus "Name".
            var path = MetadataPath.Combine(this._resultMapInfo.ObjectPath, "Name");
            RegistMapping(path, new Control[] { this.tbName });
            this.tbName.DataBindings.Add("Text", this._resultMapInfo, "Name");

            path = MetadataPath.Combine(this._resultMapInfo.ObjectPath, "ComplexDataType");     
            RegistMapping(path, new Control[] { this.classFullNameCtrl });
            classFullNameCtrl.Bind(this._resultMapInfo,"ComplexDataType");
        }

        /// <summary>
        /// 获取绑定错误提示的控件
        /// </summary>
        /// <param name="validationResult">错误信息</param>
        /// <returns>绑定控件</returns>        
        protected override Control[] GetBindCtrl(ValidationResult validationResult)
        {
            Control[] controls = base.GetBindCtrl(validationResult);
            // The fallback applies only when the base finds no control for the result.
            if (controls == null || controls.Length == 0)
            {
                //元数据路径
                string resourceLinkPath = validationResult.ValidationUri.Key;
                if (resourceLinkPath != null)
                {
                    // Both strings are lowercased, so the containment test ignores case. For
                    // example, a key "X/Type/Col" and a type path "x/type" become "x/type/col" and
                    // "x/type", IndexOf finds the match, and the data-type editor is returned.
                    resourceLinkPath = resourceLinkPath.ToLower();
                    if (this.EditorObject is IResultMapInfo && (this.EditorObject as IResultMapInfo).ComplexDataType != null
                        && (this.EditorObject as IResultMapInfo).ComplexDataType.ObjectPath != null)
                    {
                        string columnDataTypePath = (this.EditorObject as IResultMapInfo).ComplexDataType.ObjectPath.ToLower();
                        if (resourceLinkPath.IndexOf(columnDataTypePath) != -1)
                        {
                            return new Control[] { this.classFullNameCtrl};
                        }
                    }
                }
            }
            return controls;
        }
        #endregion

        #region 元数据属性变化
        /// <summary>
        /// 元数据属性正在变化.
        /// </summary>
        /// <param name="sender">事件来源.</param>
        /// <param name="e">属性变化参数.</param>
        protected override void OnMetadataPropertyChanging(object sender, PropertyChangingArgs e)
        {
            // Read-only or hidden editors do not react, so nothing is validated or refactored
            // while the panel is not shown.
            if (this.IsReadOnly() || !this.Visible)
            {
                return;
            }
            if (sender is IResultMapInfo)
            {
                // Only the Name property is handled, and its name is compared ignoring case.
                if (string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
                {
                    //当前文件树下有同名文件
                    if (!EditorUtils.ValidatMetadataListItemUnique(this.tbName, (IMetadataObject)sender, e.NewValue as string, "结果集名称重复，请重新输入."))
                    {
                        // When the name is a duplicate, the rename is refused, no refactor is
                        // offered and _needRefactor keeps its old value.
                        e.Cancel = true;
                        return;
                    }
                    // Reaching this line means the new name is unique. The user's refactor choice
                    // is kept until the matching changed event.
                    this._needRefactor = RefactorExuteHandler.AskToRefactor(this.tbName, sender, e, out this._refactorCommand);
                    return;

                }
            }
        }

        /// <summary>
        /// 元数据属性改变.
        /// </summary>
        /// <param name="sender">事件来源.</param>
        /// <param name="e">属性变化参数.</param>
        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            // The base handler runs first, before the read-only and visibility checks, so it runs
            // in every case.
            base.OnMetadataPropertyChanged(sender, e);

            if (this.IsReadOnly() || !this.Visible)
            {
                return;
            }
            if (sender is IResultMapInfo)
            {
                if (string.Equals(e.PropertyName, "Name", StringComparison.OrdinalIgnoreCase))
                {
                    if (this._needRefactor)
                    {
                        // The flag is reset before attaching, so each rename attaches its refactor
                        // at most once.
                        this._needRefactor = false;
                        RefactorExuteHandler.AttachRefactor(this.tbName, this._refactorCommand, e.OldValue, e.NewValue);
                    }
                }
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 界面布局
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblClassFullName = new System.Windows.Forms.Label();
            this.resultCtrl = new ResultInfoCtrl();
            this.descriptionCtrl = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.extDataCtrl = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.classFullNameCtrl = new VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel.Controls.Add(this.lblName, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.tbName, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblClassFullName, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.resultCtrl, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.descriptionCtrl, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.extDataCtrl, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.classFullNameCtrl, 1, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 8;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(501, 378);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称:";
            // 
            // tbName
            // 
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Location = new System.Drawing.Point(68, 6);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(216, 21);
            this.tbName.TabIndex = 1;
            // 
            // lblClassFullName
            // 
            this.lblClassFullName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblClassFullName.AutoSize = true;
            this.lblClassFullName.Location = new System.Drawing.Point(3, 40);
            this.lblClassFullName.Name = "lblClassFullName";
            this.lblClassFullName.Size = new System.Drawing.Size(59, 12);
            this.lblClassFullName.TabIndex = 2;
            this.lblClassFullName.Text = "映射类型:";
            // 
            // resultCtrl
            // 
            this.tableLayoutPanel.SetColumnSpan(this.resultCtrl, 4);
            this.resultCtrl.Context = null;
            this.resultCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.resultCtrl.IsReadOnlyMode = false;
            this.resultCtrl.Location = new System.Drawing.Point(3, 178);
            this.resultCtrl.Name = "resultCtrl";
            this.resultCtrl.Size = new System.Drawing.Size(495, 197);
            this.resultCtrl.TabIndex = 6;
            // 
            // descriptionCtrl
            // 
            this.tableLayoutPanel.SetColumnSpan(this.descriptionCtrl, 2);
            this.descriptionCtrl.Context = null;
            this.descriptionCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.descriptionCtrl.IsReadOnlyMode = false;
            this.descriptionCtrl.Location = new System.Drawing.Point(3, 94);
            this.descriptionCtrl.Name = "descriptionCtrl";
            this.tableLayoutPanel.SetRowSpan(this.descriptionCtrl, 3);
            this.descriptionCtrl.Size = new System.Drawing.Size(281, 78);
            this.descriptionCtrl.TabIndex = 4;
            // 
            // extDataCtrl
            // 
            this.tableLayoutPanel.SetColumnSpan(this.extDataCtrl, 2);
            this.extDataCtrl.Context = null;
            this.extDataCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.extDataCtrl.IsReadOnlyMode = false;
            this.extDataCtrl.Location = new System.Drawing.Point(290, 6);
            this.extDataCtrl.Name = "extDataCtrl";
            this.tableLayoutPanel.SetRowSpan(this.extDataCtrl, 6);
            this.extDataCtrl.Size = new System.Drawing.Size(208, 166);
            this.extDataCtrl.TabIndex = 5;
            // 
            // classFullNameCtrl
            // 
            this.classFullNameCtrl.Context = null;
            this.classFullNameCtrl.DataType = null;
            this.classFullNameCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classFullNameCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.classFullNameCtrl.IsCollectionVisible = false;
            this.classFullNameCtrl.IsReadOnlyMode = false;
            this.classFullNameCtrl.Location = new System.Drawing.Point(68, 34);
            this.classFullNameCtrl.Name = "classFullNameCtrl";
            this.tableLayoutPanel.SetRowSpan(this.classFullNameCtrl, 2);
            this.classFullNameCtrl.ShowVoidType = false;
            this.classFullNameCtrl.Size = new System.Drawing.Size(216, 54);
            this.classFullNameCtrl.TabIndex = 7;
            // 
            // ResultMapInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ResultMapInfoCtrl";
            this.Size = new System.Drawing.Size(501, 378);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
