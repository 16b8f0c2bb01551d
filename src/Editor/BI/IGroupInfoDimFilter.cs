/*
 * Accepts or rejects a dimension for a given group info.
 */
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public interface IGroupInfoDimFilter
    {
        bool Accept(IGroupInfo groupInfo, IDimInfo dim);
    }
}
