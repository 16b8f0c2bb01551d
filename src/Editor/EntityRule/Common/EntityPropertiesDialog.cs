/*
 * Lets the user pick non-key properties for each entity and stores the choices in a dictionary
 * keyed by entity FullName, whose lists hold property names. The constructor requires at least one
 * entity, fills the dictionary from the preselected display items, binds the entities to the combo
 * box and loads the property list of the selected one. LoadProperties shows each property that
 * passes the name filter list, the optional IEntityRulePropertyFilter and a non-blank display
 * conversion, then re-checks stored names. Checks translate display text back to a property name
 * through EntityRuleHelper.GetPropertyName. Setting PropertyFilter rebuilds everything from the
 * constructor's inputs, while FilterProperties only reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    /// <summary>
    /// 实体，属性选择的对话框
    /// </summary>
    public partial class EntityPropertiesDialog : Controls.Common.StudioForm
    {
        IEntityRulePropertyFilter _PropertyFilter;
        /// <summary>
        /// 过滤需要显示的属性
        /// </summary>
        public IEntityRulePropertyFilter PropertyFilter
        {
            get { return _PropertyFilter; }
            // InitVariable clears the dictionary and refills it from the display items given to
            // the constructor, so checks the user made before this setter ran are dropped; the
            // entity list and property list are then rebuilt with the new filter in effect.
            set
            {
                _PropertyFilter = value;
                InitVariable(_IPersistentEntities, _SelectedDisplayInfo);
                LoadEntityNames();
                LoadProperties();
            }
        }
        List<string> _FilterProperties;
        /// <summary>
        /// 属性过滤
        /// </summary>
        public List<string> FilterProperties
        {
            get { return _FilterProperties; }
            // A null or empty value is stored but does not reload the list, so properties hidden
            // by the earlier filter stay hidden until the next reload, such as switching entity.
            set
            {
                _FilterProperties = value;
                if (_FilterProperties != null && _FilterProperties.Count > 0)
                {
                    LoadProperties();
                }
            }
        }
        IPersistentEntityInfo[] _IPersistentEntities;
        /// <summary>
        /// Kept so the PropertyFilter setter can rebuild the selections from the same starting
        /// point.
        /// </summary>
        List<PropertyOrEventDisplayInfo> _SelectedDisplayInfo;
        public Dictionary<string, List<string>> SelectedProperties
        {
            get { return _SelectedProperties; }
        }
        /// <summary>
        /// Key is an entity's FullName, value the names of the properties checked for it.
        /// </summary>
        Dictionary<string, List<string>> _SelectedProperties = new Dictionary<string, List<string>>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="entities">需要显示的实体</param>
        /// <param name="selectedProperties">选中的实体属性</param>
        public EntityPropertiesDialog(IPersistentEntityInfo[] entities, List<PropertyOrEventDisplayInfo> selectedProperties = null)
        {
            InitializeComponent();
            // Both null and empty input are rejected, so the code below can rely on at least one
            // entity.
            if (entities == null || entities.Length == 0)
            {
                throw new Exception("参数entities不能为null");
            }
            InitVariable(entities, selectedProperties);
            LoadEntityNames();
            LoadProperties();
        }

        private void cBox_Entity_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadProperties();
        }

        private void ckBox_Events_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The key is the string form of the selected combo box item; it must equal a FullName
            // key, or the indexer throws KeyNotFoundException.
            string entity = cBox_Entity.SelectedItem.ToString();
            // Item text is the display string from ConvertDisplayModel; GetPropertyName maps it
            // back to a property name, so it compares with the names stored by
            // SetSelectedProperties.
            string property = EntityRuleHelper.GetPropertyName(ckBox_Properties.Items[e.Index].ToString());
            // The Contains guards make the re-checking in SetSelectedEvents2CkBox a no-op, because
            // SetItemChecked raises this event there.
            if (e.NewValue == CheckState.Checked)
            {
                if (!_SelectedProperties[entity].Contains(property))
                {
                    _SelectedProperties[entity].Add(property);
                }
            }
            else
            {
                if (_SelectedProperties[entity].Contains(property))
                {
                    _SelectedProperties[entity].Remove(property);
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
            _SelectedProperties = null;
        }

        /// <summary>
        /// 初始化基元类型
        /// </summary>
        private void InitVariable(IPersistentEntityInfo[] entities, List<PropertyOrEventDisplayInfo> selectedProperties)
        {
            _IPersistentEntities = entities;
            _SelectedDisplayInfo = selectedProperties;
            // The dictionary is cleared, not replaced, so SelectedProperties keeps returning the
            // same instance; Add throws ArgumentException if two entities share a FullName.
            _SelectedProperties.Clear();
            if (_IPersistentEntities != null && _IPersistentEntities.Length > 0)
            {
                foreach (var item in _IPersistentEntities)
                {
                    _SelectedProperties.Add(item.FullName, new List<string>());
                }
            }
            SetSelectedProperties(selectedProperties);
        }

        private void SetSelectedProperties(List<PropertyOrEventDisplayInfo> selectedProperties)
        {
            if (selectedProperties == null || selectedProperties.Count == 0)
            {
                return;
            }
            foreach (var item in selectedProperties)
            {
                // Each display item must name one of the given entities; an unknown EntityFullName
                // throws, and from the constructor that means the dialog is never created. Names
                // are not de-duplicated here.
                if (_SelectedProperties.ContainsKey(item.EntityFullName))
                {
                    _SelectedProperties[item.EntityFullName].Add(item.PropertyOrEventName);
                }
                else
                {
                    throw new Exception(string.Format("关联的实体中不包含{0}", item.EntityFullName));
                }
            }
        }

        private void SetSelectedEvents2CkBox()
        {
            string entity = cBox_Entity.SelectedItem.ToString();
            List<string> preProperties = _SelectedProperties[entity];
            if (preProperties == null || preProperties.Count == 0 ||
                ckBox_Properties.Items == null || ckBox_Properties.Items.Count == 0)
            {
                return;
            }
            //选中上次选择
            for (int i = 0; i < ckBox_Properties.Items.Count; i++)
            {
                // Uses the same text-to-name mapping as ItemCheck, so the comparison is against
                // stored property names.
                var property = EntityRuleHelper.GetPropertyName((ckBox_Properties.Items[i] as ListItem).Text);
                if (preProperties.Contains(property))
                {
                    ckBox_Properties.SetItemChecked(i, true);
                    // Also sets the ListItem's own Selected flag, which is separate from the list
                    // box's checked state.
                    if (!(ckBox_Properties.Items[i] as ListItem).Selected)
                    {
                        (ckBox_Properties.Items[i] as ListItem).Selected = true;
                    }
                }
            }
        }

        #region 加载界面显示数据
        /// <summary>
        /// 加载实体
        /// </summary>
        private void LoadEntityNames()
        {
            cBox_Entity.DisplayMember = "Name";
            cBox_Entity.ValueMember = "FullName";
            cBox_Entity.DataSource = _IPersistentEntities;
            if (_IPersistentEntities == null || _IPersistentEntities.Length == 0)
            {
                return;
            }
            foreach (var item in _IPersistentEntities)
            {
                // Picks the first entity with any properties at all; key or filtered-out
                // properties count here too, so the chosen entity may still show an empty list.
                if (item.Properties.Count > 0)
                {
                    cBox_Entity.SelectedIndex = Array.IndexOf(_IPersistentEntities, item);
                    break;
                }
            }
        }

        /// <summary>
        /// 加载属性
        /// </summary>
        private void LoadProperties()
        {
            // DataSource is cleared first because Items cannot be modified while a data source is
            // set.
            ckBox_Properties.DataSource = null;
            ckBox_Properties.Items.Clear();
            var selectedEntityName = cBox_Entity.SelectedItem;
            if (selectedEntityName == null)
            {
                return;
            }

            // First throws InvalidOperationException if no entity matches the selected item's
            // string.
            var selectedEntity = _IPersistentEntities.First(p => p.FullName == selectedEntityName.ToString());
            var properties = selectedEntity.Properties;
            if (properties == null || properties.Count == 0)
            {
                return;
            }
            string propertyDisplay;
            foreach (var item in properties)
            {
                // Key properties are never offered. For example, an entity with Id (key), Code and
                // Name, with FilterProperties holding Code, lists only Name, provided the
                // PropertyFilter accepts it and its display string is not blank.
                if (!item.IsKey)
                {
                    if (_FilterProperties == null || !_FilterProperties.Contains(item.Name))
                    {
                        if (_PropertyFilter == null || _PropertyFilter.Accept(selectedEntity, item.Name))
                        {
                            propertyDisplay =
                                EntityRuleHelper.ConvertDisplayModel(item as IPersistentPropertyInfo);
                            // Skips properties whose display string is null or whitespace; a
                            // property that is not an IPersistentPropertyInfo is passed to
                            // ConvertDisplayModel as null.
                            if (!String.IsNullOrWhiteSpace(propertyDisplay))
                            {
                                // The text is the display string that ItemCheck and
                                // SetSelectedEvents2CkBox convert back to a name; the value is the
                                // string form of the property's Owner.Owner.
                                ckBox_Properties.Items.Add(new ListItem(propertyDisplay, item.Owner.Owner.ToString()));
                            }
                        }
                    }
                }
            }

            //选中上次设置
            SetSelectedEvents2CkBox();
        }
        #endregion
    }
}
