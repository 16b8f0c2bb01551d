/*
 * Checks whether a name is already used in the solution for a given root object type.
 */
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    public interface IStudioBizNewWizardService
    {
        bool IsExistSameNameInSln(string name, RootObjectType objectType);
    }
}
