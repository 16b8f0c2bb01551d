/*
 * Tree provider that labels expression type models, shows the Class image for every node, and
 * treats any IList node as its own child list.
 */
#region

using System.Collections;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Tree;

#endregion

namespace VALRELIO.Studio.Controls.Editor.Page.Fields {
  internal class ExprLibProvider : AbstractTreeProvider {
    public override string GetLabel(object nodeElement, out string[] refProperties) {
      refProperties = new string[] {"Name", "Alias"};
      if (nodeElement is ExprTypeModel) {
        var model = nodeElement as ExprTypeModel;
        // Concatenating with "" turns a null Alias into empty, so only a nonblank alias gives
        // "Alias(Name)", e.g. Sum and SumExpr give Sum(SumExpr); otherwise the bare Name is shown.
        string label = model.Alias + "";
        if (string.IsNullOrEmpty(label)) {
          label = model.Name;
        }
        else {
          label = label + "(" + model.Name + ")";
        }

        return label;
      }

      return "";
    }

    public override string GetImageKey(object element) {
      return "Class";
    }

    public override IList GetChildren(object parent) {
      if (parent is IList) {
        return (IList) parent;
      }
      return null;
    }
  }
}
