/*
 * Edits which business enum a property refers to, through a metadata selector that the designer
 * restricts to BizEnum objects. SetReadOnly and ModelToUI both delegate to that selector.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;
using VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    internal partial class EnumCtrl : BizPropertyEditBaseCtrl
    {

        #region Construct

        public EnumCtrl()
        {
            InitializeComponent();
        }
        #endregion


        public override void SetReadOnly(bool isReadOnly)
        {
            bizMse.SetReadOnly(isReadOnly);
        }

        protected override void ModelToUI()
        {
            // The selector receives the base context before Bind ties it to the wrapper's EnumName
            // property.
            bizMse.Context = base._context;
            bizMse.Bind(_bizPropertyWrapper, "EnumName");
        }
    }
}
