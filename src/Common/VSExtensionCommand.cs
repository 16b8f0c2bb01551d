/*
 * Internal identifiers for two extension commands; their implicit values are 0 and 1.
 */
namespace VALRELIO.Studio.Controls.Common
{
    enum VSExtensionCommand
    {
        MetadataLocateByNameCmd,
        NamedSqlTestByGsqlCmd,
    }
}
