/*
 * Edits the list of properties that together form a unique rule, shown in a three-column list view
 * with add and delete commands. ModelToUI records the owning entity and, for a rule, loads its
 * property names into UnitedProperties. The add command opens a property dialog and replaces the
 * whole list with its selection. The delete command removes the first selected row. SetRuleInfo
 * clears the rule's names and writes the current list back. The command toolbar and context menu
 * are built only once ToolBarEnable is set to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
using VALRELIO.Studio.Common.Utils;
using System.Linq;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    public partial class UnitedUniquePropertiesCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget, IControlRuleSpecificInfoSet
    {
        #region fields
        /// <summary>
        /// Both flags start false, so the constructor's InitStudioCommandContainer call returns at
        /// once and builds no menu.
        /// </summary>
        private bool _ToolBarEnable = false;
        private bool _ToolBarVisible = false;
        private IPersistentEntityInfo _Persistent;
        /// <summary>
        /// Shared with the add dialog; the entity key name is appended to it on every add.
        /// </summary>
        private List<string> _FilterProperties = new List<string>();
        /// <summary>
        /// Stays null until a rule with names is loaded or the dialog returns OK.
        /// </summary>
        private List<PropertyOrEventDisplayInfo> _UnitedProperties;
        #endregion  
        #region properties
        /// <summary>
        /// 是否允许actionBar使用
        /// </summary>
        public bool ToolBarEnable
        {
            get { return _ToolBarEnable; }
            // Setting this flag also calls InitStudioCommandContainer. Each time it is set to
            // true, a new context menu and toolbar are built from the command container.
            set
            {
                _ToolBarEnable = value;
                this.toolStrip_UnitedUniqueProperties.Enabled = _ToolBarEnable;
                InitStudioCommandContainer();
            }
        }

        /// <summary>
        /// actionBar是否显示
        /// </summary>
        public bool ToolBarVisible
        {
            get { return _ToolBarVisible; }
            set
            {
                _ToolBarVisible = value;
                this.toolStrip_UnitedUniqueProperties.Visible = _ToolBarVisible;
            }
        }

        public List<String> FilterProperties
        {
            get { return _FilterProperties; }
        }

        public List<PropertyOrEventDisplayInfo> UnitedProperties
        {
            get { return _UnitedProperties; }
            // The setter also refreshes the list view, so assigning a new list is enough to redraw
            // the rows.
            private set
            {
                _UnitedProperties = value;
                LoadPropertiesList(_UnitedProperties);
            }
        }
        #endregion properties
        #region ctor
        /// <summary>
        /// 构造函数
        /// </summary>
        public UnitedUniquePropertiesCtrl()
        {
            InitializeComponent();

            InitToolBarUIStatus();
            InitStudioCommandContainer();
        }
        #endregion

        private void InitStudioCommandContainer()
        {
            if (false == this.toolStrip_UnitedUniqueProperties.Enabled)
            {
                return;
            }
            // The container uses this control as its Target, so Add and Delete come back through
            // ExecuteCommand and GetCommandState.
            StudioCommandContainer commandContainer = new StudioCommandContainer
            {
                Target = this
            };
            commandContainer.AddCommand(new AddCmd());
            commandContainer.AddCommand(new DeleteCmd());

            this.ltView_Properties.ContextMenuStrip = commandContainer.BuildContextMenu();
            commandContainer.BuildToolStrip(this.toolStrip_UnitedUniqueProperties);
        }

        private void DeleteUnitedProperties()
        {
            // Only the first selected row is removed, found through the display object stored in
            // its Tag.
            if (this.ltView_Properties.SelectedItems == null || this.ltView_Properties.SelectedItems.Count == 0)
            {
                UIUtils.ShowWarn("请先选中需要删除的属性！");
                return;
            }
            _UnitedProperties.Remove((PropertyOrEventDisplayInfo)this.ltView_Properties.SelectedItems[0].Tag);
            LoadPropertiesList(_UnitedProperties);
        }

        private void AddUnitedProperties()
        {
            // The dialog receives the current list, and on OK its selection replaces that list as
            // a whole rather than being merged into it.
            using (EntityPropertiesDialog2 dialog = new EntityPropertiesDialog2(_Persistent, this.UnitedProperties))
            {
                _FilterProperties.Add(_Persistent.EntityKey.Name);
                dialog.FilterProperties = _FilterProperties;

                dialog.StartPosition = FormStartPosition.CenterScreen;
                // The dialog is owned by the parent only when the parent is itself a Form.
                if (this.Parent is Form)
                {
                    dialog.Owner = (Form)this.Parent;
                }
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                this.UnitedProperties = PropertyOrEventDisplayInfoConvertor.Convert2DisplayPattern(dialog.SelectedProperties);
                LoadPropertiesList(this.UnitedProperties);
            }
        }

        /// <summary>
        /// 处理UI变化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The index column keeps its width. Property gets 30% of the rest, and Entity gets the
            // remainder less 5. For example, a 377-wide view with a 40-wide index leaves 337, so
            // Property is 101 and Entity is 231.
            int width = this.ltView_Properties.Width - this.chead_Index.Width;
            this.chead_Property.Width = (int)(width * 0.3);
            this.chead_Entity.Width = width - chead_Property.Width - 5;
        }

        private void LoadPropertiesList(List<PropertyOrEventDisplayInfo> properties)
        {
            // Rows are rebuilt from scratch and numbered from 1, and each row's Tag keeps its
            // display object so delete can find it. A null or empty list leaves the view empty.
            this.ltView_Properties.Items.Clear();
            if (properties == null || properties.Count == 0)
            {
                return;
            }

            ListViewItem listViewItem;
            for (int i = 0; i < properties.Count; i++)
            {
                listViewItem = new ListViewItem(new string[] { (i + 1).ToString(), properties[i].PropertyOrEventName, properties[i].EntityFullName });
                listViewItem.Tag = properties[i];
                this.ltView_Properties.Items.Add(listViewItem);
            }
        }

        private void InitToolBarUIStatus()
        {
            this.toolStrip_UnitedUniqueProperties.Enabled = _ToolBarEnable;
            this.toolStrip_UnitedUniqueProperties.Visible = _ToolBarVisible;
        }

        #region IStudioCommamdTarget成员
        /// <summary>
        /// 执行菜单命令
        /// </summary>
        /// <param name="commandId"></param>
        public void ExecuteCommand(StudioCmdID commandId)
        {
            // UIUtils.EndCurrentEdit runs on this control before any command is dispatched.
            // Command IDs other than Add and Delete do nothing.
            UIUtils.EndCurrentEdit(this);

            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    AddUnitedProperties();
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteUnitedProperties();
                    break;
            }
        }

        /// <summary>
        /// 获取菜单命令的启用状态
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public CommandState GetCommandState(StudioCmdID commandId)
        {
            // Add is always enabled. Delete's state comes from EntityRuleHelper, based on the list
            // view, and every other command is disabled.
            CommandState commandState = CommandState.Disabled;
            switch (commandId)
            {
                case StudioCmdID.cmdidAdd:
                    commandState = CommandState.Enabled;
                    break;
                case StudioCmdID.cmdidDelete:
                    commandState = EntityRuleHelper.GetDeleteCmdState(this.ltView_Properties);
                    break;
                default:
                    commandState = CommandState.Disabled;
                    break;
            }
            return commandState;
        }
        #endregion

        #region IControlRuleSpecificInfoSet
        public bool ValidateRequiredInfoBeforeSave()
        {
            return true;
        }

        public void SetRuleInfo(IRuleInfo rule)
        {
            if (rule == null)
            {
                return;
            }

            ((IUniqueRuleInfo)rule).UniquePropertyNames.Clear();
            PropertyOrEventDisplayInfoConvertor.SetRuleUniqueProperties((IUniqueRuleInfo)rule, this.UnitedProperties);
        }
        #endregion

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            IUniqueRuleInfo rule = editorModel as IUniqueRuleInfo;
            // An entity model only sets _Persistent, so the add dialog has an entity to work with.
            // Any other kind of model is ignored.
            if (rule == null)
            {
                IPersistentEntityInfo persistent = editorModel as IPersistentEntityInfo;
                if (persistent == null)
                {
                    return;
                }

                _Persistent = persistent;
                return;
            }

            _Persistent = EntityRuleHelper.GetEntityOfRule(rule);
            // A rule with no names leaves UnitedProperties and the list view as they were, which
            // is null and empty on first load.
            if (rule.UniquePropertyNames == null || rule.UniquePropertyNames.Count == 0)
            {
                return;
            }

            this.UnitedProperties = PropertyOrEventDisplayInfoConvertor.Convert2DisplayPattern(rule.UniquePropertyNames.ToList());
            LoadPropertiesList(_UnitedProperties);
        }
    }
}
