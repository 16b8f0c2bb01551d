/*
 * Contract for a DevExpress grid bound to a BindingList<T>, with its view, toolbar and command
 * container; as an IStudioCommandTarget it also runs StudioCmdID commands.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Common.GridContainer
{
    public interface IGridContainer<T>:IStudioCommandTarget
    {
        System.ComponentModel.BindingList<T> DataSource { get; set; }

        GridControl GridControl { get; set; }

        GridView GridView { get; set; }

        ToolStrip ToolStrip { get; set; }

        StudioCommandContainer StudioCommandContainer { get; }
    }
}
