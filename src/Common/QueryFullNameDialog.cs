/*
 * Asks for a name and a namespace under a fixed prefix, and joins them into a dotted full name. OK
 * stays enabled only while that name passes validation. Every edit in either text box reruns
 * ValidateFullName, which checks the name with the metadata name validator. It then compares the
 * input against the file and folder node names that the query-full-name dialog service reports for
 * the current namespace. Clicking OK with a non-blank name registers the namespace as a
 * multilingual entry in an editable package object and saves that object through the designtime
 * engine.
 */
namespace VALRELIO.Studio.Controls.Common
{
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.Packages;
    using VALRELIO.Studio.Common.Utils;
    using VALRELIO.Studio.Controls.Common.Service;
    using VALRELIO.Studio.Extensibility.Service;
    using VALRELIO.Studio.Metadata.Engine;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Linq;

    public class QueryFullNameDialog : StudioForm
    {
        private const int FORM_INIT_WIDTH = 300;

        private IMetadataDesigntimeEngine _engine = null;
        /// <summary>
        /// Displays the fixed prefix just left of tbNamespace. It starts with zero width, so
        /// tbNamespace keeps its designed position until InitNamespace is set.
        /// </summary>
        private Label _lblInitNamespace = null;

        /// <summary>
        /// ValidateFullName reloads this array from the service on every pass.
        /// </summary>
        private string[] _validateFileNodeNames;
        private string[] _validateFolderNodeNames;

        private IContainer components = null;
        private Panel pnlClient;
        internal TextBox tbName;
        internal Label lblName;
        internal TextBox tbNamespace;
        internal Label lblNamespace;
        private Panel pnlBottom;
        private Button btnCancel;
        private Button btnOK;
        private Label lblPrompt;

        private string _initNamespace = null;
        public string Namespace
        {
            get
            {
                // Joins the prefix and the typed part, then trims dots from both ends. Prefix
                // "A.B" with "C" gives "A.B.C". With an empty box it gives "A.B". A null prefix
                // with "C" gives "C".
                string result = _initNamespace + "." + tbNamespace.Text.Trim();
                return result.Trim(new char[] { '.' });
            }
        }

        public string InitNamespace
        {
            get { return _initNamespace; }
            set
            {
                _initNamespace = value;

                _lblInitNamespace.Text = _initNamespace + ".";
                _lblInitNamespace.AutoSize = false;
                // Toggling AutoSize makes the label re-measure itself for the new text, because
                // its Width is read right below.
                _lblInitNamespace.AutoSize = true;

                // tbNamespace moves right by the prefix width and shrinks by the same amount, so
                // its right edge stays lined up with tbName.
                tbNamespace.Left = tbName.Left + _lblInitNamespace.Width;
                tbNamespace.Width = tbName.Width - _lblInitNamespace.Width;

                //添加初始NameSpace之后长度要加长
                this.Width = FORM_INIT_WIDTH + _lblInitNamespace.Width;
            }
        }

        public string Name_
        {
            get { return tbName.Text.Trim(); }
            set { tbName.Text = value; }
        }

        public string FullName
        {
            get
            {
                // Joins the prefix, the typed namespace and the name with dots. For example,
                // "A.B.C" and "Order" give "A.B.C.Order".
                return Namespace + "." + Name_;
            }
        }

        public string NamePattern { get; set; }

        public QueryFullNameDialog(IMetadataDesigntimeEngine engine)
        {
            InitializeComponent();
            this.Width = FORM_INIT_WIDTH;

            _engine = engine;
            // OK stays disabled until ValidateFullName first succeeds.
            this.btnOK.Enabled = false;

            _lblInitNamespace = new Label();
            _lblInitNamespace.Text = "";
            _lblInitNamespace.Top = this.lblNamespace.Top;
            _lblInitNamespace.Left = this.tbName.Left;
            _lblInitNamespace.Width = 0;

            this.pnlClient.Controls.Add(_lblInitNamespace);
        }

        private bool IsMatch(string s, string pattern)
        {
            // A null or empty pattern matches any string. Otherwise the method runs a regex search
            // on s.
            if (string.IsNullOrEmpty(pattern))
            {
                return true;
            }

            return Regex.IsMatch(s, pattern);
        }

        private void ValidateFullName()
        {
            // OK stays disabled on every early return below, and the prompt shows the message from
            // the first check that fails.
            btnOK.Enabled = false;
            string msg = string.Empty;
            if (string.IsNullOrEmpty(Name_) || string.IsNullOrEmpty(Namespace))
            {
                this.lblPrompt.Text = "";
            }

            if (!MetaNameValidatorUtils.ValidateMetadataName(Name_, out msg, Engine: _engine, Namespace: Namespace))
            {
                this.lblPrompt.Text = msg;
                return;
            }

            IStudioQueryFullNameDialogService service =
                StudioServiceManager.GetService<IStudioQueryFullNameDialogService>();

            // The names are fetched for the current Namespace on every call, so they follow what
            // the user has typed.
            _validateFileNodeNames = service.GetValidateFileNodeNames(Namespace);
            _validateFolderNodeNames = service.GetValidateFolderNodeNames(Namespace);

            // The comparison ignores case. An existing file node "Order" rejects a typed "order".
            if (_validateFileNodeNames != null && _validateFileNodeNames.Length > 0 &&
                _validateFileNodeNames.Any(s => String.Compare(s, Name_, ignoreCase: true) == 0))
            {
                msg = string.Format("父节点下已存在同名的节点{0} ", Name_);
                this.lblPrompt.Text = msg;
                return;
            }

            // Folder names are compared only with the typed namespace part, not with the prefixed
            // Namespace.
            if (_validateFolderNodeNames != null && _validateFolderNodeNames.Length > 0 &&
                _validateFolderNodeNames.Any(s => String.Compare(s, tbNamespace.Text.Trim(), ignoreCase: true) == 0))
            {
                msg = string.Format("父节点下已存在同名的节点{0} ", tbNamespace.Text.Trim());
                this.lblPrompt.Text = msg;
                return;
            }
            lblPrompt.Text = "";
            btnOK.Enabled = true;
        }

        protected virtual bool Validate(out string msg)
        {
            msg = string.Empty;
            return true;
        }

        private void TextBoxChanged(object sender, EventArgs e)
        {
            ValidateFullName();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank name adds nothing. The form still closes afterwards, because btnOK carries
            // DialogResult.OK.
            if (string.IsNullOrEmpty(tbName.Text.Trim()))
            {
                return;
            }
            
            //保存
            _engine.VisitObjects((IRootMetadataObject obj, ref bool cancel) =>
                {
                    // Only package-info objects among the visited Package root objects are
                    // considered.
                    if (obj != null && obj is IPackagesInfo)
                    {
                        // Objects that come from a referenced engine or assembly are skipped.
                        if (!_engine.IsFromRefEngineOrRefAssembly(obj.FullName))
                        {
                            // Adds an entry only when no existing entry has a FullName equal to
                            // Namespace (case-sensitive), so repeated confirmations add no
                            // duplicate.
                            if (!(obj as IPackagesInfo).MultilangualFields.Any(item => Namespace.Equals(item.FullName)))
                            {
                                (obj as IPackagesInfo).MultilangualFields.Add(new PackageItemInfo()
                                {
                                    Name = tbNamespace.Text.Trim(),
                                    FullName = Namespace
                                });
                                _engine.SaveObject(obj);
                                // Sets the visitor's cancel flag once an object has been saved.
                                cancel = true;
                            }
                        }
                    }
                }, Runtime.Metadata.Model.RootObjectType.Package);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QueryFullNameDialog));
            this.pnlClient = new Panel();
            this.tbName = new TextBox();
            this.lblName = new Label();
            this.tbNamespace = new TextBox();
            this.lblNamespace = new Label();
            this.pnlBottom = new Panel();
            this.lblPrompt = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.pnlClient.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.tbName);
            this.pnlClient.Controls.Add(this.lblName);
            this.pnlClient.Controls.Add(this.tbNamespace);
            this.pnlClient.Controls.Add(this.lblNamespace);
            resources.ApplyResources(this.pnlClient, "pnlClient");
            this.pnlClient.Name = "pnlClient";
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.TextChanged += new EventHandler(this.TextBoxChanged);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // tbNamespace
            // 
            resources.ApplyResources(this.tbNamespace, "tbNamespace");
            this.tbNamespace.Name = "tbNamespace";
            this.tbNamespace.TextChanged += new EventHandler(this.TextBoxChanged);
            // 
            // lblNamespace
            // 
            resources.ApplyResources(this.lblNamespace, "lblNamespace");
            this.lblNamespace.Name = "lblNamespace";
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
            this.lblPrompt.ForeColor = Color.Red;
            this.lblPrompt.Name = "lblPrompt";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // QueryFullNameDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryFullNameDialog";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
