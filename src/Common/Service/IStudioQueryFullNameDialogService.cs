/*
 * Returns the valid folder node names and file node names under a given parent full name.
 */
namespace VALRELIO.Studio.Controls.Common.Service
{
    public interface IStudioQueryFullNameDialogService
    {
        string[] GetValidateFolderNodeNames(string parentFullName);
        string[] GetValidateFileNodeNames(string parentFullName);
    }
}
