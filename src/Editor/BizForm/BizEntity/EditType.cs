/*
 * Three internal edit modes; Add is 0, so it is the default value.
 */
namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    enum EditType
    {
        Add,
        Modify,
        View
    }
}
