/*
 * A base for pages hosted by WizardDialog. When a page becomes current, the dialog calls Activate,
 * which runs InitData, then InitButtonState, then SetActive; a Cancel there makes the dialog skip
 * the page. OnWizardNext and OnWizardBack raise the page's events and return the args, from which
 * the dialog reads Cancel or NewPage. Button changes reach the hosting form through FindForm and
 * do nothing while the page is not on a WizardDialog.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.Wizard
{
    /// <summary>
    /// 向导内页: 顶部是标题栏; 每次成为当前页时初始化数据和按钮, 并发出 SetActive
    /// </summary>
    public class InternalWizardPage : StudioUserControl
    {
        public InternalWizardPage()
        {
            Banner = new WizardBanner { Name = "Banner" };
            Controls.Add(Banner);
        }

        /// <summary>
        /// Content serialization lets the designer save the banner's settings with the page while
        /// the banner object itself is always created in the constructor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardBanner Banner { get; private set; }

        /// <summary>
        /// 成为当前页时发出; Cancel 为true时跳过本页
        /// </summary>
        public event CancelEventHandler SetActive;

        /// <summary>
        /// Handlers can set Cancel to stay on this page, or NewPage to a page Name to jump there.
        /// </summary>
        public event WizardPageEventHandler WizardNext;

        public event WizardPageEventHandler WizardBack;

        protected WizardDialog Wizard
        {
            // Null until the page sits on a WizardDialog form, so the button helpers silently do
            // nothing before then.
            get { return FindForm() as WizardDialog; }
        }

        internal bool Activate()
        {
            // SetActive runs last, so its handlers can override both the data and the button state
            // that the virtual methods set.
            InitData();
            InitButtonState();
            CancelEventArgs e = new CancelEventArgs();
            if (SetActive != null)
                SetActive(this, e);
            // With no subscribers, the page always accepts activation.
            return !e.Cancel;
        }

        internal WizardPageEventArgs OnWizardNext()
        {
            WizardPageEventArgs e = new WizardPageEventArgs();
            if (WizardNext != null)
                WizardNext(this, e);
            return e;
        }

        internal WizardPageEventArgs OnWizardBack()
        {
            WizardPageEventArgs e = new WizardPageEventArgs();
            if (WizardBack != null)
                WizardBack(this, e);
            return e;
        }

        /// <summary>
        /// 初始化页上的数据; 默认把焦点放到第一个输入控件
        /// </summary>
        protected virtual void InitData()
        {
            // Moves focus forward from the page itself to the first tab stop, nested controls
            // included and without wrapping.
            SelectNextControl(this, true, true, true, false);
        }

        /// <summary>
        /// 初始化向导按钮; 默认按本页位置: 非首页可后退, 非末页可下一步, 末页可完成
        /// </summary>
        protected virtual void InitButtonState()
        {
            WizardDialog wizard = Wizard;
            if (wizard == null)
                return;
            // With three pages, index 0 enables Cancel and Next, index 1 enables Cancel, Back and
            // Next, and index 2 enables Cancel, Back and Finish.
            int index = wizard.Pages.IndexOf(this);
            WizardButtons buttons = WizardButtons.Cancel;
            if (index > 0)
                buttons |= WizardButtons.Back;
            buttons |= index < wizard.Pages.Count - 1 ? WizardButtons.Next : WizardButtons.Finish;
            // All four buttons are shown, so Finish appears greyed out on every page but the last.
            SetWizardButtonsVisible(WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish | WizardButtons.Cancel);
            SetWizardButtonsEnabled(buttons);
        }

        /// <summary>
        /// 显示全部按钮, 只启用给定的按钮
        /// </summary>
        protected void SetWizardButtons(WizardButtons buttons)
        {
            SetWizardButtonsVisible(WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish | WizardButtons.Cancel);
            SetWizardButtonsEnabled(buttons);
        }

        protected void SetWizardButtonsVisible(WizardButtons buttons)
        {
            if (Wizard != null)
                Wizard.SetButtonsVisible(buttons);
        }

        protected void SetWizardButtonsEnabled(WizardButtons buttons)
        {
            if (Wizard != null)
                Wizard.SetButtonsEnabled(buttons);
        }
    }
}
