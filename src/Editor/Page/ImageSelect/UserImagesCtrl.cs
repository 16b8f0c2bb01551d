/*
 * Shows image folders as a tree on the left and the images of the selected folder in an
 * ImagesViewCtrl on the right. LoadDirectory builds up to two roots, the "Images" folder under the
 * system directory and under the user directory, adds their non-hidden subfolders recursively, and
 * stores a NodeModel in each node's Tag. Selecting a node runs LoadDirsImg, which sets which
 * toolbar buttons are enabled and loads that folder's images. Image add and delete change files
 * and reload the folder with the cache bypassed, while folder add and delete change the disk and
 * rebuild the whole tree.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using System.IO;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.Page.PageLayout;

namespace VALRELIO.Studio.Controls.Editor.Page.ImageSelect
{
    public partial class UserImagesCtrl : StudioUserControl
    {
        private string _filterStr = null;
        /// <summary>
        /// Cleared by the image add and delete handlers so the next LoadDirsImg reloads without the
        /// cache; LoadDirsImg sets it back to true after that one load.
        /// </summary>
        private bool _useCache = true;
        public event EventHandler ImageViewDoubleClick;//双击图片选中
        public event EventHandler ImageViewSelectedChanged;//选择图片发生改变

        /// <summary>
        /// Sys nodes are read-only in this control: LoadDirsImg disables both toolbars for them,
        /// and only User nodes allow adding or deleting.
        /// </summary>
        enum DirType 
        {
            Sys,User
        }
        /// <summary>
        /// Every node made by BuildNode carries one of these in Tag, which is why the handlers cast
        /// Tag without a null check.
        /// </summary>
        class NodeModel 
        {
            public DirType DirType;
            public DirectoryInfo DirInfo;
        }
        public UserImagesCtrl()
        {
            InitializeComponent();

            // Keeps the selected folder highlighted while focus is in the image view or a toolbar.
            tvImages.HideSelection = false;

            // The view's events are re-raised unchanged, so handlers outside receive the inner
            // view as sender.
            imagesViewCtrl1.ImageViewDoubleClick += new EventHandler(imagesViewCtrl1_ImageViewDoubleClick);
            imagesViewCtrl1.ImageViewSelectedChanged += new EventHandler(imagesViewCtrl1_ImageViewSelectedChanged);
            tvImages.AfterSelect += new TreeViewEventHandler(tvImages_AfterSelect);
        }

        void tvImages_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadDirsImg();
        }
        /// <summary>
        /// Needs a selected node, since it reads SelectedNode.Tag directly. Examples: the user root
        /// allows adding a folder but not deleting it; a user subfolder allows both; any system
        /// node allows neither, and its image toolbar is disabled.
        /// </summary>
        private void LoadDirsImg()
        {
            NodeModel model = tvImages.SelectedNode.Tag as NodeModel;
            toolStrip1.Enabled = model.DirType == DirType.User;
            if (model.DirType == DirType.Sys)
            {
                tsbAddDir.Enabled = false;
                tsbDelDir.Enabled = false;
            }
            else
            {
                if (tvImages.SelectedNode.Parent == null)
                {
                    tsbAddDir.Enabled = true;
                    tsbDelDir.Enabled = false;
                }
                else
                {
                    tsbAddDir.Enabled = true;
                    tsbDelDir.Enabled = true;
                }
            }
            imagesViewCtrl1.LoadDir(model.DirInfo.FullName, _filterStr, _useCache);
            _useCache = true;
        }
        void imagesViewCtrl1_ImageViewSelectedChanged(object sender, EventArgs e)
        {
            if (ImageViewSelectedChanged != null)
            {
                ImageViewSelectedChanged(sender, e);
            }
        }

        void imagesViewCtrl1_ImageViewDoubleClick(object sender, EventArgs e)
        {
            if (ImageViewDoubleClick != null)
            {
                ImageViewDoubleClick(sender, e);
            }
        }
        /// <summary>
        /// The setter both stores the filter and pushes it to the view; the stored copy is passed
        /// again on every LoadDirsImg.
        /// </summary>
        public string FilterStr
        {
            set
            {
                _filterStr = value;
                imagesViewCtrl1.FilterStr = value;
            }
            get
            {
                return _filterStr;
            }
        }
        /// <summary>
        /// Kept so the folder add and delete handlers can rebuild the tree with the same roots.
        /// </summary>
        private string sysDir;
        private string userDir;
        public void LoadDirectory(string _sysDir, string _userDir)
        {
            this.sysDir = _sysDir;
            this.userDir = _userDir;

            // Clearing first lets this be called again after folder changes; the rebuild also
            // resets the selection to the first root.
            tvImages.Nodes.Clear();
            if (!string.IsNullOrEmpty(_sysDir) && Directory.Exists(_sysDir))
            {
                // The system root appears only if its Images folder already exists; it is never
                // created here.
                DirectoryInfo sysDirInfo = new DirectoryInfo(Path.Combine(_sysDir, "Images"));
                if (sysDirInfo.Exists)
                {
                    NodeModel model = new NodeModel { DirInfo = sysDirInfo, DirType = DirType.Sys };
                    TreeNode node = BuildNode("系统目录", model);
                    tvImages.Nodes.Add(node);
                    LoadSubDir(sysDirInfo,DirType.Sys, node);
                }
            }
            if (!string.IsNullOrEmpty(_userDir) && System.IO.Directory.Exists(_userDir))
            {
                string newpath = Path.Combine(_userDir, "Images");
                DirectoryInfo userDirInfo = new DirectoryInfo(newpath);
                // The user Images folder is created on demand, so a user root appears whenever the
                // user directory exists.
                if (!userDirInfo.Exists)
                {
                    userDirInfo = Directory.CreateDirectory(newpath);
                }
                NodeModel model = new NodeModel { DirInfo = userDirInfo, DirType = DirType.User };
                TreeNode node = BuildNode("用户目录", model);
                tvImages.Nodes.Add(node);
                LoadSubDir(userDirInfo, DirType.User, node);
            }
            // Setting SelectedNode raises AfterSelect, which loads images; with both roots present
            // this is the system root. With no roots nothing is selected and the view is not
            // reloaded.
            if (tvImages.Nodes.Count > 0)
            {
                tvImages.SelectedNode = tvImages.Nodes[0];
            }
            tvImages.ExpandAll();
        }
        private TreeNode BuildNode(string text,NodeModel tag)
        {
            TreeNode node = new TreeNode()
            {
                Text = text,
                Tag = tag,
                ImageKey = "folder",
                SelectedImageKey = "folder"
            };
            return node;
        }
        
        /// <summary>
        /// Depth-first recursion; each child inherits dirType from its root, and a hidden folder is
        /// skipped together with everything under it.
        /// </summary>
        private void LoadSubDir(DirectoryInfo dir, DirType dirType, TreeNode pNode)
        {
            DirectoryInfo[] subDirs = dir.GetDirectories();
            foreach (DirectoryInfo sd in subDirs)
            {
                if ((sd.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden && sd != null)
                {
                    NodeModel model = new NodeModel {
                         DirInfo = sd, DirType= dirType
                    };
                    TreeNode node = BuildNode(sd.Name,model);
                    pNode.Nodes.Add(node);
                    LoadSubDir(sd, dirType, node);
                }
            }
        }

        /// <summary>
        /// Copies the chosen files into the selected folder, overwriting files of the same name.
        /// The first failing copy shows an error and stops; files copied before it stay in place.
        /// </summary>
        private void tsbAddImage_Click(object sender, EventArgs e)
        {
            TreeNode node = tvImages.SelectedNode;
            if (node == null)
            {
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Image Files (*.gif, *.jpg, *.png)|*.gif;*.jpg;*.png";
                dlg.Multiselect = true;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // All files picked in one dialog come from one folder, so that folder joined
                    // with each SafeFileNames entry rebuilds every source path.
                    FileInfo fi = new FileInfo(dlg.FileName);
                    string folderName = fi.DirectoryName;
                    NodeModel model = node.Tag as NodeModel;
                    string destPath = model.DirInfo.FullName;
                    foreach(string fileName in dlg.SafeFileNames)
                    {
                        string sourceFileName = Path.Combine(folderName, fileName);
                        string destFileName = Path.Combine(destPath, fileName);
                        try
                        {
                            File.Copy(sourceFileName, destFileName, true);
                        }
                        catch(Exception exp)
                        {
                            UIUtils.ShowError("添加文件时出现错误。" + exp.ToString());
                            return;
                        }
                    }
                    _useCache = false;
                    LoadDirsImg();
                }
            }
        }

        /// <summary>
        /// The name from the view is taken as relative to the selected folder. A failed delete
        /// shows an error, yet the folder is still reloaded.
        /// </summary>
        private void tsbDelImage_Click(object sender, EventArgs e)
        {
            string fileName = imagesViewCtrl1.GetSelectedImage();
            if(string.IsNullOrEmpty(fileName))
            {
                return;
            }
            var node = tvImages.SelectedNode;
            var model = node.Tag as NodeModel;
            string path = Path.Combine(model.DirInfo.FullName, fileName);
            if (File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch(Exception exp)
                {
                    UIUtils.ShowError("删除失败,删除过程发生异常."+exp.ToString());
                }
                _useCache = false;
                LoadDirsImg();
            }
        }

        /// <summary>
        /// Joins the node's FullPath with the file name, drops the first segment (the root's label)
        /// and adds SYS: or USER:. Example: node 用户目录\icons and file a.png give 用户目录\icons\a.png,
        /// then icons\a.png, then USER:icons\a.png. This relies on the tree's PathSeparator
        /// matching Path.DirectorySeparatorChar. Returns an empty string when no folder or image is
        /// selected.
        /// </summary>
        public string GetSelectedImage()
        {
            TreeNode node = tvImages.SelectedNode;
            if (node == null)
            {
                return string.Empty;
            }
            string fileName =imagesViewCtrl1.GetSelectedImage();
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            NodeModel model = node.Tag as NodeModel;
            string dirRootPath ="";
            if (model.DirType == DirType.Sys)
            {
                dirRootPath = "SYS:";
            }else{
                dirRootPath = "USER:";
            }
            
            string path= Path.Combine(node.FullPath, fileName);
            // The path is trimmed only when something follows the first separator.
            int index = path.IndexOf(Path.DirectorySeparatorChar);
            if(index>-1 && index<path.Length-1)
            {
               path = path.Substring(index + 1);
            }
            return dirRootPath+path;
        }

        /// <summary>
        /// Creates a subfolder named in the dialog under the selected folder, then rebuilds the
        /// tree, so the selection moves back to the first root.
        /// </summary>
        private void tsbAddDir_Click(object sender, EventArgs e)
        {
            ModelNameDialog dlg = new ModelNameDialog("");
            dlg.Title = "添加文件夹";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                TreeNode selectNode = tvImages.SelectedNode;
                NodeModel sourceModel = selectNode.Tag as NodeModel;
                string destDir = Path.Combine(sourceModel.DirInfo.FullName, dlg.ModelName);
                try
                {
                    System.IO.Directory.CreateDirectory(destDir);
                    LoadDirectory(sysDir, userDir);
                }
                catch (Exception exp)
                {
                    UIUtils.ShowError("创建文件夹时发生异常。" + exp.ToString());
                }
            }
        }

        /// <summary>
        /// After confirmation, deletes the folder with all its contents, then rebuilds the tree.
        /// </summary>
        private void tsbDelDir_Click(object sender, EventArgs e)
        {
            TreeNode selectNode = tvImages.SelectedNode;
            NodeModel model = selectNode.Tag as NodeModel;
            if (UIUtils.ConfirmYesNo("确定要删除当前文件夹？"))
            {
                try
                {
                    Directory.Delete(model.DirInfo.FullName,true);
                    LoadDirectory(sysDir, userDir);
                }
                catch (Exception exp)
                {
                    UIUtils.ShowError("删除文件夹时发生异常。" + exp.ToString());
                }
            }
        }
    }
}
