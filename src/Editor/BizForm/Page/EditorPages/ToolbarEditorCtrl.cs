/*
 * Edits the layout of a toolbar view on a business form page. ModelToUI wraps the view in a
 * BizToolbarViewInfo and binds the title, width, height and the two auto flags to that wrapper. It
 * binds the header and hidden flags directly to the view's Header and Hidden properties. A width
 * or height box is read-only while its auto checkbox is checked; the CheckedChanged handlers keep
 * it that way, and DoSetReadOnly restores it when editing resumes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Extensibility;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page.EditorPages
{
    public class ToolbarEditorCtrl : BasePagePartEditor
    {
        public ToolbarEditorCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 将元数据模型转换为UI编辑器。
        /// </summary>
        /// <param name="editorModel">编辑器的元数据模型。</param>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            IBizToolbarViewInfo toolbarViewInfo = new BizToolbarViewInfo(BizPage as BizPageInfo, editorModel as IBaseView);
            mlecFieldLabel.Context = this.Context;
            mlecFieldLabel.BindingField = toolbarViewInfo.Text;

            this.chkShowHead.DataBindings.Clear();
            // OnPropertyChanged writes the header flag to the property's Value as soon as the box
            // is clicked, not when the control loses focus and validates.
            this.chkShowHead.DataBindings.Add("Checked",
                                              toolbarViewInfo.TargetView.Properties["Header"],
                                              "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Each binding is cleared before being added because ModelToUI can run again, and a
            // second binding to the same property throws.
            this.nudHeight.DataBindings.Clear();
            this.nudHeight.DataBindings.Add("Value", toolbarViewInfo, "Height");
            this.nudWidth.DataBindings.Clear();
            this.nudWidth.DataBindings.Add("Value", toolbarViewInfo, "Width");

            this.cbAutoHeight.DataBindings.Clear();
            // Binding Checked can raise CheckedChanged, which makes the matching number box's
            // ReadOnly follow the loaded auto flag.
            this.cbAutoHeight.DataBindings.Add("Checked", toolbarViewInfo, "AutoHeight");
            this.cbAutoWidth.DataBindings.Clear();
            this.cbAutoWidth.DataBindings.Add("Checked", toolbarViewInfo, "AutoWidth");

            this.cbHidden.DataBindings.Clear();
            this.cbHidden.DataBindings.Add("Checked",
                toolbarViewInfo.TargetView.Properties["Hidden"],
                    "Value");
            // Index 0 is the Hidden binding just added, since the collection was cleared two steps
            // earlier.
            this.cbHidden.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        private void cbAutoWidth_CheckedChanged(object sender, EventArgs e)
        {
            // Checking auto width locks the width box; unchecking it allows a width to be typed
            // again.
            this.nudWidth.ReadOnly = this.cbAutoWidth.Checked;
        }

        private void cbAutoHight_CheckedChanged(object sender, EventArgs e)
        {
            this.nudHeight.ReadOnly = this.cbAutoHeight.Checked;
        }

        protected override void DoSetReadOnly(bool readOnly)
        {
            base.DoSetReadOnly(readOnly);
            // When editing is allowed, the width and height boxes follow their auto checkboxes
            // again rather than whatever the base handling set.
            if (!readOnly)
            {
                nudWidth.ReadOnly = this.cbAutoWidth.Checked;
                nudHeight.ReadOnly = this.cbAutoHeight.Checked;
            }
        }

        /// <summary>
        /// 获取页面部件的元数据模型ID。
        /// </summary>
        /// <returns>页面部件的元数据模型ID。</returns>
        public override string GetPagePartID()
        {
            // Returns the full name of ToolbarViewInfo, the model type this editor is keyed to,
            // though ModelToUI reads the model as an IBaseView.
            return typeof(ToolbarViewInfo).FullName;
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
            this.Label1 = new System.Windows.Forms.Label();
            this.cbHidden = new System.Windows.Forms.CheckBox();
            this.cbAutoWidth = new System.Windows.Forms.CheckBox();
            this.cbAutoHeight = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudWidth = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.nudHeight = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.chkShowHead = new System.Windows.Forms.CheckBox();
            this.mlecFieldLabel = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(20, 82);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(35, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "宽度:";
            // 
            // cbHidden
            // 
            this.cbHidden.AutoSize = true;
            this.cbHidden.Location = new System.Drawing.Point(22, 212);
            this.cbHidden.Name = "cbHidden";
            this.cbHidden.Size = new System.Drawing.Size(48, 16);
            this.cbHidden.TabIndex = 44;
            this.cbHidden.Text = "隐藏";
            this.cbHidden.UseVisualStyleBackColor = true;
            // 
            // cbAutoWidth
            // 
            this.cbAutoWidth.AutoSize = true;
            this.cbAutoWidth.Checked = true;
            this.cbAutoWidth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoWidth.Location = new System.Drawing.Point(76, 81);
            this.cbAutoWidth.Name = "cbAutoWidth";
            this.cbAutoWidth.Size = new System.Drawing.Size(48, 16);
            this.cbAutoWidth.TabIndex = 45;
            this.cbAutoWidth.Text = "自动";
            this.cbAutoWidth.UseVisualStyleBackColor = true;
            this.cbAutoWidth.CheckedChanged += new System.EventHandler(this.cbAutoWidth_CheckedChanged);
            // 
            // cbAutoHeight
            // 
            this.cbAutoHeight.AutoSize = true;
            this.cbAutoHeight.Checked = true;
            this.cbAutoHeight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoHeight.Location = new System.Drawing.Point(76, 147);
            this.cbAutoHeight.Name = "cbAutoHeight";
            this.cbAutoHeight.Size = new System.Drawing.Size(48, 16);
            this.cbAutoHeight.TabIndex = 48;
            this.cbAutoHeight.Text = "自动";
            this.cbAutoHeight.UseVisualStyleBackColor = true;
            this.cbAutoHeight.CheckedChanged += new System.EventHandler(this.cbAutoHight_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "高度:";
            // 
            // nudWidth
            // 
            this.nudWidth.CountDot = 0;
            this.nudWidth.EnableValidMinMaxValue = false;
            this.nudWidth.Location = new System.Drawing.Point(22, 113);
            this.nudWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudWidth.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.ReadOnly = true;
            this.nudWidth.Size = new System.Drawing.Size(168, 21);
            this.nudWidth.TabIndex = 70;
            this.nudWidth.Text = "0";
            this.nudWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nudHeight
            // 
            this.nudHeight.CountDot = 0;
            this.nudHeight.EnableValidMinMaxValue = false;
            this.nudHeight.Location = new System.Drawing.Point(23, 174);
            this.nudHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudHeight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.ReadOnly = true;
            this.nudHeight.Size = new System.Drawing.Size(167, 21);
            this.nudHeight.TabIndex = 69;
            this.nudHeight.Text = "0";
            this.nudHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // chkShowHead
            // 
            this.chkShowHead.AutoSize = true;
            this.chkShowHead.Location = new System.Drawing.Point(75, 17);
            this.chkShowHead.Name = "chkShowHead";
            this.chkShowHead.Size = new System.Drawing.Size(72, 16);
            this.chkShowHead.TabIndex = 76;
            this.chkShowHead.Text = "显示标题";
            this.chkShowHead.UseVisualStyleBackColor = true;
            // 
            // mlecFieldLabel
            // 
            this.mlecFieldLabel.BindingField = null;
            this.mlecFieldLabel.Context = null;
            this.mlecFieldLabel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mlecFieldLabel.IsReadOnlyMode = false;
            this.mlecFieldLabel.Location = new System.Drawing.Point(21, 40);
            this.mlecFieldLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mlecFieldLabel.MultiLine = false;
            this.mlecFieldLabel.Name = "mlecFieldLabel";
            this.mlecFieldLabel.Size = new System.Drawing.Size(169, 28);
            this.mlecFieldLabel.TabIndex = 75;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 74;
            this.label4.Text = "标题：";
            // 
            // ToolbarEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkShowHead);
            this.Controls.Add(this.mlecFieldLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.cbAutoHeight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAutoWidth);
            this.Controls.Add(this.cbHidden);
            this.Controls.Add(this.Label1);
            this.Name = "ToolbarEditorCtrl";
            this.Size = new System.Drawing.Size(206, 403);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.CheckBox cbHidden;
        private System.Windows.Forms.CheckBox cbAutoWidth;
        private System.Windows.Forms.CheckBox cbAutoHeight;
        private System.Windows.Forms.Label label2;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudWidth;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudHeight;
        private System.Windows.Forms.CheckBox chkShowHead;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl mlecFieldLabel;
        private System.Windows.Forms.Label label4;
    }
}
