/*
 * Decides whether a BizMetadataNode can be previewed, and previews it.
 */
namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    public interface IPreviewContext
    {
        bool CanPreview(BizMetadataNode node);
        void PreviewMetadata(BizMetadataNode node);
    }
}
