/*
 * Supplies an empty action list for a ModuleCtrl that should show no context-menu items. It holds
 * no state, so one shared Instance serves every caller.
 */
using VALRELIO.Studio.Controls.IStudio.Actions;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    public class NullModuleCtrlActionBuilder : IModuleCtrlActionBuilder
    {
        public static readonly NullModuleCtrlActionBuilder Instance = new NullModuleCtrlActionBuilder();

        #region INavigatorActionBuilder 成员

        /// <summary>
        /// Builds the actions.
        /// </summary>
        /// <returns></returns>
        public IStudioUIAction[] BuildActions()
        {
            // With no actions, FillMenu adds nothing, and the visibility pass finds no shown item
            // and hides the context menu.
            return new IStudioUIAction[0];
        }

        #endregion
    }
}
