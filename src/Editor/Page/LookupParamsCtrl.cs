/*
 * Shows a read-only summary of a LookupMappings collection and opens an edit dialog from its
 * button. Bind stores the mappings and looks up the enclosing query view. The button passes those,
 * along with the page, direction and data item set on this control, to LookupParamsEditDialog, and
 * refreshes the summary once the dialog closes.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.UI.EntityView;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.Fields;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// Lookup参数编辑控件
    /// </summary>
    public partial class LookupParamsCtrl : StudioModelEditorBaseCtrl
    {
        private ParameterInOut parameterInOut;
        private LookupMappings lookupParam;
        private IQueryViewInfo queryView;

        private bool isInQueryView = false;
        public LookupParamsCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置当前控件的绑定数据项
        /// </summary>
        public IDataItem DataItem { get; set; }

        /// <summary>
        /// 获取或设置参数的流向
        /// </summary>
        public ParameterInOut ParameterInOut
        {
            get
            {
                return parameterInOut;
            }
            set
            {
                parameterInOut = value;
            }
        }
        public IPageInfo PageLookup { get; set; }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="paras"></param>
        public void Bind(LookupMappings paras)
        {
            // Bind has to run before the button is used, because SetText and the dialog both read
            // lookupParam.
            lookupParam = paras;
            queryView =
                MetadataUtils.GetParent<IQueryViewInfo>(paras);
            SetText();
        }

        /// <summary>
        /// The text shows only whether Items is empty, not how many items there are.
        /// </summary>
        private void SetText()
        {
            if (lookupParam.Items.Count > 0)
            {
                tbParams.Text = "(集合)";
            }
            else
            {
                tbParams.Text = "(空集合)";
            }
        }

        private void btnMapping_Click(object sender, EventArgs e)
        {
            new LookupParamsEditDialog(queryView)
                {
                LookupPage = PageLookup,
                ParameterInOut = this.ParameterInOut,
                LookupParam = lookupParam,
                DataItem = this.DataItem
            }.ShowDialog();
            // Runs whatever the dialog returns, so the summary matches lookupParam as it stands
            // after the dialog closes.
            SetText();
        }
    }
}
