/*
 * Edits a MultilingualField one culture at a time: the box shows and writes the value for
 * Context.CurrentCulture, and the button opens a dialog for all supported cultures. Changes flow
 * both ways. Typing writes the trimmed text into the field, and the field's MapChanged event
 * reloads the box. The _showing flag stops each direction from setting off the other. The control
 * listens to the bound field only while it is bound, and stops on rebinding or disposal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 多语言编辑框: 文本框编辑当前语言的值, 按钮打开全部语言的输入窗口
    /// </summary>
    public partial class MultiLanguageEditorCtrl : StudioModelEditorBaseCtrl
    {
        private MultilingualField _bindingField;
        /// <summary>
        /// True while the control itself is moving a value between the box and the field.
        /// </summary>
        private bool _showing;

        public MultiLanguageEditorCtrl()
        {
            InitializeComponent();
            tbValue.TextChanged += tbValue_TextChanged;
            btnEdit.Click += btnEdit_Click;
            // Unsubscribing on disposal keeps the field's event from holding a handler of a
            // disposed control.
            Disposed += (sender, e) => { if (_bindingField != null) _bindingField.MapChanged -= BindingField_MapChanged; };
        }

        /// <summary>
        /// 绑定的多语言字段
        /// </summary>
        [Browsable(false)]
        public MultilingualField BindingField
        {
            get { return _bindingField; }
            set
            {
                // Detaching from the old field first keeps its later changes from overwriting the
                // box.
                if (_bindingField != null)
                    _bindingField.MapChanged -= BindingField_MapChanged;
                _bindingField = value;
                if (_bindingField != null)
                    _bindingField.MapChanged += BindingField_MapChanged;
                ShowValue();
            }
        }

        /// <summary>
        /// 是否多行输入
        /// </summary>
        [DefaultValue(false)]
        public bool MultiLine
        {
            get { return tbValue.Multiline; }
            set
            {
                tbValue.Multiline = value;
                tbValue.AcceptsReturn = value;
                tbValue.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
            }
        }

        private void ShowValue()
        {
            _showing = true;
            // A missing field and a missing value for the culture both show as an empty string.
            tbValue.Text = _bindingField == null ? string.Empty : _bindingField.GetValue(Context.CurrentCulture) ?? string.Empty;
            _showing = false;
        }

        private void BindingField_MapChanged(object sender, MapChangedEventArgs e)
        {
            // MapChanged raised by this control's own SetValue is ignored. Changes made elsewhere,
            // such as in the dialog, reload the box.
            if (!_showing)
                ShowValue();
        }

        private void tbValue_TextChanged(object sender, EventArgs e)
        {
            if (_showing || _bindingField == null)
                return;
            _showing = true;
            // Only the stored value is trimmed. Typing "abc " stores "abc" while the box still
            // shows "abc ".
            _bindingField.SetValue(Context.CurrentCulture, tbValue.Text.Trim());
            _showing = false;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // With no field bound, the button does nothing. The dialog also gets IsReadOnlyMode.
            if (_bindingField != null)
                MultiLanguageInputDialog.Execute(_bindingField, MultiLine, Context.SupportCultures, IsReadOnlyMode);
        }

        protected override void DoSetReadOnly(bool readOnly)
        {
            tbValue.ReadOnly = readOnly;
        }
    }
}
