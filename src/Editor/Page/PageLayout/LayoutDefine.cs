/*
 * Builds a custom border layout template from a name and a set of checked regions. InitModelTree
 * must run to fill the region list, and Context must be set before the build button is used,
 * because Build reads its user resource path. Build turns each checked region into a part and asks
 * LayoutBuildTemplate to write the template under the user Templates\Page\Layout folder. It then
 * raises OnVmChanged so listeners can reload.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    /// <summary>
    /// 自定义布局: 名称与边框布局(border)中用到的区域, 生成用户目录下的布局模板(.vm)并登记到用户模板目录,
    /// 生成后发出 OnVmChanged
    /// </summary>
    public class LayoutDefine : UserControl
    {
        private readonly TextBox tbName = new TextBox { Width = 160 };
        private readonly CheckedListBox clbRegions = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        public event EventHandler OnVmChanged;

        public LayoutDefine()
        {
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            var btnBuild = new Button { Text = "生成模板", AutoSize = true };
            top.Controls.Add(new Label { Text = "名称:", AutoSize = true, Margin = new Padding(3, 8, 0, 0) });
            top.Controls.Add(tbName);
            top.Controls.Add(btnBuild);
            Controls.Add(clbRegions);
            Controls.Add(top);
            btnBuild.Click += (s, e) => Build();
        }

        public StudioContext Context { get; set; }

        /// <summary>
        /// 列出可选区域, 默认只选中部
        /// </summary>
        public void InitModelTree()
        {
            clbRegions.Items.Clear();
            foreach (PartRegion region in Enum.GetValues(typeof(PartRegion)))
                if (region != PartRegion.None) clbRegions.Items.Add(region, region == PartRegion.Center);
        }

        private void Build()
        {
            string name = tbName.Text.Trim();
            // Stops with a message when the name is blank, no region is checked or no user
            // resource path is set.
            if (name.Length == 0 || clbRegions.CheckedItems.Count == 0 || string.IsNullOrEmpty(Context.UserResourcePath))
            {
                MessageBox.Show(this, "请输入名称并选择区域(需要设置用户资源目录)。", "自定义布局");
                return;
            }
            var model = new LayoutModel { Name = name, Layout = LayoutType.border };
            foreach (PartRegion region in clbRegions.CheckedItems.Cast<PartRegion>())
                model.Parts.Add(new LayoutPart { Name = region.ToString().ToLowerInvariant(), Region = region });
            string layoutDir = Context.UserResourcePath + "\\Templates\\Page\\Layout";
            new LayoutBuildTemplate(layoutDir + "\\VM", layoutDir + "\\template.xml").CreateVMTemplate(model, "\\User");
            if (OnVmChanged != null) OnVmChanged(this, EventArgs.Empty);
        }
    }
}
