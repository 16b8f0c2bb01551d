/*
 * Produces an array of studio UI actions for a module control.
 */
using VALRELIO.Studio.Controls.IStudio.Actions;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    public interface IModuleCtrlActionBuilder
    {
        IStudioUIAction[] BuildActions();
    }
}
