/*
 * Edits a link property: the user picks a reference from the entity's RefEntities, then a display
 * field and an optional additional field with a prefix and postfix, all written to
 * _bizPropertyWrapper. ModelToUI builds the reference combo first, because ResetProperties reads
 * the RefEntity that this selection sets. Choosing a null-valued entry other than index 0 opens a
 * dialog that adds a new reference. Choosing a display field sets the wrapper's DataType. The
 * reference list is cached until a reference is added, and property lists are cached per entity
 * full name. Handlers are detached while combos are rebound, so programmatic selection does not
 * write back or open the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity;
using GpNX=VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 链接属性编辑器
    /// </summary>
    internal partial class LinkPropertyCtrl : BizPropertyEditBaseCtrl
    {
        public LinkPropertyCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ModelToUI can run more than once. Each binding collection is cleared before adding,
        /// because WinForms throws when two bindings target the same control property.
        /// </summary>
        protected override void ModelToUI()
        {
            BindcmbLinkEntity();

            tbAdditionalLeft.DataBindings.Clear();
            tbAdditionalLeft.DataBindings.Add("Text", _bizPropertyWrapper, "AdditionalPrefix");

            tbAdditionalRight.DataBindings.Clear();
            tbAdditionalRight.DataBindings.Add("Text", _bizPropertyWrapper, "AdditionalPostfix");

            ResetProperties();
        }

        /// <summary>
        /// The combo gets a new list that holds the cached entries plus a trailing null-valued
        /// "add" entry. This keeps that entry out of the cache. Removing and then re-adding the
        /// handler leaves exactly one subscription, however many times this runs.
        /// </summary>
        private void BindcmbLinkEntity()
        {
            cmbLinkEntity.SelectedValueChanged -= cmbLinkEntity_SelectedValueChanged;

            List<DisplayModel<IRefEntityInfo>> dss = new List<DisplayModel<IRefEntityInfo>>(CreateRefEntityDs());
            dss.Add(new DisplayModel<IRefEntityInfo>("新增参照对象...", null));

            cmbLinkEntity.DataBindings.Clear();
            cmbLinkEntity.DataSource = dss;
            cmbLinkEntity.DisplayMember = "DisplayName";
            cmbLinkEntity.ValueMember = "TargetModel";

            if (_bizPropertyWrapper.RefEntity != null)
            {
                cmbLinkEntity.SelectedValue = _bizPropertyWrapper.RefEntity;
            }
            cmbLinkEntity.SelectedValueChanged -= cmbLinkEntity_SelectedValueChanged;
            cmbLinkEntity.SelectedValueChanged += cmbLinkEntity_SelectedValueChanged;
        }

        public override void SetReadOnly(bool isReadOnly)
        {
            cmbLinkEntity.Enabled = !isReadOnly;
            tbAdditionalLeft.ReadOnly = isReadOnly;
            tbAdditionalRight.ReadOnly = isReadOnly;

            cmbAdditionalField.Enabled = !isReadOnly;
            cmbDisplayField.Enabled = !isReadOnly;
            cbAdditionalField.Enabled = !isReadOnly;
        }

        /// <summary>
        /// A null value comes from the empty entry or the trailing add entry. Index 0 or -1 returns
        /// early and skips ResetProperties. Any other null-valued index opens the add dialog.
        /// </summary>
        void cmbLinkEntity_SelectedValueChanged(object sender, EventArgs e)
        {
            _bizPropertyWrapper.RefEntity = (IRefEntityInfo)cmbLinkEntity.SelectedValue;
            //新建参照对象
            if (_bizPropertyWrapper.RefEntity == null)
            {
                if (cmbLinkEntity.SelectedIndex < 1) return;

                // If the dialog returns null, RefEntity stays null and ResetProperties below does
                // nothing.
                IRefEntityInfo newRef = VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.RefEntityEditorDialog.ExcuteAdd(_context, _bizEntityInfo);

                if (newRef != null)
                {
                    // Dropping the cache makes the rebind below read RefEntities again, so the new
                    // reference appears; _refEntitiesCache holds the same items then bound to the
                    // combo.
                    _refEntitiesCache = null;

                    // The rebind re-attaches this handler before returning. Setting SelectedItem
                    // below therefore re-enters it, which sets RefEntity to the new reference and
                    // runs ResetProperties. The outer call then runs ResetProperties once more.
                    BindcmbLinkEntity();

                    DisplayModel<IRefEntityInfo> dm = null;

                    // The search runs over the cache because the combo's items are these same
                    // instances.
                    foreach (DisplayModel<IRefEntityInfo> item in _refEntitiesCache)
                    {
                        if (item.TargetModel == newRef)
                        {
                            dm = item;
                            break;
                        }
                    }
                    cmbLinkEntity.SelectedItem = dm;
                }
            }

            //绑定属性数据源
            ResetProperties();
        }

        /// <summary>
        /// Runs only when the reference and its TargetEntity are both non-null; otherwise both
        /// field combos keep their earlier sources. The additional combo gets its own list copy.
        /// Two combos bound to one list would share a CurrencyManager, and selecting in one would
        /// move the other.
        /// </summary>
        private void ResetProperties()
        {
            if (_bizPropertyWrapper.RefEntity != null)
            {
                IPersistentEntityInfo pei = _bizPropertyWrapper.RefEntity.TargetEntity;
                if (pei != null)
                {
                    List<DisplayModel<string>> pros = CreatePropertyDs(pei);
                    cmbDisplayField.SelectedIndexChanged -= cmbDisplayField_SelectedIndexChanged;

                    cmbDisplayField.DataBindings.Clear();
                    cmbDisplayField.DataSource = pros;

                    cmbDisplayField.DisplayMember = "DisplayName";
                    cmbDisplayField.ValueMember = "TargetModel";
                    // OnPropertyChanged writes DisplayProperty as soon as the selection changes,
                    // not on validation.
                    cmbDisplayField.DataBindings.Add("SelectedValue", _bizPropertyWrapper, "DisplayProperty").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

                    cmbAdditionalField.DataBindings.Clear();
                    cmbAdditionalField.DataSource = new List<DisplayModel<string>>(pros);
                    cmbAdditionalField.DisplayMember = "DisplayName";
                    cmbAdditionalField.ValueMember = "TargetModel";
                    cmbAdditionalField.DataBindings.Add("SelectedValue", _bizPropertyWrapper, "AdditionalProperty").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    
                    // Setting Checked raises cbAdditionalField_CheckedChanged only when the value
                    // actually changes.
                    cbAdditionalField.Checked = !string.IsNullOrEmpty(_bizPropertyWrapper.AdditionalProperty);
                    // The handler is attached after binding, so the rebind itself does not
                    // recompute DataType.
                    cmbDisplayField.SelectedIndexChanged += cmbDisplayField_SelectedIndexChanged;
                }
            }
        }

        private void cmbDisplayField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDisplayField.SelectedIndex > -1)
            {
                IPersistentEntityInfo pei = _bizPropertyWrapper.RefEntity == null ? null : _bizPropertyWrapper.RefEntity.TargetEntity;
                if (pei == null) return;

                // SelectedValue is the property name, because the combo's ValueMember is the name
                // stored as TargetModel.
                IPropertyInfo pi = pei.GetAllProperties().FirstOrDefault(p => p.Name == (string)cmbDisplayField.SelectedValue);

                if (pi != null)
                {
                    _bizPropertyWrapper.DataType = GpNX.BizFormUtils.DataTypeToBizDataType(pi.DataType, pi);
                }
                else
                {
                    // A name with no matching property falls back to String.
                    _bizPropertyWrapper.DataType = BizDataType.String;
                }       
            }
        }

        #region Private
        /// <summary>
        /// Holds the empty entry and one entry per reference. It is built once and dropped only
        /// after a reference is added.
        /// </summary>
        List<DisplayModel<IRefEntityInfo>> _refEntitiesCache = null;        
        private List<DisplayModel<IRefEntityInfo>> CreateRefEntityDs()
        {
            if (_refEntitiesCache != null) return _refEntitiesCache;

            IRefEntityInfo[] ris = _bizEntityInfo.RefEntities.ToArray();
            _refEntitiesCache = new List<DisplayModel<IRefEntityInfo>>();
            _refEntitiesCache.Add(new DisplayModel<IRefEntityInfo>(string.Empty, null));
            foreach (var item in ris)
            {
                // An empty alias falls back to the name. For example, an empty alias with Name
                // "Customer" displays as "Customer".
                string name = item.Alias.ToString();
                name = string.IsNullOrEmpty(name) ? item.Name : name;

                DisplayModel<IRefEntityInfo> ds = new DisplayModel<IRefEntityInfo>(name, item);
                _refEntitiesCache.Add(ds);
            }

            _refEntitiesCache.Sort();

            return _refEntitiesCache;
        }

        /// <summary>
        /// Keyed by entity FullName; entries are never removed, so each entity's list is built once
        /// for the life of this control.
        /// </summary>
        Dictionary<string, List<DisplayModel<string>>> _propertiesCache = new Dictionary<string,List<DisplayModel<string>>>();

        private List<DisplayModel<string>> CreatePropertyDs(IPersistentEntityInfo entity)
        {
            List<DisplayModel<string>> result;
            string fullName = entity.FullName;
            if (_propertiesCache.TryGetValue(fullName, out result))
            {
                return result;
            }
            result = new List<DisplayModel<string>>();
            // The list is stored before it is filled, and the same instance is returned on later
            // calls. ResetProperties binds this cached instance directly to cmbDisplayField.
            _propertiesCache[fullName] = result;

            IPropertyInfo[] pis = entity.GetAllProperties();
            HashSet<string> names = new HashSet<string>();
            foreach (var item in pis)
            {
                string name = item.Name;
                // Link properties are left out. When two properties share a name, the first one
                // listed wins and later ones are skipped.
                if (!(item is ILinkPropertyInfo)//非链接属性
                    && !names.Contains(name))//已添加
                {
                    names.Add(name);

                    string dn = item.Alias.ToString();
                    dn = string.IsNullOrEmpty(dn) ? name : dn;

                    DisplayModel<string> ds = new DisplayModel<string>(dn, name);
                    result.Add(ds);    
                }
            }

            result.Sort();

            return result;
        }
        #endregion

        /// <summary>
        /// Unchecking clears the additional property, prefix and postfix on the wrapper, not just
        /// the controls. Checking only enables the controls and writes nothing.
        /// </summary>
        private void cbAdditionalField_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbAdditionalField.Checked)
            {
                _bizPropertyWrapper.AdditionalProperty = string.Empty;
                _bizPropertyWrapper.AdditionalPrefix = string.Empty;
                _bizPropertyWrapper.AdditionalPostfix = string.Empty;
                tbAdditionalLeft.Enabled = false;
                tbAdditionalRight.Enabled = false;
                cmbAdditionalField.Enabled = false;
            }
            else
            {
                tbAdditionalLeft.Enabled = true;
                tbAdditionalRight.Enabled = true;
                cmbAdditionalField.Enabled = true;
            }
        }
    }
}
