/*
 * A modal dialog collects a type name, a namespace suffix typed after a fixed prefix, and a
 * multilingual title, and turns them into an in-memory BizPropertyTemplateInfo through Create.
 * Every edit to the name or namespace box reruns ValidateFullName, which keeps OK disabled until
 * the name passes MetaNameValidatorUtils and no file or folder node under the namespace has a
 * clashing name. The prefix label is built in the constructor, so InitNamespace can only be set
 * after construction; setting it lays out the prefix and widens the form. Clicking OK also
 * registers the namespace in a local package object and saves it.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Controls.Common.Service;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 新建业务数据模型类型
    /// </summary>
    public partial class NewBizDataTypeDialog : StudioForm
    {

        #region Constants
        /// <summary>
        /// 窗体的初始化宽度。
        /// </summary>
        private const int FORM_INIT_WIDTH = 300;

        #endregion Constants

        #region Fields

        /// <summary>
        /// 业务数据模型设计时元数据引擎。
        /// </summary>
        private IMetadataDesigntimeEngine _engine;
        /// <summary>
        /// 初始化命名空间的提示信息。
        /// </summary>
        private Label _lblInitNamespace;

        /// <summary>
        /// 检查的文件节点名。
        /// </summary>
        private string[] _validateFileNodeNames = null;

        /// <summary>
        /// 检查的目录节点名。
        /// </summary>
        private string[] _validateFolderNodeNames = null;
        /// <summary>
        /// 上下文环境
        /// </summary>
        private VALRELIO.Studio.Common.Context.StudioContext _context;
        /// <summary>
        /// 初始设置的命名空间。
        /// </summary>
        private string _initNamespace;

        #endregion Fields

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="context"></param>
        public NewBizDataTypeDialog(VALRELIO.Studio.Common.Context.StudioContext context)
        {
            // Must run first: the lines below read positions such as lblNamespace.Top and
            // tbName.Left, which only exist once the designer code has built the controls.
            InitializeComponent();

            this.Width = FORM_INIT_WIDTH;
            this._engine = context.Engine;
            this._context = context;
            // OK starts disabled; only the success branch of ValidateFullName turns it on.
            this.btnOK.Enabled = false;

            // The prefix label is built in code, placed on the namespace row at the name box's
            // left edge, and kept at zero width until InitNamespace gives it text.
            _lblInitNamespace = new Label();
            _lblInitNamespace.Text = "";
            _lblInitNamespace.Top = lblNamespace.Top;
            _lblInitNamespace.Left = tbName.Left;
            _lblInitNamespace.Width = 0;
            this.meTitle.Context = this._context;
            this.bizDatypeTemp.Context = this._context;
            // The title editor gets a fresh, empty field object, and Create later passes that same
            // object to the new type's Alias.
            this.meTitle.BindingField = new VALRELIO.Runtime.Metadata.Model.MultilingualField();
            this.pnlClient.Controls.Add(_lblInitNamespace);

        }

        /// <summary>
        /// 业务数据模型类型的命名空间。
        /// </summary>
        public string Namespace
        {
            get
            {
                // The prefix and the typed suffix are joined, then leading and trailing dots are
                // stripped: prefix "A.B" with an empty box gives "A.B." and then "A.B", and an
                // unset prefix with "C" gives ".C" and then "C".
                string nameSpace = _initNamespace + "." + this.tbNamespace.Text.Trim();
                nameSpace = nameSpace.Trim(new char[] { '.' });
                return nameSpace;
            }
        }

        /// <summary>
        /// 初始设置的命名空间。
        /// </summary>
        public string InitNamespace
        {
            get { return _initNamespace; }
            set
            {
                _initNamespace = value;

                _lblInitNamespace.Text = _initNamespace + ".";   // 显示初始的命名空间，以方便用户输入完整。
                // AutoSize is switched off and then on again so the label refits its new text, and
                // the Width read below matches that text.
                _lblInitNamespace.AutoSize = false;
                _lblInitNamespace.AutoSize = true;

                // The namespace box moves right by the prefix width and shrinks by the same
                // amount, so its right edge stays aligned with tbName; an 80-pixel prefix, for
                // example, makes the form 380 pixels wide.
                this.tbNamespace.Left = tbName.Left + _lblInitNamespace.Width;
                this.tbNamespace.Width = tbName.Width - _lblInitNamespace.Width;

                this.Width = FORM_INIT_WIDTH + _lblInitNamespace.Width;
            }
        }

        /// <summary>
        /// 元数据对象的名称。
        /// </summary>
        public string MetaDataName
        {
            // The name is trimmed, so a name of only spaces counts as empty in ValidateFullName
            // and btnOK_Click.
            get { return this.tbName.Text.Trim(); }
            set { this.tbName.Text = value; }
        }

        /// <summary>
        /// 根据用户的输入，新建元数据对象。
        /// </summary>
        /// <remarks>
        /// 该方法创建用户新建的元数据对象，但不保存到硬盘上。
        /// </remarks>
        public BizPropertyTemplateInfo Create()
        {
            var bizDataType = new BizPropertyTemplateInfo();
            bizDataType.Namespace = this.Namespace;
            bizDataType.Engine = this._engine;
            bizDataType.Name = this.MetaDataName;
            bizDataType.Alias = this.meTitle.BindingField;
            bizDataType.SysVersion = "1.0.0.0";

            return bizDataType;
        }

        /// <summary>
        /// 完整的业务数据模型类型名。
        /// </summary>
        public string FullName
        {
            // For example, namespace "A.B" and name "Order" give "A.B.Order".
            get { return this.Namespace + "." + this.MetaDataName; }
        }

        #region Validation
        /// <summary>
        /// 命名的匹配规则。
        /// </summary>
        public string NamePattern { get; set; }

        /// <summary>
        /// 判断是否匹配。
        /// </summary>
        /// <param name="s">被匹配的字符串。</param>
        /// <param name="pattern">匹配的模式字符串。</param>
        private bool IsMatch(string s, string pattern)
        {
            if (String.IsNullOrEmpty(pattern))
            {
                // A null or empty pattern accepts any string.
                return true;
            }

            // An unanchored pattern matches if it occurs anywhere in s.
            return System.Text.RegularExpressions.Regex.IsMatch(s, pattern);
        }

        /// <summary>
        /// 验证用户输入的全限定名是否合法。
        /// </summary>
        private void ValidateFullName()
        {
            // OK is disabled first, so every branch except the final success branch leaves it off.
            this.btnOK.Enabled = false;

            string strMsg = String.Empty;
            if (string.IsNullOrEmpty(MetaDataName) || string.IsNullOrEmpty(Namespace))
            {
                // While either part is still empty, no error text is shown.
                this.lblPrompt.Text = "";
            }
            else if (!MetaNameValidatorUtils.ValidateMetadataName(MetaDataName, out strMsg, 30, _engine, Namespace, null))
            {
                // strMsg holds the message the validator returns through its out parameter.
                this.lblPrompt.Text = strMsg;
            }
            else
            {
                // 查询父节点下同名的文件节点名
                IStudioQueryFullNameDialogService queryDlgService = StudioServiceManager.GetService<IStudioQueryFullNameDialogService>();
                // Either array may be null or empty, and the checks below count that as no clash.
                _validateFileNodeNames = queryDlgService.GetValidateFileNodeNames(this.Namespace);
                _validateFolderNodeNames = queryDlgService.GetValidateFolderNodeNames(this.Namespace);
                // The comparison ignores case, so "order" clashes with an existing file node named
                // "Order".
                if (_validateFileNodeNames != null && _validateFileNodeNames.Length > 0 && _validateFileNodeNames.Any(s => string.Compare(s, MetaDataName, true) == 0))
                {
                    strMsg = String.Format("父节点下已存在同名的节点{0} ", MetaDataName);
                    this.lblPrompt.Text = strMsg;
                }
                else if (_validateFolderNodeNames != null && _validateFolderNodeNames.Length > 0 && _validateFolderNodeNames.Any(s => string.Compare(s, tbNamespace.Text.Trim(), true) == 0))
                {
                    // The folder check compares the typed suffix, not the whole namespace, with
                    // the folder names.
                    strMsg = String.Format("父节点下已存在同名的节点{0} ", tbNamespace.Text.Trim());
                    this.lblPrompt.Text = strMsg;
                }
                else
                {
                    // The last branch clears the prompt and is the only one that enables OK.
                    this.lblPrompt.Text = "";
                    this.btnOK.Enabled = true;
                }
            }
        }



        /// <summary>
        /// 验证。
        /// </summary>
        protected virtual bool Validate(out string msg)
        {
            // By default there is no message and any input passes; a subclass can override this.
            msg = String.Empty;
            return true;
        }
        #endregion Validation

        #region Events
        private void TextBoxChanged(object sender, EventArgs e)
        {
            // Both text boxes share this handler, so editing either one revalidates the whole
            // name.
            ValidateFullName();
        }
        #endregion events

        /// <summary>
        /// 保存设置的命名空间到数据库中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the name is empty, nothing is saved; btnOK's DialogResult is OK, so the dialog
            // still closes.
            if (String.IsNullOrEmpty(tbName.Text.Trim()))
            {
                return;
            }
            // Only Packages objects are visited, and those from referenced engines or assemblies
            // are skipped. A package that already lists the namespace does not stop the visit, so
            // later local packages are still checked.
            _engine.VisitObjects(new MetadataVisitAction((IRootMetadataObject obj, ref bool cancel) =>
                {
                    if (obj != null && obj is VALRELIO.Runtime.Metadata.Model.Packages.IPackagesInfo && !_engine.IsFromRefEngineOrRefAssembly(obj.FullName))
                    {
                        // string.Equals compares the full namespace exactly, with case counting.
                        if (!(obj as VALRELIO.Runtime.Metadata.Model.Packages.IPackagesInfo).MultilangualFields.Any(item => Namespace.Equals(item.FullName)))
                        {
                            (obj as VALRELIO.Runtime.Metadata.Model.Packages.IPackagesInfo).MultilangualFields.Add(new Runtime.Metadata.Model.Packages.PackageItemInfo() { Name = tbNamespace.Text.Trim(), FullName = Namespace });
                            _engine.SaveObject(obj);
                            // Setting cancel asks the engine to stop visiting after this save.
                            cancel = true;
                        }
                    }

                }), RootObjectType.Packages);
        }
    }
}
