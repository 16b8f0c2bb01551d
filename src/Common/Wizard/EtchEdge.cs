/*
 * Picks the top or the bottom edge; Top is 0, the default.
 */
namespace VALRELIO.Studio.Controls.Common.Wizard
{
    public enum EtchEdge
    {
        Top,
        Bottom,
    }
}
