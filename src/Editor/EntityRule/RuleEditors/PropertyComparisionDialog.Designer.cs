namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    partial class PropertyComparisionDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyComparisionDialog));
            this.pnl_BaseSetting = new System.Windows.Forms.Panel();
            this.ruleBaseSettingsCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.Common.RuleBaseSettingsCtrl();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.pbl_FormActions = new System.Windows.Forms.Panel();
            this.btn_Save = new System.Windows.Forms.Button();
            this.pnl_TriggerEvents = new System.Windows.Forms.Panel();
            this.triggerEventsCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl();
            this.pnl_SpecificSetting = new System.Windows.Forms.Panel();
            this.propertyComparisionCtrl1 = new VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors.PropertyComparisionCtrl();
            this.pnl_BaseSetting.SuspendLayout();
            this.pbl_FormActions.SuspendLayout();
            this.pnl_TriggerEvents.SuspendLayout();
            this.pnl_SpecificSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_BaseSetting
            // 
            this.pnl_BaseSetting.Controls.Add(this.ruleBaseSettingsCtrl1);
            this.pnl_BaseSetting.Location = new System.Drawing.Point(41, 14);
            this.pnl_BaseSetting.Name = "pnl_BaseSetting";
            this.pnl_BaseSetting.Size = new System.Drawing.Size(410, 122);
            this.pnl_BaseSetting.TabIndex = 41;
            // 
            // ruleBaseSettingsCtrl1
            // 
            this.ruleBaseSettingsCtrl1.Context = null;
            this.ruleBaseSettingsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruleBaseSettingsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ruleBaseSettingsCtrl1.IsEditMode = false;
            this.ruleBaseSettingsCtrl1.IsReadOnlyMode = false;
            this.ruleBaseSettingsCtrl1.Location = new System.Drawing.Point(0, 0);
            this.ruleBaseSettingsCtrl1.Name = "ruleBaseSettingsCtrl1";
            this.ruleBaseSettingsCtrl1.PropertyName = VALRELIO.Studio.Controls.Resources.Cmd.texts.cmdidAddToolBarItem;
            this.ruleBaseSettingsCtrl1.Size = new System.Drawing.Size(410, 122);
            this.ruleBaseSettingsCtrl1.SpecifiedRuleCmdId = null;
            this.ruleBaseSettingsCtrl1.TabIndex = 35;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(335, 15);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 37;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // pbl_FormActions
            // 
            this.pbl_FormActions.Controls.Add(this.btn_Save);
            this.pbl_FormActions.Controls.Add(this.btn_Cancel);
            this.pbl_FormActions.Location = new System.Drawing.Point(41, 440);
            this.pbl_FormActions.Name = "pbl_FormActions";
            this.pbl_FormActions.Size = new System.Drawing.Size(410, 41);
            this.pbl_FormActions.TabIndex = 43;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(254, 15);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 36;
            this.btn_Save.Text = "确定";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // pnl_TriggerEvents
            // 
            this.pnl_TriggerEvents.Controls.Add(this.triggerEventsCtrl1);
            this.pnl_TriggerEvents.Location = new System.Drawing.Point(41, 279);
            this.pnl_TriggerEvents.Name = "pnl_TriggerEvents";
            this.pnl_TriggerEvents.Size = new System.Drawing.Size(410, 155);
            this.pnl_TriggerEvents.TabIndex = 42;
            // 
            // triggerEventsCtrl1
            // 
            this.triggerEventsCtrl1.Context = null;
            this.triggerEventsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.triggerEventsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.triggerEventsCtrl1.IsReadOnlyMode = false;
            this.triggerEventsCtrl1.Location = new System.Drawing.Point(0, 0);
            this.triggerEventsCtrl1.Name = "triggerEventsCtrl1";
            this.triggerEventsCtrl1.PersistentEntity = null;
            this.triggerEventsCtrl1.Size = new System.Drawing.Size(410, 155);
            this.triggerEventsCtrl1.TabIndex = 34;
            this.triggerEventsCtrl1.ToolBarEnable = true;
            this.triggerEventsCtrl1.ToolBarVisible = true;
            this.triggerEventsCtrl1.TriggerEvents = null;
            // 
            // pnl_SpecificSetting
            // 
            this.pnl_SpecificSetting.Controls.Add(this.propertyComparisionCtrl1);
            this.pnl_SpecificSetting.Location = new System.Drawing.Point(41, 142);
            this.pnl_SpecificSetting.Name = "pnl_SpecificSetting";
            this.pnl_SpecificSetting.Size = new System.Drawing.Size(410, 131);
            this.pnl_SpecificSetting.TabIndex = 40;
            // 
            // propertyComparisionCtrl1
            // 
            this.propertyComparisionCtrl1.Context = null;
            this.propertyComparisionCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyComparisionCtrl1.FilterProperties = ((System.Collections.Generic.List<string>)(resources.GetObject("propertyComparisionCtrl1.FilterProperties")));
            this.propertyComparisionCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.propertyComparisionCtrl1.IsReadOnlyMode = false;
            this.propertyComparisionCtrl1.Location = new System.Drawing.Point(0, 0);
            this.propertyComparisionCtrl1.Name = "propertyComparisionCtrl1";
            this.propertyComparisionCtrl1.RulePropertyName = null;
            this.propertyComparisionCtrl1.Size = new System.Drawing.Size(410, 131);
            this.propertyComparisionCtrl1.TabIndex = 0;
            // 
            // PropertyComparisionDialog
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(497, 495);
            this.Controls.Add(this.pnl_BaseSetting);
            this.Controls.Add(this.pbl_FormActions);
            this.Controls.Add(this.pnl_TriggerEvents);
            this.Controls.Add(this.pnl_SpecificSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyComparisionDialog";
            this.ShowIcon = false;
            this.Text = "属性比较规则";
            this.pnl_BaseSetting.ResumeLayout(false);
            this.pbl_FormActions.ResumeLayout(false);
            this.pnl_TriggerEvents.ResumeLayout(false);
            this.pnl_SpecificSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_BaseSetting;
        private VALRELIO.Studio.Controls.Editor.EntityRule.Common.RuleBaseSettingsCtrl ruleBaseSettingsCtrl1;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Panel pbl_FormActions;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Panel pnl_TriggerEvents;
        private VALRELIO.Studio.Controls.Editor.EntityRule.Common.TriggerEventsCtrl triggerEventsCtrl1;
        private System.Windows.Forms.Panel pnl_SpecificSetting;
        private PropertyComparisionCtrl propertyComparisionCtrl1;


    }
}
