/*
 * Shows a fixed dialog with a checked list of one entity's persistent properties and records which
 * ones the user ticks, keyed by the entity's full name. The constructor stores the entity and any
 * preselected properties through InitVariable, then LoadProperties fills the list and ticks the
 * preselected entries. Ticking or unticking an item raises ItemCheck, which keeps the selection
 * dictionary in step with the list. Setting PropertyFilter or a non-empty FilterProperties reloads
 * the list, and callers read SelectedProperties once the dialog closes.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using System.Linq;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    /// <summary>
    /// 选择属性。
    /// </summary>
    public class EntityPropertiesDialog2 : VALRELIO.Studio.Controls.Common.StudioForm
    {
        /// <summary>
        /// 过滤器。
        /// </summary>
        private IEntityRulePropertyFilter _PropertyFilter;
        /// <summary>
        /// 过滤器。
        /// </summary>
        public IEntityRulePropertyFilter PropertyFilter 
        {
            get { return _PropertyFilter; }
            set 
            {
                _PropertyFilter = value;
                // Rebuilds the selection from the display info given to the constructor, so ticks
                // made since then are dropped, then reloads the list under the new filter.
                InitVariable(_IPersistentEntity,_SelectedDisplayInfo);
                LoadEntityNames();
                LoadProperties();

            }
        }

        // 过滤属性。
        private List<string> _FilterProperties;
        /// <summary>
        /// 过滤属性。
        /// </summary>
        public List<string> FilterProperties 
        {
            get { return _FilterProperties; }
            set 
            {
                _FilterProperties = value;
                // Only a non-empty list triggers a reload; assigning null or an empty list leaves
                // the shown items as they are until the next reload.
                if (_FilterProperties != null && _FilterProperties.Count > 0)
                {
                    LoadProperties();
                }
            }
        }

        /// <summary>
        /// 当前选择的属性。
        /// key 为实体全名，value 为属性名称的列表。
        /// </summary>
        private Dictionary<string, List<string>> _SelectedProperties = new Dictionary<string, List<string>>();
        /// <summary>
        /// 当前选择的属性。
        /// </summary>
        public Dictionary<string,List<string>> SelectedProperties 
        {
            get { return _SelectedProperties; }
        }

        /// <summary>
        /// The entity whose properties are listed; its FullName is the only key that InitVariable
        /// puts in _SelectedProperties.
        /// </summary>
        private VALRELIO.Runtime.Metadata.Model.Entity.IPersistentEntityInfo _IPersistentEntity;   
        /// <summary>
        /// 选择属性 构造函数。
        /// </summary>
        /// <param name="entity">实体。</param>
        /// <param name="selectedProperties">已经选择的属性。</param>
        public EntityPropertiesDialog2(IPersistentEntityInfo entity,List<PropertyOrEventDisplayInfo> selectedProperties=null)
        {
            // Controls are created first because LoadProperties below clears and fills
            // ckBox_Properties.
            this.InitializeComponent();

            if (entity == null)
            {
                throw new Exception("参数entity不能为null");
            }          
            
            this.InitVariable(entity, selectedProperties);
            this.LoadProperties();
        }

        /// <summary>
        /// Kept so the PropertyFilter setter can rebuild the selection from the original
        /// preselected entries.
        /// </summary>
        private List<PropertyOrEventDisplayInfo> _SelectedDisplayInfo;
        /// <summary>
        /// 初始化变量。
        /// </summary>
        /// <param name="entity">实体。</param>
        /// <param name="selectedProperties">选中的属性。</param>
        private void InitVariable(IPersistentEntityInfo entity,List<PropertyOrEventDisplayInfo> selectedProperties) 
        {
            _IPersistentEntity = entity;
            _SelectedDisplayInfo = selectedProperties;

            // Resets the dictionary to a single empty entry for this entity; SetSelectedProperties
            // and the ItemCheck handler index by this key.
            _SelectedProperties.Clear();
            _SelectedProperties.Add(entity.FullName, new List<string>());

            this.SetSelectedProperties(selectedProperties);
        }

        /// <summary>
        /// 设置选择的属性。
        /// </summary>
        /// <param name="selectedProperties">已经选择的属性。</param>
        private void SetSelectedProperties(List<PropertyOrEventDisplayInfo> selectedProperties) 
        {
            if (selectedProperties == null || selectedProperties.Count == 0)
            {
                return;
            }

            foreach (var item in selectedProperties)
            {
                // An entry naming any entity other than the dialog's entity has no key here and
                // throws.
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

        private void cBox_Entity_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadProperties();
        }

        private void ckBox_Events_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_IPersistentEntity == null)
            {
                return;
            }

            string entityFullName = this._IPersistentEntity.FullName;
            // Maps the list caption back to the property name used as the selection key.
            string propertyName = EntityRuleHelper.GetPropertyName(this.ckBox_Properties.Items[e.Index].ToString());  

            // NewValue is the state the item is about to take, so the dictionary changes before
            // the check mark does; the Contains guards keep each name at most once, which matters
            // because SetItemChecked in SetSelectedEvents2CkBox also raises this event.
            if (e.NewValue == CheckState.Checked)
            {                
                if (!_SelectedProperties[entityFullName].Contains(propertyName))
                {
                    _SelectedProperties[entityFullName].Add(propertyName);
                }
            }
            else
            {
                if (_SelectedProperties[entityFullName].Contains(propertyName))
                {
                    _SelectedProperties[entityFullName].Remove(propertyName);
                }
            }
        }

        /// <summary>
        /// 设置选择的事件。
        /// </summary>
        private void SetSelectedEvents2CkBox()
        {
            if (this._IPersistentEntity == null)
            {
                return;
            }

            // The key always exists while an entity is set, because InitVariable adds it.
            List<string> selectedProperties = _SelectedProperties[this._IPersistentEntity.FullName];

            if (selectedProperties == null || selectedProperties.Count == 0 || this.ckBox_Properties.Items == null ||
              this.ckBox_Properties.Items.Count == 0)
            {
                return;
            }            

            // Ticks every list item whose name is already selected; each SetItemChecked call fires
            // ItemCheck, which finds the name present and adds nothing.
            for (int i = 0; i < this.ckBox_Properties.Items.Count; i++)
            {
                System.Web.UI.WebControls.ListItem listItem = (System.Web.UI.WebControls.ListItem)this.ckBox_Properties.Items[i];
                string itemCaption = EntityRuleHelper.GetPropertyName(listItem.Text);

                if (selectedProperties.Contains(itemCaption))
                {
                    this.ckBox_Properties.SetItemChecked(i, true);

                    listItem.Selected = true;
                }                
            }
        } 

        /// <summary>
        /// After this runs, SelectedProperties returns null instead of a dictionary.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this._SelectedProperties = null;
        }

        private void LoadEntityNames() 
        {
        }
        
        /// <summary>
        /// 加载属性。
        /// </summary>
        private void LoadProperties()
        {
            // Unbinds and empties the list before refilling, so repeated calls do not append the
            // same items again.
            this.ckBox_Properties.DataSource = null;
            this.ckBox_Properties.Items.Clear();

            if (this._IPersistentEntity == null)
            {
                return;
            }

            IPersistentPropertyInfo[] properties = this._IPersistentEntity.GetAllPersistentProperties();

            if (properties == null || properties.Length == 0)
            {
                return;
            }

            // Each property must pass four exclusions in order: key properties, names listed in
            // FilterProperties, names the PropertyFilter rejects for this entity, and properties
            // whose display caption is empty or whitespace.
            foreach (IPersistentPropertyInfo item in properties)
            {
                if (item.IsKey)
                {
                    continue;
                }

                if (_FilterProperties != null && _FilterProperties.Contains(item.Name))
                {
                    continue;
                }

                if (_PropertyFilter != null && !_PropertyFilter.Accept(this._IPersistentEntity, item.Name))
                {
                    continue;
                }

                string itemCaption = EntityRuleHelper.ConvertDisplayModel(item);

                if (string.IsNullOrWhiteSpace(itemCaption))
                {
                    continue;
                }

                // Items are web ListItem objects holding the caption as their text;
                // SetSelectedEvents2CkBox casts them back to read that text.
                this.ckBox_Properties.Items.Add(new System.Web.UI.WebControls.ListItem(itemCaption, item.Owner.Owner.ToString()));
            }

            // Runs after filling so that only properties still shown get ticked; selected names
            // that were filtered out stay in the dictionary.
            SetSelectedEvents2CkBox();
        }

        private System.ComponentModel.IContainer components = null;
        private Panel pnlClient;
        private CheckedListBox ckBox_Properties;
        private Label lbl_Events;
        private Label lbl_Entity;
        private Panel panel2;
        private Button btnCancel;
        private Button btnOK;

        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components only on an explicit dispose, then lets the base
            // form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlClient = new Panel();
            this.ckBox_Properties = new CheckedListBox();
            this.lbl_Events = new Label();
            this.lbl_Entity = new Label();
            this.panel2 = new Panel();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.pnlClient.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.AutoScroll = true;
            this.pnlClient.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.pnlClient.BorderStyle = BorderStyle.FixedSingle;
            this.pnlClient.Controls.Add(this.ckBox_Properties);
            this.pnlClient.Controls.Add(this.lbl_Events);
            this.pnlClient.Controls.Add(this.lbl_Entity);
            this.pnlClient.Dock = DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(401, 362);
            this.pnlClient.TabIndex = 9;
            // 
            // ckBox_Properties
            // 
            this.ckBox_Properties.CheckOnClick = true;
            this.ckBox_Properties.FormattingEnabled = true;
            this.ckBox_Properties.Location = new System.Drawing.Point(11, 15);
            this.ckBox_Properties.Name = "ckBox_Properties";
            this.ckBox_Properties.RightToLeft = RightToLeft.No;
            this.ckBox_Properties.Size = new System.Drawing.Size(374, 324);
            this.ckBox_Properties.TabIndex = 3;
            this.ckBox_Properties.ItemCheck += new ItemCheckEventHandler(this.ckBox_Events_ItemCheck);
            // 
            // lbl_Events
            // 
            this.lbl_Events.AutoSize = true;
            this.lbl_Events.Location = new System.Drawing.Point(23, 80);
            this.lbl_Events.Name = "lbl_Events";
            this.lbl_Events.Size = new System.Drawing.Size(0, 12);
            this.lbl_Events.TabIndex = 2;
            // 
            // lbl_Entity
            // 
            this.lbl_Entity.AutoSize = true;
            this.lbl_Entity.Location = new System.Drawing.Point(23, 35);
            this.lbl_Entity.Name = "lbl_Entity";
            this.lbl_Entity.Size = new System.Drawing.Size(0, 12);
            this.lbl_Entity.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 362);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 49);
            this.panel2.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(297, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.ImeMode = ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(216, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // EntityPropertiesDialog2
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(401, 411);
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EntityPropertiesDialog2";
            this.Text = "选择属性";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
