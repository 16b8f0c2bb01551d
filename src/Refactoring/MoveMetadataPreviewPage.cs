/*
 * A wizard page that lists, in a sorted tree, the metadata affected when objects are moved to a
 * destination. Its SetActive handler runs each time the page is shown. If a destination is set, it
 * names the destination in the subtitle and rebuilds the tree from the reference manager's
 * influence search. Otherwise it shows the generic subtitle and leaves the tree as it is. Either
 * way the wizard offers Back, Finish and Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Wizard;
using VALRELIO.Studio.Metadata.References;

namespace VALRELIO.Studio.Controls.Refactoring
{
	public class MoveMetadataPreviewPage : InternalWizardPage
	{
		public MoveMetadataPreviewPage(MoveMetadataContext context)
		{
			InitializeComponent();

			_context = context;
		}
        /// <summary>
        /// 列出受影响的元数据
        /// </summary>
		private void PreviewInfluenceMetadatas()
        {
            // Cleared first so that going back and returning to the page does not add the same
            // nodes twice.
            this._tvRefMetadatas.Nodes.Clear();

            IReferenceManager refManager = this._context.Engine.RefManager;
            string newNamepsace = this._context.DestItem.FullName;

            List<TreeNode> searchedNodes = new List<TreeNode>();
            HashSet<string> existedMetadatas = new HashSet<string>();
           
            foreach (IRootMetadataObject item in this._context.MetadataObjects)
            {
                // Objects already in the destination namespace are skipped, because moving them
                // changes nothing.
                if (item.Namespace != newNamepsace)
                {
                    //搜索引用
                    var infs = refManager.SearchInflucences(item.FullName);
                    foreach (var inf in infs)
                    {
                        string name = inf.MetadataName;
                        // Deduplicated by name. If two moved objects are both referenced by one
                        // metadata item, that item appears only once.
                        if (!existedMetadatas.Contains(name))
                        {
                            existedMetadatas.Add(name);

                            TreeNode node = new TreeNode(name);
                            // The icon key is the metadata type's name, matched against the keys
                            // set on imageList1, such as "Entity".
                            node.ImageKey = node.SelectedImageKey = inf.MetadataType.ToString();
                            searchedNodes.Add(node);
                        }
                    }
                }
            }

            this._tvRefMetadatas.Nodes.AddRange(searchedNodes.ToArray());
            // Sorted by node text, so the order of the search results does not matter.
            this._tvRefMetadatas.Sort();
        }

        MoveMetadataContext _context;

        private void MoveMetadataPreviewPage_SetActive(object sender, CancelEventArgs e)
        {
            if (this._context.DestItem != null)
            {
                string text = this._context.DestItem.DisplayName;
                Banner.Subtitle = string.Format("移动元数据到\"{0}\"下, 将会重构以下元数据", text);

                this.PreviewInfluenceMetadatas();
            }
            else
            {
                Banner.Subtitle = "移动元数据将会重构以下元数据";
            }

            SetWizardButtons(WizardButtons.Back | WizardButtons.Finish | WizardButtons.Cancel);

        }

        private IContainer components;
        private TreeView _tvRefMetadatas;
        private ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MoveMetadataPreviewPage));
            this._tvRefMetadatas = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(400, 49);
            this.Banner.Subtitle = "移动元数据将会重构以下元数据";
            this.Banner.Title = "预览";
            // 
            // _tvRefMetadatas
            // 
            this._tvRefMetadatas.Dock = DockStyle.Fill;
            this._tvRefMetadatas.FullRowSelect = true;
            this._tvRefMetadatas.HideSelection = false;
            this._tvRefMetadatas.ImageIndex = 0;
            this._tvRefMetadatas.ImageList = this.imageList1;
            this._tvRefMetadatas.Location = new Point(0, 49);
            this._tvRefMetadatas.Name = "_tvRefMetadatas";
            this._tvRefMetadatas.SelectedImageIndex = 0;
            this._tvRefMetadatas.Size = new Size(400, 213);
            this._tvRefMetadatas.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "View");
            this.imageList1.Images.SetKeyName(1, "FolderClose");
            this.imageList1.Images.SetKeyName(2, "FolderOpen");
            this.imageList1.Images.SetKeyName(3, "BizComp1");
            this.imageList1.Images.SetKeyName(4, "Query");
            this.imageList1.Images.SetKeyName(5, "Service");
            this.imageList1.Images.SetKeyName(6, "Enum");
            this.imageList1.Images.SetKeyName(7, "NamedSql");
            this.imageList1.Images.SetKeyName(8, "Poco");
            this.imageList1.Images.SetKeyName(9, "Entity");
            this.imageList1.Images.SetKeyName(10, "Relation");
            this.imageList1.Images.SetKeyName(11, "Table");
            this.imageList1.Images.SetKeyName(12, "BizComp");
            this.imageList1.Images.SetKeyName(13, "Page");
            this.imageList1.Images.SetKeyName(14, "Resource");
            this.imageList1.Images.SetKeyName(15, "Project");
            this.imageList1.Images.SetKeyName(16, "Package");
            // 
            // MoveMetadataPreviewPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._tvRefMetadatas);
            this.Name = "MoveMetadataPreviewPage";
            this.Size = new Size(400, 262);
            this.SetActive += new CancelEventHandler(this.MoveMetadataPreviewPage_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this._tvRefMetadatas, 0);
            this.ResumeLayout(false);
        }
    }
}
