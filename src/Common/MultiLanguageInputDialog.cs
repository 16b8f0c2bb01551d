/*
 * Shows a modal form with one labeled text box per supported culture, so that a multilingual field
 * can be edited in every language at once. When the user confirms, it writes the trimmed texts
 * back to the field. Execute builds the boxes with CreateUI before ShowDialog, and on OK it stores
 * each box's text under the culture kept in that box's Tag. The read-only variant shows the same
 * boxes locked, with OK disabled. Double-clicking the zh-TW box can fill it with the zh-CN text
 * converted to traditional script.
 */
namespace VALRELIO.Studio.Controls.Common
{
    using VALRELIO.Runtime.Metadata.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using VALRELIO.Studio.Common.Utils;

    public class MultiLanguageInputDialog : StudioForm
    {
        private const int TOP = 10;
        private const int INTERVAL1 = 5;
        private const int INTERVAL2 = 20;
        private const int LB_HEIGHT = 20;
        private const int TB_HEIGHT_SIGNLE = 25;
	    private const int TB_HEIGHT_MULTI = 80; // 国际化输入栏加长
	    private const int LEFT = 10;

        private bool _isMultiLine = false;
        /// <summary>
        /// Holds one box per entry of _supportCultures, in the same order. The first box gets focus
        /// when the form is shown.
        /// </summary>
        private List<TextBox> _inputs = new List<TextBox>();
        /// <summary>
        /// CreateUI reads this field for the initial texts, so it must be set before CreateUI runs.
        /// </summary>
        private MultilingualField _field = null;
        private List<CultureInfo> _supportCultures = null;

        private IContainer components = null;
        private Panel panel2;
        private Button btnCancel;
        private Button btnOK;
        private Panel pnlClient;
        private ToolTip toolTip1;

        public MultiLanguageInputDialog(List<CultureInfo> supportCultures)
        {
            InitializeComponent();
            _supportCultures = supportCultures;

            // This handler runs after CreateUI has filled _inputs, so the first culture's box gets
            // focus with its text selected. With no cultures, nothing happens.
            this.Shown += delegate
            {
                if (_inputs.Count > 0)
                {
                    _inputs[0].Focus();
                    _inputs[0].SelectAll();
                }
            };
        }

        private MultiLanguageInputDialog(List<CultureInfo> supportCultures, bool isReadOnly)
        {
            InitializeComponent();
            _supportCultures = supportCultures;

            this.Shown += delegate
                              {
                                  if (_inputs.Count > 0)
                                  {
                                      _inputs[0].Focus();
                                      _inputs[0].SelectAll();

                                      // When isReadOnly is true, every box is locked and OK is
                                      // disabled. When it is false, the boxes stay editable.
                                      Array.ForEach(_inputs.ToArray(), tb => tb.ReadOnly = isReadOnly);
                                      this.btnOK.Enabled = !isReadOnly;
                                  }
                              };
        }

        /// <summary>
        /// Overwrites each culture's value with the trimmed box text and returns true only when the
        /// user confirms. On cancel the field is left untouched and the method returns false. The
        /// dialog is disposed on either path.
        /// </summary>
        public static bool Execute(MultilingualField field, bool isMultiLine, List<CultureInfo> supportCultures)
        {
            using (MultiLanguageInputDialog dlg = new MultiLanguageInputDialog(supportCultures))
            {
                dlg._isMultiLine = isMultiLine;
                dlg._field = field;
                dlg.CreateUI();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (TextBox box in dlg._inputs)
                    {
                        field.SetValue((CultureInfo)box.Tag, box.Text.Trim());
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Follows the same flow as the other Execute. When isReadOnly is true, the boxes are
        /// locked and OK is disabled, so the session ends through Cancel and returns false.
        /// </summary>
        public static bool Execute(MultilingualField field, bool isMultiLine, List<CultureInfo> supportCultures,bool isReadOnly)
        {
            using (MultiLanguageInputDialog dlg = new MultiLanguageInputDialog(supportCultures, isReadOnly))
            {
                dlg._isMultiLine = isMultiLine;
                dlg._field = field;
                dlg.CreateUI();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (TextBox box in dlg._inputs)
                    {
                        field.SetValue((CultureInfo)box.Tag, box.Text.Trim());
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Fills another instance's boxes from field without going through Execute, always in
        /// single-line mode. Pair it with SetValueAfterOK once that form closes with OK.
        /// </summary>
        public void InitUI(MultiLanguageInputDialog form, MultilingualField field)
        {
            form._isMultiLine = false;
            form._field = field;
            form.CreateUI();
        }

        /// <summary>
        /// Writes each box's trimmed text back to the field that InitUI set, keyed by the culture
        /// held in the box's Tag.
        /// </summary>
        public void SetValueAfterOK(MultiLanguageInputDialog form)
        {
            foreach (TextBox box in form._inputs)
            {
                form._field.SetValue((CultureInfo)box.Tag, box.Text.Trim());
            }
        }

        private void CreateUI()
        {
            for (int i = 0; i < _supportCultures.Count; i++)
            {
                CultureInfo culture = _supportCultures[i];

                int height = _isMultiLine ? TB_HEIGHT_MULTI : TB_HEIGHT_SIGNLE;
                // Each culture takes one row made of a label and a box. The row pitch is
                // 5+20+20+25 = 70 pixels for single-line boxes, or 5+20+20+80 = 125 for multi-line
                // ones.
                int interval = INTERVAL1 + LB_HEIGHT + INTERVAL2 + height;

                Label lbLabel = new Label();
                lbLabel.AutoSize = true;
                lbLabel.Text = culture.DisplayName + ":";
                lbLabel.Margin = new Padding(LEFT, TOP, LEFT, 0);
                // Row i starts at 10 + i*pitch. For example, the second single-line row has its
                // label at 10+70 = 80 and its box at 80+5+20 = 105.
                lbLabel.Top = TOP + i * interval;
                lbLabel.Left = LEFT;
                lbLabel.Height = LB_HEIGHT;
                lbLabel.Parent = this.pnlClient;

                TextBox tbBox = new TextBox();
                tbBox.Multiline = _isMultiLine;
                tbBox.Text = _field.GetValue(culture);
                tbBox.Margin = new Padding(LEFT, INTERVAL1, LEFT, LEFT);
                tbBox.Top = TOP + INTERVAL1 + LB_HEIGHT + i * interval;
                tbBox.Left = LEFT;
                // The box width leaves 30 pixels of the panel width unused.
                tbBox.Width = this.pnlClient.Width - 3 * LEFT;
                tbBox.Height = height;
                tbBox.BorderStyle = BorderStyle.FixedSingle;
                if (_isMultiLine)
                {
                    tbBox.AcceptsReturn = true;
                }
                tbBox.Parent = this.pnlClient;
                // The culture in Tag tells Execute and SetValueAfterOK which language each box's
                // text belongs to.
                tbBox.Tag = culture;

                _inputs.Add(tbBox);
                // Only the zh-TW box offers the simplified-to-traditional fill, and its tooltip
                // hints at it.
                if (culture.Name == "zh-TW")
                {
                    toolTip1.SetToolTip(tbBox, "双击可以得到繁体");
                    tbBox.DoubleClick += new EventHandler(tBox_DoubleClick);
                }
            }
        }

        private void tBox_DoubleClick(object sender, EventArgs e)
        {
            // SingleOrDefault throws if two boxes carry zh-CN, so the culture list must contain it
            // at most once.
            TextBox simplifiedBox=_inputs.SingleOrDefault(box => ((CultureInfo)box.Tag).Name == "zh-CN");
            TextBox traditionalBox = sender as TextBox;
            // Fills the traditional box only when it is blank and the simplified box is not.
            // Existing traditional text is never overwritten, and nothing happens when there is no
            // zh-CN box.
            if (simplifiedBox != null && traditionalBox.Text.Trim() == "" && simplifiedBox.Text.Trim()!="")
            {
                traditionalBox.Text = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(simplifiedBox.Text.Trim(), Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConversionDirection.SimplifiedToTraditional);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MultiLanguageInputDialog));
            this.panel2 = new Panel();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.pnlClient = new Panel();
            this.toolTip1 = new ToolTip();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // pnlClient
            // 
            resources.ApplyResources(this.pnlClient, "pnlClient");
            this.pnlClient.BorderStyle = BorderStyle.FixedSingle;
            this.pnlClient.Name = "pnlClient";
            // 
            // MultiLanguageInputDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiLanguageInputDialog";
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
