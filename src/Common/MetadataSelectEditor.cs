/*
 * A composite editor made of a text box and a select button, whose text is tied both ways to a
 * named property found through TypeDescriptor on BindingObject or, when that is null, on
 * EditorObject. Bind resolves that property again whenever BindingField, BindingObject or the
 * edited model changes. The _binding flag stops the value that Bind loads from being written
 * straight back. The button runs a selection dialog in a loop, where BeforeParentEntityChanged can
 * veto a choice and ask for the dialog again; an accepted choice sets Text and then raises
 * SelectedMetadataChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// 修改选中元数据前的检查; 返回false时不修改, executeAgain为true时重新打开选择窗口
    /// </summary>
    public delegate bool BeforeMetadataChangedHandler(object sender, string newValue, out bool executeAgain);

    /// <summary>
    /// 元数据选择框: 文本框显示元数据全名, 按钮打开元数据查询窗口
    /// </summary>
    public partial class MetadataSelectEditor : StudioModelEditorBaseCtrl
    {
        private string _bindingField;
        private object _bindingObject;
        private bool _bindCleared;
        private bool _onlySelect;
        private object _source;
        private PropertyDescriptor _property;
        private bool _binding;

        public MetadataSelectEditor()
        {
            InitializeComponent();
            // Every edit is written to the bound property unless Bind itself is filling the box.
            // OnTextChanged runs in both cases, so the control's own TextChanged follows the inner
            // box.
            tbName.TextChanged += (sender, e) =>
            {
                if (_property != null && !_binding)
                    _property.SetValue(_source, tbName.Text);
                OnTextChanged(e);
            };
            btnSelect.Click += btnSelect_Click;
        }

        /// <summary>
        /// 选中的元数据发生变化(从选择窗口选中)
        /// </summary>
        public event EventHandler SelectedMetadataChanged;

        /// <summary>
        /// Raised by the select button before a chosen value is applied. Its return value decides
        /// whether the value is accepted, and its out argument decides whether the dialog reopens
        /// after a veto.
        /// </summary>
        public event BeforeMetadataChangedHandler BeforeParentEntityChanged;

        /// <summary>
        /// 可选择的元数据类型
        /// </summary>
        [Browsable(false)]
        public RootObjectType[] MetadataType { get; set; }

        [Browsable(false)]
        public IMetadataFilter Filter { get; set; }

        /// <summary>
        /// 选择窗口的默认过滤字符
        /// </summary>
        public string DefaultFilterString { get; set; }

        /// <summary>
        /// 只能从选择窗口选择, 不能直接输入
        /// </summary>
        public bool OnlySelect
        {
            get { return _onlySelect; }
            // The box is read-only when either OnlySelect or the control's read-only state calls
            // for it, the same rule DoSetReadOnly applies, so both setters leave the same result.
            set { _onlySelect = value; tbName.ReadOnly = value || IsReadOnly(); }
        }

        /// <summary>
        /// 文本绑定的属性名; 绑定到BindingObject, 未设时绑定到编辑的对象
        /// </summary>
        public string BindingField
        {
            get { return _bindingField; }
            // Setting this binds again at once. A name that the source type does not have leaves
            // _property null, so edits are not written back.
            set { _bindingField = value; Bind(); }
        }

        [Browsable(false)]
        public object BindingObject
        {
            get { return _bindingObject; }
            set { _bindingObject = value; Bind(); }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        /// <summary>
        /// 文本所指的元数据, 找不到时为null
        /// </summary>
        [Browsable(false)]
        public IMetadataObject SelectedmetadataObject
        {
            // The lookup runs on every read and nothing is cached. The text is trimmed first, so "
            // Demo.Customer " is looked up as "Demo.Customer".
            get { return string.IsNullOrEmpty(Text) ? null : Context.Engine.TryGetObject(Text.Trim()); }
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);
            // A new model can change EditorObject, so the source is resolved again after the base
            // class has taken the model.
            Bind();
        }

        /// <summary>
        /// 解除文本的绑定, 文本的修改不再写回
        /// </summary>
        public void ClearBind()
        {
            // The flag outlives later Bind calls from the property setters or from ModelToUI, so
            // write-back stays off until ReBind.
            _bindCleared = true;
            _property = null;
        }

        public void ReBind()
        {
            _bindCleared = false;
            Bind();
        }

        /// <summary>
        /// 文本显示绑定属性的值, 文本的修改写回该属性
        /// </summary>
        private void Bind()
        {
            _source = _bindingObject ?? EditorObject;
            // A cleared binding, an empty field name or a missing source each leave _property
            // null. This replaces any property resolved earlier, so the old target stops receiving
            // edits.
            _property = _bindCleared || string.IsNullOrEmpty(_bindingField) || _source == null ? null : TypeDescriptor.GetProperties(_source)[_bindingField];
            if (_property == null)
                return;
            // While the flag is set, the TextChanged handler skips the write, so the string just
            // read is not pushed back into the property. A null value is shown as an empty string.
            _binding = true;
            tbName.Text = Convert.ToString(_property.GetValue(_source));
            _binding = false;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The loop runs at least once, and each pass builds and disposes a fresh dialog.
            bool executeAgain = true;
            while (executeAgain)
            {
                executeAgain = false;
                using (MetadataSelectDialog dlg = new MetadataSelectDialog(Context.Engine))
                {
                    dlg.Filter = Filter;
                    if (DefaultFilterString != null)
                        dlg.DefaultFilterString = DefaultFilterString;
                    dlg.MetadataType = MetadataType ?? new RootObjectType[0];
                    // Cancelling, or choosing the value already shown, ends the loop without
                    // changing the text or raising any event.
                    if (dlg.ShowDialog(this) != DialogResult.OK || dlg.Result == Text)
                        return;
                    // A veto skips the assignment, and the out value set by the handler then
                    // decides between reopening the dialog and ending the loop.
                    if (BeforeParentEntityChanged != null && !BeforeParentEntityChanged(this, dlg.Result, out executeAgain))
                        continue;
                    executeAgain = false;
                    // Setting Text goes through tbName, so the bound property is updated before
                    // SelectedMetadataChanged is raised.
                    Text = dlg.Result;
                    if (SelectedMetadataChanged != null)
                        SelectedMetadataChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void DoSetReadOnly(bool readOnly)
        {
            // OnlySelect keeps the box read-only even while the control is editable. The button
            // follows only the control's read-only state.
            tbName.ReadOnly = readOnly || _onlySelect;
            btnSelect.Enabled = !readOnly;
        }
    }
}
