/*
 * The values are not contiguous: 0 and 1, then 100, 102, 103 and 104; no member has the value 101.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public enum ObjectMemberType
    {       
        MetaData = 0,

        MemberType = 1,

        EntyityInfo = 100,

        EntyityProperty = EntyityInfo + 2,

        EntyityMethod = EntyityInfo + 3,

        EntyityEvent = EntyityInfo + 4
    }
}
