/*
 * Lists a measure group's measures in a grid and lets the user add or delete them through a
 * context menu and a toolbar whose commands call back into this control. Each row wraps one
 * IMeasureInfo in a MeasureRow, so grid edits write straight into the measure. ModelToUI
 * subscribes to the group's Measures list, and every reported change rebuilds all rows through
 * LoadRows. The add and delete paths only change that list and rely on the reload to refresh the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Controls.Editor.BI.Commands;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Editor.Utils;
using ListChangedEventArgs = VALRELIO.Runtime.Metadata.Listener.ListChangedEventArgs;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    /// <summary>
    /// 度量组的度量: 从度量组实体的属性添加可计算(数值)或不可计算的度量, 编辑其显示名、聚合函数、格式、单位和趋势
    /// </summary>
    public partial class MeasuresCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        /// <summary>
        /// 表格中的一行: 经属性读写所包装的度量
        /// </summary>
        private class MeasureRow
        {
            public MeasureRow(IMeasureInfo measure)
            {
                Measure = measure;
            }

            public IMeasureInfo Measure { get; private set; }

            public string Name
            {
                get { return Measure.Name; }
            }

            public string Alias
            {
                // Alias is read and written only for the current UI culture. A blank or
                // whitespace-only entry is stored as null.
                get { return Measure.Alias.GetValue(CultureInfo.CurrentCulture); }
                set { Measure.Alias.SetValue(CultureInfo.CurrentCulture, string.IsNullOrWhiteSpace(value) ? null : value); }
            }

            public string PropertyName
            {
                get { return Measure.PropertyName; }
            }

            public AggFun AggFun
            {
                get { return Measure.AggFun; }
                set { Measure.AggFun = value; }
            }

            public string DisplayFormat
            {
                // A missing format is shown as an empty string instead of null, and Unit below
                // does the same.
                get { return Measure.DisplayFormat ?? string.Empty; }
                set { Measure.DisplayFormat = value; }
            }

            public string Unit
            {
                get { return Measure.Unit ?? string.Empty; }
                set { Measure.Unit = value; }
            }

            public Trend Trend
            {
                get { return Measure.Trend; }
                set { Measure.Trend = value; }
            }
        }

        /// <summary>
        /// This is the group whose Measures list has Measures_ListChanged attached. ModelToUI
        /// detaches from it before replacing it, so an old group's changes never reload this grid.
        /// </summary>
        private IGroupInfo groupInfo;

        public MeasuresCtrl()
        {
            InitializeComponent();
            // The column-level function list is the computable one. LoadRows replaces it cell by
            // cell for measures on non-computable properties.
            colAggFun.DataSource = BIHelper.AGGREGATIONFUNCTION_COMPUTABLE;
            colDisplayFormat.DataSource = BIHelper.DISPLAYFORMATOFMEASURES;
            colUnit.DataSource = BIHelper.UNITOFMEASURE;
            colTrend.DataSource = Enum.GetValues(typeof(Trend)).Cast<Trend>().ToList();
            // With this control as Target, the menu items and toolbar buttons route to
            // ExecuteCommand and GetCommandState below.
            var container = new StudioCommandContainer { Target = this };
            container.AddCommand(new AddComputableMeasure());
            container.AddCommand(new AddNonComputableMeasure());
            container.AddCommand(new DeleteCmd());
            gridMeasures.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip(toolStrip1);
        }

        protected override void ModelToUI(object editorModel)
        {
            if (groupInfo != null)
                groupInfo.Measures.ListChanged -= Measures_ListChanged;
            base.ModelToUI(editorModel);
            groupInfo = editorModel as IGroupInfo;
            if (groupInfo == null)
                return;
            groupInfo.Measures.ListChanged += Measures_ListChanged;
            LoadRows();
        }

        private void Measures_ListChanged(object sender, ListChangedEventArgs e)
        {
            LoadRows();
        }

        private void LoadRows()
        {
            // A fresh BindingList replaces the whole DataSource, so all grid rows are rebuilt. The
            // per-cell function lists below must therefore be applied again after every reload.
            gridMeasures.DataSource = new BindingList<MeasureRow>(groupInfo.Measures.Select(m => new MeasureRow(m)).ToList());
            IEntityInfo entity = groupInfo.Entity;
            foreach (DataGridViewRow row in gridMeasures.Rows)
            {
                var measure = ((MeasureRow)row.DataBoundItem).Measure;
                // When the group has no entity, IsComputable returns false, so every row gets the
                // non-computable function list.
                if (!IsComputable(entity, measure.PropertyName))
                    ((DataGridViewComboBoxCell)row.Cells[colAggFun.Index]).DataSource = BIHelper.AGGREGATIONFUNCTION_NONCOMPUTABLE;
            }
        }

        private static bool IsComputable(IEntityInfo entity, string propertyName)
        {
            return entity != null && BIHelper.IsComputableProperty(entity.GetAllProperties().FirstOrDefault(p => p.Name == propertyName));
        }

        /// <summary>
        /// 从度量组实体中尚未作为度量的属性里选择, 为每个选中的属性添加一个度量:
        /// 可计算的取数值属性、默认求和, 不可计算的取其余属性、默认计数
        /// </summary>
        private void AddMeasures(bool computable)
        {
            IEntityInfo entity = groupInfo.Entity;
            if (entity == null)
            {
                UIUtils.ShowError("请先设置度量组的取数实体");
                return;
            }
            List<string> existing = groupInfo.Measures.Select(m => m.PropertyName).ToList();
            IList<ListBoxItemModel> candidates = entity.ConvertPersistentProperties2Model(existing);
            if (candidates != null)
                candidates = candidates.Where(c => IsComputable(entity, (string)c.Value) == computable).ToList();
            if (candidates == null || candidates.Count == 0)
            {
                UIUtils.ShowWarn("没有可添加为度量的属性");
                return;
            }
            foreach (ListBoxItemModel item in SelectProperties(computable ? "添加可计算度量" : "添加不可计算度量", candidates))
            {
                string propertyName = (string)item.Value;
                // The name starts from the property name and is made unique against an array taken
                // again on each pass, so measures added earlier in this loop count too. Computable
                // measures default to Sum and the others to Count.
                var measure = new MeasureInfo
                {
                    Name = EditorUtils.GetUniqueName(groupInfo.Measures.ToArray(), propertyName),
                    EntityName = groupInfo.EntityName,
                    PropertyName = propertyName,
                    AggFun = computable ? AggFun.Sum : AggFun.Count
                };
                // The alias comes from the candidate's Text, not from the combined TextValue shown
                // in the dialog.
                if (!string.IsNullOrEmpty(item.Text))
                    measure.Alias.SetValue(CultureInfo.CurrentCulture, item.Text);
                groupInfo.Measures.Add(measure);
            }
        }

        private static List<ListBoxItemModel> SelectProperties(string title, IList<ListBoxItemModel> candidates)
        {
            using (var form = new StudioForm { Text = title, Width = 320, Height = 360, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (ListBoxItemModel item in candidates)
                {
                    // Example: Text "Amount" with Value "amt" shows as "Amount(amt)", and an empty
                    // Text shows just "amt".
                    item.TextValue = string.IsNullOrEmpty(item.Text) ? (string)item.Value : string.Format("{0}({1})", item.Text, item.Value);
                    list.Items.Add(item);
                }
                var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                // The list is added before the button so it sits in front in z-order. WinForms
                // docks from the back, so the bottom button is placed first and the filled list
                // takes the remaining space.
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                // Cancel or closing the window yields an empty list, so AddMeasures adds nothing.
                // The checked items are copied out before the form is disposed.
                return form.ShowDialog() == DialogResult.OK ? list.CheckedItems.Cast<ListBoxItemModel>().ToList() : new List<ListBoxItemModel>();
            }
        }

        private void DeleteMeasures()
        {
            // The selection is copied with ToList before any Remove, because each removal can
            // reload the grid and change SelectedRows.
            foreach (DataGridViewRow row in gridMeasures.SelectedRows.Cast<DataGridViewRow>().ToList())
                groupInfo.Measures.Remove(((MeasureRow)row.DataBoundItem).Measure);
        }

        #region IStudioCommandTarget 成员

        public void ExecuteCommand(StudioCmdID commandId)
        {
            // This runs before every command, ahead of any change to the measure list that reloads
            // the grid.
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAddComputableMeasure:
                    AddMeasures(true);
                    break;
                case StudioCmdID.cmdidAddNonComputableMeasure:
                    AddMeasures(false);
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteMeasures();
                    break;
            }
        }

        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Every command is disabled in read-only mode or before a group is loaded, since all
            // of them work on groupInfo.
            if (IsReadOnlyMode || groupInfo == null)
                return CommandState.Disabled;
            switch (commandId)
            {
                case StudioCmdID.cmdidAddComputableMeasure:
                case StudioCmdID.cmdidAddNonComputableMeasure:
                    return CommandState.Enabled;
                case StudioCmdID.cmdidDelete:
                    return gridMeasures.SelectedRows.Count > 0 ? CommandState.Enabled : CommandState.Disabled;
                default:
                    return CommandState.Disabled;
            }
        }

        #endregion
    }
}
