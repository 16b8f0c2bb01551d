namespace VALRELIO.Studio.Controls.Editor.Poco
{
    partial class PocoPropertyEditorCtrl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PocoPropertyEditorCtrl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tvProperties = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlProperty = new System.Windows.Forms.Panel();
            this.propertyExtData = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.propertyDesc = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Entity");
            this.imageList1.Images.SetKeyName(1, "Property");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.descriptionCtrl1);
            this.splitContainer1.Panel1.Controls.Add(this.extDataCtrl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tvProperties);
            this.groupBox2.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tvProperties
            // 
            this.tvProperties.CurrentNode = null;
            resources.ApplyResources(this.tvProperties, "tvProperties");
            this.tvProperties.DragDropSupport = null;
            this.tvProperties.MultiSelect = true;
            this.tvProperties.Name = "tvProperties";
            this.tvProperties.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvProperties.TreeProvider = null;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // descriptionCtrl1
            // 
            this.descriptionCtrl1.Context = null;
            resources.ApplyResources(this.descriptionCtrl1, "descriptionCtrl1");
            this.descriptionCtrl1.IsReadOnlyMode = false;
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            // 
            // extDataCtrl1
            // 
            this.extDataCtrl1.Context = null;
            resources.ApplyResources(this.extDataCtrl1, "extDataCtrl1");
            this.extDataCtrl1.IsReadOnlyMode = false;
            this.extDataCtrl1.Name = "extDataCtrl1";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pnlProperty);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.propertyExtData);
            this.splitContainer2.Panel2.Controls.Add(this.propertyDesc);
            // 
            // pnlProperty
            // 
            resources.ApplyResources(this.pnlProperty, "pnlProperty");
            this.pnlProperty.Name = "pnlProperty";
            // 
            // propertyExtData
            // 
            this.propertyExtData.Context = null;
            resources.ApplyResources(this.propertyExtData, "propertyExtData");
            this.propertyExtData.IsReadOnlyMode = false;
            this.propertyExtData.Name = "propertyExtData";
            // 
            // propertyDesc
            // 
            this.propertyDesc.Context = null;
            resources.ApplyResources(this.propertyDesc, "propertyDesc");
            this.propertyDesc.IsReadOnlyMode = false;
            this.propertyDesc.Name = "propertyDesc";
            // 
            // PocoPropertyEditorCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PocoPropertyEditorCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvProperties;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl descriptionCtrl1;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl extDataCtrl1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel pnlProperty;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl propertyExtData;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl propertyDesc;
    }
}
