/*
 * Tab editor for an entity, with a basic-info tab using ServiceBaseInfoCtrl and a property tab
 * using PocoPropertyEditorCtrl. After the base class loads the model, ModelToUI registers which
 * tab holds each metadata path. The entity's property collection maps to the property tab. The
 * name, full name, namespace and system version paths map to the basic-info tab.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Service;

namespace VALRELIO.Studio.Controls.Editor.Poco
{
    /// <summary>
    /// POCO 编辑器: 基本信息(名称、命名空间、版本、别名)和属性(含描述、扩展数据)两页
    /// </summary>
    public class PocoCtrl : TabContainerBaseCtrl
    {
        public PocoCtrl()
        {
            InitializeComponent();
        }

        private IContainer components;
        private TabControl tcPoco;
        private TabPage tpBaseInfo;
        private TabPage tpProperty;
        private ServiceBaseInfoCtrl baseInfoCtrl1;
        private PocoPropertyEditorCtrl pocoPropertyEditorCtrl1;

        #region Overridden TabContainerCtrl
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            IEntityInfo entity = (IEntityInfo)editorModel;
            RegistTabPage(entity.Properties.ObjectPath, tpProperty);
            RegistTabPage("/Name", tpBaseInfo);
            RegistTabPage("/FullName", tpBaseInfo);
            RegistTabPage("/Namespace", tpBaseInfo);
            RegistTabPage("/SysVersion", tpBaseInfo);
        }

        /// <summary>
        /// The tab control the base class works with when it switches to a registered page.
        /// </summary>
        protected override TabControl TabContainer
        {
            get { return tcPoco; }
        }
        #endregion

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, when one exists, before base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tcPoco = new System.Windows.Forms.TabControl();
            this.tpBaseInfo = new System.Windows.Forms.TabPage();
            this.baseInfoCtrl1 = new VALRELIO.Studio.Controls.Editor.Service.ServiceBaseInfoCtrl();
            this.tpProperty = new System.Windows.Forms.TabPage();
            this.pocoPropertyEditorCtrl1 = new PocoPropertyEditorCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tcPoco.SuspendLayout();
            this.tpBaseInfo.SuspendLayout();
            this.tpProperty.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcPoco
            // 
            this.tcPoco.Controls.Add(this.tpBaseInfo);
            this.tcPoco.Controls.Add(this.tpProperty);
            this.tcPoco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPoco.Name = "tcPoco";
            this.tcPoco.SelectedIndex = 0;
            this.tcPoco.TabIndex = 0;
            // 
            // tpBaseInfo
            // 
            this.tpBaseInfo.Controls.Add(this.baseInfoCtrl1);
            this.tpBaseInfo.Name = "tpBaseInfo";
            this.tpBaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpBaseInfo.TabIndex = 0;
            this.tpBaseInfo.Text = "基本信息";
            this.tpBaseInfo.UseVisualStyleBackColor = true;
            // 
            // baseInfoCtrl1
            // 
            this.baseInfoCtrl1.Context = null;
            this.baseInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.baseInfoCtrl1.Size = new System.Drawing.Size(549, 110);
            this.baseInfoCtrl1.IsReadOnlyMode = false;
            this.baseInfoCtrl1.Name = "baseInfoCtrl1";
            this.baseInfoCtrl1.TabIndex = 0;
            // 
            // tpProperty
            // 
            this.tpProperty.Controls.Add(this.pocoPropertyEditorCtrl1);
            this.tpProperty.Name = "tpProperty";
            this.tpProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tpProperty.TabIndex = 1;
            this.tpProperty.Text = "属性";
            this.tpProperty.UseVisualStyleBackColor = true;
            // 
            // pocoPropertyEditorCtrl1
            // 
            this.pocoPropertyEditorCtrl1.Context = null;
            this.pocoPropertyEditorCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pocoPropertyEditorCtrl1.IsReadOnlyMode = false;
            this.pocoPropertyEditorCtrl1.Name = "pocoPropertyEditorCtrl1";
            this.pocoPropertyEditorCtrl1.TabIndex = 0;
            // 
            // PocoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcPoco);
            this.Name = "PocoCtrl";
            this.Size = new System.Drawing.Size(557, 413);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tcPoco.ResumeLayout(false);
            this.tpBaseInfo.ResumeLayout(false);
            this.tpProperty.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
