/*
 * A wizard form that shows one InternalWizardPage from Pages at a time in pnlPage, with _current
 * indexing the page shown. OnLoad activates page 0. Back and Next first ask the current page
 * through OnWizardBack or OnWizardNext. GoPage then moves one step or jumps to a named page.
 * ActivatePage skips pages that refuse activation, moving on in the same direction. Pages set the
 * buttons through SetButtonsVisible and SetButtonsEnabled, and Finish sets DialogResult to OK,
 * which closes the modal form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Wizard
{
    /// <summary>
    /// 向导窗口: 依次显示 Pages 中的页, 底部是 上一步/下一步/完成/取消 按钮; 完成时 DialogResult 为 OK
    /// </summary>
    public class WizardDialog : StudioForm
    {
        private readonly Panel pnlPage;
        private readonly Panel pnlButtons;
        private readonly Button btnBack;
        private readonly Button btnNext;
        private readonly Button btnFinish;
        private readonly Button btnCancel;
        /// <summary>
        /// -1 means no page is shown yet, and CurrentPage is null then.
        /// </summary>
        private int _current = -1;

        public WizardDialog()
        {
            pnlPage = new Panel { Dock = DockStyle.Fill, Name = "pnlPage" };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 44, Width = 500, Name = "pnlButtons" };
            btnBack = NewButton("< 上一步(&B)", 0);
            btnNext = NewButton("下一步(&N) >", 1);
            btnFinish = NewButton("完成(&F)", 2);
            btnCancel = NewButton("取消", 3);
            // Cancel closes with DialogResult.Cancel, and as CancelButton it also answers Esc.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnBack.Click += (sender, e) => GoPage(CurrentPage.OnWizardBack(), -1);
            btnNext.Click += (sender, e) => GoPage(CurrentPage.OnWizardNext(), 1);
            btnFinish.Click += (sender, e) => DialogResult = DialogResult.OK;
            pnlButtons.Paint += (sender, e) => WizardBanner.DrawEtchedEdge(e.Graphics, pnlButtons.ClientRectangle, EtchEdge.Top);
            Controls.Add(pnlPage);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;
            ClientSize = new Size(500, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private Button NewButton(string text, int index)
        {
            Button button = new Button { Text = text, Size = new Size(80, 24), Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            // Buttons sit in 86-pixel slots counted from the right. With the panel 500 wide, x is
            // 152, 238, 324 and 410, and the last button ends at 490. The Right anchor keeps them
            // there when the panel resizes.
            button.Location = new Point(pnlButtons.Width - 4 * 86 - 4 + index * 86, 10);
            pnlButtons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 向导的页, 按顺序显示
        /// </summary>
        public List<InternalWizardPage> Pages { get; } = new List<InternalWizardPage>();

        public InternalWizardPage CurrentPage
        {
            get { return _current < 0 ? null : Pages[_current]; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Pages must be added before the form loads. If there are none, nothing is shown.
            if (Pages.Count > 0)
                ActivatePage(0, 1);
        }

        private void GoPage(WizardPageEventArgs e, int step)
        {
            if (e.Cancel)
                return;
            // NewPage is matched against page Name, and an unknown name gives -1, so nothing
            // happens. Without NewPage, Next on page 1 targets page 2. The step still sets the
            // skip direction after a jump.
            int target = string.IsNullOrEmpty(e.NewPage) ? _current + step : Pages.FindIndex(p => p.Name == e.NewPage);
            // A target out of range is ignored, such as Next on the last page.
            if (target >= 0 && target < Pages.Count)
                ActivatePage(target, step);
        }

        /// <summary>
        /// 显示第index页; 该页拒绝激活(SetActive 中 Cancel)时按方向跳到下一页
        /// </summary>
        private void ActivatePage(int index, int step)
        {
            for (; index >= 0 && index < Pages.Count; index += step)
            {
                InternalWizardPage page = Pages[index];
                // The old index is kept so that a refused page does not stay current.
                int old = _current;
                _current = index;
                page.Dock = DockStyle.Fill;
                // The page is placed in the panel before Activate, so FindForm inside it already
                // finds this dialog when it sets its buttons.
                pnlPage.Controls.Clear();
                pnlPage.Controls.Add(page);
                if (page.Activate())
                    return;
                _current = old;
            }
            // If every page in that direction refuses, the page that was current before is put
            // back on show.
            if (CurrentPage != null)
            {
                pnlPage.Controls.Clear();
                pnlPage.Controls.Add(CurrentPage);
            }
        }

        internal void SetButtonsVisible(WizardButtons buttons)
        {
            btnBack.Visible = (buttons & WizardButtons.Back) != 0;
            btnNext.Visible = (buttons & WizardButtons.Next) != 0;
            btnFinish.Visible = (buttons & WizardButtons.Finish) != 0;
            btnCancel.Visible = (buttons & WizardButtons.Cancel) != 0;
        }

        internal void SetButtonsEnabled(WizardButtons buttons)
        {
            btnBack.Enabled = (buttons & WizardButtons.Back) != 0;
            btnNext.Enabled = (buttons & WizardButtons.Next) != 0;
            btnFinish.Enabled = (buttons & WizardButtons.Finish) != 0;
            btnCancel.Enabled = (buttons & WizardButtons.Cancel) != 0;
            // Enter presses Finish when it is both enabled and visible, and otherwise Next.
            AcceptButton = btnFinish.Enabled && btnFinish.Visible ? btnFinish : btnNext;
        }
    }
}
