/*
 * Hosts the filter editor: designer setup, then command wiring, plus list resize and double-click
 * handling.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    public partial class QueryFilterCtrl : VALRELIO.Studio.Controls.Common.StudioModelEditorBaseCtrl, VALRELIO.Studio.Controls.Common.Commands.IStudioCommandTarget
    {
        public QueryFilterCtrl()
        {
            InitializeComponent();
            this.InitStudioCommandContainer();
        }

        private void listView1_Resize(object sender, EventArgs e)
        {
            // Keeps the single header-less column almost as wide as the list.
            this.columnHeader1.Width = this.listView1.Width - 10;
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row opens the same edit dialog as the Edit command.
            this.EditFilter();
        }
    }
}
