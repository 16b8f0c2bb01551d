/*
 * Defines the base for new-view dialogs and a data-bound variant. The variant picks a data item by
 * its dotted path in the page data context, lists that item's fields as checkboxes and builds the
 * view on OK. The constructor fills the path list, hooks selection to LoadFields and selects the
 * first path, so fields show at once. On OK, Confirm checks the name and the selection, hands the
 * path and checked fields to the subclass's CreateView and names the result; NewViewInfo stays
 * null until that succeeds. With isModified the name box is read-only and the name-exists check is
 * skipped, so the caller sets ViewName to the existing view's name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// 新建视图对话框的基类: 确定后由 NewViewInfo 取得新视图
    /// </summary>
    public class NewViewDialogForm : Form
    {
        /// <summary>
        /// Subclasses override this; the base always returns null.
        /// </summary>
        public virtual IBaseView NewViewInfo
        {
            get { return null; }
        }
    }

    /// <summary>
    /// 绑定数据项的新建视图对话框: 名称, 数据项(页面数据上下文中的路径), 勾选的字段;
    /// 修改方式(isModified)时名称不可改, 只重选数据项与字段
    /// </summary>
    public class DataViewDialog : NewViewDialogForm
    {
        protected readonly IPageInfo PageInfo;
        private readonly string _baseName;
        private IBaseView _view;
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Fill };
        private readonly ComboBox cmbDataItem = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckedListBox clbFields = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        protected DataViewDialog(IPageInfo pageInfo, bool isModified, string baseName, string title)
        {
            PageInfo = pageInfo;
            _baseName = baseName;
            Text = title;
            Size = new System.Drawing.Size(420, 460);
            StartPosition = FormStartPosition.CenterParent;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            table.Controls.Add(new Label { Text = "名　　称:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(tbName, 1, 0);
            table.Controls.Add(new Label { Text = "数 据 项:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(cmbDataItem, 1, 1);
            table.Controls.Add(new Label { Text = "字　　段:", AutoSize = true }, 0, 2);
            table.Controls.Add(clbFields, 1, 2);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            table.Controls.Add(buttons, 0, 3);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            tbName.ReadOnly = isModified;
            // Suggests a default name from baseName through CreateViewName; in modify mode the
            // caller overwrites it through ViewName.
            tbName.Text = ViewBindingHelper.CreateViewName<IBaseView>(pageInfo, baseName);
            cmbDataItem.Items.AddRange(DataItemPaths(pageInfo.DataContext, "").ToArray());
            cmbDataItem.SelectedIndexChanged += (s, e) => LoadFields();
            btnOk.Click += (s, e) => Confirm(isModified);
            // Runs after the handler is attached, so the first path's fields load immediately;
            // with no data items the field list stays empty and OK shows the prompt.
            if (cmbDataItem.Items.Count > 0) cmbDataItem.SelectedIndex = 0;
        }

        /// <summary>
        /// 对话框中的视图名; 修改方式时设为被修改视图的名称
        /// </summary>
        public string ViewName
        {
            get { return tbName.Text.Trim(); }
            set { tbName.Text = value; }
        }

        public override IBaseView NewViewInfo
        {
            get { return _view; }
        }

        /// <summary>
        /// Walks the tree depth-first, each parent before its children, joining names with dots: an
        /// item Order with a child Lines yields Order, then Order.Lines.
        /// </summary>
        private static IEnumerable<string> DataItemPaths(IEnumerable<IDataItem> items, string prefix)
        {
            foreach (var item in items)
            {
                yield return prefix + item.Name;
                foreach (string sub in DataItemPaths(item.Items, prefix + item.Name + "."))
                    yield return sub;
            }
        }

        protected IDataItem SelectedDataItem
        {
            get { return DataItem.Find(PageInfo, cmbDataItem.SelectedItem as string); }
        }

        /// <summary>
        /// Rebuilds the checklist from all sub-fields of the selected item; top-level fields (no
        /// dot in the name) start checked, and nested ones such as Customer.Name start unchecked.
        /// </summary>
        private void LoadFields()
        {
            clbFields.Items.Clear();
            foreach (var field in DataItemHelper.GetDataItemAllSubFields(SelectedDataItem))
                clbFields.Items.Add(new FieldItem(field), !field.Name.Contains("."));
        }

        private void Confirm(bool isModified)
        {
            // A blank trimmed name or no selected path keeps the dialog open by resetting
            // DialogResult to None.
            if (ViewName.Length == 0 || cmbDataItem.SelectedItem == null)
            {
                MessageBox.Show(this, "请输入名称并选择数据项。", Text);
                DialogResult = DialogResult.None;
                return;
            }
            if (!isModified && ViewBindingHelper.ExistsViewName(PageInfo, ViewName))
            {
                ViewBindingHelper.PromptNameExists(this, ViewName);
                return;
            }
            // Fields are passed in the order they appear in the checklist, and the subclasses
            // number their columns or form fields in that order.
            var view = CreateView((string)cmbDataItem.SelectedItem, clbFields.CheckedItems.Cast<FieldItem>().Select(f => f.Field).ToList());
            view.Name = ViewName;
            _view = view;
        }

        /// <summary>
        /// 由数据项路径和所选字段建出视图
        /// </summary>
        protected virtual IBaseView CreateView(string dataSource, List<IDataFieldInfo> fields)
        {
            return null;
        }

        private class FieldItem
        {
            public readonly IDataFieldInfo Field;

            public FieldItem(IDataFieldInfo field)
            {
                Field = field;
            }

            /// <summary>
            /// Shows the bare name when the alias is empty; otherwise it shows the alias followed
            /// by the name in parentheses, e.g. Total(Amount).
            /// </summary>
            public override string ToString()
            {
                string alias = Field.Alias.ToString();
                return alias.Length == 0 ? Field.Name : alias + "(" + Field.Name + ")";
            }
        }
    }
}
