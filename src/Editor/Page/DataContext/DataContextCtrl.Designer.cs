namespace VALRELIO.Studio.Controls.Editor.Page.DataContext
{
    partial class DataContextCtrl
    {
        /// <summary>
        ///// 必需的设计器变量。
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///// 清理所有正在使用的资源。
        ///// </summary>
        ///// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        ///// <summary>
        ///// 设计器支持所需的方法 - 不要
        ///// 使用代码编辑器修改此方法的内容。
        ///// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataContextCtrl));
            this.spcTop = new System.Windows.Forms.SplitContainer();
            this.tvDataItems = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tsDataItems = new System.Windows.Forms.ToolStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEntity = new System.Windows.Forms.TabPage();
            this.tabQuery = new System.Windows.Forms.TabPage();
            this.queryPlansBinding1 = new VALRELIO.Studio.Controls.Editor.Page.Query.QueryPlansBinding();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcTop)).BeginInit();
            this.spcTop.Panel1.SuspendLayout();
            this.spcTop.Panel2.SuspendLayout();
            this.spcTop.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcTop
            // 
            this.spcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcTop.Location = new System.Drawing.Point(0, 0);
            this.spcTop.Name = "spcTop";
            // 
            // spcTop.Panel1
            // 
            this.spcTop.Panel1.Controls.Add(this.tvDataItems);
            this.spcTop.Panel1.Controls.Add(this.tsDataItems);
            // 
            // spcTop.Panel2
            // 
            this.spcTop.Panel2.Controls.Add(this.tabControl1);
            this.spcTop.Size = new System.Drawing.Size(842, 559);
            this.spcTop.SplitterDistance = 221;
            this.spcTop.TabIndex = 0;
            // 
            // tvDataItems
            // 
            this.tvDataItems.CurrentNode = null;
            this.tvDataItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDataItems.DragDropSupport = null;
            this.tvDataItems.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvDataItems.Location = new System.Drawing.Point(0, 25);
            this.tvDataItems.MultiSelect = false;
            this.tvDataItems.Name = "tvDataItems";
            this.tvDataItems.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvDataItems.Size = new System.Drawing.Size(221, 534);
            this.tvDataItems.TabIndex = 4;
            this.tvDataItems.TreeProvider = null;
            // 
            // tsDataItems
            // 
            this.tsDataItems.Location = new System.Drawing.Point(0, 0);
            this.tsDataItems.Name = "tsDataItems";
            this.tsDataItems.Size = new System.Drawing.Size(221, 25);
            this.tsDataItems.TabIndex = 3;
            this.tsDataItems.Text = "toolStrip1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabEntity);
            this.tabControl1.Controls.Add(this.tabQuery);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(617, 559);
            this.tabControl1.TabIndex = 1;
            // 
            // tabEntity
            // 
            this.tabEntity.Location = new System.Drawing.Point(4, 22);
            this.tabEntity.Name = "tabEntity";
            this.tabEntity.Padding = new System.Windows.Forms.Padding(3);
            this.tabEntity.Size = new System.Drawing.Size(609, 533);
            this.tabEntity.TabIndex = 0;
            this.tabEntity.Text = "实体属性";
            this.tabEntity.UseVisualStyleBackColor = true;
            // 
            // tabQuery
            // 
            this.tabQuery.Controls.Add(this.queryPlansBinding1);
            this.tabQuery.Location = new System.Drawing.Point(4, 22);
            this.tabQuery.Name = "tabQuery";
            this.tabQuery.Size = new System.Drawing.Size(609, 533);
            this.tabQuery.TabIndex = 1;
            this.tabQuery.Text = "查询方案";
            this.tabQuery.UseVisualStyleBackColor = true;
            // 
            // queryPlansBinding1
            // 
            this.queryPlansBinding1.Context = null;
            this.queryPlansBinding1.DataSource = null;
            this.queryPlansBinding1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPlansBinding1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.queryPlansBinding1.IsReadOnlyMode = false;
            this.queryPlansBinding1.Location = new System.Drawing.Point(0, 0);
            this.queryPlansBinding1.Name = "queryPlansBinding1";
            this.queryPlansBinding1.Size = new System.Drawing.Size(609, 533);
            this.queryPlansBinding1.TabIndex = 1;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "entity");
            this.imageList.Images.SetKeyName(1, "link");
            this.imageList.Images.SetKeyName(2, "prop");
            this.imageList.Images.SetKeyName(3, "key");
            this.imageList.Images.SetKeyName(4, "linkCollect");
            this.imageList.Images.SetKeyName(5, "usesrField");
            // 
            // DataContextCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcTop);
            this.Name = "DataContextCtrl";
            this.Size = new System.Drawing.Size(842, 559);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.spcTop.Panel1.ResumeLayout(false);
            this.spcTop.Panel1.PerformLayout();
            this.spcTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcTop)).EndInit();
            this.spcTop.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer spcTop;
        private System.Windows.Forms.ToolStrip tsDataItems;
        private System.Windows.Forms.ImageList imageList;
        private Common.Tree.TreeViewCtrl tvDataItems;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEntity;
        private System.Windows.Forms.TabPage tabQuery;
        private Editor.Page.Query.QueryPlansBinding queryPlansBinding1;
    }
}
