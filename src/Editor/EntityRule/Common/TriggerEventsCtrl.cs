/*
 * Shows and edits the events that trigger an entity rule in a ListView with index, event and
 * entity columns, backed by the _TriggerEvents list. Every assignment to TriggerEvents reloads
 * that view, whether it comes from the owner, from ModelToUI with a rule's Events, or from the add
 * dialog. Add and Delete come from a StudioCommandContainer that routes clicks to ExecuteCommand
 * and asks GetCommandState for their state. SetRuleInfo clears a rule's Events and writes the
 * current list into it. ValidateRequiredInfoBeforeSave demands at least one event and marks the
 * error provider if there is none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    /// <summary>
    /// 实体规则－触发事件编辑器
    /// </summary>
    public class TriggerEventsCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget, IControlRuleSpecificInfoSet
    {
        /// <summary>
        /// Both toolbar flags are still false here, so the toolbar starts hidden and disabled and
        /// InitStudioCommandContainer returns early; commands are built only once ToolBarEnable is
        /// set to true.
        /// </summary>
        public TriggerEventsCtrl()
        {
            InitializeComponent();
            InitToolBarUIStatus();
            InitStudioCommandContainer();
        }

        #region 编辑器属性
        private bool _ToolBarEnable;
        /// <summary>
        /// Setting true builds the command container and its menus; setting false disables the
        /// strip and skips the build.
        /// </summary>
        public bool ToolBarEnable
        {
            get { return _ToolBarEnable; }
            set
            {
                _ToolBarEnable = value;
                toolStrip_EventActions.Enabled = _ToolBarEnable;
                InitStudioCommandContainer();
            }
        }

        private bool _ToolBarVisible;
        /// <summary>
        /// Hides the base member and only shows or hides this control's own tool strip.
        /// </summary>
        public new bool ToolBarVisible
        {
            get { return _ToolBarVisible; }
            set
            {
                _ToolBarVisible = value;
                toolStrip_EventActions.Visible = _ToolBarVisible;
            }
        }

     

        private IPersistentEntityInfo _PersistentEntity;
        /// <summary>
        /// 实体
        /// </summary>
        public IPersistentEntityInfo PersistentEntity
        {
            get
            {
                return _PersistentEntity;
            }
            set { _PersistentEntity = value; }
        }

        /// <summary>
        /// Null until assigned; Delete and the setter act on this same list instance.
        /// </summary>
        private List<PropertyOrEventDisplayInfo> _TriggerEvents;
        /// <summary>
        /// 触发事件
        /// </summary>
        public List<PropertyOrEventDisplayInfo> TriggerEvents
        {
            get
            {
                return _TriggerEvents;
            }
            // Stores the given list as is, without a copy, and rebuilds the ListView from it.
            set
            {
                _TriggerEvents = value;
                LoadEventList(_TriggerEvents);
            }
        }
        #endregion
        #region StudioCommand

        /// <summary>
        /// With Target set to this control, Add and Delete clicks from both the context menu and
        /// the toolbar reach ExecuteCommand, and their enabled state comes from GetCommandState.
        /// </summary>
        void InitStudioCommandContainer()
        {
            if (!toolStrip_EventActions.Enabled)
            {
                return;
            }
            StudioCommandContainer studioCmdContainer = new StudioCommandContainer();
            studioCmdContainer.Target = this;

            studioCmdContainer.AddCommand(new AddCmd());
            studioCmdContainer.AddCommand(new DeleteCmd());
            ltView_Events.ContextMenuStrip = studioCmdContainer.BuildContextMenu();
            studioCmdContainer.BuildToolStrip(toolStrip_EventActions);
        }

        /// <summary>
        /// Only the first selected row is removed, found by its Tag. Reloading afterwards renumbers
        /// the index column.
        /// </summary>
        void DeleteTriggerEvent()
        {
            if (ltView_Events.SelectedItems == null || ltView_Events.SelectedItems.Count == 0)
            {
                UIUtils.ShowWarn("请先选中需要删除的触发事件！");
                return;
            }
            _TriggerEvents.Remove((PropertyOrEventDisplayInfo)ltView_Events.SelectedItems[0].Tag);
            LoadEventList(_TriggerEvents);
        }
        /// <summary>
        /// The dialog receives the candidate entities and the current events; on OK the whole list
        /// is rebuilt from the dialog's selection instead of being merged with the old list.
        /// </summary>
        void AddTriggerEventEvent()
        {
            var canOptionedEntities = EntityRuleHelper.OptionalEntitiesOfTriggerEvents(_PersistentEntity);
            using (EntityEventsDialog2 dialog = new EntityEventsDialog2(canOptionedEntities.ToArray(), TriggerEvents))
            {
                dialog.StartPosition = FormStartPosition.CenterScreen;
                // The dialog gets an owner only when this control sits directly on a Form.
                if (Parent is Form)
                {
                    dialog.Owner = (Form)Parent;
                }
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                List<string> modelNsNames = new List<string>();

                var parentEntities = EntityRuleHelper.GetParentEntities(_PersistentEntity, true);
                if (parentEntities != null && parentEntities.Count > 0)
                {
                    modelNsNames = (from p in parentEntities
                                    select (p.FullName)).ToList();
                }

                // Parent entities' events are folded under the current entity's name. Example:
                // entity A with parent B and selection {B:[e1], C:[e2], D:[]}. D is skipped as
                // empty, B's e1 goes to A, and C gets its own key, giving {A:[e1], C:[e2]}.
                Dictionary<string, List<string>> ds = new Dictionary<string, List<string>>();
                ds.Add(_PersistentEntity.FullName, new List<string>());

                var selectedEvents = dialog.SelectedEvents;
                foreach (var selectedItems in selectedEvents)
                {
                    if (selectedItems.Value == null || selectedItems.Value.Count == 0)
                    {
                        continue;
                    }
                    if (!modelNsNames.Contains(selectedItems.Key) && !ds.ContainsKey(selectedItems.Key))
                    {
                        ds.Add(selectedItems.Key, new List<string>());
                    }
                    if (ds.ContainsKey(selectedItems.Key))
                    {
                        ds[selectedItems.Key].AddRange(selectedItems.Value);

                    }
                    else if (modelNsNames.Contains(selectedItems.Key) && ds.ContainsKey(_PersistentEntity.FullName))
                    {
                        ds[_PersistentEntity.FullName].AddRange(selectedItems.Value);
                    }

                }
                TriggerEvents = PropertyOrEventDisplayInfoConvertor.Convert2DisplayPattern(ds);


            }
        }


        #region IStudioCommandTarget Members
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="commandId"></param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            UIUtils.EndCurrentEdit(this);
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    AddTriggerEventEvent();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteTriggerEvent();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 获取命令状态
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Add is always enabled, Delete's state is decided by the helper from the list view,
            // and any other command is disabled.
            var commandState = CommandState.Disabled;
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    commandState = CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidDelete:
                    commandState = EntityRuleHelper.GetDeleteCmdState(ltView_Events);
                    break;
                default:
                    commandState = CommandState.Disabled;
                    break;
            }
            return commandState;
        }

        #endregion
        #endregion

        /// <summary>
        /// A null rule is ignored. Clearing Events first keeps the rule from holding its old events
        /// alongside the current list.
        /// </summary>
        public void SetRuleInfo(IRuleInfo rule)
        {
            if (rule == null)
            {
                return;
            }
            rule.Events.Clear();

            PropertyOrEventDisplayInfoConvertor.SetRuleTriggerEvents(rule, TriggerEvents);

        }

        /// <summary>
        /// A null or empty list is invalid. The error is shown on Parent when there is one,
        /// otherwise on the group box, and an empty message clears it.
        /// </summary>
        public  bool ValidateRequiredInfoBeforeSave()
        {
            var isValid = TriggerEvents != null && TriggerEvents.Count > 0;
            Control ctrl = null;
            if (Parent != null && Parent != null)
            {
                ctrl = Parent;
            }
            else
            {
                ctrl = groupBox_Events;
            }
            if (!isValid)
            {
                this.errorProvider.SetError(ctrl, "请至少要设置一个触发事件！");
            }
            else
            {
                this.errorProvider.SetError(ctrl, "");
            }
            return isValid;
        }

        /// <summary>
        /// The Event column takes 30% of the width left after the index column, and Entity takes
        /// the rest minus 5. Example: 398 - 40 = 358, so Event gets 107 and Entity gets 246.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            int width = this.ltView_Events.Width - this.chead_Index.Width;
            this.chead_Event.Width = (int)(0.3 * width);
            this.chead_Entity.Width = width - this.chead_Event.Width - 5;
        }
        /// <summary>
        /// 初始化工具条
        /// </summary>
        void InitToolBarUIStatus()
        {
            // Applies the backing fields as they are at construction time, both false.
            toolStrip_EventActions.Enabled = _ToolBarEnable;
            toolStrip_EventActions.Visible = _ToolBarVisible;
        }

        /// <summary>
        /// 加载事件列表
        /// </summary>
        /// <param name="events"></param>
        void LoadEventList(List<PropertyOrEventDisplayInfo> events)
        {
          
            // Clearing first means a null or empty list leaves an empty view. Each row's Tag keeps
            // its display info so that Delete can find the matching entry.
            ltView_Events.Items.Clear();
            if (events == null || events.Count == 0)
            {
                return;
            }
            for (int i = 0; i < events.Count; i++)
            {
                var item = new ListViewItem(new string[] { (i + 1).ToString(),events[i].PropertyOrEventName,events[i].EntityFullName});
                item.Tag = events[i];
                ltView_Events.Items.Add(item);
            }
           
        }

   
        #region override

        /// <summary>
        /// A model that is not a rule, or a rule without events, leaves the current TriggerEvents
        /// as they are, for example defaults set earlier.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            IRuleInfo rule = editorModel as IRuleInfo;
            if (rule == null || rule.Events == null || rule.Events.Count == 0)
            {
                return;
            }
            TriggerEvents = PropertyOrEventDisplayInfoConvertor.Convert2DisplayPattern(rule.Events.ToList());
        }
        #endregion
        #region Overrides of Control

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox_Events;
        private ToolStrip toolStrip_EventActions;
        private ListView ltView_Events;
        private ColumnHeader chead_Entity;
        private ColumnHeader chead_Event;
        private ColumnHeader chead_Index;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Events = new GroupBox();
            this.ltView_Events = new ListView();
            this.chead_Index = new ColumnHeader();
            this.chead_Event = new ColumnHeader();
            this.chead_Entity = new ColumnHeader();
            this.toolStrip_EventActions = new ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox_Events.SuspendLayout();
            this.SuspendLayout();
            this.groupBox_Events.Controls.Add(this.ltView_Events);
            this.groupBox_Events.Controls.Add(this.toolStrip_EventActions);
            this.groupBox_Events.Dock = DockStyle.Fill;
            this.groupBox_Events.Location = new Point(0, 0);
            this.groupBox_Events.Name = "groupBox_Events";
            this.groupBox_Events.Size = new Size(404, 225);
            this.groupBox_Events.TabIndex = 48;
            this.groupBox_Events.TabStop = false;
            this.groupBox_Events.Text = "触发事件";
            this.ltView_Events.Columns.AddRange(new ColumnHeader[] {
            this.chead_Index,
            this.chead_Event,
            this.chead_Entity});
            this.ltView_Events.Dock = DockStyle.Fill;
            this.ltView_Events.FullRowSelect = true;
            this.ltView_Events.HideSelection = false;
            this.ltView_Events.Location = new Point(3, 42);
            this.ltView_Events.Name = "ltView_Events";
            this.ltView_Events.Size = new Size(398, 180);
            this.ltView_Events.TabIndex = 1;
            this.ltView_Events.UseCompatibleStateImageBehavior = false;
            this.ltView_Events.View = View.Details;
            this.chead_Index.Text = "序号";
            this.chead_Index.Width = 40;
            this.chead_Event.Text = "事件";
            this.chead_Event.Width = 124;
            this.chead_Entity.Text = "所属实体";
            this.chead_Entity.Width = 209;
            this.toolStrip_EventActions.Location = new Point(3, 17);
            this.toolStrip_EventActions.Name = "toolStrip_EventActions";
            this.toolStrip_EventActions.Size = new Size(398, 25);
            this.toolStrip_EventActions.TabIndex = 0;
            this.toolStrip_EventActions.Text = "toolStrip1";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Events);
            this.Name = "TriggerEventsCtrl";
            this.Size = new Size(404, 225);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox_Events.ResumeLayout(false);
            this.groupBox_Events.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
