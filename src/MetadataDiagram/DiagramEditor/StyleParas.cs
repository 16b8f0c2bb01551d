/*
 * Style parameter keys valued 0 to 9 in declaration order; NameDisplayMode here is a member name,
 * not the enum type.
 */
namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    public enum StyleParas
    {
        None,

        ShowProperties,

        ShowMethods,

        ShowEvents,

        ShowParas,

        ShowType,

        ShowParentProperty,

        ShowParentMethod,

        ShowParentEvent,

        NameDisplayMode
    }
}
