/*
 * Standard sender-and-arguments signature for wizard page events, using WizardPageEventArgs.
 */
namespace VALRELIO.Studio.Controls.Common.Wizard
{
    public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);
}
