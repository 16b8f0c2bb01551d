/*
 * Internal set of six tree node kinds, numbered 0 to 5 in declaration order.
 */
namespace VALRELIO.Studio.Controls.Editor.Entity
{
    internal enum TreeNodeType
    {
        PrimarKey,
        Persistent,
        Link,
        NonPersistent,
        Entity,
        Validator
    }
}
