/*
 * Opens a Stream for a metadata object identified by its full name.
 */
using System.IO;

namespace VALRELIO.Studio.Controls.IStudio.Services
{
    public interface ISysMetadataObjectFileService
    {
        Stream GetObjectStream(string metadataFullName);
    }
}
