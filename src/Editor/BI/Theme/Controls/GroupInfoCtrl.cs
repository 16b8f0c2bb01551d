/*
 * Shows the measure-group list on the left and, on the right, one detail editor that is created on
 * the first selection and reused for every later group. Loading a new model first removes the
 * detail editor, so no group from the previous model stays shown until the list reports a new
 * selection.
 */
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    /// <summary>
    /// 主题的度量组: 左边为度量组列表, 右边为选中度量组的详细信息
    /// </summary>
    public class GroupInfoCtrl : StudioModelEditorBaseCtrl
    {
        private SplitContainer splitContainer1;
        private GroupListCtrl groupListCtrl1;
        private GroupDetailCtrl groupDetailCtrl1;

        public GroupInfoCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            ShowGroup(null);
            base.ModelToUI(editorModel);
        }

        private void groupListCtrl1_ThemeGoupSelectedChanged(object node, IGroupInfo groupInfo)
        {
            ShowGroup(groupInfo);
        }

        /// <summary>
        /// 明细控件只建一次: 选中的度量组交给它, 由它再交给已载入的页; 没有度量组时把它移出(主题交给本控件的子编辑器时不经过它)
        /// </summary>
        private void ShowGroup(IGroupInfo groupInfo)
        {
            if (groupInfo == null)
            {
                if (groupDetailCtrl1 != null)
                    splitContainer1.Panel2.Controls.Remove(groupDetailCtrl1);
                return;
            }
            if (groupDetailCtrl1 == null)
                groupDetailCtrl1 = new GroupDetailCtrl { Dock = DockStyle.Fill, Context = Context, IsReadOnlyMode = IsReadOnlyMode };
            // A detail editor removed by ShowGroup(null) keeps its instance but loses its parent,
            // so it is added back here.
            if (groupDetailCtrl1.Parent == null)
                splitContainer1.Panel2.Controls.Add(groupDetailCtrl1);
            groupDetailCtrl1.ModelToEditor(groupInfo);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupListCtrl1 = new VALRELIO.Studio.Controls.Editor.BI.Theme.Controls.GroupListCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupListCtrl1);
            this.splitContainer1.Size = new System.Drawing.Size(760, 430);
            this.splitContainer1.SplitterDistance = 221;
            // 
            // groupListCtrl1
            // 
            this.groupListCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupListCtrl1.Name = "groupListCtrl1";
            this.groupListCtrl1.ThemeGoupSelectedChanged += new ThemeTreeNodeChangedEventHandler(this.groupListCtrl1_ThemeGoupSelectedChanged);
            // 
            // GroupInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "GroupInfoCtrl";
            this.Size = new System.Drawing.Size(760, 430);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
