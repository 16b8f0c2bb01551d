/*
 * Shows a read-only preview of the module tree built from the model tree configuration for a
 * metadata engine. The constructor stores a root namespace and engine, then loads the configured
 * trees and narrows the view to the top-level node whose name matches the namespace's first
 * segment. If there is no such node, the whole first tree is shown instead; if no trees load, the
 * tree control stays empty.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.ModelTree;
using VALRELIO.Runtime.Metadata.ModelTree.InternalTool;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.IStudio.Navigator;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.ModelTree.Builder;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.Packages
{
    /// <summary>
    /// 模块树预览对话框
    /// </summary>
    public class ModuleTreeDialog : StudioForm
    {
        private ModuleCtrl tvModuleTree;
        private IMetadataEngine _engine;
        private string _rootNamespace;

        /// <summary>
        /// 模块树预览对话框
        /// </summary>
        public ModuleTreeDialog(string rootNamespace, IMetadataEngine engine)
        {
            // The tree control is created here, so this call must come before InitializeData,
            // which fills it.
            InitializeComponent();
            _rootNamespace = rootNamespace;
            _engine = engine;
            InitializeData();
        }

        private void InitializeData()
        {
            IModuleCtrlTreeModelBuilder builder = null;
            // The configuration is read from the first registered resource path, under
            // Configs/ModelTree.
            string modelTreePath = Path.Combine(StudioGlobalContext.ResourcePaths[0], "Configs", "ModelTree", "ModelTree.config");            
            IModelTree[] trees = ModelTreeInternalTool.CreateModelTree(modelTreePath, _engine, null);
            IModelTreeNode specifyNode = null;
            string specifyRootName = null;
            if (!string.IsNullOrEmpty(_rootNamespace))
            {
                // Only the first dotted segment is matched, e.g. "Sales.Orders.Core" gives
                // "Sales"; a namespace starting with '.' gives an empty segment and falls back to
                // the whole tree.
                specifyRootName = _rootNamespace.Split('.').First();
            }
            if (!string.IsNullOrEmpty(specifyRootName) && trees != null && trees.Length > 0)
            {
                // Only the direct children of the first tree are searched, and the first node with
                // a matching name wins.
                foreach (IModelTreeNode node in trees[0].Nodes)
                {
                    if (node.Name == specifyRootName)
                    {
                        specifyNode = node;
                        break;
                    }
                }
            }

            if (specifyNode != null)
            {
                builder = new ModuleTreeModelBuilder(new IModelTreeNode[] { specifyNode }, null);
            }
            else if(trees != null && trees.Length > 0)
            {
                builder = new ModuleTreeModelBuilder(trees[0], null);
            }

            if (builder != null)
            {
                // The null action builder means the preview offers no node actions; every node is
                // expanded so the whole structure shows at once.
                this.tvModuleTree.InitTreeData(builder, NullModuleCtrlActionBuilder.Instance);
                this.tvModuleTree.treeViewAdv1.ShowLines = true;
                this.tvModuleTree.treeViewAdv1.ExpandAll();
            }
        }

        private void InitializeComponent()
        {
            this.tvModuleTree = new VALRELIO.Studio.Controls.IStudio.Navigator.ModuleCtrl();
            this.SuspendLayout();
            // 
            // tvModuleTree
            // 
            this.tvModuleTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvModuleTree.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvModuleTree.Location = new System.Drawing.Point(0, 0);
            this.tvModuleTree.Name = "tvModuleTree";
            this.tvModuleTree.Size = new System.Drawing.Size(342, 487);
            this.tvModuleTree.TabIndex = 0;
            // 
            // ModuleTreeDialog
            // 
            this.ClientSize = new System.Drawing.Size(342, 487);
            this.Controls.Add(this.tvModuleTree);
            this.Name = "ModuleTreeDialog";
            this.Text = "模块树预览";
            this.ResumeLayout(false);
        }
    }
}
