/*
 * Lets the user pick events for each entity. The combo box lists the given entities, and the
 * checked list shows the events of the selected one. Each check or uncheck updates a dictionary
 * keyed by entity FullName that holds the chosen event names. The constructor gives every entity
 * an empty list, fills the lists from the preselected display items, then binds the combo box and
 * loads the first event list. Switching entity rebuilds the list and re-checks names already
 * stored, so choices survive switching; callers read SelectedEvents after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    /// <summary>
    /// 实体事件选择的对话框
    /// </summary>
    public partial class EntityEventsDialog2 : Controls.Common.StudioForm
    {
        /// <summary>
        /// Entities bound to the combo box; LoadEvents and SetSelectedEvents look entities up here
        /// by FullName.
        /// </summary>
        IPersistentEntityInfo[] _IPersistentEntities;
        public Dictionary<string, List<string>> SelectedEvents
        {
            get { return _SelectedEvents; }
        }
        /// <summary>
        /// Key is an entity's FullName, value the event names checked for it; InitVariable creates
        /// a key for every entity, so lookups with a FullName taken from the combo box find a list.
        /// </summary>
        Dictionary<string, List<string>> _SelectedEvents = new Dictionary<string, List<string>>();

        /// <param name="entities">需要显示的实体</param>
        /// <param name="selectedEvents">选中的事件</param>
        public EntityEventsDialog2(IPersistentEntityInfo[] entities, List<PropertyOrEventDisplayInfo> selectedEvents)
        {
            InitializeComponent();
            // Only null is rejected; an empty array gives an empty combo box, and LoadEvents then
            // returns early because SelectedValue is null.
            if (entities == null)
            {
                throw new Exception("参数entity不能为null");
            }
            // Order matters: the dictionary must hold a list for every entity before LoadEvents
            // re-checks items and before any ItemCheck indexes into it.
            InitVariable(entities, selectedEvents);
            LoadEntityNames();
            LoadEvents();
        }

        private void cBox_Entity_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadEvents();
        }

        private void ckBox_Events_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // SelectedValue is the entity's FullName because LoadEntityNames sets ValueMember to
            // FullName; the item string is the ListItem's text, which is the event name.
            string entity = cBox_Entity.SelectedValue.ToString();
            string property = ckBox_Events.Items[e.Index].ToString();
            // NewValue is the state after the click. The Contains guards also keep the list free
            // of duplicates when SetItemChecked in SetSelectedEvents2CkBox raises this event for
            // names already stored.
            if (e.NewValue == CheckState.Checked)
            {
                if (!_SelectedEvents[entity].Contains(property))
                {
                    _SelectedEvents[entity].Add(property);
                }
            }
            else
            {
                if (_SelectedEvents[entity].Contains(property))
                {
                    _SelectedEvents[entity].Remove(property);
                }
            }
        }

        /// <summary>
        /// 点击取消后返回null
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _SelectedEvents = null;
        }

        /// <summary>
        /// 初始化基元类型
        /// </summary>
        private void InitVariable(IPersistentEntityInfo[] entities, List<PropertyOrEventDisplayInfo> selectedEvents)
        {
            _IPersistentEntities = entities;

            if (_IPersistentEntities != null && _IPersistentEntities.Length > 0)
            {
                foreach (var item in _IPersistentEntities)
                {
                    // Skips a repeated FullName so a duplicate entity does not make Dictionary.Add
                    // throw.
                    if (!_SelectedEvents.ContainsKey(item.FullName))
                    {
                        _SelectedEvents.Add(item.FullName, new List<string>());
                    }
                }
            }

            SetSelectedEvents(selectedEvents);
        }

        private void SetSelectedEvents(List<PropertyOrEventDisplayInfo> displaySelectedEvents)
        {
            if (displaySelectedEvents == null || displaySelectedEvents.Count == 0 ||
                _SelectedEvents == null || _SelectedEvents.Count == 0)
            {
                return;
            }

            MetadataList<IEventInfo> events = null;
            IPersistentEntityInfo selectedEntity = null;
            //循环_SelectedEvents，目的是为了保证_SelectedEvents中的实体全部包括
            foreach (var selectedItem in _SelectedEvents)
            {
                //查询实体，如果找不到，返回null
                selectedEntity = _IPersistentEntities.FirstOrDefault(p => p.FullName == selectedItem.Key);
                if (selectedEntity != null)
                {
                    events = selectedEntity.Events;
                    if (events != null && events.Count > 0)
                    {
                        // Each display item whose name this entity's Events contains is added,
                        // without looking at which entity the item came from; for example, if
                        // entities A and B both contain an event Save, one display item Save is
                        // added to both lists.
                        foreach (var displayItem in displaySelectedEvents)
                        {
                            if (events.Contains(displayItem.PropertyOrEventName))
                            {
                                // Changing the list through selectedItem.Value is allowed during
                                // the outer foreach because the dictionary itself is not modified.
                                selectedItem.Value.Add(displayItem.PropertyOrEventName);
                            }
                        }
                    }
                }
            }
        }

        private IPersistentEntityInfo[] GetAssociatedEntities(IPersistentEntityInfo entity)
        {
            var associatedEntities = EntityRuleHelper.GetAssociatedEntities(entity, EntityAssociatedType.Both);
            if (associatedEntities == null || associatedEntities.Length == 0)
            {
                throw new Exception(string.Format("实体{0}的关联实体为空", entity.FullName));
            }

            return associatedEntities;
        }

        private void SetSelectedEvents2CkBox()
        {
            string entity = cBox_Entity.SelectedValue.ToString();
            // The indexer throws KeyNotFoundException if the FullName has no entry; InitVariable
            // creates one for each bound entity.
            List<string> preProperties = _SelectedEvents[entity];
            if (preProperties == null || preProperties.Count == 0 ||
                ckBox_Events.Items == null || ckBox_Events.Items.Count == 0)
            {
                return;
            }

            //选中上次选择
            for (int i = 0; i < ckBox_Events.Items.Count; i++)
            {
                var property = (ckBox_Events.Items[i] as ListItem).Text;
                if (preProperties.Contains(property))
                {
                    // SetItemChecked raises ItemCheck, which finds the name already stored and
                    // leaves the list unchanged.
                    ckBox_Events.SetItemChecked(i, true);
                }
            }
        }

        #region 加载界面显示数据
        /// <summary>
        /// 加载实体
        /// </summary>
        private void LoadEntityNames()
        {
            // DisplayMember and ValueMember are set before DataSource, so the items show Name and
            // SelectedValue returns FullName.
            cBox_Entity.DisplayMember = "Name";
            cBox_Entity.ValueMember = "FullName";
            cBox_Entity.DataSource = _IPersistentEntities;
            if (_IPersistentEntities == null || _IPersistentEntities.Length == 0)
            {
                return;
            }
            // Picks the first entity that has at least one event; if none has any, the selection
            // made by binding stays. Changing SelectedIndex raises SelectedIndexChanged, which
            // reloads the event list.
            foreach (var item in _IPersistentEntities)
            {
                var events = item.Events;//事件实体过滤
                if (events.Count > 0)
                {
                    cBox_Entity.SelectedIndex = Array.IndexOf(_IPersistentEntities, item);
                    break;
                }
            }
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void LoadEvents()
        {
            // DataSource is cleared first because Items cannot be modified while a data source is
            // set.
            ckBox_Events.DataSource = null;
            ckBox_Events.Items.Clear();
            var selectedEntityName = cBox_Entity.SelectedValue;
            if (selectedEntityName == null)
            {
                return;
            }

            // First throws InvalidOperationException if no entity has this FullName.
            var selectedEntity = _IPersistentEntities.First(p => p.FullName == selectedEntityName.ToString());
            var properties = selectedEntity.Events;
            if (properties == null || properties.Count == 0)
            {
                return;
            }
            foreach (var item in properties)
            {
                // The text is the event name, which ItemCheck and SetSelectedEvents2CkBox read
                // back; the value is the string form of the event's Owner.Owner.
                ckBox_Events.Items.Add(new ListItem(item.Name, item.Owner.Owner.ToString()));
            }

            //选中上次设置
            SetSelectedEvents2CkBox();
        }
        #endregion
    }
}
