/*
 * Edits the data dictionary a property refers to, using a selector control bound to the wrapper's
 * DataDictID property.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 数据字典编辑控件
    /// </summary>
    partial class DataDictCtrl : BizPropertyEditBaseCtrl
    {
        public DataDictCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置控件只读状态
        /// </summary>
        /// <param name="isReadOnly">是否只读状态</param>
        public override void SetReadOnly(bool isReadOnly) 
        {
            bizddsCtrl.SetReadOnly(isReadOnly);
        }

        protected override void ModelToUI()
        {
            // The context is handed over first and the binding is made second. Each call rebinds
            // the selector to the current wrapper.
            bizddsCtrl.Context = _context;
            bizddsCtrl.Bind(_bizPropertyWrapper, "DataDictID");
        }
    }
}
