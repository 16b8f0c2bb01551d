/*
 * Shows and selects one business metadata object, identified by its full name. Bind reads the
 * starting full name from a named property by reflection and shows a display name from
 * BizMetadataHelper. If that helper throws, the raw full name is shown instead. The button opens
 * BizMetadataSelectDialog with the current name, filter and allowed types. A newly chosen object
 * that differs from the current one updates the text, the stored name and the bound property, and
 * then raises BizMetadataSelectChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect
{
    public partial class BizMetadataSelectCtrl : StudioModelEditorBaseCtrl
    {
        #region 变量
        private object _bindObject;
        /// <summary>
        /// Only the property name is kept. It is resolved again by reflection on every write-back.
        /// </summary>
        private string _propertyName;
        private string _currentMetadataFullName;
        #endregion

        #region 构造函数
        public BizMetadataSelectCtrl()
        {
            InitializeComponent();
        }
        #endregion

        #region 公开的事件
        /// <summary>
        /// Raised only when the selection really changes, and only after the bound property has
        /// been updated.
        /// </summary>
        public event EventHandler BizMetadataSelectChanged;
        #endregion

        #region 公开的属性和方法
        /// <summary>
        /// 元数据候选窗的标题
        /// </summary>
        [DefaultValue("选择业务对象")]
        [Browsable(true)]
        public string DialogTitle { get; set; }

        /// <summary>
        /// 要选择的控件的文本
        /// </summary>
        public string DisplayText
        {
            get { return tbBizMetadata.Text; }
        }

        /// <summary>
        /// 元数据过滤器
        /// </summary>
        public IMetadataFilter MetadataFilter { get; set; }

        /// <summary>
        /// 当前选中的元数据
        /// </summary>
        public string MetadataFullName
        {
            get { return _currentMetadataFullName; }
        }

        /// <summary>
        /// 允许选择的对象类型
        /// </summary>
        [DefaultValue(new RootObjectType[] { RootObjectType.BizMetadata })]
        [Browsable(true)]
        public RootObjectType[] ObjectTypes { get; set; }

        /// <summary>
        /// 设置只读属性
        /// </summary>
        protected override void DoSetReadOnly(bool readOnly)
        {
            // The text box stays read-only in both modes, so only the button's enabled state
            // follows the flag.
            tbBizMetadata.ReadOnly = true;
            btnSelect.Enabled = !readOnly;
        }

        /// <summary>
        /// 模型到界面的转换
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel) { }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="propertyName"></param>
        public void Bind(object obj, string propertyName)
        {
            _bindObject = obj;
            this._propertyName = propertyName;
            // The property must exist on the object's runtime type. A non-string value is read as
            // null, which clears the text.
            PropertyInfo pro = obj.GetType().GetProperty(propertyName);
            string val = pro.GetValue(obj, null) as string;
            _currentMetadataFullName = val;
            if (!string.IsNullOrEmpty(val))
            {
                try
                {
                    // If building the display name throws, the raw full name is shown, so even an
                    // unresolvable reference still shows something.
                    tbBizMetadata.Text = VALRELIO.Studio.Controls.Common.BizMetadataSelect.BizMetadataHelper.GetDisplayFullName(Context.Engine, val);
                }
                catch (Exception)
                {
                    tbBizMetadata.Text = val;
                }
            }
            else
            {
                tbBizMetadata.Text = string.Empty;
            }
        }
        /// <summary>
        /// 获取或设置一个值，指示是否允许展开根级对象
        /// </summary>
        public bool ExpandRoot { get; set; }

        #endregion
        #region 私有的事件
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // DefaultValue on ObjectTypes affects only the designer and does not initialise the
            // property. The button does nothing until ObjectTypes is set to a non-empty array.
            if (this.ObjectTypes != null && this.ObjectTypes.Length > 0)
            {
                IMetadataDesigntimeEngine engine = this.Context.Engine;
                // In the Studio environment, the control's own engine is replaced by the engine of
                // the application context returned by IStudioBizMetadataSelectService. In any
                // other environment it keeps Context.Engine.
                if (VALRELIO.Studio.Common.Context.StudioGlobalContext.CurrentEnv == StudioEnv.Studio)
                {
                    IStudioBizMetadataSelectService selectService = VALRELIO.Studio.Extensibility.Service.StudioServiceManager.GetService<IStudioBizMetadataSelectService>();
                    VALRELIO.Studio.Common.Context.StudioContext _cntext = selectService.GetIStudioAppContext(this.Context);
                    engine = _cntext.Engine;
                }
                Controls.Common.BizMetadataSelect.BizMetadataNode node = VALRELIO.Studio.Controls.Common.BizMetadataSelect.BizMetadataSelectDialog.Excute(
                    engine,
                    this.DialogTitle,
                    this._currentMetadataFullName,
                    this.MetadataFilter,
                    this.ObjectTypes);

                // A null node leaves the text, the stored name, the binding and the event
                // untouched.
                if ( node != null)
                {
                    var obj = node.RequestMetadataObject();
                    // Picking the object that is already selected is ignored, so the event is not
                    // raised again.
                    if (obj != null && obj.FullName!=_currentMetadataFullName)
                    {
                        try
                        {
                            tbBizMetadata.Text = VALRELIO.Studio.Controls.Common.BizMetadataSelect.BizMetadataHelper.GetDisplayFullName(node);
                        }
                        catch (Exception)
                        {
                            tbBizMetadata.Text = obj.FullName;
                        }
                        // The stored name changes only after the text has been set. Write-back
                        // happens only when both an object and a property name are bound.
                        this._currentMetadataFullName = obj.FullName; 
                        if(_bindObject !=null &&!string.IsNullOrEmpty(_propertyName))
                        {
                            PropertyInfo pro = _bindObject.GetType().GetProperty(_propertyName);
                            pro.SetValue(_bindObject, this._currentMetadataFullName, null);
                        }
                        // The event comes last, so handlers can already read the new
                        // MetadataFullName and the updated bound property.
                        if (BizMetadataSelectChanged != null)
                            this.BizMetadataSelectChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        #endregion
    }
}
