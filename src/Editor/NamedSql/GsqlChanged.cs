/*
 * Internal callback that receives the new GSQL text as a string.
 */
namespace VALRELIO.Studio.Controls.Editor.NamedSql
{
    internal delegate void GsqlChanged(string gsql);
}
