/*
 * Adds or removes a metadata-locating style on a WinForms control, with an optional callback that
 * maps the control to a full name.
 */
using System;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.LocateMetadata
{
    public interface IMetadataLocate
    {
        void SetLocateMetadataStyle(Control control,
            Func<Control, string> GetMetadataFullName = null);

        void RemoveLocateMetadataStyle(Control control);
        StyleConstructorType StyleType { get; }
    }
}
