/*
 * Internal node kind with two values: Branch (0, the default) or Leaf (1).
 */
namespace VALRELIO.Studio.Controls.Editor.Page.States
{
    internal enum NodeType
    {
        Branch,

        Leaf
    }
}
