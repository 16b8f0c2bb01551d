/*
 * Shows a chosen data dictionary in a read-only text box and lets the user pick another one
 * through a DataDictSelectorDialog opened by the button. The choice is kept in txbDict.Tag as
 * "fullName#text": the DataType setter fills it from FullTypeName, and the button handler rebuilds
 * it from the dialog's result. After a pick, the shown text comes from SetMetadataDisplayFormat,
 * either plain or, after SetMetadataDisplayModeWithAlias, alias plus name. Then both events fire:
 * the first gets the tag string and the second gets the dialog's selected object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.LocateMetadata;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 字典选择
    /// </summary>
    public partial class DataDictSelector : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="value"></param>
        public delegate void DataDictSelectChanged(string value);

        /// <summary>
        /// 事件
        /// </summary>
        public event DataDictSelectChanged OnDataDictSelectChanged;


        /// <summary>
        /// 选中值改变（提供对象）
        /// </summary>
        /// <param name="dict"></param>
        public delegate void DataDictSelectedValueChanged(object dict);

        /// <summary>
        /// 选中值改变时触发（提供对象）
        /// </summary>
        public event DataDictSelectedValueChanged OnDataDictSelectedValueChanged;

        /// <summary>
        /// Set only by SetMetadataDisplayModeWithAlias, and nothing here sets it back to false.
        /// </summary>
        private bool _displayMetadataWithAlias = false;

        private VALRELIO.Runtime.Metadata.Model.DataType _dataType;

        /// <summary>
        /// A type with a FullTypeName is copied into the tag, and the text shows only the part
        /// after the first '#'. For example "Sys.Dict.Color#Color" shows "Color", and a name with
        /// no '#' shows empty text. A null type or an empty name clears both tag and text. No event
        /// is raised from here.
        /// </summary>
        public VALRELIO.Runtime.Metadata.Model.DataType DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                _dataType = value;
                if (_dataType != null && !string.IsNullOrEmpty(_dataType.FullTypeName))
                {
                    txbDict.Tag = _dataType.FullTypeName;
                    txbDict.Text = GetText(_dataType.FullTypeName);
                }
                else
                {
                    txbDict.Tag = null;
                    txbDict.Text = string.Empty;
                }
            }
        }

        public DataDictSelector()
        {
            InitializeComponent();
            //添加相关事件--文本框输入
            txbDict.SetMetadataLocateStyle(StyleConstructorType.SuspensionPane, null);
        }

        /// <summary>
        /// Replaces the base recursive walk. The text box stays read-only in both modes because
        /// values only come from the dialog, and only the button follows readOnly.
        /// </summary>
        protected override void DoSetReadOnly(bool readOnly)
        {
            //只读模式下，文本框禁止输入。
            txbDict.ReadOnly = true;
            btnSelect.Enabled = !readOnly;
        }

        /// <summary>
        /// Keeps the text box read-only after every model load, whatever the base ModelToUI
        /// changed.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            txbDict.ReadOnly = true;
        }

        #region 选择事件信息
        /// <summary>
        /// Opens the dialog with the full name from the current tag already chosen, so tag
        /// "A.B#Foo" gives "A.B". On OK the text is set first, then the tag, then the events fire,
        /// so handlers that read the tag see the new value. Cancel leaves text, tag and events
        /// untouched.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (DataDictSelectorDialog dictForm = new DataDictSelectorDialog())
            {
                dictForm.Context = this.Context;
                if (txbDict.Tag != null)
                    dictForm.CurrentDataDictFullName = GetFullName(txbDict.Tag.ToString());
                if (dictForm.ShowDialog() == DialogResult.OK)
                {
                    SetMetadataDisplayFormat(dictForm.CurrentDataDictText);
                    // Stored as "fullName#text": "A.B" and "Foo" give "A.B#Foo", which GetFullName
                    // and GetText later split again.
                    txbDict.Tag = FormatFullTypeName(dictForm.CurrentDataDictFullName, dictForm.CurrentDataDictText);
                    //event
                    if (OnDataDictSelectChanged != null)
                    {
                        OnDataDictSelectChanged(txbDict.Tag.ToString());
                    }
                    //event
                    if (OnDataDictSelectedValueChanged != null)
                    {
                        OnDataDictSelectedValueChanged(dictForm.CurrentDataDict);
                    }
                }
            }
        }

        /// <summary>
        /// 根据获取的key得到双方信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string GetFullName(string data)
        {
            // Returns everything before the first '#', or an empty string when there is none; this
            // is what the dialog receives as its current name.
            if (data.Contains('#'))
            {
                return data.Split('#')[0];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据获取的key得到双方信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string GetText(string data)
        {
            // Only the segment between the first and second '#' is returned, so "A#B#C" gives "B".
            // A value with no '#' gives an empty string.
            if (data.Contains('#'))
            {
                return data.Split('#')[1];
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// 格式化
        /// </summary>
        /// <param name="fullName"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string FormatFullTypeName(string fullName, string text)
        {
            return fullName + "#" + text;
        }

        /// <summary>
        /// 设置元数据显示模式
        /// </summary>
        public void SetMetadataDisplayModeWithAlias()
        {
            // Later picks show "alias(name)", and the locate style added in the constructor is
            // removed.
            this._displayMetadataWithAlias = true;
            txbDict.RemoveMetadataLocateStyle(StyleConstructorType.SuspensionPane);
        }

        ///<summary>
        ///设置依赖的对象（如检测性对象）显示文本
        ///</summary>
        private void SetMetadataDisplayFormat(string metadataFullName)
        {
            // The plain value is shown when alias mode is off, when the engine has no object for
            // it, or when the object's alias for the current culture is blank. Otherwise alias
            // "Colour" for "Sys.Color" shows "Colour(Sys.Color)".
            if (string.IsNullOrWhiteSpace(metadataFullName))
            {
                this.txbDict.Text = string.Empty;
                return;
            }
            //如果设置为显示全名，那么直接返回
            if (!_displayMetadataWithAlias)
            {
                this.txbDict.Text = metadataFullName;
                return;
            }
            // Context and its engine are only read in alias mode, so plain mode needs neither.
            IMetadataObject metadataObj = Context.Engine.TryGetObject(metadataFullName);
            if (metadataObj == null)
            {
                this.txbDict.Text = metadataFullName;
                return;
            }
            string alias = metadataObj.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
            if (string.IsNullOrWhiteSpace(alias))
            {
                this.txbDict.Text = metadataFullName;
                return;
            }
            this.txbDict.Text = string.Format("{0}({1})", alias, metadataFullName);
        }

        ///<summary>
        ///从显示文本中解析出元数据对象
        ///</summary>
        private string GetMetadataFullName()
        {
            string disPlayValue = this.txbDict.Text;
            if (string.IsNullOrWhiteSpace(disPlayValue))
            {
                return string.Empty;
            }
            if (!_displayMetadataWithAlias)
            {
                return disPlayValue;
            }
            if (!disPlayValue.Contains("(") || !disPlayValue.Contains(")"))
            {
                return disPlayValue;
            }
            string[] strArray = disPlayValue.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
            if (strArray == null || strArray.Length < 2)
            {
                return disPlayValue;
            }
            return strArray[1];
        }
        #endregion
    }
}
