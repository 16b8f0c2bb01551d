/*
 * Gathers the navigator's context-menu actions from every registered INavigatorUIActionService and
 * joins them into one array, keeping the order of the services and of each service's own list. One
 * shared Instance is exposed, and ModuleCtrl builds its menu from the result.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Studio.Controls.IStudio.Actions;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.Service;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    /// <summary>
    /// 本地模块标签页-操作的构造.
    /// </summary>
    public class LocalSlnNavigatorActionBuilder : IModuleCtrlActionBuilder
    {
        /// <summary>
        /// 本地模块标签页-操作的构造.
        /// </summary>
        public static readonly LocalSlnNavigatorActionBuilder Instance = new LocalSlnNavigatorActionBuilder();

        #region INavigatorActionBuilder 成员

        /// <summary>
        /// Builds the actions.
        /// </summary>
        /// <returns>
        /// </returns>
        public IStudioUIAction[] BuildActions()
        {
            INavigatorUIActionService[] services = StudioServiceManager.GetServices<INavigatorUIActionService>();
            // With no services registered, an empty array is returned, so the menu ends up with no
            // items.
            if (services == null)
            {
                return new IStudioUIAction[0];
            }
            IList<IStudioUIAction> menuActions = new List<IStudioUIAction>();
            foreach (var service in services)
            {
                // Actions are appended service by service, so an action from the first service
                // comes before one from the second.
                IStudioUIAction[] serviceActions = service.BuildActions();
                foreach (var action in serviceActions)
                {
                    menuActions.Add(action);
                }
            }
            return menuActions.ToArray();
        }

        #endregion
    }
}
