/*
 * An event description that exposes only a settable name.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    public interface IEventDescriptor
    {
        string Name { get; set; }
    }
}
