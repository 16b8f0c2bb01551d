/*
 * Values are 1, 2 and 4; Both is its own value 4, not the combination 1|2, which would be 3.
 */
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    public enum EntityAssociatedType
    {
        InheritEntities = 1,

        DoubleLinkEntities = 2,

        Both = 4
    }
}
