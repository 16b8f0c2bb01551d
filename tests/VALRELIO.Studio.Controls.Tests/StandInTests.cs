/*
 * Drives studio editor controls on a real, shown Form, in the way a user would, and checks both
 * what the grids display and what reaches the model. Open gives each editor a StudioContext over a
 * fresh engine, shows the form, loads the model and pumps pending messages. Get reads private
 * fields such as an editor's grid, and Call invokes protected key and mouse handlers by reflection
 * to simulate input. The navigator test instead registers its own services with
 * StudioServiceManager before it builds the control.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using VALRELIO.Runtime.Metadata.Model.DataDict;
using VALRELIO.Runtime.Metadata.Model.Packages;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Runtime.Metadata.Model.UI;
using Syncfusion.Windows.Forms.Grid;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.DataDict;
using VALRELIO.Studio.Controls.Editor.Packages;
using VALRELIO.Studio.Controls.Editor.Table;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Model.Impl;
using VALRELIO.Studio.Controls.IStudio.Navigator;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    // First-commit controls driven through the third-party stand-ins (stubs/) as the program uses them.
    public class StandInTests
    {
        /// <summary>
        /// With these flags Get and Call only find non-public instance members; a public field or
        /// method would not be found.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A field name that does not exist makes GetField return null, and the test then fails
        /// with a NullReferenceException.
        /// </summary>
        static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Any).GetValue(o); }

        /// <summary>
        /// The overload is chosen by the argument's exact runtime type, so a boxed Keys selects
        /// ProcessDialogKey(Keys) and a KeyEventArgs selects OnKeyDown(KeyEventArgs).
        /// </summary>
        static void Call(Control c, string method, object arg) { c.GetType().GetMethod(method, Any, null, new[] { arg.GetType() }, null).Invoke(c, new[] { arg }); }

        static T Open<T>(object model, Form form) where T : StudioModelEditorBaseCtrl, new()
        {
            // The random folder name gives each editor its own engine, so editors never share
            // stored objects.
            var editor = new T { Context = new StudioContext(new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()))), Dock = DockStyle.Fill };
            form.Controls.Add(editor);
            form.Show();
            // The model is loaded after Show, so the controls already have window handles when it
            // arrives; DoEvents then processes the queued messages before the test inspects
            // anything.
            editor.ModelToEditor(model);
            Application.DoEvents();
            return editor;
        }

        /// <summary>
        /// Each grid shows its cells through exactly one child DataGridView; Single throws if there
        /// is none or more than one.
        /// </summary>
        static DataGridView Cells(Control c) { return c.Controls.OfType<DataGridView>().Single(); }

        // XtraGrid: the index column grid shows its rows through the combo's display texts, reports the
        // focused row, and a choice in the sort combo reaches the model through ParseEditValue.
        [Fact]
        public void IndexColumnsGridShowsEditsAndReportsRows()
        {
            var table = new DataTableInfo { Name = "T_ORDER" };
            foreach (var n in new[] { "F_ID", "F_NO", "F_DATE" }) table.Columns.Add(new DataColumnInfo { Name = n });
            var index = new IndexInfo { Name = "IX" };
            index.Columns.Add(new SortedColumnInfo { ColumnName = "F_ID" });
            // F_ID keeps the default order, while F_NO is set to descending, so the two rows
            // differ in the sort column.
            index.Columns.Add(new SortedColumnInfo { ColumnName = "F_NO", IsAsc = false });
            // The index is added to the table, so its name combo can later list the table's
            // columns.
            table.Indexes.Add(index);
            using (var form = new Form())
            {
                var ctrl = Open<IndexColumnsCtrl>(index, form);
                var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(ctrl, "gvColumns");
                var cells = Cells(Get<DevExpress.XtraGrid.GridControl>(ctrl, "grdColumns"));
                // The cells are read row by row, name first and then sort text, where 升序 shows
                // ascending and 降序 descending.
                Assert.Equal(new object[] { "F_ID", "升序", "F_NO", "降序" }, cells.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.FormattedValue));
                var events = new List<string>();
                view.FocusedRowChanged += (s, e) => events.Add("row " + e.FocusedRowHandle);
                view.CellValueChanging += (s, e) => events.Add(e.RowHandle + " " + e.Column.FieldName + "=" + e.Value);
                // The DataGridView indexer is [column, row], so this is the sort cell of the F_NO
                // row.
                cells.CurrentCell = cells[1, 1];
                // Enter on the current cell opens the sort combo with the cell's value.
                Call(cells, "ProcessDialogKey", Keys.Enter);
                var sort = view.ActiveEditor.Controls.OfType<ComboBox>().Single();
                Assert.Equal("降序", sort.Text);
                sort.SelectedIndex = 0;
                // Choosing index 0 and pressing Enter commits the combo and closes the editor,
                // turning the display text back into IsAsc true.
                Call(sort, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Null(view.ActiveEditor);
                Assert.True(index.Columns[1].IsAsc);
                Assert.Equal("升序", cells[1, 1].FormattedValue);
                // Exactly one focus change, to row 1, and one value change are raised, and the
                // change carries the display text rather than a bool.
                Assert.Equal(new[] { "row 1", "1 IsAsc=升序" }, events);

                // ShowingEditor fills the name combo from the table's columns before it opens.
                table.Columns.Add(new DataColumnInfo { Name = "F_NEW" });
                // This is the name cell of the first row; the F2 below opens its editor.
                cells.CurrentCell = cells[0, 0];
                Call(cells, "ProcessDataGridViewKey", new KeyEventArgs(Keys.F2));
                var name = view.ActiveEditor.Controls.OfType<ComboBox>().Single();
                // F_NEW was added after the editor was opened, so its presence shows that the
                // combo items are rebuilt each time the editor opens.
                Assert.Equal(new[] { "F_ID", "F_NO", "F_DATE", "F_NEW" }, name.Items.Cast<string>());
                name.SelectedItem = "F_NEW";
                // CloseEditor commits the selected item to the first index column.
                view.CloseEditor();
                Assert.Equal("F_NEW", index.Columns[0].ColumnName);
            }
        }

        // XtraGrid: typing in the dictionary's value cell opens its multilingual button editor, whose text
        // reaches the item; the add command inserts a row, selected, whose key the next typing sets.
        [Fact]
        public void DataDictGridTypesIntoButtonEditorAndAddsRows()
        {
            var dict = new DataDictInfo { Name = "Colors", Namespace = "Demo" };
            dict.Items.Add(new DataDictItemInfo { Name = "R" });
            using (var form = new Form())
            {
                var ctrl = Open<DataDictItemsCtrl>(dict, form);
                var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(ctrl, "gvDataDictItems");
                var cells = Cells(Get<DevExpress.XtraGrid.GridControl>(ctrl, "grdDataDictItems"));
                // This is the value cell of row 0; a typed character opens its editor without F2.
                cells.CurrentCell = cells[1, 0];
                Call(cells, "OnKeyPress", new KeyPressEventArgs('红'));
                Assert.IsType<ButtonEdit>(view.ActiveEditor);
                // The trailing space is dropped: the item and the cell both end up with "红色".
                view.ActiveEditor.Text = "红色 ";
                view.CloseEditor();
                Assert.Equal("红色", dict.Items[0].Alias.GetValue(ctrl.Context.CurrentCulture));
                Assert.Equal("红色", cells[1, 0].FormattedValue);
                // The add command appends a row and selects it, which makes row 1 the only
                // selected row.
                ctrl.ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidAddDataDictItem);
                Assert.Equal(new[] { 1 }, view.GetSelectedRows());
                cells.CurrentCell = cells[0, 1];
                // Typing into the key cell of the new row sets its Name to "G", so the items read
                // R then G.
                Call(cells, "OnKeyPress", new KeyPressEventArgs('G'));
                view.CloseEditor();
                Assert.Equal(new[] { "R", "G" }, dict.Items.Select(i => i.Name));
            }
        }

        // XtraGrid: a click on the value cell's "..." button (its mouse messages, as the window gets them) keeps
        // the cell editor open, so the multilingual dialog opens and the texts typed there reach the item.
        [Fact]
        public void DataDictValueButtonOpensMultilingualDialog()
        {
            var dict = new DataDictInfo { Name = "Colors", Namespace = "Demo" };
            dict.Items.Add(new DataDictItemInfo { Name = "R" });
            using (var form = new Form())
            {
                var ctrl = Open<DataDictItemsCtrl>(dict, form);
                var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(ctrl, "gvDataDictItems");
                var cells = Cells(Get<DevExpress.XtraGrid.GridControl>(ctrl, "grdDataDictItems"));
                cells.CurrentCell = cells[1, 0];
                Call(cells, "ProcessDataGridViewKey", new KeyEventArgs(Keys.F2));
                view.ActiveEditor.Text = "红色";
                // The timer polls every 50 ms for the dialog; a tick that finds no dialog returns
                // and leaves the timer running for the next one.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<MultiLanguageInputDialog>().FirstOrDefault();
                    if (dlg == null) return;
                    timer.Stop();
                    // The list of text boxes is read by reflection; by the final assertion, boxes
                    // 1 and 2 are expected to feed zh-TW and en-US.
                    var boxes = Get<List<TextBox>>(dlg, "_inputs");
                    boxes[1].Text = "紅色";
                    boxes[2].Text = "Red";
                    // Clicking OK accepts the texts, and they then show up in the item's Alias.
                    Get<Button>(dlg, "btnOK").PerformClick();
                };
                timer.Start();
                var button = view.ActiveEditor.Controls.OfType<Button>().Single();
                // Sends the Win32 left-button-down and left-button-up messages in that order; (5
                // << 16 | 5) packs y into the high word and x into the low word, which is point
                // (5, 5) on the button.
                foreach (int msg in new[] { 0x0201, 0x0202 })
                    typeof(Control).GetMethod("WndProc", Any).Invoke(button, new object[] { Message.Create(button.Handle, msg, IntPtr.Zero, (IntPtr)(5 << 16 | 5)) });
                // The timer is disposed only after both messages have returned.
                timer.Dispose();
                // After the dialog's OK the cell editor is closed, and the typed current-culture
                // text stays on the item.
                Assert.Null(view.ActiveEditor);
                var alias = dict.Items[0].Alias;
                Assert.Equal("红色", alias.GetValue(ctrl.Context.CurrentCulture));
                Assert.Equal(new[] { "紅色", "Red" }, new[] { "zh-TW", "en-US" }.Select(c => alias.GetValue(new System.Globalization.CultureInfo(c))));
            }
        }

        // XtraTreeList: the package list nests items by full name, expands them all, and a click (or Space) in
        // the "shown in module tree" check column unchecks the descendants or checks the ancestors.
        [Fact]
        public void PackageItemsTreeNestsExpandsAndCascadesChecks()
        {
            var packages = new PackagesInfo { Namespace = "Ns", Name = "Packages" };
            foreach (var full in new[] { "Ns", "Ns.Sub", "Ns.Sub.Deep" })
                packages.MultilangualFields.Add(new PackageItemInfo { Name = full.Split('.').Last(), FullName = full });
            using (var form = new Form())
            {
                var ctrl = Open<PackageItemsCtrl>(packages, form);
                var tree = Get<TreeList>(ctrl, "packageList");
                var ns = tree.Nodes.Single();
                var deep = ns.Nodes.Single().Nodes.Single();
                Assert.True(ns.Expanded && ns.Nodes[0].Expanded);
                Assert.Equal("Ns.Sub.Deep", deep.GetValue(Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(ctrl, "treelcFullName")));
                // Builds one digit per item, in the order Ns, Sub, Deep: 1 when ShowInModuleTree
                // is "true", 0 otherwise.
                Func<string> shown = () => string.Join(",", packages.MultilangualFields.Select(p => p.ExtData.HasExtendData("ShowInModuleTree", "true") ? 1 : 0));
                Assert.Equal("1,1,1", shown());
                var cells = Cells(tree);
                Action<int> click = row =>
                {
                    cells.CurrentCell = cells[1, row];
                    // A left mouse-down at (5, 5) in column 1, the check column, of the given row.
                    Call(cells, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(1, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                    Application.DoEvents();
                };
                // Unchecking Sub also unchecks its descendant Deep, but leaves its ancestor Ns
                // alone: 1,0,0.
                click(1);
                Assert.Equal("1,0,0", shown());
                // Unchecking Ns clears the one item still checked, giving 0,0,0.
                click(0);
                Assert.Equal("0,0,0", shown());
                cells.CurrentCell = cells[1, 2];
                // Space on Deep checks it and its ancestors Sub and Ns, and moves the focus to
                // Deep.
                Call(cells, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Space));
                Assert.Equal("1,1,1", shown());
                Assert.Same(deep, tree.FocusedNode);
                ns.Expanded = false;
                // Collapsing the root hides both descendants, leaving one visible row.
                Assert.Equal(1, cells.RowCount);
            }
        }

        // Syncfusion grid: the grid header editor lays out the header rows with their spans as covered
        // ranges, merges a selection (undone and redone through the command stack) and saves the spans.
        [Fact]
        public void GridHeaderMergesCellsAndSavesSpans()
        {
            var grid = new GridViewInfo { Name = "grid" };
            foreach (var n in new[] { "A", "B", "C" }) grid.Columns.Add(new GridColumnInfo { Name = n, Path = n });
            Func<string, int, HeaderColumnInfo> cell = (t, span) => { var c = new HeaderColumnInfo { ColSpan = span }; c.Text.SetValue(StudioGlobalContext.CurrentCulture, t); return c; };
            // The top header row has AB spanning two columns and then C; the lower row has three
            // single cells.
            var top = new HeaderRowInfo { cell("AB", 2), cell("C", 1) };
            var low = new HeaderRowInfo { cell("a", 1), cell("b", 1), cell("c", 1) };
            grid.Header.Add(top);
            grid.Header.Add(low);
            using (var form = new Form())
            {
                var ctrl = Open<VALRELIO.Studio.Controls.Editor.Page.Grid.GridHeaderCtrl>(grid, form);
                var sheet = Get<GridControl>(ctrl, "gridHeader");
                // Returns the covered range that contains the cell, written as
                // "top,left-bottom,right".
                Func<int, int, string> covered = (r, c) => { var g = sheet.Model.CoveredRanges.FindRange(r, c); return g.Top + "," + g.Left + "-" + g.Bottom + "," + g.Right; };
                // Header row 1 shows AB merged over columns 1 and 2; column 3 holds C.
                Assert.Equal("1,1-1,2", covered(1, 2));
                Assert.Equal("C", sheet[1, 3].CellValue.ToString());
                // Selects b and c in the second header row, the cells that the command below
                // merges.
                sheet.Selections.Add(GridRangeInfo.Cells(2, 2, 2, 3));
                ctrl.ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidSplitMergedCells);
                Assert.Equal("2,2-2,3", covered(2, 3));
                ctrl.ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidUnDo);
                // Undo removes the merge, so no covered range contains cell (2, 3).
                Assert.False(sheet.Model.CoveredRanges.Ranges.AnyRangeContains(GridRangeInfo.Cell(2, 3)));
                ctrl.ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidReDo);
                // Redo restores the merge, and save writes the spans back: the merged cell keeps
                // b's text with span 2, and c is dropped.
                ctrl.ExecuteCommand(VALRELIO.Studio.Controls.Common.Commands.StudioCmdID.cmdidSave);
                Assert.Equal(new[] { "AB:2 C:1", "a:1 b:2" }, grid.Header.Select(r => string.Join(" ", r.Select(c => c.Text + ":" + c.ColSpan))));
            }
        }

        /// <summary>
        /// A minimal container that only hands the navigator its root node: Filter is null, Refresh
        /// does nothing, and AfterRefresh is never raised.
        /// </summary>
        class Sln : IStudioSlnContainerService
        {
            public NavigatorNodeBase Root { get; set; }
            public NodeFilter Filter { get { return null; } }
            public void Refresh() { }
            public void RevertRuntimeLibraryPath() { }
            public event EventHandler AfterRefresh;
        }

        class Status : INavigatorActionStatusService
        {
            /// <summary>
            /// Renaming is refused only for the node named "Locked".
            /// </summary>
            public bool CanRename(INavigatorNode node) { return node.Name != "Locked"; }
        }

        // TreeViewAdv: the navigator expands a package, selects a node and renames it in place with F2
        // through its NodeTextBox, where the status service allows it.
        [Fact]
        public void NavigatorExpandsSelectsAndRenames()
        {
            var root = new DefaultNavigatorNode();
            var package = new DefaultNavigatorNode { Name = "Ns", DisplayText = "订单" };
            var order = new DefaultNavigatorNode { Name = "Order", NodeType = "Entity", DisplayText = "订单实体" };
            var locked = new DefaultNavigatorNode { Name = "Locked", NodeType = "Entity", DisplayText = "锁定" };
            package.Nodes.Add(order);
            package.Nodes.Add(locked);
            root.Nodes.Add(package);
            // Both services are registered before InitModuleData runs, so the navigator can reach
            // them when it loads the tree.
            StudioServiceManager.RegisterService<IStudioSlnContainerService>(new Sln { Root = root });
            StudioServiceManager.RegisterService<INavigatorActionStatusService>(new Status());
            using (var form = new Form())
            {
                var navigator = new NavigatorCtrl { Dock = DockStyle.Fill };
                form.Controls.Add(navigator);
                form.Show();
                navigator.InitModuleData();
                var tree = Get<TreeViewAdv>(Get<ModuleCtrl>(navigator, "moduleCtrl1"), "treeViewAdv1");
                // FindNodeByTag maps a navigator node to the tree node that shows it.
                TreeNodeAdv ns = tree.FindNodeByTag(package);
                ns.Expand();
                Assert.True(ns.IsExpanded);
                TreeNodeAdv first = tree.FindNodeByTag(order), second = tree.FindNodeByTag(locked);
                Assert.Same(ns, first.Parent);
                Assert.Same(second, first.NextNode);
                int selections = 0;
                tree.SelectionChanged += (s, e) => selections++;
                // Selects the node, presses F2 and returns the in-place TextBox, or null when no
                // editor opened.
                Func<TreeNodeAdv, TextBox> rename = node =>
                {
                    tree.SelectedNode = node;
                    Call(tree, "OnKeyDown", new KeyEventArgs(Keys.F2));
                    return tree.Controls.OfType<TextBox>().SingleOrDefault();
                };
                var box = rename(first);
                Assert.Equal("订单实体", box.Text);
                box.Text = "客户";
                // Enter commits the edited text to DisplayText; Name stays "Order".
                Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal("客户", order.DisplayText);
                // The status service refuses "Locked", so no text box appears.
                Assert.Null(rename(second));
                // One selection change for each of the two nodes selected by rename.
                Assert.Equal(2, selections);
                Assert.Same(locked, tree.SelectedNodes.Single().Tag);
            }
        }
    }
}
