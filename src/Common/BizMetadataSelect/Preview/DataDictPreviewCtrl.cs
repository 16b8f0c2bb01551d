/*
 * Shows a data dictionary's items in a read-only grid. LoadData fetches the node's metadata
 * object, copies its items into a new BindingList and binds that list to the grid, replacing any
 * earlier one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.DataDict;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview
{
    public partial class DataDictPreviewCtrl : PreviewMetadataCtrl
    {
        public DataDictPreviewCtrl()
            : base()
        {
            InitializeComponent();
            // Multi-language editors for alias and description take the studio's current and
            // supported cultures as they are at construction.
            this.gcolAlias.ColumnEdit = new MultiLanguageGridEditor(this.gvDataDictItems, false, VALRELIO.Studio.Common.Context.StudioGlobalContext.CurrentCulture,VALRELIO.Studio.Common.Context.StudioGlobalContext.SupportCultures);
            this.gcolDesc.ColumnEdit = new MultiLanguageGridEditor(this.gvDataDictItems, true, VALRELIO.Studio.Common.Context.StudioGlobalContext.CurrentCulture, VALRELIO.Studio.Common.Context.StudioGlobalContext.SupportCultures);
        }

        public override void LoadData(BizMetadataNode node)
        {
            // The node must resolve to an IDataDictInfo. Items that are not DataDictItemInfo are
            // added as null through the as cast.
            IDataDictInfo dict = node.RequestMetadataObject() as IDataDictInfo;
            IDataDictItemInfo[] infos = dict.Items.ToArray();
            _bindingList = new BindingList<DataDictItemInfo>();
            Array.ForEach(infos, item => _bindingList.Add(item as DataDictItemInfo));
            // Keeps the grid read-only although the view allows adding and deleting rows.
            _bindingList.AllowEdit = _bindingList.AllowNew = _bindingList.AllowRemove = false;
            this.grdDataDictItems.DataSource = _bindingList;
        }

        BindingList<DataDictItemInfo> _bindingList;
    }
}
