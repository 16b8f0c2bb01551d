/*
 * Builds a navigator tree model for a given TreeViewAdv and exposes the view filter that goes with
 * it.
 */
using Aga.Controls.Tree;
using VALRELIO.Studio.Controls.IStudio.Model;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    public interface IModuleCtrlTreeModelBuilder
    {
        NavigatorTreeModel BuildTreeModel(TreeViewAdv tree);

        ITreeViewAdvFilter ViewFilter { get; }
    }
}
