/*
 * Edits the Description of a metadata object in a group box, through a multi-line, multi-language
 * editor whose binding field is replaced on each model load.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common
{
    public class DescriptionCtrl : StudioModelEditorBaseCtrl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox gbDescription;
        private MultiLanguageEditorCtrl meDescription;
        public DescriptionCtrl()
        {
            InitializeComponent();
        }
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // The model must be an IMetadataObject whose Description is a MultilingualField; any
            // other type makes the casts throw InvalidCastException.
            meDescription.BindingField = (VALRELIO.Runtime.Metadata.Model.MultilingualField)((VALRELIO.Runtime.Metadata.Model.IMetadataObject)editorModel).Description;
        }
        #region Designer Code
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescriptionCtrl));
            this.gbDescription = new System.Windows.Forms.GroupBox();
            this.meDescription = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.gbDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDescription
            // 
            this.gbDescription.Controls.Add(this.meDescription);
            resources.ApplyResources(this.gbDescription, "gbDescription");
            this.gbDescription.Name = "gbDescription";
            this.gbDescription.TabStop = false;
            // 
            // meDescription
            // 
            this.meDescription.BindingField = null;
            resources.ApplyResources(this.meDescription, "meDescription");
            this.meDescription.MultiLine = true;
            this.meDescription.Name = "meDescription";
            // 
            // DescriptionCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDescription);
            this.Name = "DescriptionCtrl";
            this.gbDescription.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
