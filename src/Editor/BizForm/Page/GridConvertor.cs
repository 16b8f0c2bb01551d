/*
 * Builds a DevExpress grid control from grid view metadata so the page designer can preview it.
 * ToGrid reads the optional ShowRowNumber and ShowSummaryRow flags and adds one column per
 * metadata column through ToColumn. A column is skipped when it is hidden, or when the bound
 * entity marks the matching query property as not visible. The entity lookup uses the static
 * PageCovertor.context, which the PageCovertor constructor assigns, so a PageCovertor must be
 * built before any grid is converted. ConvertoControl puts the grid in a Panel and adds one
 * toolstrip per toolbar category, each built by ToolbarViewConvertor.ToToolStrip.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;

using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Editor;
using System.Globalization;
using DevExpress.XtraTreeList;
using DevExpress.XtraNavBar;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model.UI.TabView;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Editor.Page;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    #region grid和toolbar
    public class GridConvertor : ViewConvertor
    {

        public DevExpress.XtraGrid.GridControl ToGrid(VALRELIO.Runtime.Metadata.Model.UI.IGridViewInfo gridView)
        {
            // The view is fully configured before it becomes MainView below. The group panel is
            // hidden, and auto width is off so each column keeps the Width from its metadata
            // instead of being squeezed to fit.
            GridView devGridView = new GridView();
            devGridView.OptionsView.ShowGroupPanel = false;
            devGridView.OptionsView.ColumnAutoWidth = false;
            bool showRowNumer = false;
            // Both view flags are optional and default to false. When present, the stored value
            // must be a bool, because it is unboxed directly.
            if (gridView.Properties.Contains("ShowRowNumber"))
            {
                showRowNumer = (bool)gridView.Properties["ShowRowNumber"].Value;
            }
            if (showRowNumer)
            {
                // Row numbers come only from this draw handler, which replaces the indicator text;
                // no extra data column is created.
                devGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.devGridView_CustomDrawRowIndicator);  //手工添加 序号列
            }
            bool isShowSummary = false;
            if (gridView.Properties.Contains("ShowSummaryRow"))
            {
                isShowSummary = (bool)gridView.Properties["ShowSummaryRow"].Value;

            }
            if (isShowSummary)
            {
                // Only the footer strip is shown here; this method adds no summary items to any
                // column.
                devGridView.OptionsView.ShowFooter = true;
            }
            // Without a data source no columns are added at all, and the grid is returned empty.
            if (gridView.DataSourceObject != null)
            {
                IEntityInfo entityInfo = null;
                if (gridView.DataSourceObject != null && !string.IsNullOrWhiteSpace(gridView.DataSourceObject.DataType.FullTypeName))
                {
                    // The entity is resolved by its full type name through the shared studio
                    // engine. If the type name is blank, entityInfo stays null and every
                    // non-hidden column is kept.
                    entityInfo = PageCovertor.context.Engine.GetObject<IEntityInfo>(gridView.DataSourceObject.DataType.FullTypeName);
                }
                foreach (var column in gridView.Columns)
                {
                    if (!column.Hidden)
                    {
                        if(entityInfo!=null && !string.IsNullOrWhiteSpace(column.Path))
                        {
                            // Columns are matched to entity properties by Path. A column is
                            // dropped only if the property exists, is an IQueryPropertyInfo, and
                            // has IsVisible false. For example, Path "Amount" pointing at an
                            // invisible query property is skipped, while an unknown path or a
                            // plain property is still added.
                            if(entityInfo.Properties.ContainsKey(column.Path))
                            {
                                IQueryPropertyInfo queryprop = entityInfo[column.Path] as IQueryPropertyInfo;
                                if (queryprop!=null && !queryprop.IsVisible)
                                {
                                    continue;
                                }
                            }
                        }
                        var gridCol = ToColumn(column);
                        devGridView.Columns.Add(gridCol);
                    }
                }
            }
            GridControl devGrid = new GridControl { MainView = devGridView };
            devGrid.LookAndFeel.SkinName = "Money Twins";
            devGrid.Dock = DockStyle.Fill;
            return devGrid;

        }
        /// <summary>
        /// Maps one metadata column to a grid column. Locked pins the column to the left edge, and
        /// Order becomes the visible position. Align only sets the header text alignment, not the
        /// cell alignment; any other AlignType leaves the default.
        /// </summary>
        private static DevExpress.XtraGrid.Columns.GridColumn ToColumn(VALRELIO.Runtime.Metadata.Model.UI.IGridColumnInfo gridColInfo)
        {
            var colNameMd = new DevExpress.XtraGrid.Columns.GridColumn();
            colNameMd.Width = gridColInfo.Width;
            // The caption is the alias localised for the current UI culture.
            colNameMd.Caption = gridColInfo.Alias.GetValue(CultureInfo.CurrentCulture);
            colNameMd.Fixed = gridColInfo.Locked ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
            colNameMd.VisibleIndex = gridColInfo.Order;
            switch (gridColInfo.Align)
            {
                case AlignType.Center:
                    colNameMd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    break;

                case AlignType.Left:
                    colNameMd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case AlignType.Right:
                    colNameMd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    break;
            }

            return colNameMd;
        }


        protected override System.Windows.Forms.Control ConvertoControl(VALRELIO.Runtime.Metadata.Model.UI.BaseView view)
        {
            // The grid goes into the panel first, then one strip per toolbar category in toolbar
            // order. Each strip's docking (top or bottom) is set by ToToolStrip.
            var gridView = view as GridViewInfo;
            var gridControl = ToGrid(gridView);
            var ctr = new Panel();
            ctr.Controls.Add(gridControl);
            if (view.Toolbar.Count > 0)
            {
                foreach (var toolcat in view.Toolbar)
                {
                    ctr.Controls.Add(VALRELIO.Studio.Controls.Editor.BizForm.Page.ToolbarViewConvertor.ToToolStrip(toolcat));

                }
            }
            return ctr;
        }

        void devGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)   //手工添加 序号列
        {
            // RowHandle is zero-based, so the first data row shows "1". Negative handles, which
            // the grid uses for non-data rows, keep their default indicator.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
    }
    #endregion
}
