/*
 * A project tree item with a display name, a full name and a type, whose children are fetched by
 * item type.
 */
using System;

namespace VALRELIO.Studio.Controls.Refactoring
{
    public interface IProjectItem
    {
        String DisplayName { get; }
        IProjectItem[] GetChildren(ProjectItemType childType);
        ProjectItemType ItemType { get; }
        String FullName { get; }
    }

    /// <summary>
    /// The values are powers of two, so types can be combined; for example Project | Package is 3,
    /// and Unkown (0) means no flag is set.
    /// </summary>
    [Flags]
    public enum ProjectItemType
    {
        Unkown = 0,
        Project = 1,
        Package = 2,
        MetadataFile = 4,
        VirtualNode = 8
    }
}
