/*
 * One page of the new-form wizard: its name, description, hosted control, validation text and a
 * load hook.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    public interface IBizFormWizardPage
    {
        string GetPageName();

        string GetPageDescription();

        Control GetPageControl();

        string Validate();

        void PageLoad();
    }
}
