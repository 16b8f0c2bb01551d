/*
 * Two operations used when selecting metadata for a business form: getting a studio context from a
 * project context, and adding an assembly reference for a root metadata object to the current
 * project.
 */
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect
{
    public interface IStudioBizMetadataSelectService
    {
        StudioContext GetIStudioAppContext(StudioContext projectContext);
        void CurrentProjectAddAssemblyReference(IRootMetadataObject rootMetadataObject, StudioContext currentProjectContext);
    }
}
