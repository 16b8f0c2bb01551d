/*
 * Collects the name, folder, description and project prefix name and code for a new solution, and
 * enables OK only while the input passes its checks. Edits to the name, location, prefix name and
 * prefix code boxes run TextBoxChanged. That method keeps the prefix name in step with the
 * solution name until the user changes it, runs the local checks in ValidateTSlnName, and then
 * lets ValidateInput subscribers veto through NewTSlnDialogChangedEventArgs. The location box is
 * read-only, so the folder comes only from btnSelectFolder_Click. The red prompt label shows the
 * first check that fails.
 */
using System;
using System.Windows.Forms;
using System.IO;
using VALRELIO.Studio.Controls.Common;
 

namespace VALRELIO.Studio.Controls.IStudio.Wizard.NewSolution
{
    public partial class NewTSlnDialog : StudioForm
    {
        public NewTSlnDialog()
        {
            InitializeComponent();

            this.Width = FORM_INIT_WIDTH;
            // OK starts disabled, and only TextBoxChanged turns it on.
            btnOK.Enabled = false;
            lblPrompt.Text = "请输入实施方案名称.";

            // Setting the prefix code raises TextChanged and so runs TextBoxChanged. The name is
            // still empty at this point, so validation fails and OK stays disabled.
            this.ProjPrefixCode = ProjPrefixCodeConst;
        }

        #region public props

        public string SolutionName
        {
            get
            {
                // Trimmed, so "  Demo " is returned as "Demo". SolutionDir and the prefix
                // properties return their text as it stands.
                return this.tbSolutionName.Text.Trim();
            }
            set
            {
                this.tbSolutionName.Text = value;
            }
        }

        public string SolutionDir
        {
            get
            {
                return this.tbSolutionLocation.Text;
            }
            set
            {
                this.tbSolutionLocation.Text = value;
            }
        }

        public string SolutionDescription
        {
            get
            {
                return this.tbDescription.Text;
            }
        }

        public string ProjPrefixName
        {
            get
            {
                return this.tbProjPrefixName.Text;
            }
            set
            {
                this.tbProjPrefixName.Text = value;
            }
        }

        public string ProjPrefixCode
        {
            get
            {
                return this.tbProjPrefixCode.Text;
            }
            set
            {
                this.tbProjPrefixCode.Text = value;
            }
        }

        #endregion

        #region private methods

        //检查程序目录是否已经存在
        private bool ValidateTSlnName()
        {
            //检查名称非空
            if (string.IsNullOrEmpty(this.tbSolutionName.Text.Trim()))
            {
                // The checks run in order: name present, location present, no invalid path
                // characters, folder not yet existing. Only the first failing check's message is
                // shown.
                lblPrompt.Text = "请输入实施方案名称.";
            }
            //检查路径非空
            else if (string.IsNullOrEmpty(this.tbSolutionLocation.Text.Trim()))
            {
                lblPrompt.Text = "请选择实施方案存放路径.";

            }
            //检查名称字符是否合法
            else if (this.tbSolutionName.Text.Trim().IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                lblPrompt.Text = "实施方案名称包含非法字符,请重新输入";
            }
            //检查实施方案目录是否已存在
            else if (Directory.Exists(Path.Combine(this.tbSolutionLocation.Text.Trim(), this.tbSolutionName.Text.Trim())))
            {
                // The target folder is location plus name. For example, "D:\Work" and "Demo" give
                // "D:\Work\Demo", and if that folder already exists the name is rejected.
                lblPrompt.Text = "实施方案已经存在,请重新输入";
            }
            else
            {
                return true;
            }

            // Every failing branch sets the prompt and ends here. Only the final else returns
            // true.
            return false;
        }


        /// <summary>
        /// Applied in the constructor after InitializeComponent, so it overrides the width taken
        /// from resources.
        /// </summary>
        private const int FORM_INIT_WIDTH = 470;

        private const string ProjPrefixCodeConst = "UD";


        /// <summary>
        /// Holds the solution name from the previous change. It tells whether the prefix name is
        /// still a copy of the solution name.
        /// </summary>
        private string _oldSlnName = string.Empty;
        private void TextBoxChanged(object sender, EventArgs e)
        {
            bool canPass = false;

            // The prefix name follows the solution name while it is empty or still equals the last
            // copied value. Example: the name becomes "Demo", so the prefix becomes "Demo". The
            // user then types "X" as the prefix. Renaming to "Demo2" leaves "X", because "Demo" !=
            // "X". Setting the prefix raises TextChanged, so this method runs once more inside
            // itself before continuing.
            if (_oldSlnName == this.ProjPrefixName || string.IsNullOrEmpty(this.ProjPrefixName))
            {
                this.ProjPrefixName = this.SolutionName;
            }

            _oldSlnName = this.SolutionName;

            if (ValidateTSlnName())
            {
                if (ValidateInput != null)
                {
                    NewTSlnDialogChangedEventArgs eventArgs = new NewTSlnDialogChangedEventArgs(SolutionName, SolutionDir, ProjPrefixCode, ProjPrefixName);
                    // All subscribers share one args object, so the last one to set ValidatePass
                    // or ErrorMsg decides the result.
                    ValidateInput(this, eventArgs);

                    if (!eventArgs.ValidatePass)
                    {
                        // A veto with no message leaves OK disabled and the prompt blank.
                        this.lblPrompt.Text = eventArgs.ErrorMsg == null ? string.Empty : eventArgs.ErrorMsg;
                    }
                    else
                    {
                        canPass = true;
                    }
                }
                else
                {
                    // With no subscribers, the local checks alone decide.
                    canPass = true;
                }
            }

            // OK is enabled only when the local checks pass and the subscribers' final
            // ValidatePass is true. On success the prompt is cleared.
            this.btnOK.Enabled = canPass;
            if (canPass)
            {
                this.lblPrompt.Text = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Raised only after ValidateTSlnName has passed.
        /// </summary>
        public event EventHandler<NewTSlnDialogChangedEventArgs> ValidateInput;


        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBD = new FolderBrowserDialog())
            {
                folderBD.ShowNewFolderButton = true;
                if (folderBD.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling the browser leaves the location unchanged. Setting it here raises
                    // TextChanged, which revalidates.
                    this.tbSolutionLocation.Text = folderBD.SelectedPath;
                }
            }
        }
    }



    /// <summary>
    /// A snapshot of the dialog's inputs passed to ValidateInput handlers. ValidatePass starts
    /// true, so a handler that leaves it alone approves the input.
    /// </summary>
    public class NewTSlnDialogChangedEventArgs : EventArgs
    {
        public NewTSlnDialogChangedEventArgs(string tslnName, string tslnDir, string projPrefixCode, string projPrefixName)
        {
            this.TSlnName = tslnName;
            this.TSlnDir = tslnDir;
            this.ProjPrefixCode = projPrefixCode;
            this.ProjPrefixName = projPrefixName;

            this.ValidatePass = true;
        }

        public string TSlnName { get; private set; }

        public string TSlnDir { get; private set; }

        public string ProjPrefixCode { get; private set; }

        public string ProjPrefixName { get; private set; }

        public bool ValidatePass { get; set; }

        public string ErrorMsg { get; set; }
    }


}
