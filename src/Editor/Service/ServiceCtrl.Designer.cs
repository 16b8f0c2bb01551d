namespace VALRELIO.Studio.Controls.Editor.Service
{
    partial class ServiceCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceCtrl));
            this.tcService = new System.Windows.Forms.TabControl();
            this.tpServiceInfo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.serviceBaseInfoCtrl1 = new ServiceBaseInfoCtrl();
            this.tpOperationList = new System.Windows.Forms.TabPage();
            this.operationsCtrl1 = new OperationsCtrl();
            this.tpEvent = new System.Windows.Forms.TabPage();
            this.eventsCtrl1 = new EventsCtrl();
            this.tcService.SuspendLayout();
            this.tpServiceInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpOperationList.SuspendLayout();
            this.tpEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcService
            // 
            this.tcService.Controls.Add(this.tpServiceInfo);
            this.tcService.Controls.Add(this.tpOperationList);
            this.tcService.Controls.Add(this.tpEvent);
            resources.ApplyResources(this.tcService, "tcService");
            this.tcService.Name = "tcService";
            this.tcService.SelectedIndex = 0;
            // 
            // tpServiceInfo
            // 
            this.tpServiceInfo.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tpServiceInfo, "tpServiceInfo");
            this.tpServiceInfo.Name = "tpServiceInfo";
            this.tpServiceInfo.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.extDataCtrl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.descriptionCtrl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.serviceBaseInfoCtrl1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // extDataCtrl1
            // 
            resources.ApplyResources(this.extDataCtrl1, "extDataCtrl1");
            this.extDataCtrl1.Name = "extDataCtrl1";
            // 
            // descriptionCtrl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionCtrl1, 2);
            resources.ApplyResources(this.descriptionCtrl1, "descriptionCtrl1");
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            // 
            // serviceBaseInfoCtrl1
            // 
            resources.ApplyResources(this.serviceBaseInfoCtrl1, "serviceBaseInfoCtrl1");
            this.serviceBaseInfoCtrl1.Name = "serviceBaseInfoCtrl1";
            // 
            // tpOperationList
            // 
            this.tpOperationList.Controls.Add(this.operationsCtrl1);
            resources.ApplyResources(this.tpOperationList, "tpOperationList");
            this.tpOperationList.Name = "tpOperationList";
            this.tpOperationList.UseVisualStyleBackColor = true;
            // 
            // operationsCtrl1
            // 
            resources.ApplyResources(this.operationsCtrl1, "operationsCtrl1");
            this.operationsCtrl1.Name = "operationsCtrl1";
            // 
            // tpEvent
            // 
            this.tpEvent.Controls.Add(this.eventsCtrl1);
            resources.ApplyResources(this.tpEvent, "tpEvent");
            this.tpEvent.Name = "tpEvent";
            this.tpEvent.UseVisualStyleBackColor = true;
            // 
            // eventsCtrl1
            // 
            resources.ApplyResources(this.eventsCtrl1, "eventsCtrl1");
            this.eventsCtrl1.Name = "eventsCtrl1";
            // 
            // ServiceCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcService);
            this.Name = "ServiceCtrl";
            this.tcService.ResumeLayout(false);
            this.tpServiceInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tpOperationList.ResumeLayout(false);
            this.tpEvent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tcService;
        private System.Windows.Forms.TabPage tpServiceInfo;
        private System.Windows.Forms.TabPage tpOperationList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VALRELIO.Studio.Controls.Common.ExtDataCtrl extDataCtrl1;
        private VALRELIO.Studio.Controls.Common.DescriptionCtrl descriptionCtrl1;
        private ServiceBaseInfoCtrl serviceBaseInfoCtrl1;
        private OperationsCtrl operationsCtrl1;
        private System.Windows.Forms.TabPage tpEvent;
        private EventsCtrl eventsCtrl1;
    }
}
