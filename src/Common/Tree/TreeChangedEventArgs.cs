/*
 * Records one tree change: its action type, an index, and the node models before and after the
 * change. The constructor fixes all four values, since their setters are private.
 */
namespace VALRELIO.Studio.Controls.Common.Tree
{
    using VALRELIO.Runtime.Metadata.Listener;

    public class TreeChangedEventArgs
    {
        public ActionType ActionType { get; private set; }

        public int Index { get; private set; }

        public INodeModel OldValue { get; private set; }

        public INodeModel NewValue { get; private set; }

        public TreeChangedEventArgs(ActionType actionType, int index, INodeModel oldValue, INodeModel newValue)
        {
            ActionType = actionType;
            Index = index;
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
