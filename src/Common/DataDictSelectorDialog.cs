/*
 * Lists the engine's data dictionaries sorted by full name, each with its display text, keeping
 * only those whose name or text matches the filter. The list is rebuilt on load and on every
 * filter edit. Context must be set before showing, since OnLoad reads it. OK stores the chosen
 * full name, text and object and closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Editor.Utils;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 字典选择窗口: 按名称过滤列出全部数据字典
    /// </summary>
    public partial class DataDictSelectorDialog : StudioForm
    {
        public DataDictSelectorDialog()
        {
            InitializeComponent();
            tbFilter.TextChanged += (sender, e) => FillDicts();
            // OK is enabled only while an item is selected.
            lvDicts.SelectedIndexChanged += (sender, e) => btnOK.Enabled = lvDicts.SelectedItems.Count > 0;
            // A double-click goes through the OK button so it takes the same path.
            lvDicts.DoubleClick += (sender, e) => { if (btnOK.Enabled) btnOK.PerformClick(); };
            btnOK.Click += btnOK_Click;
        }

        public StudioContext Context { get; set; }

        /// <summary>
        /// 选中字典的全名; 打开前设置时选中该字典
        /// </summary>
        public string CurrentDataDictFullName { get; set; }

        /// <summary>
        /// 选中字典的显示文字(别名, 没有别名时为名称)
        /// </summary>
        public string CurrentDataDictText { get; private set; }

        public IRootMetadataObject CurrentDataDict { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillDicts();
        }

        private void FillDicts()
        {
            lvDicts.BeginUpdate();
            lvDicts.Items.Clear();
            foreach (string fullName in Context.Engine.GetFullNames(RootObjectType.DataDict).OrderBy(n => n))
            {
                string text = GetText(fullName);
                // A dictionary is kept if the trimmed filter matches either its full name or its
                // display text.
                if (!EditorUtils.IsMatch(fullName, tbFilter.Text.Trim(), true) && !EditorUtils.IsMatch(text, tbFilter.Text.Trim(), true))
                    continue;
                ListViewItem item = lvDicts.Items.Add(new ListViewItem(new[] { fullName, text }) { Tag = fullName });
                // The current dictionary is reselected on every rebuild unless the filter hides
                // it.
                if (fullName == CurrentDataDictFullName)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
            lvDicts.EndUpdate();
            // The rebuild may drop the selection, so the OK state is reset.
            btnOK.Enabled = lvDicts.SelectedItems.Count > 0;
        }

        private string GetText(string fullName)
        {
            IMultilingualField alias = Context.Engine.GetMetadataAlias(fullName);
            string text = alias == null ? null : alias.GetValue(Context.CurrentCulture);
            // Falls back to the text after the last dot, so "A.B.Dict" gives "Dict"; with no dot,
            // LastIndexOf gives -1 and the whole name is kept.
            return string.IsNullOrEmpty(text) ? fullName.Substring(fullName.LastIndexOf('.') + 1) : text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CurrentDataDictFullName = (string)lvDicts.SelectedItems[0].Tag;
            CurrentDataDictText = GetText(CurrentDataDictFullName);
            CurrentDataDict = Context.Engine.TryGetObject(CurrentDataDictFullName);
            DialogResult = DialogResult.OK;
        }
    }
}
