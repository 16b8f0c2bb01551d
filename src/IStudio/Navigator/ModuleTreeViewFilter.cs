/*
 * Adapts an optional NodeFilter delegate to the tree view's filter interface. Elements that are
 * not INavigatorNode are kept, and so is every element when no delegate was given. Navigator nodes
 * are kept only when the delegate returns true for them.
 */
using Aga.Controls.Tree;
using VALRELIO.Studio.Controls.IStudio.Model;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    
    ///<summary>
    ///模块树过滤器
    ///</summary>
    public class ModuleTreeViewFilter : ITreeViewAdvFilter
    {
        #region 字段
        private NodeFilter _filter;
        #endregion
        
        #region 构造函数
        
        ///<summary>
        ///默认构造函数. 
        ///</summary>
        public ModuleTreeViewFilter(NodeFilter filter = null )
        {
            _filter = filter;
        }
        #endregion
        #region 方法
    
        #region ITreeViewAdvFilter 成员

        public bool Select(TreeViewAdv viewer, object parentElement, object element)
        {
            if (_filter == null || !(element is INavigatorNode))
            {
                return true;
            }
            // The parent element is not consulted; each node is judged alone.
            return _filter(element as INavigatorNode);
        }

        #endregion
        #endregion
    }
}
