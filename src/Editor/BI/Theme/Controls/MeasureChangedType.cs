/*
 * The three kinds of measure change passed to MeasureChangedEventHandler.
 */
namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    public enum MeasureChangedType
    {
        Added,
        Deleted,
        Modified
    }
}
