// Stand-in for Ext.Net's Icon enum and ResourceManager, written from this project's callers. Only the icons
// the code names are here: ArrowInto, and 1711, the number the lookup-field toolbar item asks for (a
// magnifier). Their images are blank 16x16 placeholders embedded as "Ext.Net.Build.Ext.Net.icons.<file>.png",
// the resource names ValrelioUIImages.CreateStream builds.
namespace Ext.Net
{
    public enum Icon
    {
        ArrowInto,
        Magnifier = 1711
    }

    /// <summary>The callers use its assembly to reach the embedded icon images.</summary>
    public class ResourceManager
    {
    }
}
