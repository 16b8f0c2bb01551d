/*
 * Edits one toolbar category of a business form page. ModelToUI wraps the incoming
 * ToolbarCategoryInfo in a BizToolbarCategoryInfo kept in tcInfo, then binds the name, the
 * multi-language title, the toolbar type and the button alignment to it. Alignment is enabled only
 * while the toolbar type is not Page, and that rule is reapplied on load, on each type change and
 * when leaving read-only mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Metadata.Model;
using ListControlHelper = VALRELIO.Studio.Controls.Editor.Page.ListControlHelper;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public class ToolbarCategoryEditorCtrl : BasePagePartEditor
    {
        public ToolbarCategoryEditorCtrl()
        {
            InitializeComponent();

            // Gives the alignment combo an initial source so it has items before any model is
            // loaded; ModelToUI later replaces it with its own three-item list.
            ListControlHelper.Init(combButtonAlign, ComboBoxDataSourceRegistry.AlignType_Source, false);
        }

        /// <summary>
        /// 将元数据模型转换为UI编辑器。
        /// </summary>
        /// <param name="editorModel">编辑器的元数据模型。</param>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            tcInfo = new VALRELIO.Runtime.Metadata.Model.BizForm.BizToolbarCategoryInfo(editorModel as ToolbarCategoryInfo);

            // Bindings are cleared first because ModelToUI can run again on the same control, and
            // adding a second binding to the same Text property throws.
            tlCategory.DataBindings.Clear();
            // An inherited category keeps its name from the base definition, so the name is copied
            // once and locked instead of bound; otherwise edits flow back into tcInfo.Name.
            if (((IInheritSupport)tcInfo.TargetCategory).IsInherited)
            {
                tlCategory.Text = tcInfo.Name;
                tlCategory.ReadOnly = true;
            }
            else
            {
                tlCategory.DataBindings.Add("Text", tcInfo, "Name");
                tlCategory.ReadOnly = false;
            }
            List<ListBoxItemModel> list = null;

            list = new List<ListBoxItemModel>()
            {
                new ListBoxItemModel()
                {
                    Text= "普通工具栏",  Value = BizToolbarCategoryType.Normal
                },
                new ListBoxItemModel()
                {
                    Text= "分页工具栏",  Value = BizToolbarCategoryType.Page
                 },
                new ListBoxItemModel()
                {
                    Text= "命令工具栏",  Value = BizToolbarCategoryType.Command
                 }
            };
            // The items must be in place before SelectedValue is bound, so the bound CategoryType
            // can be matched to one of the three values.
            ListControlHelper.Init(combToolbarType, list, false);
            mlecTitle.Context = this.Context;
            mlecTitle.BindingField = tcInfo.Text;
            combToolbarType.DataBindings.Clear();
            this.combToolbarType.DataBindings.Add("SelectedValue", tcInfo, "CategoryType");
            // SelectedValue is null when no item matches, and then Enabled is left as it was. For
            // example, a CategoryType of Page gives false, while Normal or Command gives true.
            if (combToolbarType.SelectedValue != null)
            {
                combButtonAlign.Enabled = !combToolbarType.SelectedValue.Equals(BizToolbarCategoryType.Page);
            }
            List<ListBoxItemModel> list1 = new List<ListBoxItemModel>()
            {
                new ListBoxItemModel()
                {
                    Text= "居左",  Value = BizToolbarAlignType.Left
                },
                new ListBoxItemModel()
                {
                    Text= "居中",  Value = BizToolbarAlignType.Center
                 },
                new ListBoxItemModel()
                {
                    Text= "居右",  Value = BizToolbarAlignType.Right
                 }
            };
            ListControlHelper.Init(combButtonAlign, list1, false);
            combButtonAlign.DataBindings.Clear();
            combButtonAlign.DataBindings.Add("SelectedValue", tcInfo, "AlignType");
        }

        /// <summary>
        /// Wrapper created by ModelToUI and used as the data source of this editor's bindings; it
        /// is null until the first load.
        /// </summary>
        private VALRELIO.Runtime.Metadata.Model.BizForm.IBizToolbarCategoryInfo tcInfo;

        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);

            // The name box is locked whatever readOnly is; only the alignment combo's state is
            // recomputed when editing is allowed.
            tlCategory.ReadOnly = true;
            if (!readOnly && combToolbarType.SelectedValue != null)
            {
                var b = !combToolbarType.SelectedValue.Equals(BizToolbarCategoryType.Page);
                combButtonAlign.Enabled = b;
            }
        }

        /// <summary>
        /// 获取页面部件的元数据模型ID。
        /// </summary>
        /// <returns>页面部件的元数据模型ID。</returns>
        public override string GetPagePartID()
        {
            // Returns the full name of ToolbarCategoryInfo, the model type this editor is keyed
            // to.
            return typeof(ToolbarCategoryInfo).FullName;
        }

        /// <summary>
        /// Keeps the alignment combo in step with user changes and with changes pushed in by the
        /// CategoryType binding.
        /// </summary>
        private void combToolbarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combToolbarType.SelectedValue != null)
                combButtonAlign.Enabled = !combToolbarType.SelectedValue.Equals(BizToolbarCategoryType.Page);
        }

        #region Component Designer generated code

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.tlCategory = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.combToolbarType = new System.Windows.Forms.ComboBox();
            this.combButtonAlign = new System.Windows.Forms.ComboBox();
            this.mlecTitle = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "标题:";
            // 
            // tlCategory
            // 
            this.tlCategory.Location = new System.Drawing.Point(16, 33);
            this.tlCategory.Name = "tlCategory";
            this.tlCategory.ReadOnly = true;
            this.tlCategory.Size = new System.Drawing.Size(174, 21);
            this.tlCategory.TabIndex = 36;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(14, 18);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(35, 12);
            this.Label1.TabIndex = 35;
            this.Label1.Text = "名称:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "工具栏类型:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 41;
            this.label4.Text = "按钮对齐:";
            // 
            // combToolbarType
            // 
            this.combToolbarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combToolbarType.FormattingEnabled = true;
            this.combToolbarType.Items.AddRange(new object[] {
            "普通工具栏",
            "命令工具栏"});
            this.combToolbarType.Location = new System.Drawing.Point(16, 158);
            this.combToolbarType.Name = "combToolbarType";
            this.combToolbarType.Size = new System.Drawing.Size(173, 20);
            this.combToolbarType.TabIndex = 42;
            this.combToolbarType.SelectedIndexChanged += new System.EventHandler(this.combToolbarType_SelectedIndexChanged);
            // 
            // combButtonAlign
            // 
            this.combButtonAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combButtonAlign.FormattingEnabled = true;
            this.combButtonAlign.Items.AddRange(new object[] {
            "居左",
            "居中",
            "居右"});
            this.combButtonAlign.Location = new System.Drawing.Point(16, 207);
            this.combButtonAlign.Name = "combButtonAlign";
            this.combButtonAlign.Size = new System.Drawing.Size(173, 20);
            this.combButtonAlign.TabIndex = 43;
            // 
            // mlecTitle
            // 
            this.mlecTitle.BindingField = null;
            this.mlecTitle.Context = null;
            this.mlecTitle.IsReadOnlyMode = false;
            this.mlecTitle.Location = new System.Drawing.Point(16, 106);
            this.mlecTitle.Margin = new System.Windows.Forms.Padding(0);
            this.mlecTitle.MultiLine = true;
            this.mlecTitle.Name = "mlecTitle";
            this.mlecTitle.Size = new System.Drawing.Size(173, 28);
            this.mlecTitle.TabIndex = 44;
            // 
            // ToolbarCategoryEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mlecTitle);
            this.Controls.Add(this.combButtonAlign);
            this.Controls.Add(this.combToolbarType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tlCategory);
            this.Controls.Add(this.Label1);
            this.Name = "ToolbarCategoryEditorCtrl";
            this.Size = new System.Drawing.Size(206, 403);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tlCategory;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox combToolbarType;
        private System.Windows.Forms.ComboBox combButtonAlign;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mlecTitle;


    }
}
