/*
 * Wraps an object being edited, tracks whether it is dirty, and commits or rejects its pending
 * changes.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Common.EditModel
{
    public interface IEditObjectWrapper
    {
        object EditObject { get; }
        bool IsDirty { get; }
        void Commit();
        void Reject();
    }
}
