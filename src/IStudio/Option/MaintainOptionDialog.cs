/*
 * Lets the user edit an application setup directory and an application address split across host
 * and port boxes. Every edit is mirrored into the applicationSetupDir and applicationUrl fields
 * that the public properties return. Each TextChanged handler rejects invalid path characters by
 * restoring the stored value, rebuilds the host:port string and then re-runs validation, which
 * enables OK only when all three boxes are nonblank. The test button sends an HTTP request to the
 * stored address and reports the outcome in the red prompt label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Net;
using System.IO;

using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;
using System.Net.Sockets;

namespace VALRELIO.Studio.Controls.IStudio.Option
{
    public class MaintainOptionDialog : StudioForm
    {
        /// <summary>
        /// Applied in Initialize, overriding the width set from resources.
        /// </summary>
        private const int FORM_INIT_WIDTH = 629;

        private string applicationSetupDir;
        private string applicationUrl;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlClient;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private TreeViewCtrl treeViewCtrl1;
        internal System.Windows.Forms.TextBox tbPortNum;
        private System.Windows.Forms.Button btnAppTest;
        private System.Windows.Forms.Button btnSelectAppSetupDir;
        internal System.Windows.Forms.Label lblAppUrlPrefix;
        internal System.Windows.Forms.TextBox tbAddress;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblAppUrl;
        internal System.Windows.Forms.TextBox tbAppSetupDir;
        internal System.Windows.Forms.Label lblAppSetupDir;
        internal System.Windows.Forms.Label lblColon;
        private System.Windows.Forms.Label lblCommon;

        /// <summary>
        /// InitializeComponent must run before Initialize, because Initialize writes into the boxes
        /// and thereby fires the TextChanged handlers that rewrite both fields.
        /// </summary>
        public MaintainOptionDialog(string applicationSetupDir, string applicationUrl)
        {
            InitializeComponent();
            this.applicationSetupDir = applicationSetupDir;
            this.applicationUrl = applicationUrl;
            Initialize();
        }

        public string ApplicationSetupDir
        {
            get { return applicationSetupDir; }
        }

        public string ApplicationUrl
        {
            get { return applicationUrl; }
        }

        private void Initialize()
        {
            this.Width = FORM_INIT_WIDTH;
            tbAppSetupDir.Text = applicationSetupDir;
            // Only the first and last colon-separated parts are used, so "a:b:c" gives host "a"
            // and port "c". Without a colon both boxes stay blank and validation reports the
            // missing address. While the host box is filled, the port box is still empty, so its
            // handler takes the port from the stored URL: "localhost:8080" is rebuilt as
            // "localhost:8080".
            if (applicationUrl.Contains(":"))
            {
                tbAddress.Text = applicationUrl.Split(':').First();
                tbPortNum.Text = applicationUrl.Split(':').Last();
            }
            btnOK.Enabled = false;
            ValidateOptionInfo();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first box that is blank after trimming,
        /// whose message is shown with OK left disabled. Only when all three boxes are nonblank is
        /// the prompt cleared and OK enabled.
        /// </summary>
        private void ValidateOptionInfo()
        {
            btnOK.Enabled = false;
            if (string.IsNullOrEmpty(tbAppSetupDir.Text.Trim()))
            {
                lblPrompt.Text = "应用安装目录为空，请输入";
                return; 
            }
            if (string.IsNullOrEmpty(tbAddress.Text.Trim()))
            {
                lblPrompt.Text = "应用程序地址为空，请输入";
                return;
            }
            if (string.IsNullOrEmpty(tbPortNum.Text.Trim()))
            {
                lblPrompt.Text = "应用程序地址中的端口号为空，请输入";
                return;
            }
            lblPrompt.Text = "";
            btnOK.Enabled = true;
        }

        private string GetFolderPath()
        {
            FolderSelectDialog dialog = new FolderSelectDialog();
            dialog.DisplayDialog();
            return dialog.Path;
        }

        /// <summary>
        /// Uses the stored applicationUrl, not the boxes. A 200 response reports success, and any
        /// other status that completes reports the check-site message. Error statuses, which make
        /// GetResponse throw a WebException, and any other exception fall into the generic failure
        /// message.
        /// </summary>
        private void TestWebSite()
        {
            try
            {
                string url = string.Format("http://{0}", applicationUrl);
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                    {
                        lblPrompt.Text = "测试成功！";
                    }
                    else
                        lblPrompt.Text = "测试失败，请检查站点！";
                }
            }
            catch
            {
                lblPrompt.Text = "测试失败！";
            }
        }

        #region 控件事件处理
        private void tbAppSetupDir_TextChanged(object sender, EventArgs e)
        {
            string temp = tbAppSetupDir.Text.Trim();
            // Restoring the stored value fires this handler again with the old text.
            if (temp.IndexOfAny(Path.GetInvalidPathChars()) > -1)
            {
                UIUtils.ShowError("【应用安装目录】包涵非法字符!"); 
                tbAppSetupDir.Text = applicationSetupDir;
                return;
            }
            applicationSetupDir = temp;
            ValidateOptionInfo();
        }

        /// <summary>
        /// Wired to the host box. A blank port box keeps the stored port, e.g. with the stored
        /// value "old:8080" and a blank port box, typing "new" yields "new:8080".
        /// </summary>
        private void tbAppUrl_TextChanged(object sender, EventArgs e)
        {
            tbAddress.Text.Trim();
            if (tbAddress.Text.IndexOfAny(Path.GetInvalidPathChars()) > -1)
            {
                UIUtils.ShowError("【应用程序地址】包涵非法字符!");
                tbAddress.Text = applicationUrl.Split(':').First();
                return;
            }
            string portNumber = tbPortNum.Text.Trim();
            if (string.IsNullOrEmpty(portNumber))
            {
                portNumber = applicationUrl.Split(':').Last(); 
            }
            applicationUrl = string.Format("{0}:{1}", tbAddress.Text.Trim(), portNumber);
            ValidateOptionInfo();
        }

        /// <summary>
        /// Mirror of the host handler: a blank host box keeps the stored host, e.g. with the stored
        /// value "srv:80", typing "81" yields "srv:81".
        /// </summary>
        private void tbPortNum_TextChanged(object sender, EventArgs e)
        {
            tbPortNum.Text.Trim();
            if (tbPortNum.Text.IndexOfAny(Path.GetInvalidPathChars()) > -1)
            {
                UIUtils.ShowError("【应用程序地址】端口号包涵非法字符!");
                tbPortNum.Text = applicationUrl.Split(':').Last();
                return;
            }
            string address = tbAddress.Text.Trim();
            if (string.IsNullOrEmpty(address))
            {
                address = applicationUrl.Split(':').First();
            }
            applicationUrl = string.Format("{0}:{1}", address, tbPortNum.Text.Trim());
            ValidateOptionInfo();
        }

        /// <summary>
        /// The local variable shadows the field. The field is updated only indirectly, because
        /// writing the box fires tbAppSetupDir_TextChanged, and an empty or null result is treated
        /// as no selection.
        /// </summary>
        private void btnSelectAppSetupDir_Click(object sender, EventArgs e)
        {
            string applicationSetupDir=GetFolderPath();
            if (!string.IsNullOrEmpty(applicationSetupDir))
            {
                tbAppSetupDir.Text = applicationSetupDir;
            }
        }

        private void btnAppTest_Click(object sender, EventArgs e)
        {
            TestWebSite();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and texts come from the resource file. The host box's TextChanged is wired to
        /// tbAppUrl_TextChanged, and OK and Cancel close the dialog through their DialogResult
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintainOptionDialog));
            this.pnlClient = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblCommon = new System.Windows.Forms.Label();
            this.treeViewCtrl1 = new TreeViewCtrl();
            this.lblColon = new System.Windows.Forms.Label();
            this.tbPortNum = new System.Windows.Forms.TextBox();
            this.btnAppTest = new System.Windows.Forms.Button();
            this.btnSelectAppSetupDir = new System.Windows.Forms.Button();
            this.lblAppUrlPrefix = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAppUrl = new System.Windows.Forms.Label();
            this.tbAppSetupDir = new System.Windows.Forms.TextBox();
            this.lblAppSetupDir = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.pnlClient, "pnlClient");
            this.pnlClient.Name = "pnlClient";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblCommon);
            this.splitContainer1.Panel1.Controls.Add(this.treeViewCtrl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblColon);
            this.splitContainer1.Panel2.Controls.Add(this.tbPortNum);
            this.splitContainer1.Panel2.Controls.Add(this.btnAppTest);
            this.splitContainer1.Panel2.Controls.Add(this.btnSelectAppSetupDir);
            this.splitContainer1.Panel2.Controls.Add(this.lblAppUrlPrefix);
            this.splitContainer1.Panel2.Controls.Add(this.tbAddress);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.lblAppUrl);
            this.splitContainer1.Panel2.Controls.Add(this.tbAppSetupDir);
            this.splitContainer1.Panel2.Controls.Add(this.lblAppSetupDir);
            // 
            // lblCommon
            // 
            resources.ApplyResources(this.lblCommon, "lblCommon");
            this.lblCommon.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblCommon.Name = "lblCommon";
            // 
            // treeViewCtrl1
            // 
            this.treeViewCtrl1.CurrentNode = null;
            resources.ApplyResources(this.treeViewCtrl1, "treeViewCtrl1");
            this.treeViewCtrl1.DragDropSupport = null;
            this.treeViewCtrl1.MultiSelect = true;
            this.treeViewCtrl1.Name = "treeViewCtrl1";
            this.treeViewCtrl1.SelectedNodes = new INodeModel[0];
            this.treeViewCtrl1.TreeProvider = null;
            // 
            // lblColon
            // 
            resources.ApplyResources(this.lblColon, "lblColon");
            this.lblColon.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblColon.Name = "lblColon";
            // 
            // tbPortNum
            // 
            resources.ApplyResources(this.tbPortNum, "tbPortNum");
            this.tbPortNum.Name = "tbPortNum";
            this.tbPortNum.TextChanged += new System.EventHandler(this.tbPortNum_TextChanged);
            // 
            // btnAppTest
            // 
            resources.ApplyResources(this.btnAppTest, "btnAppTest");
            this.btnAppTest.Name = "btnAppTest";
            this.btnAppTest.UseVisualStyleBackColor = true;
            this.btnAppTest.Click += new System.EventHandler(this.btnAppTest_Click);
            // 
            // btnSelectAppSetupDir
            // 
            resources.ApplyResources(this.btnSelectAppSetupDir, "btnSelectAppSetupDir");
            this.btnSelectAppSetupDir.Name = "btnSelectAppSetupDir";
            this.btnSelectAppSetupDir.UseVisualStyleBackColor = true;
            this.btnSelectAppSetupDir.Click += new System.EventHandler(this.btnSelectAppSetupDir_Click);
            // 
            // lblAppUrlPrefix
            // 
            resources.ApplyResources(this.lblAppUrlPrefix, "lblAppUrlPrefix");
            this.lblAppUrlPrefix.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblAppUrlPrefix.Name = "lblAppUrlPrefix";
            // 
            // tbAddress
            // 
            resources.ApplyResources(this.tbAddress, "tbAddress");
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.TextChanged += new System.EventHandler(this.tbAppUrl_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblAppUrl
            // 
            resources.ApplyResources(this.lblAppUrl, "lblAppUrl");
            this.lblAppUrl.Name = "lblAppUrl";
            // 
            // tbAppSetupDir
            // 
            resources.ApplyResources(this.tbAppSetupDir, "tbAppSetupDir");
            this.tbAppSetupDir.Name = "tbAppSetupDir";
            this.tbAppSetupDir.TextChanged += new System.EventHandler(this.tbAppSetupDir_TextChanged);
            // 
            // lblAppSetupDir
            // 
            resources.ApplyResources(this.lblAppSetupDir, "lblAppSetupDir");
            this.lblAppSetupDir.Name = "lblAppSetupDir";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblPrompt);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // lblPrompt
            // 
            resources.ApplyResources(this.lblPrompt, "lblPrompt");
            this.lblPrompt.ForeColor = System.Drawing.Color.Red;
            this.lblPrompt.Name = "lblPrompt";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // MaintainOptionDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaintainOptionDialog";
            this.pnlClient.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
