/*
 * Checks two paths of the page-layout code. First, a layout model is written to a temp file by
 * LayoutSerial, read back, and painted by LayoutPrevUtil onto a plain WinForms panel, with asserts
 * on docking, width and row heights. Second, NewPageDialog is driven through its controls, found
 * by name, to build a PageInfo from a chosen template.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Studio.Controls.Editor.Page.PageLayout;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class PageLayoutTests
    {
        // A layout template is saved, read back and drawn as the preview of the new-page dialog.
        [Fact]
        public void LayoutTemplateRoundTripsAndPreviews()
        {
            // The root uses a border layout. Each part's Region decides where it docks in the
            // preview: West gives DockStyle.Left and Center gives DockStyle.Fill.
            var model = new LayoutModel { Name = "root", Layout = LayoutType.border };
            var west = new LayoutPart { Name = "west", Region = PartRegion.West, Layout = LayoutType.rowlayout };
            west.Parts.Add(new LayoutPart { Name = "top", RowHeight = 0.3M });
            // The test writes 1.5 here but expects 0.2 to be read back (see the asserts after
            // loading). In the preview this row draws as 20 next to 30 for the 0.3 row.
            west.Parts.Add(new LayoutPart { Name = "bottom", RowHeight = 1.5M });
            model.Parts.Add(west);
            model.Parts.Add(new LayoutPart { Name = "center", Region = PartRegion.Center });

            string file = Path.GetTempFileName();
            new LayoutSerial<LayoutModel>().Serializer(model, file);
            var loaded = new LayoutSerial<LayoutModel>().DeSerializer(file);
            // The temp file is deleted before any assert runs, so a failing assert does not leave
            // it behind.
            File.Delete(file);
            Assert.Equal(new[] { "west", "center" }, loaded.Parts.Select(p => p.Name));
            Assert.Equal(0.2M, loaded.Parts[0].Parts[1].RowHeight);

            // The preview panels are named "part_" plus the part name. Find with true also
            // searches nested controls, so "part_center" is found at any depth.
            var panel = new Panel { Width = 500, Height = 400 };
            new LayoutPrevUtil(panel).PaintParts(loaded);
            var westPanel = panel.Controls.Find("part_west", true).Single();
            Assert.Equal(DockStyle.Left, westPanel.Dock);
            Assert.Equal(100, westPanel.Width);
            Assert.Equal(DockStyle.Fill, panel.Controls.Find("part_center", true).Single().Dock);
            // A rowlayout part is painted as a TableLayoutPanel, its part panel's first child. Row
            // heights are scaled by 100: 0.3 becomes 30 and 0.2 becomes 20.
            var rows = (TableLayoutPanel)westPanel.Controls[0];
            Assert.Equal(new[] { 30f, 20f }, rows.RowStyles.Cast<RowStyle>().Select(r => r.Height));
        }
    

        // The new-page dialog makes a blank page from the shipped plain layout template: its parts and a default read-only state.
        [Fact]
        public void NewPageFromLayoutTemplate()
        {
            // Each run uses a fresh engine folder under the temp path, so saved metadata never
            // leaks between tests.
            var context = new VALRELIO.Studio.Common.Context.StudioContext(new VALRELIO.Studio.Metadata.Engine.MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "np" + System.Guid.NewGuid().ToString("N"))));
            using (var dialog = new NewPageDialog(context, "Demo.Sales"))
            {
                // The dialog is shown so its child controls exist before they are looked up by
                // name.
                dialog.Show();
                // The template list is the first child control of pageLayoutCtrl1.
                var list = (ListBox)dialog.Controls.Find("pageLayoutCtrl1", true).Single().Controls[0];
                list.SelectedItem = "SYS:Default.vm";
                ((TextBox)dialog.Controls.Find("tBoxPageName", true).Single()).Text = "ShipPage";
                ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // The full name is the namespace given to the dialog ("Demo.Sales"), a dot, and
                // the typed page name.
                Assert.Equal("Demo.Sales.ShipPage", dialog.PageInfo.FullName);
                Assert.Equal("SYS:Default.vm", dialog.PageInfo.Layout.Template);
                Assert.Equal(new[] { "main" }, dialog.PageInfo.Layout.Parts.Select(p => p.Name));
                Assert.True(dialog.PageInfo.States.Single().PageReadOnly);
            }
        }
    }
}
