/*
 * Lets the user pick an entity and build a data item from its properties, either new or starting
 * from an existing item. Choosing an entity in the combo fills DataEnityTreeCtrl. Pressing OK
 * reads the tree's selection into SelectedDataItem before the dialog closes. TagModel holds what a
 * tree node carries: the entity property or link, the data field built from it, and the data items
 * involved.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext
{
    /// <summary>
    /// 树节点所带的实体属性与所建的数据字段、数据项
    /// </summary>
    public class TagModel
    {
        public DataFieldInfo Field { get; set; }
        public LinkPropertyInfo LinkProperty { get; set; }
        public DataItem DataItem { get; set; }
        public DataItem CurrentDataItem { get; set; }
    }

    /// <summary>
    /// 选择实体并勾选其属性(含关联), 得到一个数据项; 修改时以现有数据项为起点
    /// </summary>
    public class DataEntitySelectDialog : Form
    {
        private readonly ComboBox cmbEntity = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataEnityTreeCtrl treeCtrl = new DataEnityTreeCtrl { Dock = DockStyle.Fill };

        public DataEntitySelectDialog(StudioContext context, IDataItem dataItem, bool isNew)
        {
            Text = isNew ? "导入数据源" : "修改数据源";
            Size = new System.Drawing.Size(460, 520);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(treeCtrl);
            Controls.Add(cmbEntity);
            Controls.Add(new Label { Text = "实体:", Dock = DockStyle.Top });
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Entity full names come from the engine, sorted so the list is stable.
            cmbEntity.Items.AddRange(context.Engine.GetFullNames(RootObjectType.Entity).OrderBy(n => n).ToArray());
            cmbEntity.SelectedIndexChanged += (s, e) =>
            {
                var entity = context.Engine.TryGetObject<IEntityInfo>((string)cmbEntity.SelectedItem);
                // With no existing data item, the tree always starts in add mode. With one, isNew
                // decides whether it is added or updated from that item.
                if (entity != null && dataItem == null) treeCtrl.InitTree(entity, EditState.Add);
                else if (entity != null) treeCtrl.InitTree(entity, isNew ? EditState.Add : EditState.Update, dataItem);
            };
            // Reads the selection during the OK click, before the dialog closes. SelectedDataItem
            // stays null when the dialog is cancelled.
            btnOk.Click += (s, e) => SelectedDataItem = treeCtrl.GetSelectedDataItem();
        }

        /// <summary>
        /// 预先选中的实体全名
        /// </summary>
        public string TypeFullName
        {
            get { return cmbEntity.SelectedItem as string; }
            // Setting a listed name raises SelectedIndexChanged, which builds the tree for that
            // entity.
            set { cmbEntity.SelectedItem = value; }
        }

        public IDataItem SelectedDataItem { get; private set; }
    }
}
