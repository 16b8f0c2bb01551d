/*
 * Parameter direction; In is 0 and therefore the default.
 */
namespace VALRELIO.Studio.Controls.Editor.Page
{
    public enum ParameterInOut
    {
        In,
        Out
    }
}
