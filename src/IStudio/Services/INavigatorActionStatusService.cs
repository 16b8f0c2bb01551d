/*
 * Answers whether a given navigator node may be renamed.
 */
using VALRELIO.Studio.Controls.IStudio.Model;

namespace VALRELIO.Studio.Controls.IStudio.Services
{
    public interface INavigatorActionStatusService
    {
        bool CanRename(INavigatorNode node);
    }
}
