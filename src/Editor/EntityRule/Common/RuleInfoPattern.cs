/*
 * Internal value pair of an entity full name and a property or event name, both held as public
 * mutable fields.
 */
namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    internal struct RuleInfoPattern
    {
        public string EntityFullName;

        public string PropertyOrEventName;
    }
}
