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
            var model = new LayoutModel { Name = "root", Layout = LayoutType.border };
            var west = new LayoutPart { Name = "west", Region = PartRegion.West, Layout = LayoutType.rowlayout };
            west.Parts.Add(new LayoutPart { Name = "top", RowHeight = 0.3M });
            west.Parts.Add(new LayoutPart { Name = "bottom", RowHeight = 1.5M });
            model.Parts.Add(west);
            model.Parts.Add(new LayoutPart { Name = "center", Region = PartRegion.Center });

            string file = Path.GetTempFileName();
            new LayoutSerial<LayoutModel>().Serializer(model, file);
            var loaded = new LayoutSerial<LayoutModel>().DeSerializer(file);
            File.Delete(file);
            Assert.Equal(new[] { "west", "center" }, loaded.Parts.Select(p => p.Name));
            Assert.Equal(0.2M, loaded.Parts[0].Parts[1].RowHeight);

            var panel = new Panel { Width = 500, Height = 400 };
            new LayoutPrevUtil(panel).PaintParts(loaded);
            var westPanel = panel.Controls.Find("part_west", true).Single();
            Assert.Equal(DockStyle.Left, westPanel.Dock);
            Assert.Equal(100, westPanel.Width);
            Assert.Equal(DockStyle.Fill, panel.Controls.Find("part_center", true).Single().Dock);
            var rows = (TableLayoutPanel)westPanel.Controls[0];
            Assert.Equal(new[] { 30f, 20f }, rows.RowStyles.Cast<RowStyle>().Select(r => r.Height));
        }
    }
}
