/*
 * Supplies the navigator's studio UI actions as an array.
 */
using VALRELIO.Studio.Controls.IStudio.Actions;

namespace VALRELIO.Studio.Controls.IStudio.Services
{
    public interface INavigatorUIActionService
    {
        IStudioUIAction[] BuildActions();
    }
}
