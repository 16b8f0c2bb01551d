/*
 * Shows a searchable list of metadata full names gathered from one design-time engine or from
 * several, and returns the chosen names through Result and Results. A caller sets Filter, then
 * MetadataType (single-engine constructor) or MoreEngineMetadataType (engine-array constructor).
 * That setter builds _sortedList and the type checkboxes, and one of the two must run before the
 * form loads because InitObjects enumerates that list. Typing in the filter box or toggling a type
 * or current-project checkbox starts a 500 ms timer, whose tick rebuilds the visible rows once.
 * Rows are capped at 200, and OK or a double-click copies the selected full names from the item
 * tags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Common.Utils;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Extensibility.Service;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 元数据查询窗口
    /// </summary>
    public partial class MetadataSelectDialog : StudioForm
    {
        /// <summary>
        /// 是否添加元数据前缀。
        /// </summary>
        static bool AppendAlias = true;

        /// <summary>
        /// Text of the select-all checkbox and also its dictionary key; GetFilterCheckBox and both
        /// checkbox handlers recognise that box by this text, so changing it here changes all of
        /// them together.
        /// </summary>
        private const string CHECKBOX_ALL_TEXT = "全选";
        /// <summary>
        /// Pixel gap between two checkboxes on one row, and also the slack allowed past the filter
        /// box's right edge when deciding whether a checkbox still fits on that row.
        /// </summary>
        private const int CHECKBOX_HORIZONTAL_SPACING = 5;
        /// <summary>
        /// Pixel gap between rows: below the filter box, between wrapped checkbox rows, and above
        /// the select label.
        /// </summary>
        private const int CHECKBOX_VERTICAL_INTERVAL = 14;

        /// <summary>
        /// One entry per metadata full name, built by metadataToTypeMapping; rows show Name,
        /// NameSpace and rootType, and FullName goes into the item tag as the returned value.
        /// </summary>
        private struct MetadataTypeMapping
        {
            internal string FullName;
            internal RootObjectType rootType;
            /// <summary>
            /// Engine that supplied the name; with several engines, the first one that yielded it.
            /// </summary>
            internal IMetadataDesigntimeEngine Engine;
            internal string Name;
            internal string NameSpace;
            internal string SysVersion;
            internal string AssemblyName;
            internal string AssemblyFile;
        }
        /// <summary>
        /// 选择框
        /// </summary>
        bool _multiSelect = false;
        /// <summary>
        /// 筛选取框
        /// </summary>
        bool _filterCurrProj = false;

        /// <summary>
        /// 元数据过滤器
        /// </summary>
        public IMetadataFilter Filter
        { get; set; }
        /// <summary>
        /// 默认过滤字符
        /// </summary>
        public string DefaultFilterString
        {
            set { tbFilter.Text = value; }
        }
        //定时器
        Timer _timer = null;
        //过滤类型
        IMetadataDesigntimeEngine _engine;
        //过滤类型多
        IMetadataDesigntimeEngine[] _moreEngine;
        RootObjectType[] _metadataType;
        RootObjectType[] _moreEngineMetadataType;

        /// <summary>
        /// Type checkboxes plus the select-all box, in display order; stays null when fewer than
        /// two distinct types are given, and GetCheckBoxFilterType then applies no type filter.
        /// </summary>
        private List<CheckBox> metadataFilterCheckBox;
        private ListViewColumnSorter lvwColumnSorter;

        public MetadataSelectDialog(IMetadataDesigntimeEngine engine,bool multiSelect=false,bool filterCurrProj=false)
        {
            InitializeComponent();
            _multiSelect = multiSelect;
            _filterCurrProj = filterCurrProj;
            // The handler is attached only after this assignment, so taking the shared AppendAlias
            // value cannot trigger InitObjects while _sortedList is still null.
            cbDisplayName.Checked = AppendAlias;
            cbDisplayName.CheckedChanged += cbDisplayName_CheckedChanged;
            _engine = engine;
            // One timer serves as a debounce: each change starts it and _timer_Tick stops it after
            // one refresh, so the list is rebuilt 500 ms after a change rather than on every
            // keystroke.
            _timer = new Timer();
            _timer.Interval = 500;
            _timer.Enabled = false;
            _timer.Tick += _timer_Tick;
        }

        /// <summary>
        /// Runs after the caller has set the type property, so the checkboxes already exist; the
        /// column sorter is installed before the first fill.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lvwColumnSorter = new ListViewColumnSorter();
            this.lvObjects.ListViewItemSorter = this.lvwColumnSorter;
            // Keeps a pending tick from refreshing during the first fill.
            _timer.Enabled = false;
            var rootObjectType = GetCheckBoxFilterType();
            InitObjects(rootObjectType, _filterCurrProj);
            // Enabling starts the timer, so one more refresh runs 500 ms after load and the tick
            // then stops it.
            _timer.Enabled = true;
        }

        /// <summary>
        /// AppendAlias is static, so the choice carries over to every later dialog in the process.
        /// </summary>
        void cbDisplayName_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDisplayName.Checked != AppendAlias)
            {
                AppendAlias = cbDisplayName.Checked;
                // Called without arguments, so this refresh ignores the type checkboxes and the
                // current-project flag; the next timer tick applies them again.
                InitObjects();
            }
        }

        /// <summary>
        /// _engine stays null here and the multi-select and current-project options keep their
        /// false defaults, so InitObjects never asks _engine about referenced names; this
        /// constructor pairs with MoreEngineMetadataType, since MetadataType reads _engine.
        /// </summary>
        public MetadataSelectDialog(IMetadataDesigntimeEngine[] moreEngine)
        {
            InitializeComponent();
            _moreEngine = moreEngine;
            cbDisplayName.Checked = AppendAlias;
            cbDisplayName.CheckedChanged += cbDisplayName_CheckedChanged;
            _timer = new Timer();
            _timer.Interval = 500;
            _timer.Enabled = false;
            _timer.Tick += _timer_Tick;
        }

        /// <summary>
        /// Setting it replaces the whole name list and builds the type checkboxes; Filter is read
        /// inside the setter, so it must be assigned before this property to take effect.
        /// </summary>
        public RootObjectType[] MetadataType
        {
            get { return _metadataType; }
            set
            {
                _metadataType = value;
                SetFilterCheckBox(_metadataType);
                // A fresh list on each set; 1000 is only the starting capacity.
                _sortedList = new SortedList<string, MetadataTypeMapping>(1000);
                foreach (var objType in _metadataType)
                {
                    var metadataType = objType;
                    var r = _engine.GetFullNames(metadataType);
                    if (Filter != null)
                    {
                        Array.ForEach(r, metadata =>
                        {
                            if (Filter.Accept(this._engine, metadata, metadataType))
                            {
                                var mapping = metadataToTypeMapping(metadata, metadataType, this._engine);
                                // A full name already added, for example under an earlier type in
                                // the array, keeps that earlier type; later duplicates are
                                // skipped, because SortedList.Add throws on an existing key.
                                if (!_sortedList.ContainsKey(mapping.FullName))
                                    _sortedList.Add(mapping.FullName, mapping);
                            }
                        });
                    }
                    else
                    {
                        Array.ForEach(r, metadata =>
                        {
                            var mapping = metadataToTypeMapping(metadata, metadataType, this._engine);
                            if (!_sortedList.ContainsKey(mapping.FullName))
                                _sortedList.Add(mapping.FullName, mapping);
                        });
                    }
                }
                // New checkboxes start unchecked, so this first fill applies no type filter either
                // way.
                InitObjects();
            }
        }

        private MetadataTypeMapping metadataToTypeMapping(string metadata, RootObjectType metadataType, IMetadataDesigntimeEngine engine)
        {
            // Splits the full name at its last dot, e.g. "A.B.Order" gives name "Order" and
            // namespace "A.B"; a name without a dot is the whole string, with an empty namespace.
            var index = metadata.LastIndexOf(".");
            var name = metadata.Substring(index + 1);
            var nameSpace = index < 0 ? string.Empty : metadata.Substring(0, index);
            // The assembly and version fields get the same fixed text for every entry; only
            // FullName, Name, NameSpace and rootType reach the list view.
            return new MetadataTypeMapping() { FullName = metadata, rootType = metadataType, Engine = engine, Name = name, NameSpace = nameSpace, AssemblyFile = "未知", AssemblyName = "未知", SysVersion = "未知" };
        }

        /// <summary>
        /// Works like MetadataType but asks every engine for every type, with types in the outer
        /// loop and engines in the inner one.
        /// </summary>
        public RootObjectType[] MoreEngineMetadataType
        {
            get { return _moreEngineMetadataType; }
            set
            {
                _moreEngineMetadataType = value;
                SetFilterCheckBox(_moreEngineMetadataType);
                _sortedList = new SortedList<string, MetadataTypeMapping>(1000);
                foreach (var objType in _moreEngineMetadataType)
                {
                    var metadataType = objType;
                    Array.ForEach(_moreEngine, engine =>
                    {
                        var r = engine.GetFullNames(metadataType);
                        if (Filter != null)
                        {
                            Array.ForEach(r, metadata =>
                           {
                               if (Filter.Accept(engine, metadata, metadataType))
                               {
                                   var mapping = metadataToTypeMapping(metadata, metadataType, engine);
                                   // For a name offered by several engines, the first engine that
                                   // yields it for the earliest type keeps it, and the mapping's
                                   // Engine records that engine.
                                   if (!_sortedList.ContainsKey(mapping.FullName))
                                       _sortedList.Add(mapping.FullName, mapping);
                               }
                           });
                        }
                        else
                        {
                            Array.ForEach(r, metadata =>
                            {
                                var mapping = metadataToTypeMapping(metadata, metadataType, engine);
                                if (!_sortedList.ContainsKey(mapping.FullName))
                                    _sortedList.Add(mapping.FullName, mapping);
                            });
                        }
                    });
                }
                InitObjects();
            }
        }

        /// <summary>
        /// Keyed and ordered by full name; null until MetadataType or MoreEngineMetadataType is
        /// set.
        /// </summary>
        private SortedList<string, MetadataTypeMapping> _sortedList;

        /// <summary>
        /// Full name of the first selected row; set only by OK or a double-click with a selection,
        /// and null otherwise.
        /// </summary>
        public string Result
        {
            get;
            set;
        }

        /// <summary>
        /// Full names of every selected row, in SelectedItems order; set at the same moments as
        /// Result.
        /// </summary>
        public string[] Results
        {
            get;
            set;
        }

        /// <summary>
        /// Both parameters default to no filtering, and an empty type array also shows every type,
        /// so unchecking all type boxes lists everything. Example: only Entity checked gives
        /// [Entity], and only Entity rows pass.
        /// </summary>
        private void InitObjects(RootObjectType[] rootObjectType = null, bool filterCurrentProject = false)
        {
            lblWarn.Visible = false;
            lvObjects.BeginUpdate();
            try
            {
                lvObjects.Items.Clear();
                foreach (var meta in _sortedList.Values)
                {
                    //过滤
                    if (filterCurrentProject && _engine.IsFromRefEngineOrRefAssembly(meta.FullName))
                        continue;
                    if (rootObjectType != null && rootObjectType.Length > 0 && !rootObjectType.Contains(meta.rootType))
                        continue;
                    //过滤
                    var k = meta.FullName;

                    // The trimmed filter text is matched against the full name, not only the
                    // displayed short name.
                    if (EditorUtils.IsMatch(k, tbFilter.Text.Trim(), true))
                    {
                        ListViewItem.ListViewSubItem[] subItems = {
                            new ListViewItem.ListViewSubItem {Text = meta.Name},
                            new ListViewItem.ListViewSubItem{ Text = meta.NameSpace},
                            new ListViewItem.ListViewSubItem{ Text = meta.rootType.ToString()}
                               };
                        // The image key is the enum name, matching keys set on imageList1 such as
                        // "Entity" or "Query"; a type without a matching key gets no icon.
                        var item = new ListViewItem(subItems, meta.rootType.ToString()) { Tag = meta.FullName };
                        lvObjects.Items.Add(item);
                    }
                    // The check runs after every entry, so adding the 200th row ends the loop and
                    // shows the warning label.
                    if (lvObjects.Items.Count == 200)
                    {
                        lblWarn.Visible = true;
                        break;
                    }
                }
            }
            finally
            {
                lvObjects.EndUpdate();
            }
            // Selecting the first row enables OK at once; with no rows SetButtonState leaves it
            // disabled.
            if (lvObjects.Items.Count > 0)
                lvObjects.Items[0].Selected = true;
            SetButtonState();
        }

        private void SetButtonState()
        {
            btnOK.Enabled = lvObjects.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Called from both type-property setters; places the option checkboxes in the bottom panel
        /// and the type checkboxes between the filter box and the list.
        /// </summary>
        private void SetFilterCheckBox(RootObjectType[] metadataType)
        {
            if (metadataType == null)
                return;

            if (_multiSelect)
            {
                // Subscribing before setting Checked makes the assignment below fire this handler,
                // which switches the list to multi-select.
                cbMoreSelect.CheckedChanged += (sender, e) =>
                {
                    lvObjects.MultiSelect = cbMoreSelect.Checked;
                };
                cbMoreSelect.Visible = _multiSelect;
                cbMoreSelect.Checked = _multiSelect;
            }
            if (_filterCurrProj)
            {
                // When multi-select is off, the current-project box moves to the multi-select
                // box's position.
                if (!cbMoreSelect.Checked)
                {
                    cbFilterCurrProj.Left = cbMoreSelect.Left;
                    cbFilterCurrProj.Top = cbMoreSelect.Top;
                }
                cbFilterCurrProj.CheckedChanged += (sender, e) =>
                {
                    _filterCurrProj = cbFilterCurrProj.Checked;
                    _timer.Start();
                }; 
                cbFilterCurrProj.Visible = _filterCurrProj;
                // Setting Checked to true fires the handler above, which starts the timer; its
                // tick then refills with project filtering.
                cbFilterCurrProj.Checked = _filterCurrProj;
            }
            var keyValuePairs = GetTypeDictionary(metadataType);

            // With only one distinct type no checkboxes are built and metadataFilterCheckBox stays
            // null.
            if (keyValuePairs.Count > 1)
            {
                keyValuePairs.Add(CHECKBOX_ALL_TEXT, null);

                metadataFilterCheckBox = new List<CheckBox>();

                // Nullable ordering puts the select-all entry, whose value is null, first and then
                // the types in enum value order.
                foreach (var keyValuePair in keyValuePairs.OrderBy(item => item.Value))
                {
                    var checkbox = GetFilterCheckBox(keyValuePair);

                    if (checkbox != null)
                    {
                        SetCheckBoxLayout(checkbox);

                        metadataFilterCheckBox.Add(checkbox);
                    }
                }

                // Moves the label 14 px below the last checkbox row and the list 3 px below the
                // label.
                lvObjects.Top = metadataFilterCheckBox.Last().Top + metadataFilterCheckBox.Last().Height + lblSelect.Height + CHECKBOX_VERTICAL_INTERVAL + 3;
                lblSelect.Top = metadataFilterCheckBox.Last().Top + metadataFilterCheckBox.Last().Height + CHECKBOX_VERTICAL_INTERVAL;
            }
        }

        /// <summary>
        /// Must run before the checkbox joins metadataFilterCheckBox, since Last() is then the
        /// previous box and an empty list marks the first one.
        /// </summary>
        private void SetCheckBoxLayout(CheckBox checkBox)
        {
            pnlClient.Controls.Add(checkBox);

            if (this.metadataFilterCheckBox.Count == 0)
            {
                checkBox.Left = tbFilter.Left;
                checkBox.Top = tbFilter.Location.Y + tbFilter.Height + CHECKBOX_VERTICAL_INTERVAL;
            }
            else
            {
                // Room left on the current row up to the filter box's right edge plus the 5 px
                // slack. Example: filter Right 400 and previous box Right 320 give 85, so an 80 px
                // box goes at Left 325, while a 90 px box wraps to a new row at the filter's left.
                var distanceBetweenRightCheckBoxAndLeftBorder = tbFilter.Right - metadataFilterCheckBox.Last().Right + CHECKBOX_HORIZONTAL_SPACING;

                if (distanceBetweenRightCheckBoxAndLeftBorder >= checkBox.Width)
                {
                    checkBox.Left = metadataFilterCheckBox.Last().Right + CHECKBOX_HORIZONTAL_SPACING;
                    checkBox.Top = metadataFilterCheckBox.Last().Top;
                }
                else
                {
                    checkBox.Left = tbFilter.Left;
                    checkBox.Top = metadataFilterCheckBox.Last().Location.Y + metadataFilterCheckBox.Last().Height + CHECKBOX_VERTICAL_INTERVAL;
                }
            }
        }

        private CheckBox GetFilterCheckBox(KeyValuePair<string, RootObjectType?> keyValuePair)
        {
            // Only the select-all entry carries a null value, so both the text and the null decide
            // which builder runs.
            return keyValuePair.Key.Equals(CHECKBOX_ALL_TEXT) && !keyValuePair.Value.HasValue
                ? GetAllFilterCheckBox(keyValuePair)
                : GetMetadataFilterCheckBox(keyValuePair);
        }

        private CheckBox GetMetadataFilterCheckBox(KeyValuePair<string, RootObjectType?> keyValuePair)
        {
            var checkBox = new CheckBox()
            {
                AutoSize = true,
                CheckAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleLeft,
                UseVisualStyleBackColor = true,
                Tag = keyValuePair.Value,
                Name = keyValuePair.Value.ToString(),
                Text = keyValuePair.Key
            };
            // Keeps the select-all box in step with the type boxes, then starts the debounce
            // timer.
            checkBox.CheckedChanged += (sender, e) =>
            {
                if (this.metadataFilterCheckBox.Count > 0)
                {
                    var selectedCheckBoxes = this.metadataFilterCheckBox.Where(item => !item.Text.Equals(CHECKBOX_ALL_TEXT) && item.Checked == ((CheckBox)sender).Checked);
                    var checkBoxSelectAll = this.metadataFilterCheckBox.Where(item => item.Text.Equals(CHECKBOX_ALL_TEXT)).First();

                    // True when every type box now has the sender's new state. For three types,
                    // checking the last unchecked one checks select-all, whose handler then sets
                    // the others to the value they already hold.
                    if (selectedCheckBoxes.Count() == this.metadataFilterCheckBox.Count - 1)
                    {
                        checkBoxSelectAll.Checked = ((CheckBox)sender).Checked;
                    }
                    else if (selectedCheckBoxes.Count() == 1 && selectedCheckBoxes.First() == (CheckBox)sender && ((CheckBox)sender).Checked == false)
                    {
                        // Reached when the sender was just unchecked while all other type boxes
                        // stay checked; clearing isSelf lets select-all uncheck without clearing
                        // every other type box, and finally restores it.
                        try
                        {
                            this.isSelf = false;
                            checkBoxSelectAll.Checked = false;
                        }
                        finally
                        {
                            this.isSelf = true;
                        }
                    }
                    _timer.Start();
                }
            };
            return checkBox;
        }

        /// <summary>
        /// Normally true; false only while a type-box handler unchecks the select-all box, which
        /// tells that box's handler not to propagate.
        /// </summary>
        bool isSelf = true;
        private CheckBox GetAllFilterCheckBox(KeyValuePair<string, RootObjectType?> keyValuePair)
        {
            var checkBox = new CheckBox()
            {
                AutoSize = true,
                CheckAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleLeft,
                UseVisualStyleBackColor = true,
                Tag = keyValuePair.Value,
                Name = "AllSelect",
                Text = keyValuePair.Key
            };
            checkBox.CheckedChanged += (sender, e) =>
            {
                if (!this.isSelf) return;
                if (this.metadataFilterCheckBox.Count > 0)
                {
                    // Setting each box fires its own handler, which starts the timer; the
                    // select-all box is in the list too but already holds the value, so setting it
                    // raises nothing.
                    Array.ForEach(this.metadataFilterCheckBox.ToArray(), checkBox2 =>
                    {
                        checkBox2.Checked = ((CheckBox)sender).Checked;
                    });
                }
            };
            return checkBox;
        }

        /// <summary>
        /// Keys are enum names and values the types; repeated input types appear once, so [Entity,
        /// Entity, Query] gives two entries.
        /// </summary>
        private Dictionary<string, RootObjectType?> GetTypeDictionary(RootObjectType[] metadataType)
        {
            Dictionary<string, RootObjectType?> keyValuePairs = new Dictionary<string, RootObjectType?>();

            foreach (RootObjectType type in metadataType)
                if (!keyValuePairs.ContainsValue(type))
                    keyValuePairs.Add(Enum.GetName(typeof(RootObjectType), type), type);
            return keyValuePairs;
        }

        /// <summary>
        /// Returns null when no checkboxes exist, otherwise the checked types, which may be empty;
        /// InitObjects treats both as no type filter.
        /// </summary>
        private RootObjectType[] GetCheckBoxFilterType()
        {
            if (metadataFilterCheckBox == null)
                return null;
            var rootTypeList = new List<RootObjectType>();

            //忽略选择全部的checkbox.Tag == null
            Array.ForEach(this.metadataFilterCheckBox.Where(item => item.Tag is RootObjectType).ToArray(), checkBox =>
            {
                if (checkBox.Checked)
                {
                    rootTypeList.Add((RootObjectType)checkBox.Tag);
                }
            });
            return rootTypeList.ToArray();
        }

        /// <summary>
        /// One-shot: the refresh runs once and the timer stays stopped until the next change starts
        /// it.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            var rootObjectType = GetCheckBoxFilterType();
            InitObjects(rootObjectType, _filterCurrProj);
            _timer.Stop();
        }

        private void lvObjects_DoubleClick(object sender, EventArgs e)
        {
            if (lvObjects.SelectedItems.Count > 0)
            {
                // Result holds the first selected name and Results all of them; setting
                // DialogResult closes the modal dialog with OK.
                Result = lvObjects.SelectedItems[0].Tag as String;
                List<String> resultList = new List<String>();
                for (int i = 0; i < lvObjects.SelectedItems.Count; i++)
                {
                    resultList.Add(lvObjects.SelectedItems[i].Tag as String);
                }
                Results = resultList.ToArray();
                DialogResult = DialogResult.OK;
            }
        }

        private void lvObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonState();
        }

        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            // Only user typing starts the timer; text set through DefaultFilterString does not,
            // and the next fill picks it up.
            if (tbFilter.Focused)
            {
                // Stop then Start restarts the 500 ms count, so the refresh waits for a pause in
                // typing.
                _timer.Stop();
                _timer.Start();
            }
        }

        /// <summary>
        /// The button's DialogResult, set to OK in InitializeComponent, closes the dialog after
        /// this handler copies the selection.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvObjects.SelectedItems.Count > 0)
            {
                Result = lvObjects.SelectedItems[0].Tag as String;
                List<String> resultList = new List<String>();
                for (int i = 0; i < lvObjects.SelectedItems.Count; i++)
                {
                    resultList.Add(lvObjects.SelectedItems[i].Tag as String);
                }
                Results = resultList.ToArray();
            }
        }

        /// <summary>
        /// Finds the root object for the first selected name and asks the studio metadata-select
        /// service to locate its generated file; nothing is located when no engine yields an
        /// object.
        /// </summary>
        private void tsmLocateCodeFile_Click(object sender, EventArgs e)
        {
            if (lvObjects.SelectedItems.Count > 0)
            {
                IRootMetadataObject obj = null;
                var metaName = lvObjects.SelectedItems[0].Tag as String;
                if (_engine!=null)
                {
                    if (_engine.IsFromRefEngineOrRefAssembly(metaName))
                    {
                        var warn = string.Format("{0}是引用程序集元数据，无法定位生成文件！",metaName );
                        UIUtils.ShowWarn(warn);
                    }

                    obj = _engine.TryGetObject(metaName);
                }
                // Falls back to the other engines; with the single-engine constructor _moreEngine
                // is null, and the loop is skipped.
                if (obj == null && _moreEngine != null)//非当前设计的引擎
                {
                    // The first engine that has the name decides; the loop ends there whether or
                    // not the name comes from a reference.
                    foreach (var engine in _moreEngine)
                    {
                        if (engine.HasObject(metaName))
                        {
                            obj = engine.TryGetObject(metaName);

                            if (engine.IsFromRefEngineOrRefAssembly(metaName))
                            {
                                var warn = string.Format("{0}是引用程序集元数据，无法定位生成文件！",  metaName);
                                UIUtils.ShowWarn(warn);
                                break;
                            }
                            else
                                break;
                        }
                    }
                }
                var service=(IStudioMetadataSelectService)VALRELIO.Studio.Extensibility.Service.StudioServiceManager.GetService<IStudioMetadataSelectService>();
                if (obj != null)
                {
                    service.LocateGenerateFile(obj);
                }
            }
        }

        /// <summary>
        /// lv排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvObjects_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //点击的列正是当前进行排序的列（升序/降序）
            if (e.Column == this.lvwColumnSorter.SortColumn)
            {
                //确定排序规则：升序/降序
                if (this.lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    this.lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    this.lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                //点击的列并不是当前进行排序的列 排序规则为：升序
                this.lvwColumnSorter.SortColumn = e.Column;
                this.lvwColumnSorter.Order = SortOrder.Ascending;
            }
            //执行排序
            this.lvObjects.Sort();
        }

        /// <summary>
        /// The timer is created directly and not added to components, so it is stopped and disposed
        /// here on its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
