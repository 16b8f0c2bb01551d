/*
 * Shows a two-tab dialog in which the user picks a page layout template from system and user
 * categories, or edits layouts on the second tab. When the form is shown, InitCategory reads the
 * system template.xml and, if a user resource path is set, the user one, into a tree under two
 * root nodes tagged "SYS:" and "USER:". Selecting a category lists its templates with previews
 * from the matching VM directory, and GetVmDir records that root's tag in UserSysModel. Confirming
 * prefixes the chosen template's file with that tag and passes it to OnSelectedTemplate
 * subscribers. A change reported by the layout editor rebuilds the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.PageLayout;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 布局选择弹出框
    /// </summary>
    public class LayoutDialog : StudioForm
    {
        /// <summary>
        /// 选择模板委托
        /// </summary>
        /// <param name="layout">选中的模板</param>
        public delegate void Selected(CategoryTemplate layout);

        /// <summary>
        /// 上下文
        /// </summary>
        private StudioContext context;

        /// <summary>
        /// 得到系统的VM模板文件
        /// </summary>
        private string sysTemp;

        /// <summary>
        /// 得到用户添加的VM模板文件
        /// </summary>
        private string userTemp;

        /// <summary>
        /// 得到系统VM模板Dir目录文件
        /// </summary>
        private string sysVmDir;

        /// <summary>
        /// 得到用户VM模板Dir目录文件
        /// </summary>
        private string userVmDir;

        /// <summary>
        /// 得到用户和系统模式SYS/USER
        /// </summary>
        private string UserSysModel;

        /// <summary>
        /// 选择模板事件
        /// </summary>
        public event Selected OnSelectedTemplate;

        /// <summary>
        /// 是否初始化最后一个tabpage
        /// </summary>
        private bool defineTabHasInti;

        /// <summary>
        /// 布局选择弹出框构造函数
        /// </summary>
        /// <param name="_context">上下文</param>
        public LayoutDialog(StudioContext _context)
        {
            InitializeComponent();
            context = _context;
            // Both roots use the same relative layout, so the system and user trees differ only by
            // their base path.
            sysTemp = context.SysResourcePath + "\\Templates\\Page\\Layout\\template.xml";
            userTemp = context.UserResourcePath + "\\Templates\\Page\\Layout\\template.xml";
            sysVmDir = context.SysResourcePath + "\\Templates\\Page\\Layout\\VM";
            userVmDir = context.UserResourcePath + "\\Templates\\Page\\Layout\\VM";
            // imageList2 supplies the "sys", "user" and "folder" icons named by
            // LayoutUtil.BuildNode.
            this.treeViewCate.ImageList = imageList2;
            this.treeViewCate.AfterSelect += new TreeViewEventHandler(treeViewCate_AfterSelect);
            // A change reported by the editor tab rebuilds the whole tree through
            // layoutDefine1_OnVmBuilded.
            this.layoutDefine1.OnVmChanged += new EventHandler(layoutDefine1_OnVmBuilded);
        }

        /// <summary>
        /// 自定义editTable构建事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layoutDefine1_OnVmBuilded(object sender, EventArgs e)
        {
            // The tree is cleared and rebuilt, so the selection falls back to the first system
            // category.
            InitCategory();
        }

        /// <summary>
        /// 显示时初始化分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutDialog_Load(object sender, EventArgs e)
        {
            // This handler is wired to Shown, not Load, so a missing-file message box appears over
            // a visible dialog.
            InitCategory();
        }

        /// <summary>
        /// 获取模板目录
        /// </summary>
        /// <param name="selectedNode">代表用户和系统的节点</param>
        /// <returns></returns>
        private String GetVmDir(TreeNode selectedNode)
        {
            // Walks up recursively to the root, so a category at any depth resolves to its root's
            // directory.
            if (selectedNode.Parent == null)
            {
                String tmpDir = "";
                // Only a root tagged exactly "USER:" counts as user; any other root tag falls to
                // the system branch.
                if (selectedNode.Tag.ToString() == "USER:")
                {
                    // This side effect is what SelectOK later reads, so the mode always follows
                    // the last category whose templates were loaded.
                    UserSysModel = "USER:";
                    tmpDir = userVmDir;
                }
                else //系统路径
                {
                    UserSysModel = "SYS:";
                    tmpDir = sysVmDir;
                }
                return tmpDir;
            }
            return GetVmDir(selectedNode.Parent);
        }

        /// <summary>
        /// 初始化分类
        /// </summary>
        private void InitCategory()
        {
            // Only the system template file is required; without it the whole tab control, editor
            // tab included, is disabled and the tree is left as it was.
            if (!System.IO.File.Exists(sysTemp))
            {
                MessageBox.Show("‘资源目录’配置不正确，没有找到布局文件（" + sysTemp + "）", "配置错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabControl1.Enabled = false;
                return;
            }
            treeViewCate.Nodes.Clear();
            LayoutSerial<LayoutCategory> lserial = new LayoutSerial<LayoutCategory>();
            LayoutCategory layoutCA = lserial.DeSerializer(sysTemp);
            TreeNode systemNode = LayoutUtil.BuildNode("系统布局", "SYS:", "sys");
            treeViewCate.Nodes.Add(systemNode);
            InitTreeViewCate(systemNode, layoutCA.CateList);
            // The user root is always added, either filled or as a placeholder, so the tree has
            // two roots whenever the system file exists.
            if (!String.IsNullOrEmpty(context.UserResourcePath))
            {
                if (!System.IO.Directory.Exists(this.userVmDir))
                {
                    // The user VM directory is created even when no user template.xml exists yet.
                    System.IO.Directory.CreateDirectory(this.userVmDir);
                }
                if (!System.IO.File.Exists(userTemp))
                {
                    TreeNode userNotNode = LayoutUtil.BuildNode("用户目录下暂无布局", "USER:", "user");
                    treeViewCate.Nodes.Add(userNotNode);
                }
                else
                {
                    LayoutCategory userLayoutCA = lserial.DeSerializer(userTemp);
                    TreeNode userNode = LayoutUtil.BuildNode("用户布局", "USER:", "user");
                    treeViewCate.Nodes.Add(userNode);
                    InitTreeViewCate(userNode, userLayoutCA.CateList);
                }
            }
            else
            {
                TreeNode userNotNode = LayoutUtil.BuildNode("用户目录未配置", "USER:", "user");
                treeViewCate.Nodes.Add(userNotNode);
            }
            treeViewCate.ExpandAll();
            // Assigning SelectedNode raises AfterSelect, which fills the template list for that
            // first category.
            if (systemNode.Nodes.Count > 0)
            {
                treeViewCate.SelectedNode = systemNode.Nodes[0];
            }
        }

        /// <summary>
        /// 选中分类后加载模板列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewCate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            // Root nodes carry string tags, so selecting a root leaves the template list
            // unchanged.
            if (!(node.Tag is LayoutCategory))
            {
                return;
            }
            LayoutCategory LayoutCategory = (LayoutCategory) node.Tag;
            listViewTemplate.Clear();
            this.imageList1.Images.Clear();
            listViewTemplate.LargeImageList = this.imageList1;
            // Previews are shown at 102 by 82 pixels whatever size the image files have.
            this.imageList1.ImageSize = new System.Drawing.Size(102, 82);
            listViewTemplate.View = View.LargeIcon;
            foreach (CategoryTemplate categoryTemplate in LayoutCategory.TemplateList)
            {
                // The directory and the image file name are joined by plain concatenation, with
                // nothing added between them.
                string dir = GetVmDir(e.Node);
                if (System.IO.File.Exists(dir + categoryTemplate.ImgFile))
                {
                    try
                    {
                        // The preview is opened for reading only, so a read-only resource folder
                        // still loads.
                        using (var fs = new System.IO.FileStream(dir + categoryTemplate.ImgFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        {
                            var bitmap = new Bitmap(fs);
                            // Previews are keyed by template name, which links each ListViewItem's
                            // ImageKey to its image.
                            imageList1.Images.Add(categoryTemplate.Name, bitmap);
                        }
                    }
                    catch (Exception)
                    {
                        // An unreadable preview stops the loop, so templates after it in the
                        // category are not listed.
                        UIUtils.ShowPrompt("资源目录要加EveryOne权限才能加载图片:" + dir);
                        return;
                    }
                }
                // A template whose preview file is missing is still listed, only without a
                // picture.
                var item = new ListViewItem();
                item.ImageKey = categoryTemplate.Name;
                item.Text = categoryTemplate.Name;
                item.Tag = categoryTemplate;
                listViewTemplate.Items.Add(item);
            }
        }

        /// <summary>
        /// 初始化分类树
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="list">布局列表</param>
        private void InitTreeViewCate(TreeNode parentNode, List<LayoutCategory> list)
        {
            // Siblings are sorted by name at every level; a category with an empty name is shown
            // as "未分类".
            foreach (LayoutCategory category in list.OrderBy(x => x.Name))
            {
                String nodeName = category.Name;
                if (string.IsNullOrEmpty(category.Name))
                {
                    nodeName = "未分类";
                }
                TreeNode childNode = LayoutUtil.BuildNode(nodeName, category, "folder");
                parentNode.Nodes.Add(childNode);
                if (category.CateList.Count > 0)
                {
                    InitTreeViewCate(childNode, category.CateList);
                }
            }
        }

        private void listViewTemplate_DoubleClick(object sender, EventArgs e)
        {
            SelectOK();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectOK();
        }

        /// <summary>
        /// 选择确定
        /// </summary>
        private void SelectOK()
        {
            // With nothing selected, Enter, the OK button and a double-click on empty space do
            // nothing.
            if (listViewTemplate.SelectedItems.Count == 0)
            {
                return;
            }
            var oldTemplate = (CategoryTemplate) listViewTemplate.SelectedItems[0].Tag;
            // The key lookup yields null when no preview was loaded; copying into a new Bitmap
            // keeps the icon valid after imageList1 is cleared for another category.
            Image icon = this.imageList1.Images[oldTemplate.Name];
            oldTemplate.DisplayIcon = icon != null ? new Bitmap(icon) : null;
            // For example, template file "a.vm" chosen under the user root becomes "USER:a.vm".
            oldTemplate.TemplateFile = UserSysModel + oldTemplate.TemplateFile;
            // With no subscriber the dialog stays open and nothing is returned.
            if (OnSelectedTemplate != null && oldTemplate != null)
            {
                OnSelectedTemplate(oldTemplate);
                Close();
            }
        }

        /// <summary>
        /// 首次切换到布局编辑页时初始化
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // The editor tab is set up only on its first visit; Context must be set before
            // InitModelTree runs.
            if (e.TabPageIndex == 1 && !defineTabHasInti)
            {
                defineTabHasInti = true;
                this.layoutDefine1.Context = context;
                this.layoutDefine1.InitModelTree();
            }
        }

        /// <summary>
        /// 取消键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The same result is also set by the button's DialogResult and by CancelButton for
            // Escape.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Beyond the layout, this wires Shown to InitCategory, double-click and OK to SelectOK,
        /// and sets AcceptButton and CancelButton so Enter and Escape act like the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutDialog));
            this.gBoxCategory = new System.Windows.Forms.GroupBox();
            this.treeViewCate = new System.Windows.Forms.TreeView();
            this.gBoxStyle = new System.Windows.Forms.GroupBox();
            this.listViewTemplate = new System.Windows.Forms.ListView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabLayoutSelect = new System.Windows.Forms.TabPage();
            this.tabLayoutDefine = new System.Windows.Forms.TabPage();
            this.layoutDefine1 = new VALRELIO.Studio.Controls.Editor.Page.PageLayout.LayoutDefine();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.gBoxCategory.SuspendLayout();
            this.gBoxStyle.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabLayoutSelect.SuspendLayout();
            this.tabLayoutDefine.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBoxCategory
            // 
            this.gBoxCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gBoxCategory.Controls.Add(this.treeViewCate);
            this.gBoxCategory.Location = new System.Drawing.Point(6, 6);
            this.gBoxCategory.Name = "gBoxCategory";
            this.gBoxCategory.Padding = new System.Windows.Forms.Padding(5);
            this.gBoxCategory.Size = new System.Drawing.Size(191, 425);
            this.gBoxCategory.TabIndex = 0;
            this.gBoxCategory.TabStop = false;
            this.gBoxCategory.Text = "布局分类";
            // 
            // treeViewCate
            // 
            this.treeViewCate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewCate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCate.HideSelection = false;
            this.treeViewCate.Location = new System.Drawing.Point(5, 19);
            this.treeViewCate.Name = "treeViewCate";
            this.treeViewCate.Size = new System.Drawing.Size(181, 401);
            this.treeViewCate.TabIndex = 0;
            // 
            // gBoxStyle
            // 
            this.gBoxStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBoxStyle.Controls.Add(this.listViewTemplate);
            this.gBoxStyle.Location = new System.Drawing.Point(203, 6);
            this.gBoxStyle.Name = "gBoxStyle";
            this.gBoxStyle.Padding = new System.Windows.Forms.Padding(5);
            this.gBoxStyle.Size = new System.Drawing.Size(609, 425);
            this.gBoxStyle.TabIndex = 0;
            this.gBoxStyle.TabStop = false;
            this.gBoxStyle.Text = "分类样式";
            // 
            // listViewTemplate
            // 
            this.listViewTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTemplate.HideSelection = false;
            this.listViewTemplate.LabelWrap = false;
            this.listViewTemplate.Location = new System.Drawing.Point(5, 19);
            this.listViewTemplate.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.listViewTemplate.Name = "listViewTemplate";
            this.listViewTemplate.Size = new System.Drawing.Size(599, 401);
            this.listViewTemplate.TabIndex = 0;
            this.listViewTemplate.UseCompatibleStateImageBehavior = false;
            this.listViewTemplate.DoubleClick += new System.EventHandler(this.listViewTemplate_DoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(737, 437);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(656, 437);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabLayoutSelect);
            this.tabControl1.Controls.Add(this.tabLayoutDefine);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(826, 492);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabLayoutSelect
            // 
            this.tabLayoutSelect.Controls.Add(this.gBoxCategory);
            this.tabLayoutSelect.Controls.Add(this.btnCancel);
            this.tabLayoutSelect.Controls.Add(this.btnOk);
            this.tabLayoutSelect.Controls.Add(this.gBoxStyle);
            this.tabLayoutSelect.Location = new System.Drawing.Point(4, 22);
            this.tabLayoutSelect.Name = "tabLayoutSelect";
            this.tabLayoutSelect.Padding = new System.Windows.Forms.Padding(3);
            this.tabLayoutSelect.Size = new System.Drawing.Size(818, 466);
            this.tabLayoutSelect.TabIndex = 0;
            this.tabLayoutSelect.Text = "布局选择";
            this.tabLayoutSelect.UseVisualStyleBackColor = true;
            // 
            // tabLayoutDefine
            // 
            this.tabLayoutDefine.Controls.Add(this.layoutDefine1);
            this.tabLayoutDefine.Location = new System.Drawing.Point(4, 22);
            this.tabLayoutDefine.Name = "tabLayoutDefine";
            this.tabLayoutDefine.Padding = new System.Windows.Forms.Padding(3);
            this.tabLayoutDefine.Size = new System.Drawing.Size(818, 466);
            this.tabLayoutDefine.TabIndex = 1;
            this.tabLayoutDefine.Text = "布局编辑";
            this.tabLayoutDefine.UseVisualStyleBackColor = true;
            // 
            // layoutDefine1
            // 
            this.layoutDefine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutDefine1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.layoutDefine1.Location = new System.Drawing.Point(3, 3);
            this.layoutDefine1.Name = "layoutDefine1";
            this.layoutDefine1.Size = new System.Drawing.Size(812, 460);
            this.layoutDefine1.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "cate");
            this.imageList2.Images.SetKeyName(1, "folder");
            this.imageList2.Images.SetKeyName(2, "sys");
            this.imageList2.Images.SetKeyName(3, "user");
            // 
            // LayoutDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(832, 498);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle =  System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayoutDialog";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "布局样式";
            this.Shown += new System.EventHandler(this.LayoutDialog_Load);
            this.gBoxCategory.ResumeLayout(false);
            this.gBoxStyle.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabLayoutSelect.ResumeLayout(false);
            this.tabLayoutDefine.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GroupBox gBoxCategory;
        private GroupBox gBoxStyle;
        private Button btnCancel;
        private Button btnOk;
        private TreeView treeViewCate;
        private ListView listViewTemplate;
        /// <summary>
        /// Holds the preview images of the category currently shown and is cleared on each category
        /// selection.
        /// </summary>
        private ImageList imageList1;
        private TabControl tabControl1;
        private TabPage tabLayoutSelect;
        private TabPage tabLayoutDefine;
        /// <summary>
        /// Left uninitialised until the editor tab is first selected.
        /// </summary>
        private LayoutDefine layoutDefine1;
        private IContainer components;
        /// <summary>
        /// Holds the tree icons under the keys "cate", "folder", "sys" and "user".
        /// </summary>
        private ImageList imageList2;
    }
}
