/*
 * Opens an editor for a navigator node and returns a bool result.
 */
using VALRELIO.Studio.Controls.IStudio.Model;

namespace VALRELIO.Studio.Controls.IStudio.Services
{
    public interface IStudioEditorService
    {
        bool OpenEditor(INavigatorNode node);
    }
}
