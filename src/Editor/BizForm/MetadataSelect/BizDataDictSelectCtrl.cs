/*
 * Lets the user pick a data dictionary and keeps the choice as one string in the form
 * "fullName#displayText". Bind reads the starting value from a named property by reflection. The
 * DictId setter and the selection dialog both write the combined string back to that property when
 * one is bound. The text box shows the part after '#', while the locate link and the dialog use
 * the part before it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.LocateMetadata;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect
{
    public partial class BizDataDictSelectCtrl : StudioModelEditorBaseCtrl
    {
        #region 变量
        /// <summary>
        /// Holds the combined value. A value that is empty, null or has no '#' yields "" for both
        /// parts.
        /// </summary>
        private string _dictId;
        private object _bindObject;
        private PropertyInfo _bindProperty;
        #endregion

        #region 构造函数
        public BizDataDictSelectCtrl()
        {
            InitializeComponent();
            // The callback reads _dictId at the moment the link is used, so it follows the latest
            // selection rather than the value present at construction.
            this.tbDataDict.SetMetadataLocateStyle(Common.LocateMetadata.StyleConstructorType.LinkButton,
                ctrl =>
                {
                    return GetFullName(this._dictId);
                });
        }
        #endregion

        #region 公开的属性和方法
        /// <summary>
        /// 选中的数据字典的ID
        /// </summary>
        public string DictId
        {
            get
            {
                return _dictId;
            }
            set
            {
                // Setting DictId before Bind updates only the field and the text. Once a property
                // is bound, the value is also written to it.
                _dictId = value;
                if (_bindProperty != null)
                {
                    _bindProperty.SetValue(this._bindObject, _dictId, null);
                }
                tbDataDict.Text = GetDiplayName(_dictId);
            }
        }


        /// <summary>
        /// 清除数据绑定
        /// </summary>
        public void ClearDataBindins()
        {
            // Only the value and the binding are reset. The text box keeps whatever text it was
            // showing.
            _dictId = string.Empty;
            this._bindProperty = null;
            this._bindObject = null;
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="model"></param>
        /// <param name="propertyName"></param>
        public void Bind(object model, string propertyName)
        {
            this._bindObject = model;
            // The property is looked up by name on the model's runtime type. A null or non-string
            // value is read as "".
            this._bindProperty = model.GetType().GetProperty(propertyName);
            _dictId = _bindProperty.GetValue(model, null) as string;
            _dictId = _dictId ?? string.Empty;
            tbDataDict.Text = GetDiplayName(_dictId); ;
        }
        #endregion

        #region 私有的事件
        private void btnSelect_Click(object sender, EventArgs e) 
        {
            using (var dlg = new DataDictSelectorDialog())
            {
                dlg.Context = this.Context;
                if (!string.IsNullOrEmpty(_dictId))
                {
                    // The dialog is preselected with the full-name part only when something has
                    // already been chosen.
                    dlg.CurrentDataDictFullName = GetFullName(_dictId);
                }
                
                if (dlg.ShowDialog() == DialogResult.OK) 
                {
                    string fullName = dlg.CurrentDataDictFullName;
                    string text = dlg.CurrentDataDictText;
                    // The dialog's results are joined here. For example, fullName "A.B" with text
                    // "Color" gives "A.B#Color", and the box shows "Color". Any result other than
                    // OK leaves everything unchanged.
                    this._dictId = FormatFullTypeName(fullName, text);
                    tbDataDict.Text = text; 
                    if (_bindProperty != null)
                    {
                        _bindProperty.SetValue(this._bindObject, _dictId, null);
                    }
                }
            }
        }
        #endregion

        #region 私有的方法
        /// <summary>
        /// Returns the part before the first '#'. For example, "A.B#Color" gives "A.B".
        /// </summary>
        private static string GetFullName(string data)
        {
            if (data!=null && data.Contains('#'))
            {
                return data.Split('#')[0];
            }
            return "";
        }

        /// <summary>
        /// Returns the second '#'-separated part only. For example, "a#b#c" gives "b", and "a#"
        /// gives "".
        /// </summary>
        private static string GetDiplayName(string data)
        {
            if (data != null && data.Contains('#'))
            {
                return data.Split('#')[1];
            }
            return "";
        }

        private static string FormatFullTypeName(string fullName,string text)
        {
            return fullName + "#" + text;
        }
        #endregion
    }
}
