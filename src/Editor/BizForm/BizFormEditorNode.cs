/*
 * Holds an immutable group node for the form editor tree: a display name, the model it belongs to
 * and the list of its children. BizFormEditorTreeProvider returns Children unchanged as the node's
 * subtree. It and BizFormEditorFactory both match on Name.
 */
using System.Collections;
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    class BizFormEditorNode
    {
        #region 变量
        object _targetModel;
        IList _children;
        string _name;
        #endregion
        #region 构造函数
        public BizFormEditorNode(string name, object targetModel, IList children)
        {
            _targetModel = targetModel;
            _children = children;
            _name = name;
        }
        #endregion

        #region 属性
        public string Name { get { return _name; } }
        public object TargetModel { get { return _targetModel; } }
        public IList Children { get { return _children; } }
        #endregion
    }
}
