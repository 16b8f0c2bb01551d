/*
 * Dialog that asks for a link property's relationship type and target entity. The type list is
 * filled from LinkPropertyTypeItem.All. The target comes from a metadata picker limited to
 * entities, and that picker uses the Context the caller assigns. OK closes the dialog only after
 * the typed name resolves to a persistent entity. Callers then read LinkPropertyType and
 * TargetEntityName.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Entity.Properties.PresentationModel;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    /// <summary>
    /// 选择连接属性的关系类型和目标实体
    /// </summary>
    public partial class SelectLinkProertyTypeDialog : StudioForm
    {
        public SelectLinkProertyTypeDialog()
        {
            InitializeComponent();
            lbType.Items.AddRange(LinkPropertyTypeItem.All);
            // Preselecting the first item gives LinkPropertyType an item to cast from the moment
            // the dialog opens.
            lbType.SelectedIndex = 0;
            mseTargetEntity.OnlySelect = true;
            mseTargetEntity.MetadataType = new[] { RootObjectType.Entity };
        }

        public StudioContext Context
        {
            get { return mseTargetEntity.Context; }
            set { mseTargetEntity.Context = value; }
        }

        public LinkPropertyType LinkPropertyType
        {
            get { return ((LinkPropertyTypeItem)lbType.SelectedItem).Type; }
        }

        /// <summary>
        /// 目标实体的全名
        /// </summary>
        public string TargetEntityName
        {
            get { return mseTargetEntity.Text.Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open with a prompt if there is no context or if the trimmed name
            // matches no persistent entity.
            if (Context == null || Context.Engine.TryGetObject<IPersistentEntityInfo>(TargetEntityName) == null)
            {
                UIUtils.ShowPrompt("请选择目标实体");
                return;
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
