/*
 * Shows an enum's items in a read-only grid. LoadData fetches the node's metadata object, copies
 * its items into a new BindingList and binds that list to the grid, replacing any earlier one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Enums;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview
{
    public partial class EnumPreviewCtrl : PreviewMetadataCtrl
    {
        public EnumPreviewCtrl()
            : base()
        {
            InitializeComponent();
            // Multi-language editors for alias and description take the studio's current and
            // supported cultures as they are at construction.
            this.colAlias.ColumnEdit = new MultiLanguageGridEditor(this.gvEnumItems, false, VALRELIO.Studio.Common.Context.StudioGlobalContext.CurrentCulture, VALRELIO.Studio.Common.Context.StudioGlobalContext.SupportCultures);
            this.colDescription.ColumnEdit = new MultiLanguageGridEditor(this.gvEnumItems, true, VALRELIO.Studio.Common.Context.StudioGlobalContext.CurrentCulture, VALRELIO.Studio.Common.Context.StudioGlobalContext.SupportCultures);
        }

        public override void LoadData(BizMetadataNode node)
        {
            // The node must resolve to an IEnumInfo. Items that are not EnumItemInfo are added as
            // null through the as cast.
            IEnumInfo enumInfo = node.RequestMetadataObject() as IEnumInfo;
            IEnumItemInfo[] infos = enumInfo.Items.ToArray();
            _bindingList = new BindingList<EnumItemInfo>();
            Array.ForEach(infos, item => _bindingList.Add(item as EnumItemInfo));
            // Keeps the grid read-only although the view allows adding and deleting rows.
            _bindingList.AllowEdit = _bindingList.AllowNew = _bindingList.AllowRemove = false;
            this.grdEnumItems.DataSource = _bindingList;
        }

        BindingList<EnumItemInfo> _bindingList;
    }
}
