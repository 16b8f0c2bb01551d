/*
 * Four link property kinds; with no explicit values they are 0 to 3 in declaration order.
 */
namespace VALRELIO.Studio.Controls.Editor.Entity
{
    public enum LinkPropertyType
    {
        ManyToOne,

        ManyToOneBid,

        OneToManyBid,

        OneToOne
    }
}
