/*
 * Wraps a WPF text editor, hosted through an ElementHost, as a WinForms control for GSQL text. It
 * exposes the editor's text, selection and read-only flag, and adds a search that wraps around
 * once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using VALRELIO.Studio.Controls.GSQL;

namespace VALRELIO.Studio.Controls.GSQL
{
    /// <summary>
    /// GSQL编辑控件
    /// </summary>
    public class GSQLEditorCtrl : UserControl
    {
        public GSQLEditorCtrl()
        {
            InitializeComponent();
            this.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="searchText">待搜寻文本</param>

        public void Search(string searchText)
        {
            if (String.IsNullOrEmpty(searchText))
            {
                return;
            }

            //1. offset
            int offset = avalonWrapper1.textEditor.CaretOffset;
            int index = 0;

            // Searches forward from the caret and, when nothing follows it, searches again from
            // the start. Example: in "ab ab" with the caret at 4, the first search returns -1 and
            // the second finds 0.
            index = this.SqlText.IndexOf(searchText, offset);

            if (index < 0)
            {
                index = this.SqlText.IndexOf(searchText);
            }

            if (index >= 0)
            {
                var area = avalonWrapper1.textEditor.TextArea;
                // The found offset is turned into a line number so the view scrolls there before
                // the match is selected.
                int line = area.Document.GetLineByOffset(index).LineNumber;
                avalonWrapper1.textEditor.ScrollToLine(line);
                avalonWrapper1.textEditor.SelectionStart = index;
                avalonWrapper1.textEditor.SelectionLength = searchText.Length;
            }
            else
            {
                MessageBox.Show("未找到指定文本：" + searchText);
            }
        }

        public string SqlText
        {
            get
            {
                return avalonWrapper1.textEditor.Text;
            }
            set
            {
                avalonWrapper1.textEditor.Text = value;
            }
        }

        public string SelectedSqlText
        {
            get
            {
                return avalonWrapper1.textEditor.SelectedText;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return avalonWrapper1.textEditor.IsReadOnly;
            }
            set
            {
                avalonWrapper1.textEditor.IsReadOnly = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the host to fill the control; the gray background and 1-pixel padding leave a thin
        /// gray border around the editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.avalonWrapper1 = new AvalonWrapper();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.SystemColors.Control;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(1, 1);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(209, 178);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.avalonWrapper1;
            // 
            // GSQLEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.elementHost1);
            this.Name = "GSQLEditorCtrl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(211, 180);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private ElementHost elementHost1;
        /// <summary>
        /// Public, so callers can reach the inner textEditor directly; the properties above forward
        /// to the same editor.
        /// </summary>
        public AvalonWrapper avalonWrapper1;
    }
}
