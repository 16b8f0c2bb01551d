/*
 * Flag set of wizard buttons; as powers of two they combine, so Back | Next = 3.
 */
using System;

namespace VALRELIO.Studio.Controls.Common.Wizard
{
    [Flags]
    public enum WizardButtons
    {
        None = 0,
        Back = 1,
        Next = 2,
        Finish = 4,
        Cancel = 8,
    }
}
